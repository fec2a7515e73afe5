// Stand-in for the Unity engine's legacy Animation: clips by name, each with its state; playing a clip
// advances its state's time every frame, and a clip that does not loop stops at its end.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable, ICloneState
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        public WrapMode wrapMode { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in states) if (s.name == name) return s;
                return null;
            }
        }

        public bool isPlaying { get { return states.Exists(s => s.enabled); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            states.Add(new AnimationState(clip, newName));
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s == null ? null : s.clip;
        }

        public void RemoveClip(string name) { states.RemoveAll(s => s.name == name); }

        public void RemoveClip(AnimationClip clip) { states.RemoveAll(s => s.clip == clip); }

        public int GetClipCount() { return states.Count; }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.enabled;
        }

        public bool Play(string name) { return CrossFade(name, 0f, PlayMode.StopSameLayer); }

        public bool CrossFade(string name) { return CrossFade(name, 0.3f, PlayMode.StopSameLayer); }

        public bool CrossFade(string name, float fadeLength) { return CrossFade(name, fadeLength, PlayMode.StopSameLayer); }

        /// <summary>
        /// fadeLength is ignored. The other states on the layer stop at once, where Unity blends
        /// their weights out over the fade.
        /// </summary>
        public bool CrossFade(string name, float fadeLength, PlayMode mode)
        {
            AnimationState target = this[name];
            if (target == null) return false;
            foreach (AnimationState s in states)
                if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer)) s.enabled = false;
            // This rewinds the target to zero on every call, even if it is already playing. Unity
            // leaves a clip that is already playing at its current time.
            target.time = 0f;
            target.enabled = true;
            return true;
        }

        public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0f; } }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null) { s.enabled = false; s.time = 0f; }
        }

        /// <summary>
        /// This stub's Sample does nothing. Unity applies the current poses of the enabled states
        /// to the object.
        /// </summary>
        public void Sample() { }

        public IEnumerator GetEnumerator() { return new List<AnimationState>(states).GetEnumerator(); }

        internal void Tick(float dt)
        {
            foreach (AnimationState s in states.ToArray())
            {
                if (!s.enabled) continue;
                s.time += dt * s.speed;
                // A PingPong or Default clip stops at its end here, while Unity plays PingPong
                // back and forth.
                if (s.time >= s.length && s.wrapMode != WrapMode.Loop && s.wrapMode != WrapMode.ClampForever)
                {
                    s.time = s.length;
                    s.enabled = false;
                }
            }
        }

        void ICloneState.CopyStateTo(Component clone)
        {
            foreach (AnimationState s in states) ((Animation)clone).AddClip(s.clip, s.name);
        }
    }

    public class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            wrapMode = clip.wrapMode;
        }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float weight { get; set; } = 1f;
        public bool enabled { get; set; }
        public float length { get { return clip.length; } }
        public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }

        public static implicit operator bool(AnimationState s) { return s != null; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
}
