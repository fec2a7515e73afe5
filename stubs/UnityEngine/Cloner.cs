// Part of the Unity engine stand-in: Object.Instantiate. It copies a whole object tree with its
// components and their serialized fields (public or [SerializeField]); a reference that pointed into the
// original tree points into the clone. The clone wakes up as a whole once it is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original)
        {
            if (original is GameObject) return CloneTree((GameObject)original);
            if (original is Component)
            {
                var map = new Dictionary<Object, Object>();
                CloneTree(((Component)original).gameObject, map);
                return map[original];
            }
            // Any other Object is returned as it is, not copied. Unity's Instantiate makes a new
            // copy of any Object.
            return original;
        }

        static GameObject CloneTree(GameObject src) { return CloneTree(src, new Dictionary<Object, Object>()); }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyNode(src, null, map, pairs);
            root.name = src.name + "(Clone)";
            foreach (var pair in pairs) CopyFields(pair.Key, pair.Value, map);
            var before = Player.ActivitySnapshot(root);
            root.isAsset = false;
            Player.ApplyActivityChange(before);
            return root;
        }

        static GameObject CopyNode(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(src.name, parent == null);
            go.activeSelfFlag = src.activeSelfFlag;
            go.layer = src.layer;
            go.tag = src.tag;
            go.isPlaceholder = src.isPlaceholder;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            if (parent != null) go.transform.SetParent(parent, false);
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AttachComponent(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in src.transform.Children())
                if (!child.destroyed) CopyNode(child.gameObject, go.transform, map, pairs);
            return go;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    // A public field of any type is copied here, including types that Unity does
                    // not serialize, such as a Dictionary. Unity leaves such fields at their
                    // defaults in the clone.
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) yield return f;
                }
            }
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour) ((Behaviour)dst).enabled = ((Behaviour)src).enabled;
            foreach (FieldInfo f in SerializedFields(src.GetType()))
                f.SetValue(dst, Remap(f.GetValue(src), map));
            if (src is ICloneState) ((ICloneState)src).CopyStateTo(dst);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object o = value as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other value is shared with the original. That includes an instance of a plain
            // class. Unity's serialization gives the clone its own copy of a serializable class.
            return value;
        }
    }

    /// <summary>A built-in component whose state lives outside serialized fields copies it into its clone.</summary>
    internal interface ICloneState
    {
        void CopyStateTo(Component clone);
    }
}
