using Garrevex;

/// <summary>
/// 神器副本开始
/// </summary>
public class GC_StartArtifactCopySceneHandler
{
    public static void Execute(object msg)
    {
        GC_StartArtifactCopyScene vMsg = msg as GC_StartArtifactCopyScene;
        if (vMsg == null || !vMsg.ArtifactIdSpecified)
        {
            return;
        }
        // Kept for the copy scene's stage and end panels, which show the artifact being fought.
        GameManager.gameManager.PlayerDataPool.ArtifactCopySceneId = vMsg.ArtifactId;
        UIManager.CloseUI(UIInfo.TipEnterCopySceneUI);
    }
}
