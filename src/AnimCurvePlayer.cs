/*
 * Moves a target transform through timed stages from a Tab_AnimationCurve row, where each stage
 * gives a duration in milliseconds and a speed on three axes. BeginAnim loads the row, enters
 * stage 0 and locks the camera until the summed stage times plus 0.3 s; UpdateAnim, called each
 * frame, moves the target and advances stages until a zero or missing time clears the row.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.Animation_Modle;

public class AnimCurvePlayer
{
    Transform m_TargetTrans;
    Tab_AnimationCurve m_ConfigData;

    int m_nLeftTime;
    Vector3 m_vecSpeed;
    int m_nCurStageIdx = -1;
    public void BeginAnim(int nId, Transform target)
    {
        if (target == null)
        {
            return;
        }
        m_TargetTrans = target;
        m_ConfigData = DataInstance<Tab_AnimationCurve>.Instance.GetDataById(nId);
        if (m_ConfigData == null)
        {
            return;
        }
        SetStageData(0);
        float delay = Time.time;
        for (int i = 0; i < m_ConfigData.TimeList.Count; i++)
        {
            delay += (float)m_ConfigData.TimeList[i] / 1000f;
        }
        CameraLogic.Instance.SetUnlockTime(delay + 0.3f);
    }

    void SetStageData(int nIdx)
    {
        m_nCurStageIdx = nIdx;
        // A zero duration or an index past the list ends playback by clearing m_ConfigData, which
        // UpdateAnim checks.
        if (nIdx >= m_ConfigData.TimeList.Count || m_ConfigData.TimeList[nIdx] == 0)
        {
            m_ConfigData = null;
            m_nLeftTime = 0;
            return;
        }
        m_nLeftTime = m_ConfigData.TimeList[nIdx];
        m_vecSpeed = new Vector3(m_ConfigData.SpeedXList[nIdx], m_ConfigData.SpeedYList[nIdx], m_ConfigData.SpeedZList[nIdx]);
    }

    public void UpdateAnim()
    {
        if (m_ConfigData != null)
        {
            int nTick = (int)(Time.deltaTime * 1000f);
            if (nTick < m_nLeftTime)
            {
                m_nLeftTime -= nTick;
            }
            else
            {
                // The last tick of a stage is clamped to the time left: with 10 ms left and a 16
                // ms frame, the target moves for 10 ms and the next stage begins.
                nTick = m_nLeftTime;
                m_nLeftTime = 0;
            }
            // Speed is per second along the target's local axes: (0, 0, -5) over 16 ms gives (0,
            // 0, -0.08), which TransformPoint turns into a world position.
            Vector3 vecDis = m_vecSpeed * (float)nTick / 1000f;

            // Speed是相机的位移，z轴反方向，需变换到相对于目标模型的坐标
            vecDis = m_TargetTrans.TransformPoint(vecDis);
            m_TargetTrans.position = vecDis;

            // 转变动画
            if (m_nLeftTime <= 0)
            {
                SetStageData(m_nCurStageIdx + 1);
            }
        }
    }
}
