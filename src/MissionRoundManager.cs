/*
 * A shared singleton that decodes round-mission counters from the mission data slots. Each round
 * config ID owns slot 2·id and slot 2·id+1. The first is split by 1,000,000 into the round within
 * the cooldown and the cooldown value, and the second is split by 10,000 into the round within the
 * section and the section. Puzzle counters live in five-slot blocks indexed from round config 20.
 * It also shows the prompt that accepts the next round mission, finds missions by round config,
 * and remembers which puzzle is current.
 */
using Garrevex;
using Games.LogicObj;
using System.Collections.Generic;
using Games.GlobeDefine;


public class MissionRoundManager
{
    private static readonly MissionRoundManager m_Instance = new MissionRoundManager();
    public static MissionRoundManager Instance
    {
        get
        {
            return m_Instance; 
        }
    }

    public void ShowRoundDoubleBox(int nRoundConfigId)
    {
        // Stored so the OK callback can use it; if the box is opened again, the latest ID wins.
        m_nRoundConfigId = nRoundConfigId;

        MessageBoxLogic.OpenOKCancelBox(
            StrDictionary.GetClientDictionaryString(11406),
            string.Empty,
            delegate() { ContinueAcceptRoundMission(); },
            delegate() { CancelBox(); },
            NGUIText.Alignment.Left,20
       );
    }

