using Garrevex;

/// <summary>
/// 帮会临时咒法捐献返回：带回最新的求助列表
/// </summary>
public class GC_TemporaryIncantationDonation_RetHandler
{
    public static void Execute(object msg)
    {
        GC_TemporaryIncantationDonation_Ret vMsg = msg as GC_TemporaryIncantationDonation_Ret;
        if (vMsg == null)
        {
            return;
        }
        // Same list and layout as GC_OpenTemporaryIncantationUI_Ret, so it replaces that one.
        GameManager.gameManager.GuildManager.SetTemporaryIncantationList(vMsg.TemporaryIncantationUnit);
        if (vMsg.Result != 0)
        {
            return;
        }
        // The reward for helping is added through the money and exp messages; the donate panel
        // has done its job.
        UIManager.CloseUI(UIInfo.TemporaryDonateTipPanel);
    }
}
