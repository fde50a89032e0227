/*
 * Keeps a registry of Obj logic objects keyed like ComponentFactory's, by GameObject instance id
 * and then by type name. A flat list, allObjs, holds the same objects for ObjUpdate, which calls
 * ProcessUpdate on each. CheckAndCreateObj creates and initializes an Obj when none is registered,
 * and RemoveComponent drops it from both collections and clears its child components.
 * ReleaseUnUseObj purges entries whose gameObject is null. Constructing an ObjFactory replaces
 * both static collections.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Games.LogicObj;


public class ObjFactory
{
    /// <summary>
    /// 存放obj id<组件，模块组件>
    /// </summary>
    public static Dictionary<int, Dictionary<string, Obj>> allShowObjs = null;

    /// <summary>
    /// 存放所有模块
    /// </summary>
    public static List<Obj> allObjs = null;

    /// <summary>
    /// Keys to drop from allShowObjs; emptied at the end of each call.
    /// </summary>
    public static List<int> objRemoveLst = MyListPool<int>.Get();

    public ObjFactory()
    {
        allShowObjs = new Dictionary<int, Dictionary<string, Obj>>();
        allObjs = new List<Obj>();
    }

    public static void ReleaseUnUseObj()
    {
        if (allShowObjs == null)
            return;

        // Purged entries are also taken out of allObjs, so ObjUpdate stops reaching them; outer
        // keys are removed after the loop so the enumeration stays valid.
        foreach (int key in allShowObjs.Keys)
        {
            List<Obj> remove = MyListPool<Obj>.Get();

            Dictionary<string, Obj> dict = allShowObjs[key];
            foreach (string key2 in dict.Keys)
            {
                Obj comp = dict[key2];
                if (null == comp.gameObject)
                {
                    remove.Add(comp);
                }
            }
            for (int i = 0; i < remove.Count; i++)
            {
                Obj obj = remove[i];
                dict.Remove(obj.GetType().Name);
                allObjs.Remove(obj);
                Utils.SetFieldsToNull(obj);
            }
            if (dict.Count <= 0)
            {
                objRemoveLst.Add(key);
            }

            MyListPool<Obj>.Recycle(remove);
        }
        for (int i = 0; i < objRemoveLst.Count; i++)
        {
            allShowObjs.Remove(objRemoveLst[i]);
        }
        objRemoveLst.Clear();
    }

    private static ObjFactory inst = null;
    public static ObjFactory Inst
    {
        get
        {
            if (null == inst)
            {
                inst = new ObjFactory();
            }
            return inst;
        }
        set
        {
            inst = value;
        }
    }

    #region MonoBehavior 的事件响应
    public void ObjUpdate()
    {
        // allObjs is read by index on every call; null entries are skipped.
        for (int i = 0; i < allObjs.Count; ++i)
        {
            Obj obj = allObjs[i];
            if (null != obj)
            {
                obj.ProcessUpdate();
            }
        }
    }
    #endregion

    #region Component
    //检查object是否已经存在这个组建，没有则添加（不会执行任何Awake Active逻辑）
    public T CheckAndCreateObj<T>(GameObject obj, bool needInit = true, GameObject prefabObj = null) where T : Obj
    {
        Type ttype = typeof(T);
        // The lookup ignores prefabObj, and needInit does not change this path. A new Obj gets
        // OnInit before it is registered; an existing one is returned with no call.
        Obj comp = GetComponent(obj, ttype.Name);
        if (null == comp)
        {
            comp = (Obj)Activator.CreateInstance(ttype);
            comp.gameObject = obj;
            comp.OnInit();
        }

        AddComponent(comp.gameObject, comp);

        return (T)comp;
    }
    #endregion

    #region Control Component
    //控制Component
    public void AddComponent(GameObject o, Obj comp)
    {
        Dictionary<string, Obj> compDict = null;

        int objName = o.GetInstanceID();
        allShowObjs.TryGetValue(objName, out compDict);
        if (compDict == null)
        {
            compDict = new Dictionary<string, Obj>();
        }

        // allObjs gains an entry only with a new key, so each registered Obj appears in the update
        // list once.
        if (!compDict.ContainsKey(comp.GetType().Name))
        {
            compDict.Add(comp.GetType().Name, comp);
            allObjs.Add(comp);
        }

        allShowObjs[objName] = compDict;
    }

    public T GetComponent<T>(GameObject o, GameObject prefabObj = null) where T : Obj
    {
        Obj comp = GetComponent(o, typeof(T).Name, prefabObj);
        if (null == comp)
            return null;

        return (T)comp;
    }

    /// <summary>
    /// 从对象池中获取模块
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="compName"></param>
    /// <param name="prefabObj"></param>
    /// <returns></returns>
    private Obj GetComponent(GameObject obj, string compName, GameObject prefabObj = null)
    {
        GameObject tobj = obj;
        // With prefabObj the lookup uses that object's id instead of obj's.
        if (prefabObj != null)
            tobj = prefabObj;

        int objName = tobj.GetInstanceID();

        Dictionary<string, Obj> compDict = null;
        allShowObjs.TryGetValue(objName, out compDict);
        if (compDict == null)
            return null;

        Obj comp = null;
        compDict.TryGetValue(compName, out comp);

        return comp;
    }

    /// <summary>
    /// 从对象池中删除
    /// </summary>
    /// <param name="comp"></param>
    public void RemoveComponent(Obj comp)
    {
        // comp.gameObject must be set, because its id is the key; an unregistered object or type
        // returns without changes.
        int objName = comp.gameObject.GetInstanceID();
        string ttypeName = comp.GetType().Name;

        Dictionary<string, Obj> compDict = null;
        bool temp = allShowObjs.TryGetValue(objName, out compDict);
        if (temp == false)
            return;

        Obj comp2 = null;
        temp = compDict.TryGetValue(ttypeName, out comp2);
        if (temp == false)
            return;

        compDict.Remove(ttypeName);
        allObjs.Remove(comp);
        if (compDict.Count == 0)
            allShowObjs.Remove(objName);
        else
            allShowObjs[objName] = compDict;
        if (comp2 != null)
        {
            // RemoveAllChildComponent runs on the instance found in the registry.
            comp2.RemoveAllChildComponent();
            comp2 = null;
        }
    }

    public void RemoveAll()
    {
    }

    #endregion
}
