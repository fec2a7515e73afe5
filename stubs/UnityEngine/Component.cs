// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: the life cycle state that
// Player drives (Awake, OnEnable, Start, OnDisable, OnDestroy), Invoke and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObject_;
        internal bool awoken;
        internal bool started;
        internal bool enabledCalled;

        public GameObject gameObject { get { return gameObject_; } }
        public Transform transform { get { return gameObject_ == null ? null : gameObject_.transform; } }
        public override string name { get { return gameObject_ == null ? base.name : gameObject_.name; } set { if (gameObject_ != null) gameObject_.name = value; } }
        public string tag { get { return gameObject_.tag; } set { gameObject_.tag = value; } }

        public Collider collider { get { return gameObject_.collider; } }
        public Animation animation { get { return gameObject_.animation; } }
        public Camera camera { get { return gameObject_.camera; } }
        public Renderer renderer { get { return gameObject_.renderer; } }

        public T GetComponent<T>() { return gameObject_.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject_.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject_.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject_.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject_.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject_.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { gameObject_.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject_.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject_.SendMessage(methodName, value, options); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Transform) { gameObject_.DestroyNow(); return; }
            Player.DestroyComponent(this, gameObject_.activeInHierarchy);
            gameObject_.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                Player.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled { get { return enabledFlag && gameObject_ != null && gameObject_.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public bool useGUILayout { get; set; }

        public static void print(object message) { Debug.Log(message); }

        public void Invoke(string methodName, float time) { Player.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Player.AddInvoke(this, methodName, time, repeatRate); }

        public void CancelInvoke() { Player.CancelInvoke(this, null); }

        public void CancelInvoke(string methodName) { Player.CancelInvoke(this, methodName); }

        public bool IsInvoking(string methodName) { return Player.IsInvoking(this, methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine); }

        public Coroutine StartCoroutine(string methodName)
        {
            var m = Messages.Find(GetType(), methodName, null);
            return m == null ? null : StartCoroutine((IEnumerator)m.Invoke(this, null));
        }

        public void StopCoroutine(string methodName) { Player.StopCoroutines(this, methodName); }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.stopped = true; }

        public void StopAllCoroutines() { Player.StopCoroutines(this, null); }
    }

    /// <summary>
    /// This Coroutine does not derive from YieldInstruction as Unity's does, so it cannot be held
    /// in a YieldInstruction variable.
    /// </summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal string methodName;
        internal float waitUntil;
        internal Coroutine waitFor;
        internal bool stopped;
        internal bool done;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
}
