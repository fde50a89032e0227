/*
 * Works like the inlay handler, but for removal. GuShenData is refreshed from the message before
 * the red-point check and the bag, slot (GodId, Component, Index) and tab events fire, and then UI
 * 662 and 663 close. No effect step runs here.
 */
using Google.Protobuf;
using Garrevex;

class GC_UnInlayOldGod_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UnInlayOldGod_Ret vMsg = msg as GC_UnInlayOldGod_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.OnUnInlayDiamondRefresh(vMsg);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondInlayUpdate, vMsg.GodId, vMsg.Component, vMsg.Index);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
        UIManager.CloseUI(662, true);
        UIManager.CloseUI(663, true);
    }
}
