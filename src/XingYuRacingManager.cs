/*
 * Caches the player's state for the XingYu star-map activity as delivered by server messages, and
 * answers UI queries from it. InitXingYuData, SetXingYuData and UpdateXingYuData overwrite
 * overlapping sets of fields. Only SetXingYuData fills group, racing and map progress, star data
 * and JiJie info, and rebuilds the list of successful star IDs. Query methods combine this cache
 * with the Tab_StarCraftMap and Tab_XingYuTicketMission tables, read through DataInstance, to
 * count stars, find the center star, filter missions and decide red points.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public class XingYuRacingManager
{
    public int MenPiaoNum
    {
        get
        {
            return menPiaoNum;
        }
    }
    
    public int MenPiaoRate
    {
        get
        {
            return menPiaoRate;
        }
    }
    
    public int UserScore
    {
        get
        {
            return userScore;
        }
    }
    
    public int LeftScore
    {
        get
        {
            return leftScore;
        }
    }
    
    public string ServerName
    {
        get
        {
            return serverName;
        }
    }
    
    public string CurRacingProgress
    {
        get
        {
            return curRacingProgress;
        }
    }
    
    public int CurRacingRank
    {
        get
        {
            return curRacingRank;
        }
    }
    
    public float CurXingTuProgress
    {
        get
        {
            return curXingTuProgress;
        }
    }
    
    public int CurXingTuRank
    {
        get
        {
            return curXingTuRank;
        }
    }
    
    public long SeasonStartDate
    {
        get
        {
            return seasonStartDate;
        }
    }
    
    public int GroupId
    {
        get
        {
            return groupId;
        }
    }

    /// <summary>
    /// The center value 9 is the same Type value that IsSuccessCenterCity and GetCenterStarScore
    /// compare against Tab_StarCraftMap rows as a literal.
    /// </summary>
    public enum StarType
    {
        InitialStar = 0,
        level1 = 1,
        level2 = 2,
        level3 = 3,
        buff = 8,
        center = 9
    }
    
    public List<WELTATROStarCraftStarUnit> StarData
    {
        get
        {
            return starData;
        }
    }
    
    public WELTATROStarCraftJiJieInfo JiJieInfo
    {
        get
        {
            return jiJieInfo;
        }
    }
    
    public List<WELTATROStarCraftServerRankUnit> AllServerRankUnits
    {
        get
        {
            return allServerRankUnits;
        }
    }
    
    public WELTATROStarCraftServerRankUnit MyServerRankUnit
    {
        get
        {
            return myServerRankUnit;
        }
    }
    
    public List<WELTATROStarCraftUserRankUnit> AllUserRankUnits
    {
        get
        {
            return allUserRankUnits;
        }
    }
    
    public WELTATROStarCraftUserRankUnit MyRankUnit
    {
        get
        {
            return myRankUnit;
        }
    }
    
    public WELTATROStarCraftUserReward StarCraftUserReward
    {
        get
        {
            return weltaTroStarCraftUserReward;
        }
    }
    
    public List<WELTATROStarCraftMissionData> WELTATROStarCraftMissionDatas
    {
        get
        {
            return weltaTroStarCraftMissionDatas;
        }
    }
    
    /// <summary>
    /// Returns 0 until SetXingYuData has received non-null star data, because successIDList stays
    /// null until then.
    /// </summary>
    public int SuccessIdCount
    {
        get
        {
            if (successIDList == null)
            {
                return 0;
            }
            return successIDList.Count;
        }
    }
    
    /// <summary>
    /// Builds a new dictionary keyed by StarID on every call. If StarData holds a StarID twice, the
    /// first entry is kept and later ones are skipped.
    /// </summary>
    public Dictionary<int, WELTATROStarCraftStarUnit> GetStarDataDic()
    {
        Dictionary<int, WELTATROStarCraftStarUnit> dic = new Dictionary<int, WELTATROStarCraftStarUnit>();
        for (int i = 0; i < this.StarData.Count; ++i)
        {
            if (!dic.ContainsKey(this.StarData[i].StarID))
            {
                dic.Add(this.StarData[i].StarID, this.StarData[i]);
            }
        }
        return dic;
    }
    
    /// <summary>
    /// Uses the same keying as GetStarDataDic, but over the reward info's StarStatus list, keeping
    /// the first entry per StarID. The reward info is only stored by the Init, Set or Update
    /// methods.
    /// </summary>
    public Dictionary<int, WELTATROStarCraftStarStatus> GetStarCraftUserRewardDic()
    {
        Dictionary<int, WELTATROStarCraftStarStatus> starStatusDic = new Dictionary<int, WELTATROStarCraftStarStatus>();
        for (int i = 0; i < this.StarCraftUserReward.StarStatus.Count; ++i)
        {
            if (!starStatusDic.ContainsKey(this.StarCraftUserReward.StarStatus[i].StarID))
            {
                starStatusDic.Add(this.StarCraftUserReward.StarStatus[i].StarID, this.StarCraftUserReward.StarStatus[i]);
            }
        }
        return starStatusDic;
    }
    
    /// <summary>
    /// This is the shared result of GetStarCraftMissionDataDic. Every call clears and refills this
    /// one instance, so a dictionary a caller kept from an earlier call changes under it.
    /// </summary>
    Dictionary<int, WELTATROStarCraftMissionData> dic = new Dictionary<int, WELTATROStarCraftMissionData>();
    
    public Dictionary<int, WELTATROStarCraftMissionData> GetStarCraftMissionDataDic()
    {
        this.dic.Clear();
        // With no mission list yet, the method returns the cleared, empty dictionary. The log line
        // appears only in development builds or the editor.
        if (WELTATROStarCraftMissionDatas == null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.DebugLog("WELTATROStarCraftMissionDatas Is Null");
            }
            return this.dic;
        }
        for (int i = 0; i < WELTATROStarCraftMissionDatas.Count; ++i)
        {
            if (!this.dic.ContainsKey(this.WELTATROStarCraftMissionDatas[i].StarCraftMissionId))
            {
                this.dic.Add(this.WELTATROStarCraftMissionDatas[i].StarCraftMissionId, this.WELTATROStarCraftMissionDatas[i]);
            }
        }
        return this.dic;
    }
    
    private int menPiaoNum;
    private int menPiaoRate;
    private int userScore;
    private int leftScore;
    private string serverName;
    private string curRacingProgress;
    private int curRacingRank;
    private float curXingTuProgress;
    private int curXingTuRank;
    private long seasonStartDate;
    private int groupId;
    private List<WELTATROStarCraftStarUnit> starData = new List<WELTATROStarCraftStarUnit>();
    private WELTATROStarCraftJiJieInfo jiJieInfo;
    private List<WELTATROStarCraftServerRankUnit> allServerRankUnits;
    private WELTATROStarCraftServerRankUnit myServerRankUnit;
    private List<WELTATROStarCraftUserRankUnit> allUserRankUnits;
    private WELTATROStarCraftUserRankUnit myRankUnit;
    private List<int> successIDList;
    private WELTATROStarCraftUserReward weltaTroStarCraftUserReward;
    private List<WELTATROStarCraftMissionData> weltaTroStarCraftMissionDatas;
    public bool OpenXingYuTuPanelFirst = true;
    
    /// <summary>
    /// Ranks and group start at -1, while counts start at 0. The rank lists, rank entries and
    /// successIDList start null, so readers of the rank getters must allow for null until the
    /// server data arrives.
    /// </summary>
    public XingYuRacingManager()
    {
        menPiaoNum = 0;
        menPiaoRate = 0;
        userScore = 0;
        curRacingProgress = "";
        curRacingRank = -1;
        curXingTuProgress = 0f;
        curXingTuRank = -1;
        groupId = -1;
        allServerRankUnits = null;
        myServerRankUnit = null;
        allUserRankUnits = null;
        myRankUnit = null;
        successIDList = null;
    }
    
    /// <summary>
    /// Takes the season start, MenPiao values, scores, mission list and reward info from the user
    /// data record. Unlike SetXingYuData, it leaves group, progress, ranks and star data untouched.
    /// </summary>
    public void InitXingYuData(WELTATROStarCraftUserData weltaTroStarCraftUserData)
    {
        seasonStartDate = weltaTroStarCraftUserData.SeasonStartDate;
        menPiaoNum = weltaTroStarCraftUserData.MenPiao;
        menPiaoRate = weltaTroStarCraftUserData.MenPiaoRate;
        userScore = weltaTroStarCraftUserData.UserScore;
        leftScore = weltaTroStarCraftUserData.LeftScore;
        weltaTroStarCraftMissionDatas = weltaTroStarCraftUserData.MissionList;
        weltaTroStarCraftUserReward = weltaTroStarCraftUserData.RewardInfo;
    }
    
    public void SetXingYuData(GC_XingYuData_Ret vMsg)
    {
        groupId = vMsg.GroupID;
        menPiaoNum = vMsg.MenPiao;
        menPiaoRate = vMsg.MenPiaoRate;
        userScore = vMsg.UserScore;
        curRacingProgress = vMsg.JingSuProgress;
        curRacingRank = vMsg.JingSuRank;
        // Map progress is divided by 100 before it is stored; for example, a received 4500 becomes
        // 45.
        curXingTuProgress = vMsg.AllMapProgress / 100;
        curXingTuRank = vMsg.AllMapRank;
        starData = vMsg.StarData;
        jiJieInfo = vMsg.JiJieInfo;
        weltaTroStarCraftMissionDatas = vMsg.MissionList;
        weltaTroStarCraftUserReward = vMsg.RewardInfo;
        // successIDList is rebuilt only when star data is present, so a null StarData leaves the
        // previous successful IDs in place. Stars with RewardStatus 1 or 2 count as successful.
        if (starData != null)
        {
            if (successIDList == null)
            {
                successIDList = new List<int>();
            }
            else
            {
                successIDList.Clear();
            }
            for (int i = 0; i < starData.Count; ++i)
            {
                if (starData[i].RewardStatus == 1 || starData[i].RewardStatus == 2)
                {
                    successIDList.Add(starData[i].StarID);
                }
            }
        }
    }
    
    public void UpdateJiJieInfo(WELTATROStarCraftJiJieInfo JiJieInfo)
    {
        jiJieInfo = JiJieInfo;
    }
    
    /// <summary>
    /// Refreshes the same fields as InitXingYuData, but from an update message instead of the
    /// initial record.
    /// </summary>
    public void UpdateXingYuData(GC_UpdateXingYuData_Ret vMsg)
    {
        seasonStartDate = vMsg.SeasonStartDate;
        menPiaoNum = vMsg.MenPiao;
        menPiaoRate = vMsg.MenPiaoRate;
        userScore = vMsg.UserScore;
        leftScore = vMsg.LeftScore;
        weltaTroStarCraftMissionDatas = vMsg.MissionList;
        weltaTroStarCraftUserReward = vMsg.RewardInfo;
    }
    
    /// <summary>
    /// The first call adopts the caller's list itself. Later calls clear the stored list and copy
    /// the new entries into it, so a reference obtained earlier from AllServerRankUnits sees the
    /// new ranking.
    /// </summary>
    public void SetServerRankData(List<WELTATROStarCraftServerRankUnit> allServerRankUnit, WELTATROStarCraftServerRankUnit ourServerRankUnit)
    {
        if (allServerRankUnits != null)
        {
            allServerRankUnits.Clear();
            allServerRankUnits.AddRange(allServerRankUnit);
        }
        else
        {
            allServerRankUnits = allServerRankUnit;
        }
        myServerRankUnit = ourServerRankUnit;
    }
    
    /// <summary>
    /// Follows the same storage rule as SetServerRankData, for the per-user ranking and the
    /// player's own entry.
    /// </summary>
    public void SetUserRankData(List<WELTATROStarCraftUserRankUnit> allUserRankUnit, WELTATROStarCraftUserRankUnit selfRankUnit)
    {
        if (allUserRankUnits != null)
        {
            allUserRankUnits.Clear();
            allUserRankUnits.AddRange(allUserRankUnit);
        }
        else
        {
            allUserRankUnits = allUserRankUnit;
        }
        myRankUnit = selfRankUnit;
    }
    
    /// <summary>
    /// Counts successful stars whose Tab_StarCraftMap Quality equals the argument, skipping IDs
    /// that have no table row. For example, successful IDs with qualities 2, 3 and 2 give 2 when
    /// asked for quality 2.
    /// </summary>
    public int GetSuccessStarNumByType(int quality)
    {
        if (successIDList == null || successIDList.Count == 0)
        {
            return 0;
        }
        int num = 0;
        for (int i = 0; i < successIDList.Count; ++i)
        {
            Tab_StarCraftMap dataById = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(successIDList[i]);
            if (dataById != null)
            {
                if (dataById.Quality == quality)
                {
                    num++;
                }
            }
        }
        return num;
    }
    
    /// <summary>
    /// Returns true as soon as any successful ID maps to a table row of Type 9 (StarType.center). A
    /// null unit, a null list or an empty list gives false.
    /// </summary>
    public bool IsSuccessCenterCity(WELTATROStarCraftServerRankUnit weltaTroStarCraftServerRankUnit)
    {
        if (weltaTroStarCraftServerRankUnit == null || weltaTroStarCraftServerRankUnit.SuccessIDList == null || weltaTroStarCraftServerRankUnit.SuccessIDList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < weltaTroStarCraftServerRankUnit.SuccessIDList.Count; ++i)
        {
            Tab_StarCraftMap dataById = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(weltaTroStarCraftServerRankUnit.SuccessIDList[i]);
            if (dataById != null)
            {
                if (dataById.Type == 9)
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Returns the Score of the first Type 9 row in the group chosen by GetStarCraftGroupID, or 0
    /// if that group has no such row.
    /// </summary>
    public int GetCenterStarScore()
    {
        int groupID = this.GetStarCraftGroupID();
        List<Tab_StarCraftMap> listData = DataInstance<Tab_StarCraftMap>.Instance.ListData;
        for (int i = 0; i < listData.Count; ++i)
        {
            Tab_StarCraftMap item = listData[i];
            if (item.Group == groupID && item.Type == 9)
            {
                return item.Score;
            }
        }
        return 0;
    }
    
    /// <summary>
    /// Keeps the cached missions, in server order, whose Tab_XingYuTicketMission Type equals
    /// btnType. Missions without a table row are dropped.
    /// </summary>
    public List<WELTATROStarCraftMissionData> GetCurTaskByType(int btnType)
    {
        List<WELTATROStarCraftMissionData> list = new List<WELTATROStarCraftMissionData>();
        for (int i = 0; i < weltaTroStarCraftMissionDatas.Count; ++i)
        {
            Tab_XingYuTicketMission dataById = DataInstance<Tab_XingYuTicketMission>.Instance.GetDataById(weltaTroStarCraftMissionDatas[i].StarCraftMissionId);
            if (dataById != null)
            {
                if (dataById.Type == btnType)
                {
                    list.Add(weltaTroStarCraftMissionDatas[i]);
                }
            }
        }
        return list;
    }
    
    public int DayGetMenPiao()
    {
        if (weltaTroStarCraftUserReward != null)
        {
            return weltaTroStarCraftUserReward.DayGetMenPiao;
        }
        return 0;
    }
    
    /// <summary>
    /// Does a linear search of the reward info's TicketBonusReward IDs, and returns false if no
    /// reward info has been stored.
    /// </summary>
    public bool IsGetMenPiaoRewardById(int id)
    {
        if (weltaTroStarCraftUserReward != null)
        {
            for (int i = 0; i < weltaTroStarCraftUserReward.TicketBonusReward.Count; ++i)
            {
                if (id == weltaTroStarCraftUserReward.TicketBonusReward[i])
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Reports true at the first mission of the given type whose next unclaimed stage has been
    /// reached. The number of claimed RewardStageIDs is used as an index into StageList to get that
    /// stage's threshold, and a threshold of 0 or less never triggers. For example, StageList 10,
    /// 30, 50 with one claimed stage and CurProgress 35 reads threshold 30, giving true. Missions
    /// with every stage claimed, or missing from the cache, are skipped.
    /// </summary>
    public bool GetTaskRedPointByType(int type)
    {
        bool result = false;
        List<Tab_XingYuTicketMission> listData = DataInstance<Tab_XingYuTicketMission>.Instance.ListData;
        Dictionary<int, WELTATROStarCraftMissionData> sataCraftMissionDataDic = this.GetStarCraftMissionDataDic();
        int id = 0;
        for (int i = 0; i < listData.Count; ++i)
        {
            Tab_XingYuTicketMission item = listData[i];
            if (item.Type == type)
            {
                if (sataCraftMissionDataDic.ContainsKey(item.ID))
                {
                    if (sataCraftMissionDataDic[item.ID].RewardStageIDs.Count < item.StageList.Count)
                    {
                        int curProgress = sataCraftMissionDataDic[item.ID].CurProgress;
                        id = item.StageList[sataCraftMissionDataDic[item.ID].RewardStageIDs.Count];
                        if (curProgress >= id && id > 0)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
        }
        return result;
    }
    
    /// <summary>
    /// Returns true when the activity is unavailable and false when it is open, so callers must
    /// read true as closed. It is unavailable when IsShenYuOpen is false, or when server time is
    /// before StarCraftStartTime or at or after StarCraftEndTime. Each case shows its own tip when
    /// isShowTips is set.
    /// </summary>
    public bool CheckFuncOpenTime(bool isShowTips = true)
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        if (!serverCfg.IsShenYuOpen)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(1662973);
            }
            return true;
        }
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime < serverCfg.StarCraftStartTime || curDateTime >= serverCfg.StarCraftEndTime)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(1662972);
            }
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Uses the server config's StarCraftGroup if it is positive, otherwise the GroupId from
    /// SetXingYuData if that is positive, otherwise 1. For example, a config value of 0 and the
    /// constructor's GroupId of -1 give 1.
    /// </summary>
    public int GetStarCraftGroupID()
    {
        if (GameManager.gameManager.ServerCfg.StarCraftGroup > 0)
        {
            return GameManager.gameManager.ServerCfg.StarCraftGroup;
        }
        if (GroupId > 0)
        {
            return GroupId;
        }
        return 1;
    }

    /// <summary>
    /// Compares table rows with the stored groupId field directly, not with the value
    /// GetStarCraftGroupID would return.
    /// </summary>
    public int GetStarCountByGroup()
    {
        int num = 0;
        List<Tab_StarCraftMap> listData = DataInstance<Tab_StarCraftMap>.Instance.ListData;
        for (int i = 0; i < listData.Count; ++i)
        {
            if (listData[i].Group == groupId)
            {
                num++;
            }
        }
        return num;
    }
}
