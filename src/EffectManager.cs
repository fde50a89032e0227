using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Effects that UI and scene code put under a GameObject by resource path: each one belongs to a
/// group name, by which it is removed again, and may live only a given time (ms). Update, once a
/// frame from GameManager, removes the effects whose time is over.
/// </summary>
public class EffectManager : Singleton<EffectManager>
{
    public delegate void OnEffectCreated(GameObject effectObj);

    /// <summary>Server time (ms) of the last mission completion (MissionCompleteLogic sets it).</summary>
    public static long MissionCompleteTime;

    private class EffectEntry
    {
        public GameObject Obj;
        public string Group;
        public float EndTime;
    }

    private readonly List<EffectEntry> m_Effects = new List<EffectEntry>();

    /// <summary>
    /// Puts the effect at resPath under parent in group effectName, for nLifeTime ms (-1: until
    /// removed). With bOnlyOne an effect of the same group already under that parent is replaced.
    /// nDepth and uiLayer are the callers' render-depth offset and UI layer; nothing renders in this
    /// build, so they are not applied.
    /// </summary>
    public GameObject CreateEffect(string resPath, GameObject parent, int nDepth = 0, string effectName = "", int nLifeTime = -1, OnEffectCreated onCreated = null, bool bOnlyOne = true, int uiLayer = 0)
    {
        string strGroup = effectName;
        if (string.IsNullOrEmpty(resPath) || parent == null)
        {
            return null;
        }
        if (strGroup == null)
        {
            strGroup = "";
        }
        if (bOnlyOne)
        {
            RemoveEffects(e => e.Group == strGroup && e.Obj != null && e.Obj.transform.parent == parent.transform);
        }
        GameObject effectObj = ResourceManager.InstantiateResource(resPath) as GameObject;
        if (effectObj == null)
        {
            return null;
        }
        effectObj.transform.SetParent(parent.transform, false);
        effectObj.transform.localPosition = Vector3.zero;
        effectObj.layer = parent.layer;
        effectObj.SetActive(true);
        EffectEntry entry = new EffectEntry();
        entry.Obj = effectObj;
        entry.Group = strGroup;
        entry.EndTime = nLifeTime >= 0 ? Time.time + nLifeTime / 1000f : -1f;
        m_Effects.Add(entry);
        if (onCreated != null)
        {
            onCreated(effectObj);
        }
        return effectObj;
    }

    /// <summary>CreateEffect for callers that name the kind of effect object (a particle system) instead of a depth.</summary>
    public GameObject CreateEffect(string resPath, GameObject parent, EffectLoadTask.Type type, string effectName, int nLifeTime, OnEffectCreated onCreated)
    {
        return CreateEffect(resPath, parent, 0, effectName, nLifeTime, onCreated);
    }

    /// <summary>The effect of a Tab_Effect row under parent, for the row's duration (seconds).</summary>
    public GameObject CreateEffect(int nEffectId, GameObject parent)
    {
        Tab_Effect tab = DataInstance<Tab_Effect>.Instance.GetDataById(nEffectId);
        if (tab == null)
        {
            return null;
        }
        int nLifeTime = tab.Duration > 0f ? (int)(tab.Duration * 1000f) : -1;
        return CreateEffect(tab.Path, parent, 0, "Effect_" + nEffectId, nLifeTime, null, false);
    }

    public void RemoveByGroupName(string strGroup)
    {
        if (strGroup == null)
        {
            return;
        }
        RemoveEffects(e => e.Group == strGroup);
    }

    /// <summary>Removes the effects whose time is over or whose object went away.</summary>
    public void Update()
    {
        float now = Time.time;
        RemoveEffects(e => e.Obj == null || (e.EndTime >= 0f && now >= e.EndTime));
    }

    private void RemoveEffects(Predicate<EffectEntry> match)
    {
        for (int i = m_Effects.Count - 1; i >= 0; i--)
        {
            EffectEntry entry = m_Effects[i];
            if (!match(entry))
            {
                continue;
            }
            m_Effects.RemoveAt(i);
            if (entry.Obj != null)
            {
                Object.Destroy(entry.Obj);
            }
        }
    }
}
