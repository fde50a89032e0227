using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Copy-scene kinds that the UI asks about by scene class id.
/// </summary>
public static class GameDefineCopyScene
{
    /// <summary>
    /// A boss home is a scene that holds bosses of the boss list (Tab_WorldBoss rows with this
    /// SceneID) and is not one of the open world-boss fields.
    /// </summary>
    public static bool IsBossHomeScene(int nSceneId)
    {
        if (Utils.IsInWorldBossScene(nSceneId))
        {
            return false;
        }
        foreach (KeyValuePair<int, Tab_WorldBoss> pair in DataInstance<Tab_WorldBoss>.Instance.GetData())
        {
            if (pair.Value != null && pair.Value.SceneID == nSceneId)
            {
                return true;
            }
        }
        return false;
    }
}
