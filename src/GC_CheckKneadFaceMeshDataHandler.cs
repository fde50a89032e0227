using Garrevex;

/// <summary>
/// Answers the face-shape check: stores the main player's saved face data where the team, marriage
/// and model views read it.
/// </summary>
public class GC_CheckKneadFaceMeshDataHandler
{
    public static void Execute(object msg)
    {
        GC_CheckKneadFaceMeshData packet = msg as GC_CheckKneadFaceMeshData;
        if (packet == null || packet.KneadFaceFinalData == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData = packet.KneadFaceFinalData;
    }
}
