using System;

/// <summary>
/// The war pet that fights beside its owner; it follows its owner like every Obj_Follower.
/// </summary>
public class Obj_WarPet : Obj_Follower
{
    public void ResetWarPetPos()
    {
        ResetPosition();
    }
}
