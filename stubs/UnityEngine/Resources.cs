// Stand-in for the Unity engine's Resources. The game's prefabs and art are not here: Load gives a
// placeholder. Where the last part of the path names a MonoBehaviour class, that is a prefab carrying
// the component (see Placeholders); a texture asked for is a blank texture; anything else a blank object.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type.FullName;
            Object asset;
            if (loaded.TryGetValue(key, out asset) && !Object.IsNull(asset)) return asset;
            string last = Path.GetFileNameWithoutExtension(path.Replace('\\', '/'));
            if (typeof(Texture).IsAssignableFrom(type) || path.EndsWith(".tex") || path.EndsWith(".png"))
                asset = new Texture2D(2, 2) { name = last };
            else if (type == typeof(AnimationClip))
                asset = new AnimationClip { name = last };
            else
            {
                Type behaviour = FindBehaviour(last);
                asset = behaviour != null ? Placeholders.Build(behaviour, last) : new GameObject(last, true) { isPlaceholder = true };
            }
            loaded[key] = asset;
            return asset;
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static Type FindBehaviour(string name)
        {
            Type found;
            if (types.TryGetValue(name, out found)) return found;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(name, false);
                if (t != null && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract) { found = t; break; }
            }
            types[name] = found;
            return found;
        }

        public static void UnloadUnusedAssets() { }
    }
}
