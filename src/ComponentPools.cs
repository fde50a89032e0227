/*
 * Builds ComponentBase instances for ComponentFactory by reflection; Recyle reaches the shared
 * instance through inst directly, while GetInst creates it on first use.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;

using UnityEngine;

class ComponentPools
{
    public int maxSize = 10;
    public static ComponentPools inst;

    public static ComponentPools GetInst()
    {
        if (inst == null)
            inst = new ComponentPools(10);
        return inst;
    }
    public List<ComponentBase> allNoActiveComps = new List<ComponentBase>();

    public ComponentPools(int _maxSize)
    {
        maxSize = _maxSize;
    }

    /// <summary>
    /// 1.先尝试在对象池中查询，如果查询到组建
    /// 2.false则构造对象
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="ttype"></param>
    /// <returns></returns>
    public ComponentBase GetComponentInPools(GameObject obj, Type ttype)
    {
        return CreateOneComponent(obj, ttype);
    }

    public ComponentBase CreateOneComponent(GameObject obj, Type ttype)
    {
        // Activator.CreateInstance needs a public parameterless constructor, and the cast fails
        // unless ttype derives from ComponentBase; every call makes a new instance.
        ComponentBase comp = (ComponentBase)Activator.CreateInstance(ttype);
        comp.IsActive = true;
        return comp;
    }

    private void AddComponent(ComponentBase comp)
    {
        if (null != comp)
        {
            allNoActiveComps.Add(comp);
        }
    }

    public void RemoveComponent(ComponentBase comp)
    {
        comp = null;
    }
}
