/*
 * Applies a FuDai lottery reply by loading the FuDai data and records into the JuBao data. For
 * Action 2, the prize item is stored and shown in the FuDai show panel, which is opened first if
 * needed. Afterwards the record list is replaced, Action 3 also refreshes the reward view, and
 * several panel and red-point events fire for every action.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class GC_JuBaoFuDaiLottery_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_JuBaoFuDaiLottery_Ret gc_JuBaoFuDaiLottery_Ret = msg as Garrevex.GC_JuBaoFuDaiLottery_Ret;
        if (gc_JuBaoFuDaiLottery_Ret == null) {
            return;
        }
        // The show-panel event is given a list holding just this one prize item.
        List<int> itemList = new List<int>();
        itemList.Add(gc_JuBaoFuDaiLottery_Ret.PrizeItem);
        GameManager.gameManager.PlayerDataPool.JubaoData.InitFuDaiData(gc_JuBaoFuDaiLottery_Ret.Data, gc_JuBaoFuDaiLottery_Ret.Records);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshFuDaiRewardItemBtnState, null);
        if (gc_JuBaoFuDaiLottery_Ret.Action == 2)
        {
            GameManager.gameManager.PlayerDataPool.JubaoData.FuDiaPeize = gc_JuBaoFuDaiLottery_Ret.PrizeItem;
            // If the panel is already open the event fires at once; otherwise it fires from the
            // show callback, so the panel exists to receive it.
            if (UIManager.GetUIByUIInfo(UIInfo.FuDaiShowPanel) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitFuDaiShowPanel, itemList, null);
            }
            else
            {
                UIManager.ShowUI(UIInfo.FuDaiShowPanel, delegate(bool bSuccess, object[] param)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitFuDaiShowPanel, itemList, null);
                }, Array.Empty<object>());
            }
        }
        // Clear empties the old list object before the field is pointed at the reply's records, so
        // any other holder of the old list sees it empty.
        GameManager.gameManager.PlayerDataPool.JubaoData.FuDaiRecordsList.Clear();
        GameManager.gameManager.PlayerDataPool.JubaoData.FuDaiRecordsList = gc_JuBaoFuDaiLottery_Ret.Records;
        if (gc_JuBaoFuDaiLottery_Ret.Action == 3)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateJFuDaiReward, null);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJWarehouseList, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuBaoRedPoint, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFuDaiPanel, null);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
    }
}
