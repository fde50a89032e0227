/*
 * Applies an arena reply to the player's offline competition state. The user's rank is updated
 * first. The Action code then decides which of the user data, rank list and record list are
 * replaced and which event fires. Challenge stores user data silently, and unknown actions change
 * only the rank.
 */
using System;
using Garrevex;
using UnityEngine;
public class GC_Arena_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_Arena_Ret gc_Arena_Ret = msg as Garrevex.GC_Arena_Ret;
        if (gc_Arena_Ret == null) {
            return;
        }
        // Set before the switch, so even unknown Action values update the rank.
        GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank = gc_Arena_Ret.UserRank;
        switch ((EArenaAction)gc_Arena_Ret.Action)
        {
            case EArenaAction.Sync:
                GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData = gc_Arena_Ret.UserData;
                // In a Sync reply, an empty rank or record list keeps the stored list instead of
                // clearing it.
                if (gc_Arena_Ret.RankList.Count > 0)
                {
                    GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList = gc_Arena_Ret.RankList;
                }
                if (gc_Arena_Ret.RecordList.Count > 0)
                {
                    GameManager.gameManager.PlayerDataPool.OfflineCompetionRecordList = gc_Arena_Ret.RecordList;
                }
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionSyncData, null);
                return;
            case EArenaAction.Opponents:
                // Unlike Sync, the Opponents and Titles actions replace the rank list even when
                // the reply's list is empty.
                GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList = gc_Arena_Ret.RankList;
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionTopThreeData, null);
                return;
            case EArenaAction.Ticket:
                GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData = gc_Arena_Ret.UserData;
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionBuyTicketRet, null);
                // The no-ticket tip is closed after the buy result has been broadcast.
                UIManager.CloseUI(UIInfo.NoTicketTipPanel, true, false, null, Array.Empty<object>());
                return;
            // Challenge only refreshes the user data and fires no event.
            case EArenaAction.Challenge:
                GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData = gc_Arena_Ret.UserData;
                return;
            case EArenaAction.Reward:
                GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData = gc_Arena_Ret.UserData;
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionUpdatePanelAfterGetReward, null);
                return;
            case EArenaAction.Titles:
                GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList = gc_Arena_Ret.RankList;
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionTopThreeData, null);
                return;
            default:
                return;
        }
    }
}
