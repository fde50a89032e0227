using Garrevex;

/// <summary>
/// 翅膀切换（幻化）返回
/// </summary>
public class GC_WingChange_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WingChange_Ret vMsg = msg as GC_WingChange_Ret;
        if (vMsg == null)
        {
            return;
        }
        // WingData applies the result and raises the wing panel events.
        GameManager.gameManager.PlayerDataPool.WingData.WingChange(vMsg);
    }
}
