using Garrevex;

/// <summary>
/// Stores one mission flag (an EMissionFlagId bit) and refreshes what shows mission state.
/// </summary>
public class GCSyncMissionMF
{
    public static void Execute(object msg)
    {
        GC_Sync_MF packet = msg as GC_Sync_MF;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.Missions.SetMissionFlagById((EMissionFlagId)packet.m_nIdx, packet.m_bFlag);
        GameManager.gameManager.MissionManager.OnMissionChanged();
        CEventManager.Instance.FireEvent(EEventType.Event_MissionChange);
    }
}
