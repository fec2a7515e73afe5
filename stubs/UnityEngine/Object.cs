// Stand-in for the Unity engine's UnityEngine.Object: names, instance ids, Destroy at the end of the
// frame (a destroyed object then compares equal to null), and Instantiate, which clones a whole object
// tree and points references inside the clone at the cloned objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextInstanceId = 1;
        readonly int instanceId = nextInstanceId++;
        internal bool destroyed;
        string objectName = string.Empty;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return instanceId; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float delay)
        {
            if (IsNull(obj)) return;
            Player.QueueDestroy(obj, Time.time + delay);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }

        /// <summary>
        /// The body is empty, so the object gets no mark here. Unity keeps an object marked this
        /// way alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }

        internal virtual void DestroyNow() { destroyed = true; }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Cloner.Clone(original);
            Transform t = clone is GameObject ? ((GameObject)clone).transform : (clone as Component)?.transform;
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// Only components on active objects are gathered. Asking for GameObject, or any other
        /// Object that is not a component, gives an empty array, while Unity also returns
        /// GameObjects and other loaded objects of the type.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in Player.Objects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (!c.destroyed && c is T) found.Add((T)(object)c);
            }
            return found.ToArray();
        }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other)
        {
            if (ReferenceEquals(this, other)) return true;
            Object o = other as Object;
            if (ReferenceEquals(o, null) && other != null) return false;
            return this == o;
        }

        public override int GetHashCode() { return instanceId; }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }
}
