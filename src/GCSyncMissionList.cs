using Garrevex;

/// <summary>
/// Replaces the whole mission state (current missions, commit flags, mission data and flags) with the server's snapshot.
/// </summary>
public class GCSyncMissionList
{
    public static void Execute(object msg)
    {
        GC_Sync_MissionList packet = msg as GC_Sync_MissionList;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.SyncMissionDict(packet.missionData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
    }
}
