using Garrevex;

/// <summary>
/// Marks one mission as committed (or not); a commit runs the submit follow-ups, with the story dialogue when the server asks for it.
/// </summary>
public class GCSyncMissionCommitFlag
{
    public static void Execute(object msg)
    {
        GC_Sync_MissionCommitFlag packet = msg as GC_Sync_MissionCommitFlag;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.SetMissionCommitFlag(packet.MissionId, packet.commited, packet.showDialogue);
    }
}
