using Garrevex;

/// <summary>
/// Stores one mission data value (an EMissionDataId slot, e.g. the recharge total); the container fires the mission-change refresh.
/// </summary>
public class GCSyncMissionMD
{
    public static void Execute(object msg)
    {
        GC_Sync_MD packet = msg as GC_Sync_MD;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.Missions.SetMissionDataById((EMissionDataId)packet.m_nIdx, packet.m_nData);
        GameManager.gameManager.MissionManager.OnMissionChanged();
    }
}
