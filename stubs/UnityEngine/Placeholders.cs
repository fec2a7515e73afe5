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
        public static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
        {
            { "ServerOpenGiftUI.daysItem", 7 },
        };

        /// <summary>
        /// Values the prefab gave a made field's component, by "Class.field": a member name and its
        /// value, or "Component.member" for a component that the prefab put beside it. A value "@"
        /// is the owner's object; "@name" is the owner's field of that name.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, object>> Presets = new Dictionary<string, Dictionary<string, object>>
        {
            { "TotalClientActivityIcon.GridSelf", new Dictionary<string, object> { { "maxPerLine", 4 }, { "cellHeight", 80f } } },
            { "ActivityDegreeUI.activityDegreeItem", new Dictionary<string, object> { { "root", "@" } } },
            { "FeteSwordUI.FirstCheck_", new Dictionary<string, object> { { "eventReceiver", "@" }, { "functionName", "OnEasyActivate" } } },
            { "RechargeView.rechargeCheckBox", new Dictionary<string, object> { { "radioButtonRoot", "@" }, { "startsChecked", false }, { "UICheckboxControlledObject.target", "@RechagePannel" } } },
            { "RechargeView.rewardCheckBox", new Dictionary<string, object> { { "radioButtonRoot", "@" }, { "startsChecked", false }, { "UICheckboxControlledObject.target", "@RewardPannel" } } },
        };

        /// <summary>Fields whose made child sits in a badge of its own, which the code shows and hides.</summary>
        public static readonly HashSet<string> Badged = new HashSet<string> { "MianFaceUI.mailLabel_", "TotalClientActivityIcon.Countlabel" };

        /// <summary>Pop-ups that the prefab holds beside their owner, under the owner's parent, hidden until the code shows them.</summary>
        public static readonly HashSet<string> Beside = new HashSet<string> { "SealedTip.dialogBoxSkyBook" };

        const int MaxDepth = 8;

        internal static GameObject Build(Type behaviour, string name)
        {
            GameObject go = new GameObject(name, true);
            go.isPlaceholder = true;
            go.AddComponent(behaviour);
            return go;
        }

        /// <summary>The component a prefab would carry for a requested type; null for none.</summary>
        internal static Type Concrete(Type type)
        {
            if (type == typeof(Collider)) return typeof(BoxCollider);
            if (type == typeof(Renderer)) return typeof(MeshRenderer);
            bool concrete = typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(Component)
                && type != typeof(Behaviour) && type != typeof(MonoBehaviour) && type != typeof(Transform);
            return concrete ? type : null;
        }

        /// <summary>A tween that a prefab carries waits, switched off, until the code plays it.</summary>
        internal static bool StartsIdle(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.Name == "UITweener") return true;
            return false;
        }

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
                    string key = f.DeclaringType.Name + "." + f.Name;
                    bool beside = Beside.Contains(key);
                    Component owner = Badged.Contains(key) ? Child(c, f.Name + "Badge").transform
                        : beside && c.transform.parent != null ? c.transform.parent : c;
                    object made = Make(owner, ft, f.Name);
                    f.SetValue(c, made);
                    if (beside && made != null) (made as GameObject ?? ((Component)made).gameObject).SetActive(false);
                }
                else if (ft.IsArray && IsObjectField(ft.GetElementType()))
                {
                    // An array the class creates keeps its length; its empty entries are filled.
                    Array array = current != null && ((Array)current).Length > 0 ? (Array)current : Array.CreateInstance(ft.GetElementType(), Count(f));
                    for (int i = 0; i < array.Length; i++)
                        if (Object.IsNull(array.GetValue(i) as Object)) array.SetValue(Make(c, ft.GetElementType(), f.Name + i), i);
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
            ApplyPresets(c);
        }

        static void ApplyPresets(Component owner)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(owner.GetType()))
            {
                Dictionary<string, object> preset;
                Component target = f.GetValue(owner) as Component;
                if (target == null || !Presets.TryGetValue(f.DeclaringType.Name + "." + f.Name, out preset)) continue;
                foreach (var pair in preset)
                {
                    Component on = target;
                    string member = pair.Key;
                    int dot = member.IndexOf('.');
                    if (dot > 0)
                    {
                        on = target.gameObject.GetComponent(Resources.FindBehaviour(member.Substring(0, dot))) ?? target.gameObject.AddComponent(Resources.FindBehaviour(member.Substring(0, dot)));
                        member = member.Substring(dot + 1);
                    }
                    FieldInfo field = on.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    PropertyInfo property = field == null ? on.GetType().GetProperty(member) : null;
                    Type type = field != null ? field.FieldType : property.PropertyType;
                    object value = Resolve(owner, pair.Value, type);
                    if (field != null) field.SetValue(on, value); else property.SetValue(on, value);
                }
            }
        }

        static object Resolve(Component owner, object value, Type type)
        {
            string s = value as string;
            if (s == null || !s.StartsWith("@")) return value;
            object found = s.Length == 1 ? owner.gameObject : owner.GetType().GetField(s.Substring(1)).GetValue(owner);
            GameObject go = found as GameObject ?? (found as Component).gameObject;
            return type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : go.GetComponent(type);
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
            Type concrete = Concrete(type);
            return concrete == null ? null : Child(owner, name).AddComponent(concrete);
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
