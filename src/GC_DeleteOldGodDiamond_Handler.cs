/*
 * Removes the single diamond named by ItemGuid from GuShenData, rechecks red points, refreshes the
 * bag and closes UI 662 and 663. Messages of any other type are ignored.
 */
using Google.Protobuf;
using Garrevex;

class GC_DeleteOldGodDiamond_Handler
{
    public static void Execute(object msg)
    {
        GC_DeleteOldGodDiamond vMsg = msg as GC_DeleteOldGodDiamond;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.DeleteDiamondItem(vMsg.ItemGuid);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
        UIManager.CloseUI(662, true);
        UIManager.CloseUI(663, true);
    }
}
