/*
 * Answers questions about direct-purchase activities from the server configuration, config tables
 * and the player's mission data. It finds the server trigger entry for an activity id or base id,
 * its end time, whether it is open now, whether its gift has reached its purchase limit, and
 * whether a reward can be claimed. The server-entry lookups are linear scans over
 * ServerCfg.DirectBuyActivitys. CurOpenDaZhiGouBaseID is shared state that the purchase window
 * writes and reads. The purchase and claim checks decode integers from mission data whose ids are
 * derived from table fields.
 */
using Garrevex;
using System;
using System.Collections.Generic;

public class ActivityDaZhiGouData
{
    /// <summary>
    /// -1 means no activity is on display; the purchase window's Awake loads data only when this
    /// value is positive.
    /// </summary>
    public int CurOpenDaZhiGouBaseID = -1;
    public int CurOpenMiddleBaseID = -1;

    public ActivityDaZhiGouData()
    {

    }
    //通过SMD活动id获取服务器大直购活动数据
    public WELTATROActivityTrigger GetActivityDataByActivityId(int activityId)
    {
        // Returns the first entry with this activity id, or null when the list is missing or
        // nothing matches.
        ServerConfig curServerCfg = GameManager.gameManager.ServerCfg;
        if (curServerCfg.DirectBuyActivitys == null)
        {
            return null;
        }

        for (int i = 0; i < curServerCfg.DirectBuyActivitys.Count; i++)
        {
            if (curServerCfg.DirectBuyActivitys[i].ActivityId == activityId)
            {
                return curServerCfg.DirectBuyActivitys[i];
            }
        }
        return null;
    }

    //通过大直购baseid获取服务器大直购活动数据
    public WELTATROActivityTrigger GetActivityDataByBaseId(int baseId)
    {
        ServerConfig curServerCfg = GameManager.gameManager.ServerCfg;
        if (curServerCfg.DirectBuyActivitys == null)
        {
            return null;
        }

        for (int i = 0; i < curServerCfg.DirectBuyActivitys.Count; i++)
        {
            if (curServerCfg.DirectBuyActivitys[i].BaseId == baseId)
            {
                return curServerCfg.DirectBuyActivitys[i];
            }
        }
        return null;
    }
    //通过大直购baseid获取活动时间
    public DateTime GetActivityEndTimeByBaseId(int baseId)
    {
        // EndTime goes to the DateTime(long) constructor, so it is read as ticks. With no entry, a
        // fixed past fallback value is returned.
        WELTATROActivityTrigger curServerCfg = GetActivityDataByBaseId(baseId);
        if (curServerCfg != null)
        {
            return new DateTime(curServerCfg.EndTime);
        }
        return new DateTime(1970, 1, 1);
    }

    //根据大直充baseid判断开关条件
    public bool IsOpenActivityByBaseId(int baseId)
    {
        ServerConfig curServerCfg = GameManager.gameManager.ServerCfg;
        if (curServerCfg.DirectBuyActivitys == null)
        {
            return false;
        }
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();

        for (int i = 0; i < curServerCfg.DirectBuyActivitys.Count; i++)
        {
            if (curServerCfg.DirectBuyActivitys[i].BaseId == baseId)
            {
                DateTime dt_StartTime = new DateTime(curServerCfg.DirectBuyActivitys[i].StartTime);
                DateTime dt_EndTime = new DateTime(curServerCfg.DirectBuyActivitys[i].EndTime);

                // The window is half-open: the start instant counts as open and the end instant as
                // closed. Every entry with this base id is tried, so one open window is enough.
                if (curDateTime >= dt_StartTime && curDateTime < dt_EndTime)
                    return true;
            }
        }
        return false;
    }
    //大直购礼包次数
    public bool IsBought(Tab_IapGiftReward m_IapGiftReward,out int MaxNum,out int NowNum)
    {
        // Returns true once the current count reaches LimitValue. MaxNum and NowNum are still
        // filled when it returns false, so a caller can show the counts.
        bool bRet = false;
        int MissionData = -1;
        int Missionstate = -1;
        MaxNum = 0;
        NowNum = 0;
        //获取充值id
        Tab_RMB RmbData= DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGiftReward.RmbId);

