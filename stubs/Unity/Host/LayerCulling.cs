// Stand-in for the host project's culling setup (LayerCulling): per-layer culling distances of the main camera, refreshed from the game settings; no rendering.
using UnityEngine;

public class LayerCulling : MonoBehaviour
{
    /// <summary>How many times the distances were refreshed.</summary>
    public int UpdateCount { get; private set; }

    /// <summary>Applies the culling distances the host keeps (GfxLogicBrige.SceneCullParams).</summary>
    public void UpdateCullDistances()
    {
        UpdateCount++;
    }
}
