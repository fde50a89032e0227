using Garrevex;

/// <summary>
/// 送花返回
/// </summary>
public class GC_SendFlower_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_SendFlower_Ret vMsg = msg as GC_SendFlower_Ret;
        if (vMsg == null)
        {
            return;
        }
        // A failed send leaves the flower panel open so the player can change the choice; the
        // server's own notice explains why.
        if (vMsg.Result != 0)
        {
            return;
        }
        UIManager.CloseUI(UIInfo.FlowerUI);
    }
}
