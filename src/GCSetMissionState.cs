using Garrevex;

/// <summary>
/// Stores a mission's new state (accepted, completed, failed ...) and lets the mission manager run the follow-ups; SelectNum is the chosen reward branch.
/// </summary>
public class GCSetMissionState
{
    public static void Execute(object msg)
    {
        GC_SetMissionState packet = msg as GC_SetMissionState;
        if (packet == null)
        {
            return;
        }

        if (packet.SelectNumSpecified)
        {
            GameManager.gameManager.MissionManager.SetMissionState(packet.MissionId, packet.State, packet.SelectNum);
        }
        else
        {
            GameManager.gameManager.MissionManager.SetMissionState(packet.MissionId, packet.State);
        }
    }
}
