/*
 * Loads the JuBao pen global and user data from a reply into the player's JuBao data. It then
 * fires events to refresh the pen reward buttons, the red point and the pen panel.
 */
using Garrevex;
using UnityEngine;

public class GC_JuBaoFuDai_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_JuBaoFuDai_Ret gc_JuBaoFuDai_Ret = msg as Garrevex.GC_JuBaoFuDai_Ret;
        if (gc_JuBaoFuDai_Ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JubaoData.InitJuBaoPenData(gc_JuBaoFuDai_Ret.GlobalData, gc_JuBaoFuDai_Ret.UserData);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshPenRewardItemBtnState, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuBaoRedPoint, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuBaoPenPanel, null);
    }
}
