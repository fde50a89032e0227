using Garrevex;

/// <summary>
/// 婚礼拜堂：the partner starts the ceremony and asks this player; the answer goes back in
/// CG_BaiTang_Ret (true agrees).
/// </summary>
public class GC_BaiTang_AskHandler
{
    public static void Execute(object msg)
    {
        GC_BaiTang_Ask vMsg = msg as GC_BaiTang_Ask;
        if (vMsg == null)
        {
            return;
        }
        MessageBoxLogic.OpenOKCancelBox(GameManager.gameManager.PlayerDataPool.PartnerName, null, AgreeBaiTang, RefuseBaiTang);
    }

    private static void AgreeBaiTang()
    {
        SendAnswer(true);
    }

    private static void RefuseBaiTang()
    {
        SendAnswer(false);
    }

    private static void SendAnswer(bool bAgree)
    {
        CG_BaiTang_Ret vNetMsg = new CG_BaiTang_Ret();
        vNetMsg.BaiTang_Ret = bAgree;
        NetworkSystem.Instance.SendMessage(vNetMsg);
    }
}
