// Stand-in for the Unity engine's GameObject and its scene: a list of live objects, found by name,
// path and tag. The host makes the engine's calls (Awake, Start, Update, ...) with SendMessage.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
                scene.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; Unity also sends OnDisable or OnEnable to the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Unlike Unity, which calls a MonoBehaviour's Awake as soon as it is added to an active
        /// object, this stub calls nothing, so hosts send Awake themselves.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// An active scene object by name; "A/B" walks from A to its child B.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject gameObject in scene)
            {
                if (!gameObject.activeSelf || gameObject.name != path[0])
                    continue;
                Transform found = gameObject.transform;
                for (int i = 1; i < path.Length && found != null; i++)
                    found = found.FindChild(path[i]);
                if (found != null && found.gameObject.activeSelf)
                    return found.gameObject;
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject gameObject in scene)
            {
                if (gameObject.activeSelf && gameObject.tag == tag)
                    return gameObject;
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name, private too, on each of this object's MonoBehaviours.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                if (!(component is MonoBehaviour))
                    continue;
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
                // A method that is not found is skipped silently here, whereas Unity's SendMessage
                // logs an error by default.
                if (method != null)
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        internal GameObject Copy(string copyName)
        {
            GameObject copy = new GameObject(copyName);
            copy.tag = tag;
            copy.transform.position = transform.position;
            copy.transform.localEulerAngles = transform.localEulerAngles;
            copy.transform.localScale = transform.localScale;
            foreach (Transform child in transform.children)
                child.gameObject.Copy(child.name).transform.SetParent(copy.transform);
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            scene.Remove(this);
            foreach (Transform child in transform.children)
                child.gameObject.Remove();
        }
    }
}
