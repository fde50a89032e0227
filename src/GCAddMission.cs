using Garrevex;

/// <summary>
/// Adds an accepted mission to the mission manager, which stores it and runs the accept follow-ups (tracking, guides, main mission id).
/// </summary>
public class GCAddMission
{
    public static void Execute(object msg)
    {
        GC_AddMission packet = msg as GC_AddMission;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.AddMission(packet.missionUnit);
    }
}
