/*
 * Writes the current story scene id and the copy scene pass value into PlayerData on every
 * message, with no event fired.
 */
using Garrevex;

/// <summary>
/// 剧情副本进度同步
/// </summary>
public class GC_SyncStorySceneData_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncStorySceneData vMsg = msg as GC_SyncStorySceneData;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.CurStorySceneId = vMsg.CurStorySceneId;
        // The message field is CopyScenedPass; the stored one is CopyScenePass.
        playerData.CopyScenePass = vMsg.CopyScenedPass;
    }
}
