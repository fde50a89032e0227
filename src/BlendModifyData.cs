/*
 * Plain data holders for mesh modifications: a named group of entries sharing one weight from 0 to
 * 1, each entry naming a GameObject, type, start value, range and curve.
 */
using UnityEngine;

public class Gfx_ModifyDataGroup
{
    //修改块名称
    public string name;

    //该修改块包含的数据
    public Gfx_ModifyData[] modifys;

    //权重控制
    [Range(0, 1F)] public float value = 0.5f;
}
public class Gfx_ModifyData
{
    //带有mesh的GameObject
    public GameObject name;
    //修改类型
    public Gfx_ModifyType type;    


    //BlendShape在编辑器下的初始值。
    public float initialPos;

    //权重最大值
    public float upRange;

    //权重最小值
    public float downRange;

    //可用以控制权重的曲线
    public AnimationCurve curve;
}
