// Stand-in for the Unity engine's GameObject: a named node of the scene with a Transform and its
// components, activated and deactivated as Unity does (Awake on first activation, OnEnable/OnDisable),
// and SendMessage reaching public and non-public methods.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        // An asset (a prefab returned by Resources.Load) is never part of the scene.
        internal bool isAsset;
        // A placeholder prefab, or a clone of one: GetComponent adds the component the prefab carried.
        internal bool isPlaceholder;
        Transform transformComponent;

        /// <summary>
        /// Any int is kept as the layer here, while Unity accepts only layers 0 to 31 and reports
        /// an error for any other value.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is stored as the tag here, while Unity refuses a tag that is not defined in
        /// its tag list and reports an error.
        /// </summary>
        public string tag { get; set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            transformComponent = new Transform();
            transformComponent.gameObject_ = this;
            components.Add(transformComponent);
            Player.Register(this);
        }

        public GameObject(string name, params Type[] types) : this(name)
        {
            foreach (Type t in types) AddComponent(t);
        }

        internal GameObject(string name, bool asset) : this(name) { isAsset = asset; }

        public Transform transform { get { return transformComponent; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return activeSelfFlag; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset || !activeSelfFlag) return false;
                Transform p = transformComponent.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            var before = Player.ActivitySnapshot(this);
            activeSelfFlag = value;
            Player.ApplyActivityChange(before);
        }

        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            Type carried = isPlaceholder ? Placeholders.Concrete(type) : null;
            if (carried == null) return null;
            Component added = AddComponent(carried);
            if (Placeholders.StartsIdle(carried)) ((Behaviour)added).enabled = false;
            return added;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T) list.Add((T)(object)c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            foreach (GameObject go in transformComponent.SelfAndDescendants())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (!c.destroyed && c is T) return (T)(object)c;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            foreach (GameObject go in transformComponent.SelfAndDescendants())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (!c.destroyed && c is T) list.Add((T)(object)c);
            }
            return list.ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            AttachComponent(c);
            if (isPlaceholder) Placeholders.Fill(c);
            Player.ComponentAdded(c);
            return c;
        }

        internal void AttachComponent(Component c)
        {
            c.gameObject_ = this;
            components.Add(c);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in components.ToArray())
                {
                    if (c.destroyed || !(c is MonoBehaviour)) continue;
                    MethodInfo m = Messages.Find(c.GetType(), methodName, value);
                    if (m == null) continue;
                    received = true;
                    Messages.Invoke(c, m, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        /// <summary>
        /// This stub sends every object in the subtree the message without requiring a receiver, so
        /// a missing receiver is never reported. Unity's BroadcastMessage requires a receiver by
        /// default and logs an error when nothing answers.
        /// </summary>
        public void BroadcastMessage(string methodName, object value)
        {
            foreach (GameObject go in transformComponent.SelfAndDescendants())
                go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// Only an exact name is matched here. Unity also reads a name containing '/' as a path
        /// through the hierarchy, which this loop never does.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.Objects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            // As in Unity, every component of the subtree hears OnDisable and OnDestroy while the
            // subtree still stands; only then is it gone.
            var subtree = new List<GameObject>(transformComponent.SelfAndDescendants());
            var wasActive = new Dictionary<GameObject, bool>();
            foreach (GameObject go in subtree) wasActive[go] = go.activeInHierarchy;
            foreach (GameObject go in subtree)
                foreach (Component c in go.components.ToArray())
                    if (!go.destroyed) Player.NotifyDestroy(c, wasActive[go]);
            foreach (GameObject go in subtree)
            {
                foreach (Component c in go.components) c.destroyed = true;
                go.destroyed = true;
                Player.Unregister(go);
            }
            Transform p = transformComponent.parent;
            if (p != null) p.RemoveChild(transformComponent);
        }
    }
}
