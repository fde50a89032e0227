/*
 * Handles the reply to an achievement reward claim. On Result 1 HonorData records the reward; for
 * any result the panel refresh event fires with the achievement id.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

/// <summary>
/// 荣誉
/// 返回领取成就奖励
/// </summary>
public class GC_RetAchievementAward_Handler
{
    public static void Execute(object msg)
    {
        GC_RetAchievementAward vRecv = msg as GC_RetAchievementAward;

        if (vRecv == null)
        {
            return;
        }
        
        if (vRecv.Result == 1)
        {
            GameManager.gameManager.PlayerDataPool.HonorData.GetAchvReward(vRecv);
        }

        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdatePanelByAchievementReward, vRecv.Id);
    }
}
