// Stand-in for the Unity engine's Resources: a file Resources/<path>.prefab in the build output
// loads as a blank object, outside the scene; the art itself is missing.
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The Transform of a blank object named after the file, or null where there is no file.
        /// </summary>
        public static Object Load(string path, System.Type systemTypeInstance)
        {
            if (!File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".prefab")))
                return null;
            return new GameObject(Path.GetFileName(path), false).transform;
        }
    }
}
