// A plain stand-in for the Unity engine, which can't run here: the scene, its objects and the
// frame loop that calls the scripts, with only the members that the scripts, the start and the tests use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Holds every object made and plays frames on their behaviours.
    /// </summary>
    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// Runs one frame: each behaviour's Start once before its first Update, then Update on
        /// every behaviour of an active object. Objects made during the frame join at the next.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.Where(o => o.activeSelf))
            {
                behaviours.AddRange(gameObject.components.OfType<MonoBehaviour>());
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
        }

        // Start and Update are private in the scripts, so the engine finds them by name.
        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }

    /// <summary>
    /// An object in the scene, with a transform and behaviours.
    /// </summary>
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            Scene.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>
    /// An object's position, scale, parent and children.
    /// </summary>
    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public readonly GameObject gameObject;
        public Transform parent { get; private set; }
        readonly List<Transform> children = new List<Transform>();

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    /// <summary>
    /// A part of an object: its object, and the object's transform and other parts.
    /// </summary>
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// Draws its object while enabled; the art is a blank placeholder.
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// The base of the scripts: started and updated by the scene, and copying objects into it.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        // The copy has no parent, and keeps the original's active state and local scale.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.activeSelf = original.activeSelf;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.position = position;
            return copy;
        }
    }
}
