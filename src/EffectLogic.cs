using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Effects bound to one object (a scene object, a UI model): each playing effect is a child
/// GameObject kept by its effect id until it is stopped or the logic is cleared.
/// </summary>
public class EffectLogic : ComponentBase
{
    public delegate void PlayEffectDelegate(GameObject effectObj, object param);

    private GameObject m_BindObj;
    private readonly Dictionary<int, List<GameObject>> m_Effects = new Dictionary<int, List<GameObject>>();
    public bool bUIModel = false;
    public bool IsChating = false;
    private bool m_bShowEffect = true;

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

    public void PlayEffect(int effectID, PlayEffectDelegate delPlayEffect = null, object param = null, float fScale = 1f)
    {
        GameObject root = BindRoot;
        if (effectID < 0 || root == null)
        {
            return;
        }
        GameObject effectObj = new GameObject("Effect_" + effectID);
        effectObj.transform.SetParent(root.transform, false);
        effectObj.transform.localScale = Vector3.one * fScale;
        effectObj.SetActive(m_bShowEffect);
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

    /// <summary>Drops effects whose objects were destroyed elsewhere.</summary>
    public void MyUpdate()
    {
        foreach (List<GameObject> list in m_Effects.Values)
        {
            list.RemoveAll(go => go == null);
        }
    }

    public override void OnDestroy()
    {
        ClearEffect();
    }
}
