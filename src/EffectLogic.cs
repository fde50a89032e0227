using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Effects bound to one object (a scene object, a UI model): each playing effect is the
/// Tab_Effect row's resource put under the row's bind point, kept by its effect id until it is
/// stopped, its duration ends or the logic is cleared.
/// </summary>
public class EffectLogic : ComponentBase
{
    public delegate void PlayEffectDelegate(GameObject effectObj, object param);

    private GameObject m_BindObj;
    private readonly Dictionary<int, List<GameObject>> m_Effects = new Dictionary<int, List<GameObject>>();
    public bool bUIModel = false;
    public bool IsChating = false;
    private bool m_bShowEffect = true;
    /// <summary>Effects that end by themselves (the row's Duration, seconds): when each one ends.</summary>
    private readonly Dictionary<GameObject, float> m_EndTimes = new Dictionary<GameObject, float>();

    public bool IsShowEffect
    {
        get { return m_bShowEffect; }
        set
        {
            m_bShowEffect = value;
            foreach (List<GameObject> list in m_Effects.Values)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] != null)
                    {
                        list[i].SetActive(value);
                    }
                }
            }
        }
    }

    public void InitEffect(GameObject bindObj, bool isUIModel = false)
    {
        m_BindObj = bindObj;
        bUIModel = isUIModel;
    }

    /// <summary>The char model (Tab_CharModel id) whose bind points the effects go on; -1 when not given.</summary>
    public int CharModelId { get; private set; } = -1;

    /// <summary>Binds the effects to bindObj, the model of the given char model row (a scene model, not a UI one).</summary>
    public void InitEffect(GameObject bindObj, int nCharModelId)
    {
        InitEffect(bindObj, false);
        CharModelId = nCharModelId;
    }

    public bool IsHaveBindPoint(string pointName)
    {
        GameObject root = BindRoot;
        return root != null && root.transform.Find(pointName) != null;
    }

    private GameObject BindRoot
    {
        get { return m_BindObj != null ? m_BindObj : gameObject; }
    }

    public bool ContainsEffect(int effectID)
    {
        List<GameObject> list;
        return m_Effects.TryGetValue(effectID, out list) && list.Count > 0;
    }

    /// <summary>PlayEffect for callers that pass the scale as an object: a float scales, anything else (null) is scale 1.</summary>
    public void PlayEffect(int effectID, PlayEffectDelegate delPlayEffect, object param, object scale)
    {
        PlayEffect(effectID, delPlayEffect, param, scale is float ? (float)scale : 1f);
    }

    public void PlayEffect(int effectID, PlayEffectDelegate delPlayEffect = null, object param = null, float fScale = 1f)
    {
        GameObject root = BindRoot;
        if (effectID < 0 || root == null)
        {
            return;
        }
        Tab_Effect tab = DataInstance<Tab_Effect>.Instance.GetDataById(effectID);
        if (tab == null)
        {
            return;
        }
        GameObject effectObj = ResourceManager.InstantiateResource(tab.Path, "Effect_" + effectID) as GameObject;
        if (effectObj == null)
        {
            return;
        }
        Transform parent = root.transform;
        if (!string.IsNullOrEmpty(tab.ParentName))
        {
            Transform point = root.transform.Find(tab.ParentName);
            if (point != null)
            {
                parent = point;
            }
        }
        effectObj.transform.SetParent(parent, false);
        effectObj.transform.localPosition = new Vector3(tab.PosX, tab.PosY, tab.PosZ);
        effectObj.transform.localEulerAngles = new Vector3(tab.RotationX, tab.RotationY, tab.RotationZ);
        effectObj.transform.localScale = Vector3.one * (tab.Scale > 0f ? tab.Scale : 1f) * fScale;
        effectObj.SetActive(m_bShowEffect);
        if (tab.Duration > 0f)
        {
            m_EndTimes[effectObj] = Time.time + tab.Duration;
        }
        List<GameObject> list;
        if (!m_Effects.TryGetValue(effectID, out list))
        {
            list = new List<GameObject>();
            m_Effects[effectID] = list;
        }
        list.Add(effectObj);
        if (delPlayEffect != null)
        {
            delPlayEffect(effectObj, param);
        }
    }

    /// <summary>
    /// StopEffect for callers that also say whether to destroy the effect object; stopped effects
    /// are always destroyed here (there is no pool to hide them in), so bDestroy changes nothing.
    /// </summary>
    public void StopEffect(int effectID, bool bStopAll, bool bDestroy)
    {
        StopEffect(effectID, bStopAll);
    }

    /// <summary>Stops the effect: every instance of it when bStopAll, else the oldest one.</summary>
    public void StopEffect(int effectID, bool bStopAll = true)
    {
        List<GameObject> list;
        if (!m_Effects.TryGetValue(effectID, out list))
        {
            return;
        }
        while (list.Count > 0)
        {
            GameObject effectObj = list[0];
            list.RemoveAt(0);
            if (effectObj != null)
            {
                m_EndTimes.Remove(effectObj);
                Object.Destroy(effectObj);
            }
            if (!bStopAll)
            {
                break;
            }
        }
        if (list.Count == 0)
        {
            m_Effects.Remove(effectID);
        }
    }

    public void ClearEffect()
    {
        List<int> ids = new List<int>(m_Effects.Keys);
        for (int i = 0; i < ids.Count; i++)
        {
            StopEffect(ids[i], true);
        }
    }

    /// <summary>Ends the effects whose time is over and drops those destroyed elsewhere.</summary>
    public void MyUpdate()
    {
        float now = Time.time;
        foreach (List<GameObject> list in m_Effects.Values)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                GameObject go = list[i];
                float endTime;
                if (go != null && m_EndTimes.TryGetValue(go, out endTime) && now >= endTime)
                {
                    m_EndTimes.Remove(go);
                    Object.Destroy(go);
                    go = null;
                }
                if (go == null)
                {
                    list.RemoveAt(i);
                }
            }
        }
    }

    public override void Update()
    {
        MyUpdate();
    }

    public override void OnDestroy()
    {
        ClearEffect();
    }
}
