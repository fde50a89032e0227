/*
 * Handles the server's reply to opening a bag gift or treasure item by turning its RetType code
 * into a tip message or a UI panel. Codes outside 1 to 5 give no feedback.
 */
using Garrevex;

public class GC_BagTreasure_RetHandler
{

    public static void Execute(object msg)
    {
        GC_BagTreasure_Ret vMsg = msg as GC_BagTreasure_Ret;
        if (vMsg == null)
        {
            return;
        }
        switch (vMsg.RetType)
        {
            case 4:
                MessageTipManager.ShowTips(58002);

                // The gift result tip opens only while the bag gift panel is already open. The
                // result event fires from the ShowUI callback, so the tip panel exists before it
                // receives the item id and count.
                if (UIManager.GetUIByUIInfo(EUIID.UI_BagGift))
                {
                    UIManager.ShowUI(EUIID.UI_GiftTip, delegate (bool bSuccess, object[] param)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitSelectGiftResultTip, vMsg.ItemId, vMsg.ItemCount);
                    });
                }
                break;
            case 2:
                MessageTipManager.ShowTips(58001);
                break;
            case 3:
                MessageTipManager.ShowTips(58000);
                break;
            case 1:
                UIManager.ShowUI(EUIID.UI_MemberView);//背包已满，请清理后再来操作
                break;
            case 5:
                MessageTipManager.ShowTips(11666);//该礼包已经开启
                break;
        }
    }
}
