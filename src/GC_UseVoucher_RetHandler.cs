/*
 * Reacts to a voucher use reply according to its UsesType. Type 2 closes several panels, refreshes
 * first-buy and related views, and may send a FuDai lottery ask. Type 3 only closes one panel, and
 * any other type hands the reply to PayTip.SdkBuy.
 */
using System;
using UnityEngine;
using Garrevex;

public class GC_UseVoucher_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UseVoucher gc_UseVoucher = msg as Garrevex.GC_UseVoucher;
        if (gc_UseVoucher == null) {
            return;
        }
        if (gc_UseVoucher.UsesType == 2)
        {
            // Each panel in this branch is closed only if it is currently open.
            if (UIManager.GetUIByUIInfo(864) != null)
            {
                UIManager.CloseUI(864, true, false, null, Array.Empty<object>());
            }
            if (UIManager.GetUIByUIInfo(UIInfo.TaskMainPanel) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_YuanBanInestReq, null);
            }
            // Fired for every type 2 reply, carrying the reply's RmbId.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRechargeFirstBuyFlag, gc_UseVoucher.RmbId, null);
            if (UIManager.GetUIByUIInfo(UIInfo.NewFirstPayPanel) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint, null);
            }
            // If the FuDai panel is open, a lottery ask with Action 0 is sent to the server.
            if (UIManager.GetUIByUIInfo(UIInfo.FuDaiPanel) != null)
            {
                CG_JuBaoFuDaiLottery_Ask cg_JuBaoFuDaiLottery_Ask = new CG_JuBaoFuDaiLottery_Ask();
                cg_JuBaoFuDaiLottery_Ask.Action = 0;
                NetWorkHelper.Instance.SendMessage(cg_JuBaoFuDaiLottery_Ask);
            }
            if (UIManager.GetUIByUIInfo(821) != null)
            {
                UIManager.CloseUI(821, true, false, null, Array.Empty<object>());
            }
            if (UIManager.GetUIByUIInfo(820) != null)
            {
                UIManager.CloseUI(820, true, false, null, Array.Empty<object>());
                return;
            }
        }
        else if (gc_UseVoucher.UsesType == 3)
        {
            if (UIManager.GetUIByUIInfo(864) != null)
            {
                UIManager.CloseUI(864, true, false, null, Array.Empty<object>());
                return;
            }
        }
        else
        {
            // Every UsesType other than 2 and 3 reaches here, including 0 and unknown values.
            PayTip.SdkBuy(gc_UseVoucher);
        }
    }
}
