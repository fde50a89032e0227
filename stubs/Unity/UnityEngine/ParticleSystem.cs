// Stand-in for Unity's engine (UnityEngine): a particle effect; it keeps its playing state and emits nothing.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        private bool m_Playing = true;
        private bool m_Paused;

        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }
        public bool isStopped { get { return !m_Playing; } }
        /// <summary>
        /// Always 0 in this stub, unlike Unity, which counts live particles.
        /// </summary>
        public int particleCount { get { return 0; } }
        public float time { get; set; }

        public void Play()
        {
            m_Playing = true;
            m_Paused = false;
        }

        public void Play(bool withChildren)
        {
            Play();
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
            time = 0f;
        }

        public void Stop(bool withChildren)
        {
            Stop();
        }

        public void Pause()
        {
            if (m_Playing) m_Paused = true;
        }

        /// <summary>
        /// Empty here; Unity removes all live particles.
        /// </summary>
        public void Clear()
        {
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
    }
}
