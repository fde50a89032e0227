using Garrevex;

/// <summary>
/// End of the copy scene: CopySceneEndData opens the results UI for GC_LuanZhanEnd after its delay.
/// </summary>
public class GC_LuanZhanEnd_Handler
{
    public static void Execute(object msg)
    {
        GC_LuanZhanEnd vMsg = msg as GC_LuanZhanEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
