/*
 * Refreshes the BaiWanHaoLi reward index list and the global reward record list from a reply. Each
 * list is cleared and refilled in place, and then the button and red-point update events fire.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
public class GC_GetBaiWanHaoLiReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetBaiWanHaoLiReward_Ret gc_GetBaiWanHaoLiReward_Ret = msg as Garrevex.GC_GetBaiWanHaoLiReward_Ret;
        if (gc_GetBaiWanHaoLiReward_Ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList.Clear();
        GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList.AddRange(gc_GetBaiWanHaoLiReward_Ret.RewardIndexList);
        GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRecordList.Clear();
        GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRecordList.AddRange(gc_GetBaiWanHaoLiReward_Ret.GlobalRewardRecord);
        // Both lists are filled before these events, so listeners see the complete new state.
        CEventManager.Instance.FireEvent(EEventType.Event_BaiWanHaoLiBtnUpdate, null);
        CEventManager.Instance.FireEvent(EEventType.Event_BaiWanHaoLiRedPointUpdate, null);
    }
}
