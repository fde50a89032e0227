/*
 * Applies an inlay result. GuShenData is updated first, so listeners of the bag, inlay and tab
 * red-point events read the new state; the inlay event also carries GodId, Component and Index.
 * OnInlayDiamondEffect runs after the events, and then UI 662 and 663 close.
 */
using Google.Protobuf;
using Garrevex;

class GC_InlayOldGod_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_InlayOldGod_Ret vMsg = msg as GC_InlayOldGod_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.OnInlayDiamondRefresh(vMsg);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondInlayUpdate, vMsg.GodId, vMsg.Component, vMsg.Index);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
        GameManager.gameManager.PlayerDataPool.GuShenData.OnInlayDiamondEffect(vMsg);
        UIManager.CloseUI(662, true);
        UIManager.CloseUI(663, true);
    }
}
