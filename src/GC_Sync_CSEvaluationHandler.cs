/*
 * Syncs the trial boss instance evaluation. A message that carries IsEndCopy ends the countdown
 * and closes the evaluation display. If the instance has not ended, it also prepares the box
 * stage. Any other message stores the evaluation and time left, shows the display, fires optional
 * stage events, and updates the countdown.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_Sync_CSEvaluationHandler
{
    public static void Execute(object msg)
    {
        GC_Sync_CSEvaluation vMsg = msg as GC_Sync_CSEvaluation;
        if (vMsg == null)
        {
            return;
        }
        // The presence of IsEndCopy alone selects the end branch, even when its value is false.
        if (vMsg.IsEndCopySpecified)
        {
            if (vMsg.IsEndCopy)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                CEventManager.Instance.FireEvent(EEventType.Event_CloseCSEvaluetion);
            }
            else
            {
                // The false case repeats the same closing steps and then also fires the box
                // prepare event.
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                CEventManager.Instance.FireEvent(EEventType.Event_CloseCSEvaluetion);
                CEventManager.Instance.FireEvent(EEventType.Event_PrepareSLBox);
            }
        }
        else
        {
            // These values are stored before the show event, so the display reads the new
            // evaluation and time left.
            GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion = vMsg.Evaluation;
            GameManager.gameManager.PlayerDataPool.CopySceneLeftMillSecs = vMsg.LeftMillSecs;
            CEventManager.Instance.FireEvent(EEventType.Event_ShowCSEvaluetion, true);
            // Each stage flag counts only when it is present and true.
            if(vMsg.IsUpdateCopySceneStageSpecified &&  vMsg.IsUpdateCopySceneStage)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShiLianBossTips);
            }
            if (vMsg.IsChangeStageSpecified && vMsg.IsChangeStage)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ChangeStageShiLianBoss);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateShiLianBossCountDown, vMsg.LeftMillSecs);
        }
    }
}
