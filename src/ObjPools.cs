/*
 * Creates Obj instances by reflection; each GetObjInPools call builds a new one.
 */
using System;
using System.CodeDom;

using UnityEngine;
using Games.LogicObj;

class ObjPools
{
    public int maxSize = 10;
    public static ObjPools inst;

    public static ObjPools GetInst()
    {
        if (inst == null)
            inst = new ObjPools(10);
        return inst;
    }

    public ObjPools(int _maxSize)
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
    public Obj GetObjInPools(GameObject obj, Type ttype)
    {
        // Activator.CreateInstance needs a public parameterless constructor, and the cast throws
        // unless ttype derives from Obj.
        Obj comp = (Obj)Activator.CreateInstance(ttype);
        return comp;
    }
    /// <summary>
    /// 从对象池中删除
    /// </summary>
    /// <param name="comp"></param>
    public void RemoveComponent(Obj comp)
    {
        comp = null;
    }
}
