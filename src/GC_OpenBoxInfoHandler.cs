/*
 * Shows treasure chest box info from the server. If the chest panel is open, the info event is
 * sent at once. Otherwise the panel is opened and the same message is sent from its load callback.
 */
using Garrevex;
using Games.LogicObj;
using Games.LogicManager;

public class GC_OpenBoxInfoHandler
{
    public static void Execute(object msg)
    {
        GC_OpenBoxInfo vMsg = msg as GC_OpenBoxInfo;
        if (vMsg == null)
        {
        	return;
        }
        if(UIManager.GetUIByUIInfo(EUIID.UI_TreasureChest))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBoxInfo, vMsg);
            // The early return keeps an open panel from being shown again and receiving the
            // message twice.
            return;
        }
        UIManager.ShowUI(EUIID.UI_TreasureChest, delegate (bool bSyncc, object[] vParams)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBoxInfo, vMsg);
        });
    }
}
