using Garrevex;

/// <summary>
/// The partner asks this player for marriage help. Type 2 comes from the marriage copy scene
/// panel: the player is asked (in a box naming the partner) to buy the copy scene's extra times,
/// the same purchase the panel's buy button sends; it needs 50 of either yuan bao, as there.
/// Other request types have no box on this side and are only logged.
/// </summary>
public class GC_AskForMarryGift_RetHandler
{
    // The marriage copy scene (the one MarryCopySceneUILogic shows and buys times for).
    private const int MARRY_COPYSCENE_ID = 1200;

    public static void Execute(object msg)
    {
        GC_AskForMarryGift vMsg = msg as GC_AskForMarryGift;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.type != 2)
        {
            LogModule.DebugLog("GC_AskForMarryGift: " + vMsg.type);
            return;
        }
        MessageBoxLogic.OpenOKCancelBox(GameManager.gameManager.PlayerDataPool.PartnerName, null, AgreeBuyFubenTime, null);
    }

    private static void AgreeBuyFubenTime()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData.Money.GetMoney_BindYuanBao() < 50 && playerData.Money.GetMoney_YuanBao() < 50)
        {
            //余额不足
            MessageTipManager.ShowTips(3103);
            return;
        }
        CG_BuyCopySceneCout_Ask vNetMsg = new CG_BuyCopySceneCout_Ask();
        vNetMsg.CopySceneId = MARRY_COPYSCENE_ID;
        NetworkSystem.Instance.SendMessage(vNetMsg);
    }
}