    private void ContinueAcceptRoundMission()
    {
        // -1 is the initial value, meaning no box has been shown, and accepting is then skipped.
        if (m_nRoundConfigId != -1)
        {
            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_nRoundConfigId,1);
        }
    }

    private void CancelBox()
    {
        UIManager.CloseUI((int)Garrevex.UIInfo.MessageBoxBasic);
    }
	//当前轮数
    public int GetRoundInSection(int nRoundConfigId)
    {
        // Round config 3 reads slot 7; a value of 20005 gives round 20005 / 10000 = 2 and section
        // 20005 % 10000 = 5. Negative values count as 0.
        int nRoundTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nRoundConfigId * 2 + 1));
        if (nRoundTime < 0)
        {
            nRoundTime = 0;
        }
        int tBase = 10000;
        return nRoundTime / tBase;
    }

    //当前环
    public int GetSection(int nRoundConfigId)
    {
        int nRoundTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nRoundConfigId * 2 + 1));
        if (nRoundTime < 0)
        {
            nRoundTime = 0;
        }
        int tBase = 10000;
        return nRoundTime % tBase;
    }

    public int GetRoundInCDTime(int nRoundConfigId)
    {
        // Round config 3 reads slot 6; a value of 3000120 gives 3 here and 120 from
        // GetCoolDownTime.
        int nRoundTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nRoundConfigId * 2));
        if (nRoundTime < 0)
        {
            nRoundTime = 0;
        }
        int tBase = 1000000;
        return nRoundTime / tBase;
    }

    public int GetCoolDownTime(int nRoundConfigId)
    {
        int nRoundTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nRoundConfigId * 2));
        if (nRoundTime < 0)
        {
            nRoundTime = 0;
        }
        int tBase = 1000000;
        return nRoundTime % tBase;
    }

    public int GetPuzzleCorrect(int nRoundConfigId)
    {
        int nIndex = GetPuzzleDataId(nRoundConfigId);

        // GetPuzzleCorrect, GetPuzzleMoney and GetPuzzleExp read offsets 0, 1 and 2 of the block,
        // each clamped to at least 0.
        int nRightNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nIndex));
        if (nRightNum < 0)
        {
            nRightNum = 0;
        }
        return nRightNum;
    }

    public int GetPuzzleMoney(int nRoundConfigId)
    {
        int nIndex = GetPuzzleDataId(nRoundConfigId) + 1;

        int nNums = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nIndex));
        if (nNums < 0)
        {
            nNums = 0;
        }
        return nNums;
    }

    public int GetPuzzleExp(int nRoundConfigId)
    {
        int nIndex = GetPuzzleDataId(nRoundConfigId) + 2;

        int nNums = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)(nIndex));
        if (nNums < 0)
        {
            nNums = 0;
        }
        return nNums;
    }

    private int GetPuzzleDataId(int nRoundConfigId)
    {
        int nBase = 5;
        // Round config 22 gives (22-20)*5 = 10 slots past Mission_Data_NeiPuAnswer.
        int rValue = (nRoundConfigId - 20) * nBase + (int)Garrevex.EMissionDataId.Mission_Data_NeiPuAnswer;
        return rValue;
    }

    public static int GetPuzzleId(Garrevex.Tab_MissionBase vMissionBase)
    {
        // Puzzle missions take the ID from Param[12] of their mission unit; branch puzzles use the
        // table LogicID. Any other type, or a missing unit, returns -1.
        if (vMissionBase.LogicType == (int)ELogicType.LogicType_Puzzle)
        {
            MissionUnit vMissionUnit = (GameManager.gameManager.MissionManager.GetMissionUnit(vMissionBase.Id));
            if (vMissionUnit != null)
            {
                return vMissionUnit.Param[12];
            }
        }
        else if (vMissionBase.LogicType == (int)ELogicType.LogicType_PuzzleBranch)
        {
            return vMissionBase.LogicID;

        }
        return -1;
    }

    public int GetMissionIdByRoundConfigId(int nRoundConfigId)
    {
        Dictionary<int, Garrevex.MissionUnit> missions = GameManager.gameManager.MissionManager.Missions.MissionDict;
        // Returns the first accepted mission whose table SubId matches, in dictionary enumeration
        // order, or -1 if none matches.
        foreach (int id in missions.Keys)
        {
            Garrevex.MissionUnit mission = missions[id];
            if (mission.MissionId != -1 && mission.State == Garrevex.EMission_State.Mission_Accepted)
            {
                Garrevex.Tab_MissionBase missionBase = Garrevex.DataInstance<Garrevex.Tab_MissionBase>.Instance.GetDataById(mission.MissionId);
                if (missionBase != null && missionBase.SubId == nRoundConfigId)
                {
                    return mission.MissionId;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Maps a mission to its round config through the table SubId, with -1 for an unknown mission.
    /// </summary>
    public static int GetMissionRoundConfigId(int nMissionId)
    {
        Garrevex.Tab_MissionBase missionBase = Garrevex.DataInstance<Garrevex.Tab_MissionBase>.Instance.GetDataById(nMissionId);
        if (missionBase != null)
        {
            return missionBase.SubId;
        }
        return -1;
    }

    public int NowCoolDown(int type)
    {
        int tempCoolFlag = -1;
        // Only daily and weekly cooldown types are checked; any other type returns -1.
        switch ((EMission_RoundCooldownType)type)
        {
            case EMission_RoundCooldownType.CooldownDialy:
                {
                    tempCoolFlag = Garrevex.TimeCheckHelp.CheckRefreshTime(0, Garrevex.ERefreshType.DailyAtFive);
                }
                break;
            case EMission_RoundCooldownType.CooldownWeek:
                {
                    tempCoolFlag = Garrevex.TimeCheckHelp.CheckRefreshTime(0, Garrevex.ERefreshType.WeeklyAtFive);
                }
                break;
        }
        return tempCoolFlag;
    }

    //当前答题：服务器推下一题时记下轮次配置和任务，答题结束时清掉
    public void SetCurPuzzle(int nRoundConfigId, int nMissionId)
    {
        m_nCurPuzzleRoundConfigId = nRoundConfigId;
        m_nCurPuzzleMissionId = nMissionId;
    }

    public void EndPuzzle(int nRoundConfigId)
    {
        // The state is cleared only for the config currently stored, so ending a different config
        // leaves the current puzzle in place.
        if (m_nCurPuzzleRoundConfigId == nRoundConfigId)
        {
            m_nCurPuzzleRoundConfigId = -1;
            m_nCurPuzzleMissionId = -1;
        }
    }

    /// <summary>
    /// -1 in these fields means no round box shown yet and no current puzzle.
    /// </summary>
    private int m_nRoundConfigId = -1;
    private int m_nCurPuzzleRoundConfigId = -1;
    private int m_nCurPuzzleMissionId = -1;
}
