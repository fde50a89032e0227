using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps instances of UI item prefabs (e.g. the head info boards over objects) for reuse. Objects
/// handed back with Remove are hidden under the pool's root and given out again by
/// CreateUIFromBundle before a new instance is loaded. At most nMaxCount idle objects are kept;
/// more are destroyed.
/// </summary>
public class GameObjectPool
{
    public delegate void OnLoadPoolObjectDelegate(GameObject resObj, object parent, ResourceManager.LoadHeadInfoDelegate fun);

    private readonly string m_strName;
    private readonly int m_nMaxCount;
    private GameObject m_PoolRoot;
    private readonly Dictionary<string, List<GameObject>> m_IdleObjects = new Dictionary<string, List<GameObject>>();
    private int m_nIdleCount;

    public GameObjectPool(string strName, int nMaxCount)
    {
        m_strName = strName;
        m_nMaxCount = nMaxCount;
    }

    /// <summary>
    /// Gives an object of prefab strPrefabName to delLoad (with parent and fun): an idle one from the
    /// pool, or else a new instance of UI item nId once it has loaded.
    /// </summary>
    public void CreateUIFromBundle(int nId, string strPrefabName, OnLoadPoolObjectDelegate delLoad, GameObject parent, ResourceManager.LoadHeadInfoDelegate fun)
    {
        GameObject obj = TakeIdle(strPrefabName);
        if (obj != null)
        {
            obj.SetActive(true);
            if (delLoad != null)
            {
                delLoad(obj, parent, fun);
            }
            return;
        }

        UIPathData pathData = UIPathData.GetUIPathData(nId);
        string strItem = pathData != null ? pathData.name : strPrefabName;
        string strPath = UIManager.GetUIDir(strItem) + strItem;
        PrefabLoadTask task = new PrefabLoadTask(strPath, (GameObject instGo, object param1, object param2, object param3) =>
        {
            if (instGo == null)
            {
                if (delLoad != null)
                {
                    delLoad(null, param1, fun);
                }
                return;
            }
            instGo.name = strPrefabName;
            if (delLoad != null)
            {
                delLoad(instGo, param1, fun);
            }
        }, null, parent);
        GameManager.gameManager.ABManager.AddLoadTask(task);
    }

    /// <summary>Takes an object back: it is hidden and kept for the next request of its prefab name.</summary>
    public void Remove(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        if (m_nIdleCount >= m_nMaxCount)
        {
            Object.Destroy(obj);
            return;
        }
        obj.SetActive(false);
        obj.transform.parent = GetPoolRoot().transform;
        List<GameObject> lstIdle;
        if (!m_IdleObjects.TryGetValue(obj.name, out lstIdle))
        {
            lstIdle = new List<GameObject>();
            m_IdleObjects.Add(obj.name, lstIdle);
        }
        if (!lstIdle.Contains(obj))
        {
            lstIdle.Add(obj);
            m_nIdleCount++;
        }
    }

    /// <summary>Destroys every idle object (on a scene change).</summary>
    public void ClearAllPool()
    {
        foreach (List<GameObject> lstIdle in m_IdleObjects.Values)
        {
            for (int i = 0; i < lstIdle.Count; i++)
            {
                if (lstIdle[i] != null)
                {
                    Object.Destroy(lstIdle[i]);
                }
            }
        }
        m_IdleObjects.Clear();
        m_nIdleCount = 0;
    }

    private GameObject TakeIdle(string strPrefabName)
    {
        List<GameObject> lstIdle;
        if (!m_IdleObjects.TryGetValue(strPrefabName, out lstIdle))
        {
            return null;
        }
        while (lstIdle.Count > 0)
        {
            GameObject obj = lstIdle[lstIdle.Count - 1];
            lstIdle.RemoveAt(lstIdle.Count - 1);
            m_nIdleCount--;
            // An object destroyed with its scene is skipped.
            if (obj != null)
            {
                return obj;
            }
        }
        return null;
    }

    private GameObject GetPoolRoot()
    {
        if (m_PoolRoot == null)
        {
            m_PoolRoot = new GameObject(m_strName + "Pool");
            m_PoolRoot.SetActive(false);
        }
        return m_PoolRoot;
    }
}
