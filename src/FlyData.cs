using System;
using Garrevex;

/// <summary>
/// Fly state of a player from its create message: whether it is in the air and how fast it flies.
/// </summary>
public class FlyData
{
    public bool IsFlying;
    public float FlySpeed;

    public void Init(GC_CREATE_PLAYER data)
    {
        if (data == null)
        {
            IsFlying = false;
            FlySpeed = 0f;
            return;
        }
        IsFlying = data.isFlying;
        FlySpeed = data.flySpeed;
    }
}
