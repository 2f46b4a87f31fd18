// Stand-in for the Unity engine's scene objects and components: only the members the lab's scripts
// (and the player that builds their scenes) call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Scene objects sit in one flat Engine.objects list with no parents, and GetComponent adds a
    /// missing engine component on first ask, where Unity would give null.
    /// </summary>
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }
        public void SetActive(bool value) { active = value; }

        /// <summary>Only active objects are found, as in Unity.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.active && o.name == name);
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>An engine component that the scene object is asked for is added on first ask, since
        /// the scene's objects carry them; a MonoBehaviour is found only where the scene put it; a type
        /// that is no component gives null.</summary>
        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t) return t;
            Type type = typeof(T);
            if (!typeof(Component).IsAssignableFrom(type) || typeof(MonoBehaviour).IsAssignableFrom(type) || type.IsAbstract)
                return default(T);
            return (T)(object)AddComponent(type);
        }

        public List<Component> Components { get { return components; } }
    }

    public class Component : Object
    {
        GameObject owner;
        public GameObject gameObject { get { return owner; } internal set { owner = value; name = value.name; } }
        public Transform transform { get { return owner.transform; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public enum Space { World, Self }

    /// <summary>Scene objects have no parents here, so local and world values are the same.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
    }

    public class Material : Object { }
    public class Texture : Object { }
    public class AudioClip : Object { }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field here: reading it gives the assigned object itself, whereas Unity's
        /// renderer.material makes the renderer its own copy on first read.
        /// </summary>
        public Material material;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public enum RigidbodyConstraints { None = 0, FreezeRotation = 112, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;

        /// <summary>The scene's first camera.</summary>
        public static Camera main
        {
            get
            {
                // Every object and component is searched with no tag, active or enabled check,
                // unlike Unity, which gives the first enabled camera tagged MainCamera.
                foreach (var o in Engine.objects)
                    foreach (var c in o.Components)
                        if (c is Camera cam) return cam;
                return null;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only writes a log line with the component's name; no clip plays, unlike Unity.
        /// </summary>
        public void Play() { Debug.Log("audio: " + name + " plays"); }
    }

    public class Coroutine
    {
        internal readonly IEnumerator routine;
        internal Func<bool> waiting;
        internal int since;
        internal Coroutine(IEnumerator routine) { this.routine = routine; }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(routine);
            Engine.Step(co);
            return co;
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
