// Stand-in for the Unity engine's value types and static helpers that the game's scripts call.
// The host sets Time.deltaTime before each frame.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Dot(Vector3 lhs, Vector3 rhs)
        {
            return lhs.x * rhs.x + lhs.y * rhs.y + lhs.z * rhs.z;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    /// <summary>
    /// A rotation, held as the Euler angles it was made from.
    /// </summary>
    public struct Quaternion
    {
        internal readonly Vector3 eulerAngles;

        internal Quaternion(Vector3 eulerAngles)
        {
            this.eulerAngles = eulerAngles;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
