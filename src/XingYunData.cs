using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's fortune-telling (星运 / 奇缘) state: the drawn guide events and the one on show, the
/// accepted guide event and whether it is finished, the blessing of the day, the lucky-value bar,
/// today's and the total fortune, how many redraws were made, and the fortune missions. The login
/// data and GC_XingYunUserData_Ret fill it (InitXingYunData); the other XingYun answers update parts.
/// </summary>
public class XingYunData
{
    // Moves of the draw panel while the answer is on its way.
    public bool IsPlaying;
    public bool HasZhanbu;

    // Draws.
    public WELTATROExtractXingYunGuideEventData ExtraEventData;
    public List<WELTATROExtractXingYunGuideEventData> ExtraListData = new List<WELTATROExtractXingYunGuideEventData>();
    public int ExtraCount;
    public int CurExp;

    // The accepted guide event.
    public int CurGuildId;
    public bool IsGuildAccept;
    public bool GuideEventState;

    // Fortune and blessing.
    public int DailyFortune;
    public int TotalFortune;
    public WELTATROXingYunBlessEventData BlessEventData;

    // Missions (IsFinishState 0 not open, 1 claimable, 2 done).
    public List<WELTATROXingYunMissionData> MissionListData = new List<WELTATROXingYunMissionData>();

    private const int BlessTypeItem = 2;
    private const int MissionClaimable = 1;
    // An extract row with ExtraCostTimes -1 asks the same fixed price for every redraw.
    private const int FixedCostTimes = -1;
    private const int FixedCost = 20;

    public void InitXingYunData(WELTATROXingYunUserData data)
    {
        if (data == null)
        {
            return;
        }
        MissionListData = data.XingYunMissionList;
        ExtraListData = data.ExtraGuideEventData;
        // The event on show is the first drawn one (a redraw replaces it, see SelectZhanBu).
        ExtraEventData = ExtraListData != null && ExtraListData.Count > 0 ? ExtraListData[0] : null;
        if (data.XingYunGuideEventData != null)
        {
            CurGuildId = data.XingYunGuideEventData.XingYunGuideEventId;
            GuideEventState = data.XingYunGuideEventData.XingYunGuideEventState;
        }
        else
        {
            CurGuildId = 0;
            GuideEventState = false;
        }
        BlessEventData = data.XingYunBlessEventData;
        CurExp = data.XingYunCurLuckyValue;
        DailyFortune = data.XingYunDailyFortune;
        TotalFortune = data.XingYunTotalFortune;
        ExtraCount = data.XingYunExtraCount;
        IsGuildAccept = data.IsGuideEventAccept;
        IsPlaying = false;
    }

    /// <summary>The blessing of the day's table id; -1 without a blessing.</summary>
    public int XingYunBlessEventId
    {
        get { return BlessEventData != null ? BlessEventData.XingYunBlessEventId : -1; }
    }

    /// <summary>The draw settings (cost of a redraw, lucky value); the table holds one row.</summary>
    public Tab_XingYunExtractBase GetExtractBaseData()
    {
        List<Tab_XingYunExtractBase> rows = DataInstance<Tab_XingYunExtractBase>.Instance.ListData;
        if (rows == null || rows.Count <= 0)
        {
            return null;
        }
        return rows[0];
    }

    /// <summary>
    /// What the next redraw costs, as the draw panel shows it: the fixed price when the row says
    /// every redraw costs, the row's price on the redraw it names, nothing otherwise.
    /// </summary>
    private int GetNextExtractCost(Tab_XingYunExtractBase extractData)
    {
        if (extractData == null)
        {
            return 0;
        }
        if (extractData.ExtraCostTimes == FixedCostTimes)
        {
            return FixedCost;
        }
        if (ExtraCount + 1 == extractData.ExtraCostTimes)
        {
            return extractData.CostMoneyCount;
        }
        return 0;
    }

    /// <summary>Whether the player holds the row's currency for the next redraw.</summary>
    public bool HasEnoughMoney()
    {
        Tab_XingYunExtractBase extractData = GetExtractBaseData();
        int cost = GetNextExtractCost(extractData);
        if (cost <= 0)
        {
            return true;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(extractData.CostMoneyType) >= cost;
    }

    /// <summary>Whether bound yuanbao alone pays the next redraw (else the server asks first).</summary>
    public bool HasEnoughBangYuan()
    {
        int cost = GetNextExtractCost(GetExtractBaseData());
        if (cost <= 0)
        {
            return true;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() >= cost;
    }

    /// <summary>A drawn guide event waits to be accepted.</summary>
    public bool HasEvent()
    {
        return !IsGuildAccept && ExtraEventData != null && ExtraEventData.ExtraEventId > 0;
    }

    /// <summary>No draw made yet today.</summary>
    public bool IsFirstExtra()
    {
        return ExtraCount <= 0 && (ExtraListData == null || ExtraListData.Count <= 0);
    }

    /// <summary>A fortune mission's reward can be claimed.</summary>
    public bool HasFinishMission()
    {
        if (MissionListData == null)
        {
            return false;
        }
        for (int i = 0; i < MissionListData.Count; i++)
        {
            if (MissionListData[i] != null && MissionListData[i].IsFinishState == MissionClaimable)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The blessing of the day gives an item (which is claimed) rather than a buff.</summary>
    public bool BlessTypeIsItem()
    {
        if (BlessEventData == null)
        {
            return false;
        }
        Tab_XingYunBlessing blessing = DataInstance<Tab_XingYunBlessing>.Instance.GetDataById(BlessEventData.XingYunBlessEventId);
        return blessing != null && blessing.BlessType == BlessTypeItem;
    }
}
