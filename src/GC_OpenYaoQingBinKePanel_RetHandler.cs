using Garrevex;

/// <summary>
/// 打开邀请宾客界面返回: the answer is kept in PlayerData (like the proposal and divorce answers)
/// for the guest invitation panel.
/// </summary>
public class GC_OpenYaoQingBinKePanel_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenYaoQingBinKePanel_Ret vMsg = msg as GC_OpenYaoQingBinKePanel_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.YaoQingBinKeRetType = vMsg.Ret_Type;
    }
}
