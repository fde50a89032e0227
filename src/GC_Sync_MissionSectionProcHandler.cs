using Garrevex;

/// <summary>
/// 主线章节进度同步
/// </summary>
public class GC_Sync_MissionSectionProcHandler
{
    public static void Execute(object msg)
    {
        GC_Sync_MissionSectionProc vMsg = msg as GC_Sync_MissionSectionProc;
        if (vMsg == null)
        {
            return;
        }
        // MissionSectionData decides whether the value is stale and fires the reward refresh.
        GameManager.gameManager.PlayerDataPool.MissionSectionData.UpdateMissionProc(vMsg.IsInit, vMsg.IsMissionComplete, vMsg.MissionSectionProc);
    }
}
