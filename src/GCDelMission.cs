using Garrevex;

/// <summary>
/// Removes a mission from the mission manager and refreshes the mission list and shortcut.
/// </summary>
public class GCDelMission
{
    public static void Execute(object msg)
    {
        GC_DelMission packet = msg as GC_DelMission;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.DelMission(packet.missionId);
    }
}
