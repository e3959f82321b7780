// Stand-in for Unity: objects, game objects, components and transforms, plain C# with no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal readonly int id = ++count;
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool dead { get { return destroyed; } }

        // Unity's rule: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.dead;
            bool bNull = ReferenceEquals(b, null) || b.dead;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && dead; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject copy = GameObject.clone(original as GameObject);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.register(copy);
            return copy as T;
        }

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.destroyLater(obj, Time.time + t);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = true;
            transform = (Transform)AddComponent(typeof(Transform));
            if (!asset) Engine.register(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>() { return components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => (T)(object)c).ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (!isAsset) Engine.added(c);
            return c;
        }

        // "a/b/c" finds an active object c whose parent is b, whose parent is a.
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            foreach (GameObject go in Engine.objects)
            {
                if (go.dead || go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = parts.Length - 2;
                while (i >= 0 && t.parent != null && t.parent.name == parts[i]) { t = t.parent; i--; }
                if (i < 0) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in Engine.objects)
                if (!go.dead && go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        // Copies the hierarchy as an asset (not in the scene); public and [SerializeField] fields are copied.
        internal static GameObject clone(GameObject src)
        {
            GameObject go = new GameObject(src.name, true);
            go.tag = src.tag;
            go.active = src.active;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localAngle = src.transform.localAngle;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = go.AddComponent(c.GetType());
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized)
                        {
                            object v = f.GetValue(c);
                            f.SetValue(n, v is Array a ? a.Clone() : v);
                        }
            }
            foreach (Transform child in src.transform)
                clone(child.gameObject).transform.setParent(go.transform);
            return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool dead { get { return destroyed || gameObject.destroyed; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.startCoroutine(this, routine); }
    }

    // Rotation is about z only; the angle is kept in degrees and never wrapped, so rotation.z is continuous.
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        internal float localAngle;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                float a = angle;
                setParent(value);
                position = p;
                angle = a;
            }
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        internal void setParent(Transform value)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null) value.children.Add(this);
        }

        internal float angle
        {
            get { return (parentTransform == null ? 0 : parentTransform.angle) + localAngle; }
            set { localAngle = value - (parentTransform == null ? 0 : parentTransform.angle); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + turn(parentTransform.angle, localPosition); }
            set { localPosition = parentTransform == null ? value : turn(-parentTransform.angle, value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(0, 0, angle); }
            set { angle = (float)(2 * Math.Atan2(value.z, value.w) * 180 / Math.PI); }
        }

        public Vector3 eulerAngles
        {
            get { return new Vector3(0, 0, ((angle % 360) + 360) % 360); }
            set { angle = value.z; }
        }

        public void Translate(Vector3 translation) { position = position + turn(angle, translation); }

        public void Rotate(float xAngle, float yAngle, float zAngle) { localAngle += zAngle; }

        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

        static Vector3 turn(float degrees, Vector3 v)
        {
            double r = degrees * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }
    }
}
