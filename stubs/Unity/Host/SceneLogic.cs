// Stand-in for the host project's scene script (SceneLogic): the MonoBehaviour each game scene carries; the host hands it over when a scene starts.
using UnityEngine;

public class SceneLogic : MonoBehaviour
{
    /// <summary>The scene has started: the host hands its scene script over and tells the hot-fix code.</summary>
    void Start()
    {
        GfxLogicBrige.Instance.SceneLogic = this;
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEventType_OnSceneLogicStart);
    }

    /// <summary>The scene is unloaded.</summary>
    void OnDestroy()
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEventType_OnSceneLogicDestroy);
    }
}
