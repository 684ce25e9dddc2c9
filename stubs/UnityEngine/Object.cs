// Stand-in for the Unity engine's Object: names, copies and destruction, with the engine's
// meaning of null for a destroyed object. Not the engine itself.
namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool destroyed;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        internal virtual bool alive
        {
            get { return !destroyed; }
        }

        /// <summary>
        /// False for null and for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && obj.alive;
        }

        /// <summary>
        /// A destroyed object equals null, as in the engine.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
                return !a && !b;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// A copy placed in the scene, named "name(Clone)", with the original's tag, transform
        /// values and children: the copy's Transform for a Transform, else the copy's GameObject.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject copy = (original is Component component ? component.gameObject : (GameObject)original).Copy(original.name + "(Clone)");
            return original is Transform ? copy.transform : copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform transform = copy as Transform ?? ((GameObject)copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Takes a game object and its children out of the scene at once; a destroyed object
        /// and its components count as null from then on.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null);
                gameObject.Remove();
            }
        }
    }
}
