// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform). Unity is not on these machines: this is a plain
// replacement, written from the calls that the game's scripts make, that lets those scripts run
// in the host. See ../../README.md for the behaviour it keeps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; } = "";

        internal bool destroyed;

        public static Object Instantiate(Object original) => Engine.Instantiate(original);

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);

        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool inScene;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            // Every object starts with a RectTransform here, while Unity's new GameObject gets a
            // plain Transform, so casting its transform to RectTransform, which fails in Unity,
            // succeeds here.
            components.Add(new RectTransform { gameObjectField = this });
            if (inScene) Engine.roots.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public GameObject gameObject => this;

        public bool activeSelf => activeSelfField;

        public bool activeInHierarchy =>
            activeSelfField && !destroyed && (transform.parentField == null ? inScene : transform.parentField.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            Engine.ChangeActivation(this, () => activeSelfField = value);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c)) return c;
            // A built-in engine component stands for scene content that is not written, so it is
            // added on first ask. A game script that the object lacks gives null, as in Unity.
            if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine") || type.IsAbstract) return null;
            return AddComponent(type);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObjectField = this;
            Engine.CreateSerializedEvents(c);
            components.Add(c);
            Engine.Attach(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (var root in Engine.roots.ToList())
            {
                var found = Engine.FindActive(root, name);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectField;

        public GameObject gameObject => gameObjectField;

        public Transform transform => gameObjectField.transform;

        public override string name { get => gameObjectField.name; set => gameObjectField.name = value; }

        public T GetComponent<T>() => gameObjectField.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;

        public bool enabled
        {
            get => enabledField;
            set
            {
                if (enabledField == value) return;
                Engine.ChangeActivation(gameObject, () => enabledField = value, this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public Coroutine StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null));
        }

        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(c => c.owner == this && c.root == routine);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        // World values compose by translation and scale only; the rotation of a parent is not
        // applied, which is all that the scripts' positions need.
        public Vector3 position
        {
            // The getter adds localPosition without the parent's scale, unlike Unity: a child at
            // local (1, 0, 0) under a parent at the origin scaled 2 is at x 2 in Unity but x 1
            // here.
            get => parentField == null ? localPosition : parentField.position + localPosition;
            set => localPosition = parentField == null ? value : value - parentField.position;
        }

        public Vector3 lossyScale
        {
            get
            {
                var s = parentField == null ? Vector3.one : parentField.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        public Quaternion rotation
        {
            // Returns the local rotation, while Unity's rotation is the world rotation, which
            // includes every parent's.
            get => localRotation;
            set => localRotation = value;
        }

        public Vector3 eulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Transform parent
        {
            get => parentField;
            set => SetParent(value);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// The local position is kept, so the world position moves with the new parent; Unity's
        /// one-argument SetParent and its parent setter keep the world position instead.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            var go = gameObject;
            Engine.ChangeActivation(go, () =>
            {
                if (parentField != null) parentField.children.Remove(this);
                else Engine.roots.Remove(go);
                parentField = newParent;
                if (newParent != null) newParent.children.Add(this);
                else
                {
                    Engine.roots.Add(go);
                    go.inScene = true;
                }
            });
        }

        /// <summary>
        /// Finds a child by name or by an a/b path, inactive ones included. A missing child is
        /// created empty, standing in for the scene or prefab content that is not written.
        /// </summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                var next = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (next == null)
                {
                    var go = new GameObject(part, false);
                    go.transform.parentField = t;
                    t.children.Add(go.transform);
                    next = go.transform;
                }
                t = next;
            }
            return t;
        }

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.magnitude == 0) return;
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
    }

    public sealed class SerializeField : Attribute { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal long resumeFrame;
        internal double resumeAt;
        internal bool done;
    }
}
