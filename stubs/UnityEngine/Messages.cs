// Part of the Unity engine stand-in: finds and calls the methods that Unity calls by name (life cycle
// messages, SendMessage, Invoke), public or not, on the component's class and its base classes.
// An exception is logged and kept in Player.Errors, as Unity logs it and goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, List<MethodInfo>> cache = new Dictionary<string, List<MethodInfo>>();

        static List<MethodInfo> Candidates(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            List<MethodInfo> list;
            if (cache.TryGetValue(key, out list)) return list;
            list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Flags))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
            cache[key] = list;
            return list;
        }

        internal static MethodInfo Find(Type type, string name, object arg)
        {
            MethodInfo noArg = null;
            foreach (MethodInfo m in Candidates(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) { if (noArg == null) noArg = m; continue; }
                Type pt = ps[0].ParameterType;
                // A number reaches an enum parameter of its underlying type, as reflection passes it.
                if (arg == null ? !pt.IsValueType : pt.IsInstanceOfType(arg) || pt.IsEnum && Enum.GetUnderlyingType(pt) == arg.GetType()) return m;
            }
            if (noArg != null) return noArg;
            foreach (MethodInfo m in Candidates(type, name))
                if (m.GetParameters().Length == 1 && arg == null) return m;
            return null;
        }

        internal static void Send(Component target, string name)
        {
            MethodInfo m = Find(target.GetType(), name, null);
            if (m != null) Invoke(target, m, null);
        }

        internal static void Invoke(Component target, MethodInfo m, object arg)
        {
            object[] args = null;
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 1)
                args = new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try
            {
                object result = m.Invoke(target, args);
                if (result is IEnumerator && target is MonoBehaviour)
                    ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }
    }
}
