using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads an asset by path and hands it to the callback on a later frame. A ".go" path gives a new
/// instance of the object, a ".tex" path a texture, an ".anim" path an animation clip.
/// </summary>
public class XYSingleAssetLoader : MonoBehaviour
{
    private class Request
    {
        public string path;
        public Action<object, UnityEngine.Object> callback;
        public object context;
    }

    private static XYSingleAssetLoader instance;
    private readonly List<Request> pending = new List<Request>();

    public static void AsyncLoad(string path, Action<object, UnityEngine.Object> callback, object context = null, bool cache = true)
    {
        if (instance == null)
        {
            GameObject go = new GameObject("XYSingleAssetLoader");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<XYSingleAssetLoader>();
        }
        instance.pending.Add(new Request { path = path, callback = callback, context = context });
    }

    private static UnityEngine.Object Load(string path)
    {
        if (path.EndsWith(".tex"))
        {
            return Resources.Load(path, typeof(Texture));
        }
        if (path.EndsWith(".anim"))
        {
            return Resources.Load(path, typeof(AnimationClip));
        }
        UnityEngine.Object asset = Resources.Load(path);
        return path.EndsWith(".go") ? Instantiate(asset) : asset;
    }

    void Update()
    {
        Request[] due = pending.ToArray();
        pending.Clear();
        foreach (Request r in due)
        {
            if (r.callback != null)
            {
                r.callback(r.context, Load(r.path));
            }
        }
    }
}
