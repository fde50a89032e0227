using UnityEngine;

/// <summary>
/// Controller on an effect object (the "FXController" children that effects are bound under):
/// Stop ends the particle systems of the effect and its children.
/// </summary>
public class FXController : ComponentBase
{
    public void Stop()
    {
        if (gameObject == null)
        {
            return;
        }
        ParticleSystem[] systems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; i++)
        {
            if (systems[i] != null)
            {
                systems[i].Stop(true);
            }
        }
    }
}
