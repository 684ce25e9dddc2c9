// Stand-in for the Unity engine's Transform: position, Euler angles in degrees, scale and
// children. Values are kept as set; a child does not move with its parent.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Vector3 m_Angles;
        Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1.0f, 1.0f, 1.0f);

        public Quaternion rotation
        {
            get { return new Quaternion(m_Angles); }
            set { localEulerAngles = value.eulerAngles; }
        }

        /// <summary>
        /// Each angle kept from 0 to 360 degrees.
        /// </summary>
        public Vector3 localEulerAngles
        {
            get { return m_Angles; }
            set { m_Angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        /// <summary>
        /// The unit vector the object faces: z turned by the pitch (x) and yaw (y).
        /// </summary>
        public Vector3 forward
        {
            get
            {
                double pitch = m_Angles.x * System.Math.PI / 180.0;
                double yaw = m_Angles.y * System.Math.PI / 180.0;
                return new Vector3((float)(System.Math.Sin(yaw) * System.Math.Cos(pitch)), (float)-System.Math.Sin(pitch), (float)(System.Math.Cos(yaw) * System.Math.Cos(pitch)));
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localEulerAngles = new Vector3(m_Angles.x + xAngle, m_Angles.y + yAngle, m_Angles.z + zAngle);
        }

        /// <summary>
        /// A direct child by name, or null.
        /// </summary>
        public Transform FindChild(string name)
        {
            foreach (Transform child in children)
            {
                if (child.name == name)
                    return child;
            }
            return null;
        }

        public void SetParent(Transform parent)
        {
            m_Parent?.children.Remove(this);
            m_Parent = parent;
            parent?.children.Add(this);
        }

        static float Wrap(float angle)
        {
            angle %= 360.0f;
            return angle < 0.0f ? angle + 360.0f : angle;
        }
    }
}
