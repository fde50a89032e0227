/*
 * Handles a decompose result by removing the diamonds listed in GuidList from GuShenData and
 * rechecking red points. It then fires the bag, tab red-point and decompose-success events and
 * closes UI 662 and 663. Messages of any other type are ignored.
 */
using Google.Protobuf;
using Garrevex;

class GC_DecomposeOldGodDiamond_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_DecomposeOldGodDiamond_Ret vMsg = msg as GC_DecomposeOldGodDiamond_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.DeleteDiamondItem(vMsg.GuidList);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondDecomposeSuccess);
        UIManager.CloseUI(662, true);
        UIManager.CloseUI(663, true);
    }
}
