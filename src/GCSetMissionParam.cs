using Garrevex;

/// <summary>
/// Stores one progress parameter of a mission (e.g. kills so far) and lets the mission manager react to it.
/// </summary>
public class GCSetMissionParam
{
    public static void Execute(object msg)
    {
        GC_SetMissionParam packet = msg as GC_SetMissionParam;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.SetMissionParam(packet.MissionId, packet.ParamIndex, packet.ParamValue);
    }
}
