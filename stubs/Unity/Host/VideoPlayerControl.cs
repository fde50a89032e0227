// Stand-in for the host project's login background video (VideoPlayerControl): a looping video player with its sound volume.
using UnityEngine;
using UnityEngine.Video;

public class VideoPlayerControl : MonoBehaviour
{
    private VideoPlayer m_VideoPlayer;
    private float m_Volume = 1f;

    public VideoPlayer videoPlayer
    {
        get { return m_VideoPlayer; }
    }

    public void SetVideoPlayerSoundVolume(float volume)
    {
        m_Volume = volume;
        if (m_VideoPlayer != null)
        {
            m_VideoPlayer.SetDirectAudioVolume(0, m_Volume);
        }
    }

    public void BeginVideoPlayer()
    {
        if (m_VideoPlayer == null)
        {
            m_VideoPlayer = gameObject.AddComponent<VideoPlayer>();
            m_VideoPlayer.isLooping = true;
        }
        m_VideoPlayer.SetDirectAudioVolume(0, m_Volume);
        m_VideoPlayer.Play();
    }

    public void EndVideoPlayer()
    {
        if (m_VideoPlayer != null)
        {
            m_VideoPlayer.Stop();
        }
    }
}
