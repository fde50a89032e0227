using Garrevex;

/// <summary>
/// 天梯匹配返回 (OptType as in the request: 1 match, 2 give up, 3 idle info). Giving up puts the
/// match panel's button back; the round data (session, round, its start and end time) goes to the
/// current match data; hp and ling-gang of the opponent go to the target boards, as in the arena.
/// </summary>
public class GC_LadderMatch_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_LadderMatch_Ret vMsg = msg as GC_LadderMatch_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.OptType == 2)
        {
            GameManager.gameManager.IsLadderMatch = false;
            CEventManager.Instance.FireEvent(EEventType.Event_LadderMatchTimeOut);
        }
        if (vMsg.GuestSessionSpecified)
        {
            playerData.LadderGuestSession = vMsg.GuestSession;
        }
        LadderData matchData = playerData.LadderMatchData;
        if (matchData != null)
        {
            if (vMsg.RoundSpecified)
            {
                matchData.CurRound = vMsg.Round;
            }
            if (vMsg.StartTimeSpecified)
            {
                matchData.RoundStartTime = vMsg.StartTime;
            }
            if (vMsg.RoundEndTimeSpecified)
            {
                matchData.RoundEndTime = vMsg.RoundEndTime;
            }
        }
        if (vMsg.CurHpSpecified && vMsg.HpMaxSpecified)
        {
            CEventManager.Instance.FireEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other, -1, vMsg.CurHp, vMsg.HpMax);
        }
        if (vMsg.CurLingGangSpecified || vMsg.MaxLingGangSpecified)
        {
            CEventManager.Instance.FireEvent<long, long, bool>(EEventType.Event_UpdateTargetLingGang,
                vMsg.CurLingGangSpecified ? vMsg.CurLingGang : 0L,
                vMsg.MaxLingGangSpecified ? vMsg.MaxLingGang : 0L,
                vMsg.IsLingGangCDSpecified && vMsg.IsLingGangCD);
        }
    }
}
