/*
 * Copies survey progress from the message into PlayerDataPool, then fires the answer and reward
 * events that the message's Type and RewardStatu select.
 */
using System;
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_RewardSurvey_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_RewardSurvey;
            if (vMsg == null)
            {
                // A missing or mistyped message is logged before returning.
                LogModule.ErrorLog("GC_RewardSurvey is null");
                return;
            }

            GameManager.gameManager.PlayerDataPool.SurveyCurId = vMsg.CcurAnswerId;
            GameManager.gameManager.PlayerDataPool.SurveyAnswerNum = vMsg.AnswerNum;
            GameManager.gameManager.PlayerDataPool.SurveyRewardState = vMsg.RewardStatu;
            // The two checks are independent, so Type 1 with RewardStatu 2 fires both events.
            if (vMsg.Type == 1)
                CEventManager.Instance.FireEvent(EEventType.Event_SurveyAnswerReply, vMsg.CcurAnswerId, vMsg.AnswerNum);

            if (vMsg.RewardStatu == 2)
                CEventManager.Instance.FireEvent(EEventType.Event_SurveyGetReward);
        }
    	
    }
}
