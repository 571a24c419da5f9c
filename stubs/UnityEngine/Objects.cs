// Stand-in for the engine's object model: objects, game objects, components, scripts and transforms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        // Copies the whole tree of the original into the scene; fields that point into the tree point at the copy.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = ((original as GameObject) ?? (original as Component).gameObject).Copy(copies);
            foreach (MonoBehaviour script in copies.Values.OfType<MonoBehaviour>())
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (field.GetValue(script) is Object value && copies.TryGetValue(value, out Object inCopy))
                        field.SetValue(script, inCopy);
            copy.transform.SetPose(position, rotation);
            return (T)copies[original];
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        // Takes effect at the end of the frame in which the seconds (of scaled time) have run out.
        public static void Destroy(Object obj, float t)
        {
            if (obj != null) Host.Later(t, () => Host.Doomed.Add(obj));
        }

        /// <summary>
        /// Kill only marks the object; a destroyed component stays in its game object's component
        /// list, whereas Unity removes it.
        /// </summary>
        internal virtual void Kill() => destroyed = true;
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws for a tag that is not defined.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Add(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (Type type in components.Where(t => t != typeof(RectTransform))) AddComponent(type);
            Host.Scene.Add(this);
        }

        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public static GameObject Find(string name) => Host.Scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        // Host: the scene builders look components up and add them by type.
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public IEnumerable<T> GetComponents<T>() => components.OfType<T>();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

        Component Add(Component component)
        {
            component.gameObject = this;
            if (component is Transform t) transform = t;
            components.Add(component);
            return component;
        }

        // Calls the method, public or not, on every script of the object, enabled or not: the host's way of delivering physics events.
        public void SendMessage(string methodName, object value)
        {
            // A method no script has is passed over silently, whereas Unity's SendMessage logs an
            // error when nothing receives it.
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>().ToList()) Host.Call(script, methodName, value);
        }

        internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

        internal GameObject Copy(Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            copy.components.Clear();
            copies[this] = copy;
            foreach (Component c in components) copies[c] = copy.Add(c.CloneFor(copy));
            foreach (Transform child in transform.children) child.gameObject.Copy(copies).transform.parent = copy.transform;
            return copy;
        }

        internal override void Kill()
        {
            transform.parent = null;
            foreach (GameObject g in Tree().ToList())
            {
                Host.Scene.Remove(g);
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Calls the method after the seconds (of scaled time), unless the script is destroyed by then.
        public void Invoke(string methodName, float time) => Host.Later(time, () => { if (this != null) Host.Call(this, methodName); });

        public static void print(object message) => Debug.Log(message);

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CloneFor(owner);
            copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        Vector3 worldPosition;
        Quaternion worldRotation = Quaternion.identity;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// localScale is only stored; it plays no part in positions or in children, unlike Unity.
        /// </summary>
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position { get => worldPosition; set => SetPose(value, worldRotation); }
        public Quaternion rotation { get => worldRotation; set => SetPose(worldPosition, value); }
        public Vector3 eulerAngles { get => worldRotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        // Keeps the world pose; from then on the transform follows its parent.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];
        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude > 0)
                rotation = Quaternion.Euler(-MathF.Asin(d.y / d.magnitude) * 180f / MathF.PI, MathF.Atan2(d.x, d.z) * 180f / MathF.PI, 0);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = worldRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        internal void SetPose(Vector3 newPosition, Quaternion newRotation)
        {
            Quaternion turn = newRotation * worldRotation.inverse;
            foreach (Transform child in children)
                child.SetPose(newPosition + turn * (child.worldPosition - worldPosition), turn * child.worldRotation);
            worldPosition = newPosition;
            worldRotation = newRotation;
        }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (Transform)base.CloneFor(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
