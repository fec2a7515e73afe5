// Stand-in for the Unity engine's player loop. It is not part of Unity's API: the host
// (stubs/UnityPlayer) and the tests call RunFrame to run one frame, in which Start, Update, Invoke,
// coroutines, LateUpdate and the queued Destroy calls run in Unity's order, and Time advances.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Exceptions thrown by game code that the engine caught and logged, as Unity does.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeat;
        }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Unregister(GameObject go) { objects.Remove(go); }
        internal static List<GameObject> Objects() { return new List<GameObject>(objects); }

        /// <summary>The scene's root objects, in creation order.</summary>
        public static List<GameObject> Roots()
        {
            var roots = new List<GameObject>();
            foreach (GameObject go in objects)
                if (!go.isAsset && go.transform.parent == null) roots.Add(go);
            return roots;
        }

        /// <summary>Runs one frame of the given length in seconds.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (!mb.destroyed && mb.awoken && !mb.started && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    Messages.Send(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Messages.Send(mb, "Update");
            foreach (Component c in AllComponents())
                if (c is Animation && ((Animation)c).isActiveAndEnabled) ((Animation)c).Tick(Time.deltaTime);
            RunInvokes();
            // Coroutines resume here after the Animation components have ticked. Unity resumes
            // coroutines that yielded null or WaitForSeconds before its internal animation update.
            RunCoroutines();
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Messages.Send(mb, "LateUpdate");
            RunDestroys();
            Application.FinishLevelLoad();
            Input.EndFrame();
        }

        /// <summary>Runs frames of 1/30 s until the given number of seconds has passed.</summary>
        public static void RunSeconds(float seconds)
        {
            for (float t = 0; t < seconds; t += 1f / 30f) RunFrame(1f / 30f);
        }

        /// <summary>
        /// The application is covered by another screen of the device, or comes back: OnApplicationPause
        /// goes to the scene's active objects, as the engine sends it.
        /// </summary>
        public static void Pause(bool paused)
        {
            foreach (GameObject go in Objects())
                if (go.activeInHierarchy)
                    go.SendMessage("OnApplicationPause", paused, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Destroys every object of the scene and clears the loop's queues.</summary>
        public static void Reset()
        {
            foreach (GameObject go in Roots()) go.DestroyNow();
            destroyQueue.Clear();
            invokes.Clear();
            coroutines.Clear();
            Errors.Clear();
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        static List<Component> AllComponents()
        {
            var list = new List<Component>();
            foreach (GameObject go in objects.ToArray()) list.AddRange(go.components);
            return list;
        }

        internal static List<KeyValuePair<GameObject, bool>> ActivitySnapshot(GameObject root)
        {
            var list = new List<KeyValuePair<GameObject, bool>>();
            foreach (GameObject go in root.transform.SelfAndDescendants())
                list.Add(new KeyValuePair<GameObject, bool>(go, go.activeInHierarchy));
            return list;
        }

        internal static void ApplyActivityChange(List<KeyValuePair<GameObject, bool>> before)
        {
            foreach (var pair in before)
            {
                GameObject go = pair.Key;
                bool now = go.activeInHierarchy;
                if (now == pair.Value) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (!(c is MonoBehaviour) || c.destroyed) continue;
                    MonoBehaviour mb = (MonoBehaviour)c;
                    if (now)
                    {
                        if (!go.activeInHierarchy) break;
                        Activate(mb);
                    }
                    else if (mb.enabledCalled)
                    {
                        mb.enabledCalled = false;
                        Messages.Send(mb, "OnDisable");
                        StopCoroutines(mb, null);
                    }
                }
            }
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Messages.Send(mb, "Awake");
            }
            if (mb.enabled && !mb.enabledCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.enabledCalled = true;
                Messages.Send(mb, "OnEnable");
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour && c.gameObject.activeInHierarchy) Activate((MonoBehaviour)c);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled && !mb.enabledCalled)
            {
                mb.enabledCalled = true;
                Messages.Send(mb, "OnEnable");
            }
            else if (!mb.enabled && mb.enabledCalled)
            {
                mb.enabledCalled = false;
                Messages.Send(mb, "OnDisable");
            }
        }

        internal static void DestroyComponent(Component c, bool wasActive)
        {
            if (c.destroyed) return;
            NotifyDestroy(c, wasActive);
            c.destroyed = true;
        }

        /// <summary>OnDisable and OnDestroy of a component that is being destroyed.</summary>
        internal static void NotifyDestroy(Component c, bool wasActive)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || c.destroyed) return;
            if (mb.enabledCalled && wasActive)
            {
                mb.enabledCalled = false;
                Messages.Send(mb, "OnDisable");
            }
            if (mb.awoken) Messages.Send(mb, "OnDestroy");
            CancelInvoke(mb, null);
            StopCoroutines(mb, null);
        }

        internal static void QueueDestroy(Object obj, float due)
        {
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, due));
        }

        static void RunDestroys()
        {
            foreach (var pair in destroyQueue.ToArray())
            {
                if (pair.Value > Time.time) continue;
                destroyQueue.Remove(pair);
                if (!Object.IsNull(pair.Key)) pair.Key.DestroyNow();
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            invokes.Add(new Invocation { target = target, method = method, due = Time.time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.target, target) && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return invokes.Exists(i => ReferenceEquals(i.target, target) && i.method == method);
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToArray())
            {
                if (inv.due > Time.time || !invokes.Contains(inv)) continue;
                if (inv.repeat > 0) inv.due += inv.repeat; else invokes.Remove(inv);
                if (!Object.IsNull(inv.target)) Messages.Send(inv.target, inv.method);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (Coroutine co in coroutines)
                if (ReferenceEquals(co.owner, owner) && (method == null || co.methodName == method)) co.stopped = true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.stopped || co.done) { coroutines.Remove(co); continue; }
                if (co.waitFor != null && !co.waitFor.done && !co.waitFor.stopped) continue;
                if (co.waitUntil > Time.time) continue;
                Step(co);
            }
        }

        static void Step(Coroutine co)
        {
            co.waitFor = null;
            co.waitUntil = 0;
            while (co.stack.Count > 0)
            {
                if (co.stopped || Object.IsNull(co.owner)) { co.stopped = true; return; }
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds) { co.waitUntil = Time.time + ((WaitForSeconds)y).seconds; return; }
                if (y is Coroutine) { co.waitFor = (Coroutine)y; return; }
                if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
                // Any other yielded value, null included, only waits for the next frame here.
                // Unity resumes a WaitForEndOfFrame at the end of the same frame and a
                // WaitForFixedUpdate after the next physics step, and this loop runs no physics
                // step.
                return;
            }
            co.done = true;
        }
    }
}
