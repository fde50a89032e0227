// Stand-in for the host project's shadow projector (ProjectorManager): the blob-shadow projector that follows the main player; no rendering, the state is kept.
using UnityEngine;

public class ProjectorManager : MonoBehaviour
{
    /// <summary>The last one made (the host keeps one).</summary>
    public static ProjectorManager Instance;

    public ProjectorManager()
    {
        Instance = this;
    }

    /// <summary>Shadow quality: 0 off, 1 on.</summary>
    public int Level { get; set; } = 1;

    /// <summary>False while the shadow is hidden because its target moves.</summary>
    public bool ShadowVisible { get; private set; } = true;

    /// <summary>Puts the shadow back under its target and shows it.</summary>
    public void ResetShadowPos()
    {
        ShadowVisible = true;
    }

    public void HideShadowByMove()
    {
        ShadowVisible = false;
    }

    /// <summary>Takes the projector settings back to those of the current level.</summary>
    public void ResetProjectorConfig()
    {
        ShadowVisible = Level > 0;
    }
}
