using Garrevex;

/// <summary>
/// 协议离婚申请的答复（对方同意或拒绝）
/// </summary>
public class GC_RequestDivorce_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RequestDivorce_Ret vMsg = msg as GC_RequestDivorce_Ret;
        if (vMsg == null)
        {
            return;
        }
        // An agreed divorce is completed by GC_DivorceSuccess; this only records the answer.
        GameManager.gameManager.PlayerDataPool.DivorceRetType = vMsg.Ret_Type;
    }
}
