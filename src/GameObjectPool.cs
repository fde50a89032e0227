using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// A pool of board objects (the scene's name boards, "Prefab/HeadInfo/..."): CreateUIFromBundle
/// hands out a free board of the prefab or makes one, Remove takes it back (inactive) until the
/// pool holds its most for that prefab.
/// </summary>
public class GameObjectPool
{
    public delegate void OnCreateDelegate(GameObject resObj, object parent, ResourceManager.LoadHeadInfoDelegate fun);

    private readonly string m_strPrefabFolder;
    private readonly int m_nMaxPerPrefab;
    private readonly Dictionary<string, Stack<GameObject>> m_FreeObjs = new Dictionary<string, Stack<GameObject>>();
    private readonly Dictionary<GameObject, string> m_PrefabOf = new Dictionary<GameObject, string>();

    public GameObjectPool(string strPrefabFolder, int nMaxPerPrefab)
    {
        m_strPrefabFolder = strPrefabFolder;
        m_nMaxPerPrefab = nMaxPerPrefab;
    }

    /// <summary>A board of the prefab (panel id nUIId) for parent; delCreate gets it with parent and fun.</summary>
    public void CreateUIFromBundle(int nUIId, string strPrefabName, OnCreateDelegate delCreate, GameObject parent, ResourceManager.LoadHeadInfoDelegate fun)
    {
        GameObject obj = null;
        Stack<GameObject> free;
        if (m_FreeObjs.TryGetValue(strPrefabName, out free))
        {
            while (free.Count > 0 && obj == null)
            {
                obj = free.Pop();
            }
        }
        if (obj == null)
        {
            obj = ResourceManager.InstantiateResource("Prefab/" + m_strPrefabFolder + "/" + strPrefabName, strPrefabName) as GameObject;
            if (obj != null)
            {
                m_PrefabOf[obj] = strPrefabName;
            }
        }
        if (delCreate != null)
        {
            delCreate(obj, parent, fun);
        }
    }

    /// <summary>Takes the board back; one the pool did not make, or one too many, is destroyed.</summary>
    public void Remove(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        string strPrefabName;
        if (!m_PrefabOf.TryGetValue(obj, out strPrefabName))
        {
            Object.Destroy(obj);
            return;
        }
        Stack<GameObject> free;
        if (!m_FreeObjs.TryGetValue(strPrefabName, out free))
        {
            free = new Stack<GameObject>();
            m_FreeObjs[strPrefabName] = free;
        }
        if (free.Count >= m_nMaxPerPrefab)
        {
            m_PrefabOf.Remove(obj);
            Object.Destroy(obj);
            return;
        }
        obj.SetActive(false);
        free.Push(obj);
    }

    /// <summary>Destroys the free boards (a new scene starts).</summary>
    public void ClearAllPool()
    {
        foreach (Stack<GameObject> free in m_FreeObjs.Values)
        {
            while (free.Count > 0)
            {
                GameObject obj = free.Pop();
                if (obj != null)
                {
                    m_PrefabOf.Remove(obj);
                    Object.Destroy(obj);
                }
            }
        }
        m_FreeObjs.Clear();
    }
}
