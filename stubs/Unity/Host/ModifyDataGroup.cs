// Stand-in for the host project's face-kneading data (ModifyDataGroup, ModifyData, Gfx_ModifyType): the adjustable face regions set on a model.
using UnityEngine;

/// <summary>What a modify changes on its mesh.</summary>
public enum Gfx_ModifyType
{
    BlendShape,
}

/// <summary>One adjustable face region, with its weight from 0 to 1.</summary>
public class ModifyDataGroup
{
    public string name;
    public ModifyData[] modifys;
    [Range(0, 1F)] public float value = 0.5f;
}

/// <summary>One blend target inside a region, with its range and optional curve.</summary>
public class ModifyData
{
    /// <summary>The GameObject that carries the mesh.</summary>
    public GameObject name;
    public Gfx_ModifyType type;
    /// <summary>The blend shape's value in the editor.</summary>
    public float initialPos;
    public float upRange;
    public float downRange;
    public AnimationCurve curve;
}
