// Stand-in for Unity's video module (UnityEngine.Video): a video player; without rendering, playing only keeps its state.
namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        private float[] m_Volumes = new float[1] { 1f };

        public bool isLooping { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void SetDirectAudioVolume(ushort trackIndex, float volume)
        {
            if (trackIndex >= m_Volumes.Length)
            {
                System.Array.Resize(ref m_Volumes, trackIndex + 1);
            }
            m_Volumes[trackIndex] = Mathf.Clamp01(volume);
        }
    }
}