        if (RmbData == null)
            return false;
        switch (m_IapGiftReward.RefreshType)
        {
            case 1:     //1每N天的刷新类型
                {
                    if(RmbData.MDId<0)
                    {
                        bRet = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;

                        // In refresh types 1 to 3 the mission value packs a stamp and a count.
                        // With MissionData 123456, 123 goes to CheckRefreshTime and 1234 is
                        // compared with its result; on a match NowNum becomes 56. Without a match
                        // NowNum stays 0. The three cases differ only in the refresh type passed.
                        MissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)RmbData.MDId);
                        Missionstate = TimeCheckHelp.CheckRefreshTime(MissionData/1000, ERefreshType.Daily);
                        if (MissionData / 100 == Missionstate)
                        {
                            NowNum = MissionData % 100;
                            if (NowNum >= MaxNum)
                            {
                                bRet = true;
                            }
                        }
                    }
                }
        
                break;
            case 2:     //2每N周的刷新类型
                {
                    if (RmbData.MDId < 0)
                    {
                        bRet = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;

                        MissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)RmbData.MDId);
                        Missionstate = TimeCheckHelp.CheckRefreshTime(MissionData / 1000, ERefreshType.Weekly);
                        if (MissionData / 100 == Missionstate)
                        {
                            NowNum = MissionData % 100;
                            if (NowNum >= MaxNum)
                            {
                                bRet = true;
                            }
                        }
                    }
                }
                break;
            case 3:     //每月刷新
                {
                    if (RmbData.MDId < 0)
                    {
                        bRet = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;

                        MissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)RmbData.MDId);
                        Missionstate = TimeCheckHelp.CheckRefreshTime(MissionData / 1000, ERefreshType.Month);
                        if (MissionData / 100 == Missionstate)
                        {
                            NowNum = MissionData % 100;
                            if (NowNum >= MaxNum)
                            {
                                bRet = true;
                            }
                        }
                    }
                }
                break;
            case 4:     //不刷新
                {
                    if (RmbData.MDId < 0)
                    {
                        bRet = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;

                        MissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)RmbData.MDId);
                        // Type 4 calls no refresh check, so the whole mission value is taken as
                        // the count.
                        NowNum = MissionData;
                        if (NowNum >= MaxNum)
                        {
                            bRet = true;
                        }
                    }
                }
                break;
            // Unknown refresh types leave MaxNum and NowNum at 0 and report not bought. So does a
            // known type whose RMB row has a negative MDId.
            default:
                bRet = false;
                break;
        }
        return bRet;
    }


    public bool IsBought(int baseId)
    {
        // Defaults to true, so a missing server entry, no matching gift row or a missing reward
        // row all report bought. Only a found reward row defers to the overload above.
        bool bRet = true;

        WELTATROActivityTrigger curServerCfg = GetActivityDataByBaseId(baseId);
        if (curServerCfg ==null)
            return bRet;

        List<Tab_IapGift> p_IAP = DataInstance<Tab_IapGift>.Instance.ListData;
        for (int i = 0; i < p_IAP.Count; i++)
        {
            Tab_IapGift p_Tab = p_IAP[i];
            // The world level must lie within WorldLvList[0] and WorldLvList[1], both inclusive.
            // Only the first RmbIdList entry is used as the reward id.
            if (p_Tab.IapId == curServerCfg.ActivityId && (p_Tab.WorldLvList[0]<= curServerCfg.WorldLv && p_Tab.WorldLvList[1]>= curServerCfg.WorldLv))
            {
                //找到id
                if (p_Tab == null)
                    break;
                Tab_IapGiftReward p_Reward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(p_Tab.RmbIdList[0]);
                if (p_Reward == null)
                    break;
                int maxNum;
                int nowNum;
                bRet=IsBought(p_Reward,out maxNum,out nowNum);
                return bRet;
            }
        }


        return bRet;
    }

    public bool CheckActivityRedPointByBaseId(int baseId)
    {
        // The checks run in order: the table row must exist, its function bit must be set when
        // FunctionBaseID is positive, the time window must be open, a server entry must exist, and
        // a reward must be claimable. Any failure gives false.
        Tab_ActivityBase curAc= DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);

        if (curAc == null)
            return false;
        if (curAc.FunctionBaseID > 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, curAc.FunctionBaseID))
            return false;

        if (!IsOpenActivityByBaseId(baseId))
            return false;
        WELTATROActivityTrigger curData = GetActivityDataByBaseId(baseId);
        if (curData == null)
            return false;
        if (CanGetRewardByActivityId(curData.ActivityId) == true)
        {
            return true;
        }

        return false;
    }

    public bool CanGetRewardByActivityId(int activityId)
    {
        List<Tab_ActivityDaZhiGouReward> list = DataInstance<Tab_ActivityDaZhiGouReward>.Instance.ListData;

        for (int i = 0; i < list.Count; i++)
        {
            Tab_ActivityDaZhiGouReward rwd = list[i];
            if (rwd.TriggerId == activityId)
            {
                int missionState = -1;
                // MDIndex picks the mission data id from two ranges. Up to 18 the id is 2741 plus
                // the index, so 18 gives 2759. From 19 it restarts at 2804, so 19 gives 2804 and
                // 21 gives 2806.
                if (rwd.MDIndex>18)
                    missionState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(2804 + (rwd.MDIndex-19)));
                else
                    missionState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(2741 + (rwd.MDIndex)));



                // A reward counts as claimable when the stored value differs from CheckRefreshTime
                // of its value divided by 1000. Every reward row with this trigger is checked in
                // turn, and the first difference returns true.
                int effectiveTime = TimeCheckHelp.CheckRefreshTime(missionState / 1000, ERefreshType.Daily);


                if (missionState != effectiveTime)
                {
                    return true;
                }
            }
        }

        return false;
    }


}
