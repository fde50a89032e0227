// Stand-in for the host project's particle clipping (UIParticleClip): clips a UI particle effect to its panel's area; no rendering, the clip height is kept.
using UnityEngine;

public class UIParticleClip : MonoBehaviour
{
    /// <summary>The local height of the clip area, 0 when the panel's own area is used.</summary>
    public int LocalHeight { get; private set; }

    /// <summary>True once the effect has been clipped.</summary>
    public bool IsClipped { get; private set; }

    public void Clip()
    {
        IsClipped = true;
    }

    public void SetLocalHeight(int height)
    {
        LocalHeight = height;
        Clip();
    }
}
