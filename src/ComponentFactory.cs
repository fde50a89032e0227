/*
 * Keeps the registry of live ComponentBase instances, keyed by GameObject instance id and then by
 * type name, so each GameObject holds at most one component per type name. CheckAndCreateComponent
 * looks a component up, creates one through ComponentPools if absent, registers it and optionally
 * initializes it; RemoveComponent unregisters and disposes. ReleaseUnuseObj purges entries whose
 * GameObject binding has been cleared, and RemoveAll disposes most components. The registry is
 * static and is replaced whenever a ComponentFactory is constructed.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class ComponentFactory
{
    /// <summary>
    /// The inner key is Type.Name, so two types with the same short name in different namespaces
    /// share one slot.
    /// </summary>
    public static Dictionary<int, Dictionary<string, ComponentBase>> allShowComponents = null;


    /// <summary>
    /// Scratch list of outer keys to drop; it is cleared at the start of each ReleaseUnuseObj call.
    /// </summary>
    public static List<int> objRemoveLst = MyListPool<int>.Get();

    public ComponentFactory()
    {
        allShowComponents = new Dictionary<int, Dictionary<string, ComponentBase>>();
    }

    /// <summary>
    /// Entries whose gameObject is null, as Recyle leaves them, are removed and have their fields
    /// nulled. Outer keys left empty are collected and removed after the loop, because removing
    /// them inside the foreach would break the enumeration.
    /// </summary>
    public static void ReleaseUnuseObj()
    {
        if (allShowComponents == null)
            return;
        objRemoveLst.Clear();
        foreach (int key in allShowComponents.Keys)
        {
            List<ComponentBase> remove = MyListPool<ComponentBase>.Get();
            Dictionary<string, ComponentBase> dict = allShowComponents[key];
            foreach (string key2 in dict.Keys)
            {
                ComponentBase comp = dict[key2];
                if (null == comp.gameObject)
                {
                    remove.Add(comp);
                }
            }
            for(int i=0;i<remove.Count;i++)
            {
                ComponentBase comp = remove[i];
                dict.Remove(comp.GetType().Name);
                Utils.SetFieldsToNull(comp);
            }
            MyListPool<ComponentBase>.Recycle(remove);
            if (dict.Count<=0)
            {
                objRemoveLst.Add(key);
            }
        }
        for(int i=0;i<objRemoveLst.Count;i++)
        {
            allShowComponents.Remove(objRemoveLst[i]);
        }
    }

    private static ComponentFactory inst = null;
    public static ComponentFactory Inst
    {
        get
        {
            if(null == inst)
            {
                inst = new ComponentFactory();
            }
            return inst;
        }
        set
        {
            inst = value;
        }
    }

    #region MonoBehavior 的事件响应
    #endregion

    #region Component
    //检查object是否已经存在这个组建，没有则添加（不会执行任何Awake Active逻辑）
    //组件缓对象池的处理
    //一、先搜索所有已经存在组件缓存是否存在组件，有就直接返回
    //二、如果没有就尝试在对象池里面看看对象池中是否有，如果对象池里面没有就new一个出来，
    //三、add到allShowComponents缓存中
    public T CheckAndCreateComponent<T>(GameObject obj, bool needInit = true, GameObject prefabObj = null) where T : ComponentBase
    {
        return (T)CheckAndCreateComponent(obj, typeof(T), needInit, prefabObj);
    }

    /// <summary>
    /// An existing component keeps its registration, and AddComponent then finds its key and
    /// changes nothing. ProcessInit returns at once for a component that is already initialized.
    /// </summary>
    public ComponentBase CheckAndCreateComponent(GameObject obj, Type type, bool needInit = true, GameObject prefabObj = null)
    {
        ComponentBase comp = GetComponent(obj, type.Name);
        if (null == comp)
        {
            //new一个出来
            comp = ComponentPools.GetInst().GetComponentInPools(obj, type);
            comp.gameObject = obj;
            comp.transform = obj.transform;
        }

        AddComponent(comp.gameObject, comp);

        if (needInit)
        {
            comp.ProcessInit(obj);
        }
        return comp;
    }
    #endregion

    #region Control Component
    //控制Component
    public void AddComponent(GameObject o, ComponentBase comp)
    {
        Dictionary<string, ComponentBase> compDict = null;

        int objName = o.GetInstanceID();
        allShowComponents.TryGetValue(objName, out compDict);
        if (compDict == null)
        {
            compDict = new Dictionary<string, ComponentBase>();
        }

        // A second component with the same type name on the same GameObject is not stored; the
        // first one stays.
        if (!compDict.ContainsKey(comp.GetType().Name))
            compDict.Add(comp.GetType().Name, comp);

        allShowComponents[objName] = compDict;
    }

    public T GetComponent<T>(GameObject o, GameObject prefabObj = null) where T : ComponentBase
    {
        ComponentBase comp = GetComponent(o, typeof(T).Name, prefabObj);
        if (null == comp)
            return null;

        return (T)comp;
    }

    public ComponentBase GetComponent(GameObject obj, string compName, GameObject prefabObj = null)
    {
        GameObject tobj = obj;
        // With prefabObj the lookup uses that object's id instead of obj's.
        if (prefabObj != null)
            tobj = prefabObj;
        int objName = tobj.GetInstanceID();

        return GetComponent(objName, compName);
    }

    private ComponentBase GetComponent(int objName, string ttype)
    {

        Dictionary<string, ComponentBase> compDict = null;
        allShowComponents.TryGetValue(objName, out compDict);
        if (compDict == null)
            return null;

        ComponentBase comp = null;
        compDict.TryGetValue(ttype, out comp);

        return comp;
    }

    public void RemoveComponent(ComponentBase comp)
    {
        if (null == comp)
            return;

        // CompName is -1 for a component never initialized with a GameObject, so nothing is found
        // and that component is neither unregistered nor disposed.
        int objName = comp.CompName;

        RemoveComponent(objName, comp.GetType().Name);
    }

    private void RemoveComponent(int objName, string ttypeName)
    {
        Dictionary<string, ComponentBase> compDict = null;
        allShowComponents.TryGetValue(objName, out compDict);
        if (compDict == null)
            return;

        ComponentBase comp = null;
        compDict.TryGetValue(ttypeName, out comp);

        compDict.Remove(ttypeName);
        if (compDict.Count == 0)
            allShowComponents.Remove(objName);
        else
            allShowComponents[objName] = compDict;

        // fromGoBack components leave the registry but keep their state; others are disposed,
        // which removes their children recursively.
        if (comp != null && !comp.fromGoBack)
        {
            comp.ProcessDispose();
            comp = null;
        }
    }

    public void RemoveComponent(GameObject o, Type ttype)
    {
        int objName = o.GetInstanceID();
        RemoveComponent(objName, ttype.Name);
    }

    /// <summary>
    /// Depth-first, with descendants before the object itself. includeInactive tests each object's
    /// own activeSelf, so with an inactive parent and an active child the result is just [child].
    /// </summary>
    public List<T> GetComponentsInChildren<T>(GameObject o, bool includeInactive = false, GameObject prefaObj = null) where T : ComponentBase
    {
        List<T> lst = new List<T>();
        Transform t = o.transform;
        int count = t.childCount;
        for (int i = 0; i < count; ++i)
        {
            lst.AddRange(GetComponentsInChildren<T>(t.GetChild(i).gameObject, includeInactive, prefaObj));
        }
        // 添加自己
        if (includeInactive || o.activeSelf)
        {
            T comp = GetComponent<T>(o, prefaObj);
            if (comp != null)
                lst.Add(comp);
        }
        return lst;
    }

    /// <summary>
    /// Children are searched first and o itself last, so a match deep in the first branch wins over
    /// one on o.
    /// </summary>
    public T GetComponentInChildren<T>(GameObject o, bool includeInactive = false, GameObject prefaObj = null) where T : ComponentBase
    {
        Transform t = o.transform;
        int count = t.childCount;
        for (int i = 0; i < count; ++i)
        {
            T comp = GetComponentInChildren<T>(t.GetChild(i).gameObject, includeInactive, prefaObj);
            if (comp != null)
                return comp;
        }
        if (includeInactive || o.activeSelf)
            return GetComponent<T>(o, prefaObj);

        return null;
    }

    public void DestroyChildren<T>(GameObject o, GameObject prefaObj = null) where T : ComponentBase
    {
        // includeInactive is true, so o's own components are disposed too, though only o's
        // children are destroyed.
        List<T> lst = GetComponentsInChildren<T>(o, true, prefaObj);
        for (int i = 0; i < lst.Count; ++i)
        {
            RemoveComponent(lst[i]);
        }
        NGUITools.DestroyChildren(o.transform);
    }

    public void DestroyChildrenComp<T>(GameObject o, GameObject prefaObj = null) where T : ComponentBase
    {
        List<T> lst = GetComponentsInChildren<T>(o, true, prefaObj);
        for (int i = 0; i < lst.Count; ++i)
        {
            RemoveComponent(lst[i]);
        }
    }

    public void RemoveAll()
    {
        // The login event fires before CEventManager is cleared so that its listeners still
        // receive it.
        CEventManager.Instance.FireEvent(EEventType.Event_Back2Login);
        List<ComponentBase> toRemove = MyListPool<ComponentBase>.Get();
        Singleton<StoryManager>.Instance.UnRegistEvent();
        Singleton<StoryManager>.DestroyInstance();
        CEventManager.Instance.Clear();

        foreach (KeyValuePair<int, Dictionary<string, ComponentBase>> kv in allShowComponents)
        {
            foreach (KeyValuePair<string, ComponentBase> kv2 in kv.Value)
            {
                ComponentBase comp = kv2.Value;
                if (null != comp)
                {
                    // GameObjects with these four names survive, and so do components whose root
                    // holds a UIPrefabCollction child.
                    if (null != comp.gameObject &&
                       !comp.gameObject.name.Equals("LoginUI") &&
                        !comp.gameObject.name.Equals("PlacardUI") &&
                        !comp.gameObject.name.Equals("HpEffect") &&
                        !comp.gameObject.name.Equals("ClickEffectRoot"))
                    {
                        //  没有预设的对象 才会被清除掉
                        if (null == comp.transform ||
                            null == comp.transform.root.Find("UIPrefabCollction")
                            )
                        {
                            toRemove.Add(comp);
                        }

                    }
                }
            }
        }
        //不要一边遍历一边删除，被坑过多次了
        for (int i = 0; i < toRemove.Count; ++i)
        {
            // ProcessDispose removes child components from allShowComponents, so disposing inside
            // the foreach would change the dictionaries being enumerated.
            ComponentBase toComp = toRemove[i];
            // A component already disposed as another's child has had its gameObject cleared by
            // Recyle and is skipped. Disposed entries stay registered until ReleaseUnuseObj purges
            // them.
            if (toComp != null && null != toComp.gameObject)
                toComp.ProcessDispose();
        }

        MyListPool<ComponentBase>.Recycle(toRemove);

        Utils.GCCollect();
    }

    #endregion
}
