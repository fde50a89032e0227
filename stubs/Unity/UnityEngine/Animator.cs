// Stand-in for Unity's engine (UnityEngine): a state-machine animator: its current state per layer and its parameters are kept (no pose is sampled).
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        private struct LayerState
        {
            public int stateHash;
            public float normalizedTime;
        }

        private readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
        private readonly Dictionary<int, LayerState> m_Layers = new Dictionary<int, LayerState>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;

        /// <summary>The same hash for the same text, stable across runs (FNV-1a).</summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char c in name ?? string.Empty)
                {
                    hash ^= c;
                    hash *= 16777619;
                }
                return (int)hash;
            }
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            LayerState state;
            state.stateHash = StringToHash(stateName);
            state.normalizedTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime;
            m_Layers[layer < 0 ? 0 : layer] = state;
        }

        /// <summary>Evaluates the animator now; no clip lengths are known here, so states do not move on.</summary>
        public void Update(float deltaTime)
        {
        }

        /// <summary>Sets the trigger; with no state machine here, nothing consumes it.</summary>
        public void SetTrigger(string name)
        {
            m_Parameters[StringToHash(name)] = true;
        }

        public void ResetTrigger(string name)
        {
            m_Parameters[StringToHash(name)] = false;
        }
    }
}
