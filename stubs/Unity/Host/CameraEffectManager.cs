// Stand-in for the host project's camera effects (CameraEffectManager): the full-screen effects shown on the main camera; no rendering, the state is kept.
using System.Collections.Generic;
using UnityEngine;

public class CameraEffectManager : MonoBehaviour
{
    /// <summary>The last one made (the host keeps one).</summary>
    public static CameraEffectManager instance;

    private readonly Dictionary<int, List<float>> m_Shown = new Dictionary<int, List<float>>();

    public CameraEffectManager()
    {
        instance = this;
    }

    /// <summary>The blur level behind full-screen windows, 0 when there is none.</summary>
    public int BoxBlurLevel { get; private set; }

    public void ShowBoxBlur(int level = 1)
    {
        BoxBlurLevel = level;
    }

    public void HideBoxBlur()
    {
        BoxBlurLevel = 0;
    }

    /// <summary>Shows the camera effect of the given type with its parameters.</summary>
    public void Show(int type, List<float> paramList)
    {
        m_Shown[type] = paramList != null ? new List<float>(paramList) : new List<float>();
    }

    public void Hide(int type)
    {
        m_Shown.Remove(type);
    }

    public bool IsShowing(int type)
    {
        return m_Shown.ContainsKey(type);
    }
}
