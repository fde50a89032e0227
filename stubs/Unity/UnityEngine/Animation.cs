// Stand-in for Unity's engine (UnityEngine): legacy animation: named clips and which of them play (no pose is sampled).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4,
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2,
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    public sealed class AnimationState
    {
        internal AnimationState(string name, AnimationClip clip)
        {
            this.name = name;
            this.clip = clip;
        }

        public string name { get; private set; }
        public AnimationClip clip { get; private set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
    }

    public sealed class Animation : Behaviour
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();
        private readonly Queue<string> m_Queued = new Queue<string>();

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }

        public AnimationState this[string name] { get { return Find(name); } }

        /// <summary>
        /// Nothing advances time here, so a started clip stays playing until Stop or another Play,
        /// unlike Unity, where a clip that does not loop ends by itself.
        /// </summary>
        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_States)
                    if (s.enabled) return true;
                return false;
            }
        }

        public int GetClipCount() { return m_States.Count; }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_States.Add(new AnimationState(newName, clip));
        }

        public void RemoveClip(string clipName)
        {
            m_States.RemoveAll(s => s.name == clipName);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = Find(name);
            return s != null ? s.clip : null;
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = Find(name);
            return s != null && s.enabled;
        }

        /// <summary>Plays the default clip; false when there is none.</summary>
        public bool Play()
        {
            if (clip == null) return false;
            foreach (AnimationState s in m_States)
                if (s.clip == clip) return Play(s.name);
            return false;
        }

        /// <summary>Starts the named clip from its beginning, stopping the others; false when this animation has no such clip.</summary>
        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = Find(animation);
            if (state == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            // The mode is ignored and every other clip is stopped, since this stub has no layers.
            foreach (AnimationState s in m_States)
            {
                if (s != state)
                {
                    s.enabled = false;
                    s.weight = 0f;
                }
            }
            m_Queued.Clear();
            state.enabled = true;
            state.time = 0f;
            state.weight = 1f;
            return true;
        }

        /// <summary>
        /// Switches at once with no blend: fadeLength is ignored, unlike Unity, which fades over
        /// that time.
        /// </summary>
        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            Play(animation, mode);
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        /// <summary>Plays the clip now when nothing plays, else after the playing ones.</summary>
        public AnimationState PlayQueued(string animation)
        {
            AnimationState state = Find(animation);
            if (state == null) return null;
            // A queued name is only stored and is never started later here, unlike Unity, which
            // plays it once the others finish.
            if (isPlaying)
                m_Queued.Enqueue(animation);
            else
                Play(animation);
            return state;
        }

        public void Stop()
        {
            m_Queued.Clear();
            foreach (AnimationState s in m_States)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = Find(name);
            if (s == null) return;
            s.enabled = false;
            s.time = 0f;
        }

        private AnimationState Find(string name)
        {
            foreach (AnimationState s in m_States)
                if (s.name == name) return s;
            return null;
        }
    }
}
