using UnityEngine;

/// <summary>
/// Loads one animation clip by path and hands the path, the clip and the three parameters to the
/// callback (the clip is null when the path holds no clip).
/// </summary>
public class AnimationLoadTask : BaseLoadTask
{
    public delegate void OnAnimationLoadDelegate(string strPath, AnimationClip clip, object param1, object param2, object param3);

    public OnAnimationLoadDelegate m_delAnimationLoad;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;

    public AnimationLoadTask(string strPath, OnAnimationLoadDelegate delFun, object param1 = null, object param2 = null, object param3 = null)
    {
        m_strPath = strPath;
        m_delAnimationLoad = delFun;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public override void Execute()
    {
        AnimationClip clip = ResourceManager.LoadResource(m_strPath, typeof(AnimationClip)) as AnimationClip;
        if (clip == null)
        {
            LogModule.ErrorLog("AnimationLoadTask: no animation at " + m_strPath);
        }
        if (m_delAnimationLoad != null)
        {
            m_delAnimationLoad(m_strPath, clip, m_Param1, m_Param2, m_Param3);
        }
    }
}
