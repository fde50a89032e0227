/*
 * Holds the client-side state of a PvP contest: the player's rank data, a list of top players, the
 * two reward values, the score, the matching flag and the contest type. Setting IsShowPvpEntryBtn
 * raises an event that shows or closes the entry button. CleanUp puts every field back to its
 * empty state.
 */
using System.Collections.Generic;
using Garrevex;

public class PvPContestData
{
    private bool m_isShowPvpEntryBtn = false;
    public WELTATROPvpRankData RankData = new WELTATROPvpRankData();
    public List<WELTATROPvpTopPlayer> TopRankData = new List<WELTATROPvpTopPlayer>();

    public int FirstWinReward;
    public int FiveBattleReward;
    public bool IsOnlyShowMine { get; set; }

    public int BattleScore { get; set; }

    public bool IsOnMatching { get; set; }

    public EPvpType PvpType { get; set; }


    public bool IsShowPvpEntryBtn
    {
        get
        {
            return m_isShowPvpEntryBtn;
        }
        set
        {
            // The event fires on every assignment, even when the value is the same as before, so
            // listeners may be told more than once.
            m_isShowPvpEntryBtn = value;
            if(m_isShowPvpEntryBtn)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowPvpBtn);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ClosePvpBtn);
            }
        }
    }

    public void CleanUp()
    {
        BattleScore = 0;
        // This writes the backing field, not the property, so resetting raises no close event.
        m_isShowPvpEntryBtn = false;
        IsOnlyShowMine = false;
        IsOnMatching = false;
        PvpType = EPvpType.Invalid;
        RankData = new WELTATROPvpRankData();
        TopRankData.Clear();
        FirstWinReward = 0;
        FiveBattleReward = 0;
    }

    public static int PVP_ACTIVITY_BASE_ID = 8;
}
