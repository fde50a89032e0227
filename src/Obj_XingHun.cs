using System;

/// <summary>
/// The xing hun (star spirit) shown beside its owner; it follows its owner like every Obj_Follower.
/// </summary>
public class Obj_XingHun : Obj_Follower
{
    public void ResetXingHunPos()
    {
        ResetPosition();
    }
}
