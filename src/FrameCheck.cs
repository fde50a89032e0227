using UnityEngine;

/// <summary>
/// Watches the frame rate: counts frames over each sample period and, in development builds,
/// logs when the average falls below the floor.
/// </summary>
public class FrameCheck
{
    private const float SamplePeriod = 5f;
    private const float LowFpsFloor = 20f;

    private int m_nFrames;
    private float m_fElapsed;

    private float AverageFps;

    public void Awake()
    {
        m_nFrames = 0;
        m_fElapsed = 0f;
        AverageFps = 0f;
    }

    public void Update()
    {
        m_nFrames++;
        m_fElapsed += Time.unscaledDeltaTime;
        if (m_fElapsed < SamplePeriod)
        {
            return;
        }
        AverageFps = m_nFrames / m_fElapsed;
        if (AverageFps < LowFpsFloor && EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.WarningLog(string.Format("low frame rate: {0:F1} fps over {1:F1} s", AverageFps, m_fElapsed));
        }
        m_nFrames = 0;
        m_fElapsed = 0f;
    }
}
