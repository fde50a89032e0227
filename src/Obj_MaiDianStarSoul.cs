using System;

/// <summary>
/// The star soul another player shows in the star soul land; it follows its owner like every Obj_Follower.
/// </summary>
public class Obj_MaiDianStarSoul : Obj_Follower
{
    public void ResetMaiDianStarSoulPos()
    {
        ResetPosition();
    }
}
