// Stand-in for the Unity engine, not the engine itself: objects, components and what they carry.
// No rendering and no real physics; the frame loop that runs them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool gone { get { return false; } }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.gone, bNull = (object)b == null || b.gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        // Copies the whole GameObject, each component memberwise; a component gives its copy's twin.
        public static Object Instantiate(Object original)
        {
            Component part = original as Component;
            GameObject source = part == null ? (GameObject)original : part.gameObject;
            GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                // The clone is shallow, so arrays and lists in a component are shared between
                // original and copy; Unity copies serialized values.
                Component twin = (Component)c.MemberwiseClone();
                twin.gameObject = copy;
                twin.started = false;
                copy.components.Add(twin);
            }
            copy.transform = copy.GetComponent<Transform>();
            return part == null ? copy : copy.components[source.components.IndexOf(part)];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) { Engine.destroying.Add((GameObject)obj); }

        /// <summary>
        /// Takes only a GameObject, so a component throws InvalidCastException here, while Unity
        /// accepts a component and keeps its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal bool destroyed, kept;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal override bool gone { get { return destroyed; } }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        /// <summary>
        /// Only the flag changes; Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components) if (c is T) return (T)c;
            return null;
        }

        /// <summary>
        /// RequireComponent is not honoured here; Unity adds the required component as well.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.activeSelf && o.name == name); }
        /// <summary>
        /// An unknown tag just finds nothing here; Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Engine.objects.Find(o => o.activeSelf && o.tag == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        internal override bool gone { get { return gameObject.destroyed; } }

        public string tag { get { return gameObject.tag; } }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine to its first yield now; the frame loop resumes it.
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.magnitude == 0) return;
            rotation = Quaternion.Euler(-(float)Math.Asin(d.y / d.magnitude) * Mathf.Rad2Deg, (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
        }
    }

    // A sphere of radius 0.5 x the largest scale component.
    public class Collider : Component { }

    // Mass 1, no gravity or drag.
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // An impulse changes the velocity by force / mass at once.
        public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
    }

    public enum ForceMode { Impulse }

    public class Camera : Behaviour
    {
        /// <summary>
        /// With no active object tagged MainCamera this throws NullReferenceException, whereas
        /// Unity returns null.
        /// </summary>
        public static Camera main { get { return GameObject.FindWithTag("MainCamera").GetComponent<Camera>(); } }
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
