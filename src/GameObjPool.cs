/*
 * Keeps a pool of pre-made UI objects keyed by prefab name. Awake creates a root object that
 * persists across scene loads and queues an asset load. The load callback reads each active
 * collection's PrefabItem list into mPrefabDict and starts CreateGameObjs, which spreads the
 * creation of each item's nCount copies over several frames and fills one queue per name in
 * mGoDict. Get takes a pooled copy or makes a fresh one, and Put returns a copy to its item's
 * root. The generic overloads also attach a ComponentBase script through ComponentFactory, calling
 * OnReUse when a copy goes out and OnRecle when it comes back, and Update drops cached scripts
 * whose object has been destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using UnityEngine;

public class GameObjPool
{
    Transform mGameObjectPoolTr;
    /// <summary>
    /// Filled only in the load callback, so null means the collection asset has not arrived yet;
    /// Awake and Get both test for that.
    /// </summary>
    Dictionary<string, PrefabItem> mPrefabDict;
    /// <summary>
    /// One queue per prefab name, created by CreateGameObjs; Put refuses names with no queue here,
    /// so a name can only be returned once its pre-instantiation has begun.
    /// </summary>
    Dictionary<string, Queue<GameObject>> mGoDict;
    /// <summary>
    /// Scripts keyed by their CompName; the first script cached under a CompName stays and later
    /// ones with the same CompName are ignored.
    /// </summary>
    Dictionary<int, ComponentBase> mCacheComList;

    private bool m_IsInit = false;
    /// <summary>
    /// Reused by every Update and cleared after each removal pass, so it holds nothing between
    /// frames.
    /// </summary>
    private List<int> mRemoveList = new List<int>();

    /// <summary>The shared pool (the same one as Singleton&lt;GameObjPool&gt;).</summary>
    public static GameObjPool Instance
    {
        get { return Singleton<GameObjPool>.Instance; }
    }

    public bool IsLoadFinish;

    public bool UseGboPool { get; private set; }

    public void Awake()
    {
        // m_IsInit is set before the asynchronous load starts, so a second call made during the
        // load returns here instead of queuing a second load.
        if (m_IsInit)
            return;

        if (mPrefabDict != null)
            return;

        m_IsInit = true;

        // The root is marked DontDestroyOnLoad, and the collection instance and every pooled copy
        // end up beneath it, so the pool survives scene loads.
        GameObject objGO = new GameObject(string.Format("[GameObjPool] {0}", DateTime.Now));
        mGameObjectPoolTr = objGO.transform;
        GameObject.DontDestroyOnLoad(objGO);

        mGoDict = new Dictionary<string, Queue<GameObject>>();
        mCacheComList = new Dictionary<int, ComponentBase>();
        objGO.transform.position = new Vector3(0.0f, 100000.0f, 1.0f);

        GameManager.gameManager.ABManager.AddLoadTask(new PrefabLoadTask("Prefab/UIPrefabCollction", delegate (GameObject instGo, object p1, object p2, object p3)
        {
            // IsLoadFinish turns true as soon as the asset arrives, before any copy exists;
            // CreateGameObjs fills the queues afterwards over several frames.
            IsLoadFinish = true;
            instGo.transform.parent = mGameObjectPoolTr;

            this.mPrefabDict = new Dictionary<string, PrefabItem>();
            PrefabCollections[] arrPrefabCol = instGo.GetComponentsInChildren<PrefabCollections>();
            for (int i = 0; i < arrPrefabCol.Length; ++i)
            {
                PrefabCollections poPrefabCol = arrPrefabCol[i];
                if (poPrefabCol == null)
                    continue;
                // Collections whose own object is inactive are skipped, so their items get no
                // entry, no queue and no copies.
                if ((null == poPrefabCol) || (poPrefabCol.gameObject.activeSelf == false))
                    continue;

                if (poPrefabCol.mItems == null)
                    continue;
                for (int j = 0; j < poPrefabCol.mItems.Count; ++j)
                {
                    PrefabItem item = poPrefabCol.mItems[j];

                    if (item == null)
                        continue;

                    // Each item gets an empty child named after its prefab under its collection,
                    // and every pooled copy of that prefab is parented to it.
                    GameObject objRootPrefab = new GameObject(item.mPrefab.name);
                    objRootPrefab.transform.parent = poPrefabCol.transform;
                    item.mRootTr = objRootPrefab.transform;
                    // Prefab names are keys across all collections; Dictionary.Add throws on a
                    // repeated name, which ends the callback before CreateGameObjs is started.
                    mPrefabDict.Add(item.mPrefab.name, item);
                }
            }
            // Started only once mPrefabDict is complete, because the coroutine enumerates it.
            StartCoroutineManager.inst.ProcessFun(CreateGameObjs());

        }, objGO, null, null, null));
    }

    /// <summary>
    /// Creates nCount copies per item, optionally attaches the script named by compName, and queues
    /// each copy inactive under the item's root.
    /// </summary>
    private IEnumerator CreateGameObjs()
    {
        Dictionary<string, PrefabItem>.Enumerator iter = this.mPrefabDict.GetEnumerator();
        Queue<GameObject> tGoQueue = null;

        int iCount = 0;
        string assemblyName = this.GetType().Assembly.FullName;
        while (iter.MoveNext())
        {
            PrefabItem pItem = iter.Current.Value;
            string strGoName = pItem.mPrefab.name;
            if(mGoDict.TryGetValue(strGoName, out tGoQueue) == false)
            {
                tGoQueue = new Queue<GameObject>();
                mGoDict[strGoName] = tGoQueue;
            }

            for (int i = 0; i < pItem.nCount; ++i)
            {
                GameObject objGo = GameObject.Instantiate(pItem.mPrefab) as GameObject;

                Type type;
                ObjectHandle objRetSrc;
                ComponentBase pComp;
                // The do/while(false) acts as a breakable block: an empty compName, a type not
                // found in this assembly, a null handle or a non-ComponentBase result skips the
                // script, but the copy is still pooled below.
                do
                {
                    if (string.IsNullOrEmpty(pItem.compName))
                        break;
                    try
                    {
                        type = this.GetType().Assembly.GetType(pItem.compName);
                        if (null == type)
                            break;
                        
                        // This overload builds the instance from assembly and type name with a
                        // parameterless constructor and returns a handle that Unwrap turns into
                        // the object.
                        objRetSrc = System.Activator.CreateInstance(assemblyName, pItem.compName);
                        if (null == objRetSrc)
                            break;
                        pComp = objRetSrc.Unwrap() as ComponentBase;
                        if (null == pComp)
                            break;
                        // The script is initialised against the copy, registered with the factory
                        // and cached, then given OnRecle so it starts in the same recycled state
                        // as a copy returned by Put<T>.
                        pComp.ProcessInit(objGo);
                        ComponentFactory.Inst.AddComponent(objGo, pComp);
                        this.ChacheCompnent(pComp);
                        pComp.OnRecle();
                    }
                    catch (Exception ex)
                    {
                        // The error is only logged; the copy still goes into the queue, without
                        // its script.
                        LogModule.ErrorLog("緩存對象構建異常 " + objGo.name + " " + pItem.compName + " " + ex.ToString());
                    }

                } while (false);

                objGo.name = pItem.mPrefab.name;
                objGo.transform.parent = pItem.mRootTr;
                tGoQueue.Enqueue(objGo);
                UIChecker.SetActive(objGo, false);

                // iCount is never reset between items, so the first five copies overall are made
                // without pausing and every copy from the sixth on is followed by a wait for the
                // end of the frame.
                if (++iCount > 5)
                {
                    yield return new WaitForEndOfFrame();
                }
            }
            tGoQueue = null;
        }
        yield break;
    }

    public void Update()
    {
        // Does nothing until Awake has run.
        if (m_IsInit == false || this.mCacheComList == null)
            return;
        Dictionary<int, ComponentBase>.KeyCollection poKeyCollec = mCacheComList.Keys;
        foreach (int nKey in poKeyCollec)
        {
            ComponentBase pScript = mCacheComList[nKey];
            if (null == pScript)
                continue;
            // A destroyed Unity object compares equal to null, so this catches scripts whose
            // object was destroyed outside the pool; each is removed from the factory now and from
            // the cache after the loop.
            if (null == pScript.gameObject)
            {
                //遍歷中刪除或添加物件會出現Collection was modified
                this.RemoveCmp(pScript);
                mRemoveList.Add(nKey);
            }
        }

        if (mRemoveList.Count > 0)
        {
            for (int i = 0; i < mRemoveList.Count; i++)
            {
                mCacheComList.Remove(mRemoveList[i]);
            }
            mRemoveList.Clear();
        }
    }
    private void ChacheCompnent(ComponentBase inst)
    {
        // Does nothing before Awake has created the cache.
        if (null == mCacheComList)
            return;
        if(mCacheComList.ContainsKey(inst.CompName))
            return;

        mCacheComList.Add(inst.CompName, inst);
    }

    private T CheckAndCreateComponent<T>(GameObject go) where T : ComponentBase
    {
        // Whatever the factory returns for type T is cached when non-null; a result of another
        // type becomes null through the as cast.
        T poScript = ComponentFactory.Inst.CheckAndCreateComponent(go, typeof(T)) as T;
        if (poScript != null)
            this.ChacheCompnent(poScript);
        return poScript;
    }

    private void RemoveCmp(ComponentBase cmp)
    {
        ComponentFactory.Inst.RemoveComponent(cmp);
    }

    /// <summary>
    /// Pooled copies come back inactive and still under their item's root. With no queued copy, a
    /// new one is made active, unparented and named after the prefab so that Put accepts it later.
    /// The result is null for names missing from mPrefabDict or before the load.
    /// </summary>
    public GameObject Get(string name)
    {
        Queue<GameObject> pGoQueue = null;
        if (mGoDict != null && mGoDict.TryGetValue(name, out pGoQueue) && pGoQueue.Count > 0)
        {
            return pGoQueue.Dequeue();
        }
        else
        {
            do
            {
                if (null == this.mPrefabDict)
                    break;
                if (false == this.mPrefabDict.ContainsKey(name))
                    break;
                PrefabItem poPrefabitem = mPrefabDict[name];
                GameObject objGo = GameObject.Instantiate(poPrefabitem.mPrefab) as GameObject;
                UIChecker.SetActive(objGo, true);
                objGo.name = poPrefabitem.mPrefab.name;
                return objGo;

            } while (false);
        }
        return null;
    }

    public void PutAllChild(string name, Transform parent)
    {
        // Put moves each accepted child to its item root, so child 0 changes every pass; stopping
        // at the first refusal keeps the loop from retrying the same child forever.
        while (parent?.childCount > 0)
        {
            if (!Put(name, parent?.GetChild(0)))
                break;
        }
    }

    public bool Put(string name, GameObject go)
    {
        if (null == go)
        {
            LogModule.ErrorLog(name + " go is null");
            return false;
        }
        // Copies are named exactly after their prefab and names are the pool keys, so an object
        // that was renamed, or still carries Unity's "(Clone)" suffix, is refused.
        if (name != go.name)
        {
            LogModule.ErrorLog("資源回收異常===============" + name + " " + go.name);
            return false;
        }
        Queue<GameObject> pGoQueue = null;
        if (mGoDict != null && mGoDict.TryGetValue(name, out pGoQueue))
        {
            // mGoDict only holds names taken from mPrefabDict, so this lookup succeeds whenever
            // the queue exists.
            PrefabItem pItem = mPrefabDict[name];
            UIChecker.SetActive(go, false);
            go.transform.parent = pItem.mRootTr; //回收到具體對象的父對象以便重新活動不用從新Attach父節點
            pGoQueue.Enqueue(go);
            return true;
        }
        return false;
    }

    public bool Put(string name, Transform tran)
    {
        return this.Put(name, tran.gameObject);
    }

    GameObject AddChild(string childName, GameObject parent, bool active = true, GameObject prefab = null)
    {
        return AddChild(childName, parent?.transform, active, prefab);
    }

    GameObject AddChild(string childName, Transform parent, bool active = true, GameObject prefab = null)
    {
        // Marks the prefab path, which has already parented the object, so SetParent is not called
        // a second time.
        bool bInstaptiater = false;
        // Get already instantiates any name in mPrefabDict, so the prefab argument is only used
        // for names outside it or before the collection has loaded.
        GameObject pSrcGo = Get(childName);
        if (null == pSrcGo)
        {
            if (null != prefab)
            {
                ProfilerUtil.BeginSample(" GameObjPool.AddChild-Instantiate");
                pSrcGo = GameObject.Instantiate(prefab) as GameObject;
                pSrcGo.name = childName;
                UIChecker.SetParent(pSrcGo.transform, parent, active);
                UIChecker.SetActive(pSrcGo, active);
                bInstaptiater = true;
                ProfilerUtil.EndSample();
            }
        }
        if (null == pSrcGo)
            return null;
        if (!bInstaptiater)
        {
            UIChecker.SetParent(pSrcGo.transform, parent, active);
        }
        return pSrcGo;
    }

    /// <summary>
    /// Same lookup as Get; the T script is then fetched through the factory, cached and given
    /// OnReUse, and null is returned when no object is found.
    /// </summary>
    public T Get<T>(string name) where T : ComponentBase
    {
        GameObject pSrcGo = this.Get(name);
        if (null != pSrcGo)
        {
            T pScript = this.CheckAndCreateComponent<T>(pSrcGo);
            if(pScript != null)
                pScript.OnReUse();
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null",name, typeof(T)));
            }
            return pScript;
        }
        return default(T);
    }

    public bool Put<T>(string name, Transform tran) where T : ComponentBase
    {
        // The object must already carry a T script; otherwise it is left where it is and false is
        // returned.
        if (null == tran || null == ComponentFactory.Inst.GetComponent<T>(tran.gameObject))
        {
            LogModule.ErrorLog("資源回收異常===============" + name);
            return false;
        }
        // On success the script gets OnRecle and true is returned; when Put refuses the object,
        // the script still gets OnRecle but false is returned and the object keeps its parent.
        if (this.Put(name, tran?.gameObject))
        {
            T poScript = ComponentFactory.Inst.GetComponent<T>(tran.gameObject);
            if (poScript != null)
            {
                poScript.OnRecle();
                return true;
            }
            LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", name, typeof(T)));
        }
        else
        {
            ComponentFactory.Inst.GetComponent<T>(tran.gameObject).OnRecle();
        }
        return false;
    }

    /// <summary>
    /// Wraps AddChild, then fetches and caches the T script and calls OnReUse; the GameObject
    /// overload below does the same without profiler sampling.
    /// </summary>
    public T AddChild<T>(string childName, Transform parent, bool active = true, GameObject prefab = null) where T : ComponentBase
    {       
        GameObject pGo = this.AddChild(childName, parent, active, prefab);
        if (null != pGo)
        {
            ProfilerUtil.BeginSample(" GameObjPool.AddChild");
            T poScript = this.CheckAndCreateComponent<T>(pGo);
            if(poScript != null)
                poScript.OnReUse();
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", childName, typeof(T)));
            }
            ProfilerUtil.EndSample();
            return poScript;
        }
        return default(T);
    }

    public T AddChild<T>(string childName, GameObject parent, bool active = true, GameObject prefab = null) where T : ComponentBase
    {
        GameObject pGo = this.AddChild(childName, parent, active, prefab);
        if (null != pGo)
        {
            T poScript = this.CheckAndCreateComponent<T>(pGo);
            if(poScript != null)
                poScript.OnReUse();
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", childName, typeof(T)));
            }
            return poScript;
        }
        return default(T);
    }

    /// <summary>
    /// For an object that does not come from the pool: it is parented first, then its T script is
    /// set up as in AddChild&lt;T&gt;.
    /// </summary>
    public T InitCmp<T>(GameObject go, GameObject parent) where T : ComponentBase
    {
        go.SetParent(parent);
        T poScript = this.CheckAndCreateComponent<T>(go);
        if(poScript != null)
            poScript.OnReUse();
        else
        {
            LogModule.ErrorLog(string.Format("InitCmp {0}-{1} vScript Is Null", go.name, typeof(T)));
        }
        return poScript;
    }

    /// <summary>
    /// Like PutAllChild but through Put&lt;T&gt;, so it stops at the first child that lacks a T
    /// script or is refused by the pool.
    /// </summary>
    public void PutAllChild<T>(string name, Transform parent) where T : ComponentBase
    {
        while (parent?.childCount > 0)
        {
            if (!Put<T>(name, parent?.GetChild(0)))
                break;
        }
    }
}
