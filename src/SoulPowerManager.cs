using System;
using UnityEngine;

/// <summary>
/// Keeps the soul power stage (the model of the five floors with their rings and its camera) while
/// the soul power screen is open: LoadModel puts it up and hands the screen its move controller,
/// DestroyModel takes it down when the screen closes.
/// </summary>
public class SoulPowerManager
{
    private const string ModelPath = "Prefab/Model/SoulPower";
    // Parked far from the UI origin so the stage never overlaps other UI content.
    private static readonly Vector3 StagePosition = new Vector3(-6000, -6001, 0);

    private GameObject m_ModelObj;
    public SoulPowerMoveCtrl m_MoveCtrl;

    /// <summary>Puts the stage up (once) and calls onFinish when its move controller is ready.</summary>
    public void LoadModel(Action onFinish)
    {
        if (m_ModelObj == null)
        {
            m_ModelObj = ResourceManager.InstantiateResource(ModelPath) as GameObject;
            if (m_ModelObj == null)
            {
                LogModule.ErrorLog("SoulPowerManager: model " + ModelPath + " not loaded");
                return;
            }
            m_ModelObj.transform.localPosition = StagePosition;
            m_MoveCtrl = m_ModelObj.GetComponent<SoulPowerMoveCtrl>();
            if (m_MoveCtrl == null)
            {
                m_MoveCtrl = m_ModelObj.AddComponent<SoulPowerMoveCtrl>();
            }
            if (m_MoveCtrl.m_Camera == null)
            {
                m_MoveCtrl.m_Camera = m_ModelObj.GetComponentInChildren<Camera>();
            }
        }
        m_ModelObj.SetActive(true);
        if (onFinish != null)
        {
            onFinish();
        }
    }

    public void DestroyModel()
    {
        if (m_ModelObj != null)
        {
            ResourceManager.DestroyResource(ref m_ModelObj);
        }
        m_ModelObj = null;
        m_MoveCtrl = null;
    }
}
