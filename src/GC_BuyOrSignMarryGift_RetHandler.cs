using Garrevex;

/// <summary>
/// Reply to buying (activating) or signing (taking today's award of) the player's marriage gift
/// box (type): the box's new state replaces MyGiftInfo, and the marriage button's red point (an
/// active box whose award is not taken) is checked again.
/// </summary>
public class GC_BuyOrSignMarryGift_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyOrSignMarryGift_Ret vMsg = msg as GC_BuyOrSignMarryGift_Ret;
        if (vMsg == null || vMsg.MarryGiftInfo == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MarryBaseData.InitMyGiftInfo(vMsg.MarryGiftInfo);
        GameManager.gameManager.UpAndRedPointManager.CheckMarryBtnRedPoint();
    }
}
