// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain object tree that lets the game's scripts run outside Unity.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null and for a destroyed object or component, as the scripts' `if (obj)` expects.</summary>
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed && !(o is Component c && c.gameObject.destroyed);
        }

        /// <summary>Clones the object with its components and children, named "NAME(Clone)".</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.Clone(original.name + "(Clone)");
            // The rotation argument is ignored, unlike Unity, which gives the clone that rotation.
            clone.transform.position = position;
            Engine.Show("create " + clone.name);
            return clone;
        }

        public static void Destroy(Object obj, float t = 0)
        {
            if (!obj) return;
            if (t > 0) { Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.clock + t)); return; }
            // With no delay the object goes at once, while Unity destroys it only after the
            // current frame's updates.
            if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            GameObject g = (GameObject)obj;
            Engine.Show("destroy " + g.name);
            g.transform.SetParent(null);
            g.Remove(true);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>The name with its parent's, as the printed lines show it.</summary>
        internal string label
        {
            get { return transform.parent == null ? name : transform.parent.gameObject.name + "/" + name; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value) Engine.Show((value ? "show " : "hide ") + label);
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>The first active object of the scene with that name.</summary>
        public static GameObject Find(string name)
        {
            // Only a whole name matches, while Unity also reads a name with slashes as a path down
            // the hierarchy.
            return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy);
        }

        internal GameObject Clone(string cloneName)
        {
            GameObject clone = new GameObject(cloneName) { tag = tag, activeSelf = activeSelf };
            clone.transform.position = transform.position;
            clone.transform.localScale = transform.localScale;
            clone.transform.eulerY = transform.eulerY;
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies every field and keeps references to the original's
                // objects; Unity copies serialized fields only and points references inside the
                // cloned tree at the copies.
                Component copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            foreach (Transform child in transform.children)
                child.gameObject.Clone(child.gameObject.name).transform.SetParent(clone.transform);
            return clone;
        }

        /// <summary>Takes the object and its children out of the scene, destroyed or kept as a prefab.</summary>
        internal void Remove(bool destroy)
        {
            destroyed |= destroy;
            Engine.objects.Remove(this);
            foreach (Transform child in transform.children) child.gameObject.Remove(destroy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<KeyValuePair<string, double>> invokes = new List<KeyValuePair<string, double>>();

        /// <summary>Calls the method of that name, private ones too, after `time` seconds.</summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add(new KeyValuePair<string, double>(methodName, Engine.clock + time));
        }

        internal void Send(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal override Component Copy()
        {
            MonoBehaviour m = (MonoBehaviour)base.Copy();
            m.awoken = m.started = false;
            m.invokes = new List<KeyValuePair<string, double>>();
            return m;
        }
    }

    /// <summary>Position is kept in world space; children move with their parent.</summary>
    public class Transform : Component
    {
        Vector3 _position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal float eulerY;
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return _position; }
            set
            {
                Vector3 d = value - _position;
                _position = value;
                foreach (Transform c in children) c.position += d;
            }
        }

        /// <summary>A turn about y only, as the scripts make.</summary>
        public Quaternion rotation
        {
            get
            {
                double half = eulerY * System.Math.PI / 360;
                return new Quaternion(0, (float)System.Math.Sin(half), 0, (float)System.Math.Cos(half));
            }
        }

        /// <summary>
        /// Only y is used and x and z are dropped, where Unity turns about all three axes.
        /// </summary>
        public void Rotate(float x, float y, float z) { eulerY = ((eulerY + y) % 360 + 360) % 360; }
        public void Rotate(Vector3 euler) { Rotate(euler.x, euler.y, euler.z); }

        public void SetParent(Transform p)
        {
            if (parent != null) parent.children.Remove(this);
            parent = p;
            if (p != null) p.children.Add(this);
        }

        /// <summary>A direct child by name, shown or hidden.</summary>
        public Transform Find(string n)
        {
            // Unlike Unity's Transform.Find, a path with slashes is not followed.
            return children.Find(c => c.gameObject.name == n);
        }
    }
}
