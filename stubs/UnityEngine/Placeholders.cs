// Part of the Unity engine stand-in: the placeholder prefabs that Resources.Load gives, since the
// game's prefabs are not here. A placeholder's serialized fields are filled as the prefab would have
// them: a GameObject field gets a new child named after the field; a component field gets the nearest
// ancestor's component of that type, or a new child carrying it; an array or list of those gets a fixed
// number of children. GetComponent on a placeholder, or a clone of one, adds a missing component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Placeholders
    {
        /// <summary>Children made for an array or list field, unless Counts names the field.</summary>
        public const int DefaultCount = 4;

        /// <summary>Fields whose callers need another count than the default, by "Class.field".</summary>
        public static readonly Dictionary<string, int> Counts = new Dictionary<string, int>();

        const int MaxDepth = 8;

        internal static GameObject Build(Type behaviour, string name)
        {
            GameObject go = new GameObject(name, true);
            go.isPlaceholder = true;
            go.AddComponent(behaviour);
            return go;
        }

        internal static Component AddCarried(GameObject go, Type type) { return go.AddComponent(type); }

        internal static void Fill(Component c)
        {
            int depth = 0;
            for (Transform t = c.transform; t != null; t = t.parent) depth++;
            if (depth > MaxDepth) return;
            foreach (FieldInfo f in Cloner.SerializedFields(c.GetType()))
            {
                if (f.IsDefined(typeof(HideInInspector), true)) continue;
                Type ft = f.FieldType;
                object current = f.GetValue(c);
                if (IsObjectField(ft))
                {
                    if (!Object.IsNull(current as Object)) continue;
                    f.SetValue(c, Make(c, ft, f.Name));
                }
                else if (ft.IsArray && IsObjectField(ft.GetElementType()))
                {
                    if (current != null && ((Array)current).Length > 0) continue;
                    int n = Count(f);
                    Array array = Array.CreateInstance(ft.GetElementType(), n);
                    for (int i = 0; i < n; i++) array.SetValue(Make(c, ft.GetElementType(), f.Name + i), i);
                    f.SetValue(c, array);
                }
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsObjectField(ft.GetGenericArguments()[0]))
                {
                    IList list = (IList)(current ?? Activator.CreateInstance(ft));
                    if (list.Count > 0) continue;
                    int n = Count(f);
                    for (int i = 0; i < n; i++) list.Add(Make(c, ft.GetGenericArguments()[0], f.Name + i));
                    f.SetValue(c, list);
                }
            }
        }

        static bool IsObjectField(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

        static int Count(FieldInfo f)
        {
            int n;
            return Counts.TryGetValue(f.DeclaringType.Name + "." + f.Name, out n) ? n : DefaultCount;
        }

        static object Make(Component owner, Type type, string name)
        {
            if (type == typeof(GameObject)) return Child(owner, name);
            if (type == typeof(Transform)) return Child(owner, name).transform;
            for (Transform t = owner.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components)
                    if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            if (type.IsAbstract || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
            Type concrete = type == typeof(Collider) ? typeof(BoxCollider) : type == typeof(Renderer) ? typeof(MeshRenderer) : type;
            return Child(owner, name).AddComponent(concrete);
        }

        static GameObject Child(Component owner, string name)
        {
            GameObject go = new GameObject(name);
            go.isPlaceholder = true;
            go.transform.SetParent(owner.transform, false);
            return go;
        }
    }
}
