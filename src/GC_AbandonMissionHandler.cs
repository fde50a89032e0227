using Garrevex;

/// <summary>
/// The server dropped a mission on its side (an escort that ended while the player was away): removes it here too and runs the abandon follow-ups.
/// </summary>
public class GC_AbandonMissionHandler
{
    public static void Execute(object msg)
    {
        GC_AbandonMission packet = msg as GC_AbandonMission;
        if (packet == null)
        {
            return;
        }

        MissionManager missionManager = GameManager.gameManager.MissionManager;
        if (missionManager.IsHaveMission(packet.MissionId))
        {
            missionManager.DelMission(packet.MissionId);
        }
        missionManager.OnMissionAbandon(packet.MissionId);
    }
}
