/*
 * Keeps the client state for two parallel smash activities, the egg (kind 109) and the apple (kind
 * 110). Each has a data object, a record object and UI flags. SetZaDanActivitysByMessage copies
 * trigger entries into the shared server config: ids, base ids, world level, group and start and
 * end times. SetActivityZaDanDataByMessage then routes a result message to the egg or apple slot
 * by comparing its ActivityId with those stored ids. The query methods read the slots to find
 * units by index, count units whose State is 0, and work out reward states and red-point flags.
 * The red points combine the stored time window, the UI-open flags, free reset counts and reward
 * table rows filtered by type, group and world level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Garrevex;

public class ActivityZaDanData
{
    Garrevex.WELTATROZaDanData m_EggData;
    public Garrevex.WELTATROZaDanData EggData
    {
        get
        {
            // The getter creates an empty instance when the field is null, so callers of EggData
            // never get null. The other methods read the field directly and test for null
            // themselves.
            if (m_EggData == null) m_EggData = new WELTATROZaDanData();
            return m_EggData;
        }
    }
    Garrevex.WELTATROZaDanRecordData m_EggRecordData;
    public Garrevex.WELTATROZaDanRecordData EggRecordData
    {
        get
        {
            if (m_EggRecordData == null) m_EggRecordData = new WELTATROZaDanRecordData();
            return m_EggRecordData;
        }
    }
    /// <summary>
    /// CheckActivityEggRedPoint reads this flag. While it is false, the red point shows for the
    /// whole activity window, whatever the data says.
    /// </summary>
    public bool IsOpenZaDanUI = false;

    public bool IsOptionEgg = false;

    Garrevex.WELTATROZaDanData m_AppleData;
    public Garrevex.WELTATROZaDanData AppleData
    {
        get
        {
            if (m_AppleData == null) m_AppleData = new WELTATROZaDanData();
            return m_AppleData;
        }
    }
    Garrevex.WELTATROZaDanRecordData m_AppleRecordData;
    public Garrevex.WELTATROZaDanRecordData AppleRecordData
    {
        get
        {
            if (m_AppleRecordData == null) m_AppleRecordData = new WELTATROZaDanRecordData();
            return m_AppleRecordData;
        }
    }
    public bool IsOpenAppleUI = false;

    public bool IsOptionApple = false;

    /// <summary>
    /// All four fields start filled, so the lookups and counts work before any message arrives.
    /// Later messages replace these instances rather than update them.
    /// </summary>
    public ActivityZaDanData()
    {
        m_EggData = new WELTATROZaDanData();
        m_EggRecordData = new WELTATROZaDanRecordData();
        m_AppleData = new WELTATROZaDanData();
        m_AppleRecordData = new WELTATROZaDanRecordData();
    }

    /// <summary>
    /// These values are compared with a trigger's Kind and with the type column of the reward and
    /// config table rows.
    /// </summary>
    public const int EggType = 109;
    public const int AppleType = 110;

    public void SetZaDanActivitysByMessage(List<WELTATROActivityTrigger> list)
    {
        if (list == null)
            return;
        var serverConfig = GameManager.gameManager.ServerCfg;
        for (int i = 0; i < list.Count; i++)
        {
            var data = list[i];
            if (data == null) continue;
            // Entries of any other kind are ignored. A later entry of the same kind in the list
            // overwrites an earlier one.
            if (data.Kind == EggType) //彩蛋
            {
                serverConfig.ActivityEggActivityId = data.ActivityId;
                serverConfig.ActivityEggBaseId = data.BaseId;
                serverConfig.ActivityEggWorldLevel = data.WorldLv;
                serverConfig.ActivityEggParam = data.Group;
                // The DateTime(long) constructor reads StartTime and EndTime as ticks, which are
                // 100-nanosecond units counted from the year 1, not Unix seconds.
                serverConfig.ActivityEggStartTime = new DateTime(data.StartTime);
                serverConfig.ActivityEggEndTime = new DateTime(data.EndTime);
            }
            else if (data.Kind == AppleType)//砸苹果
            {
                serverConfig.ActivityAppleActivityId = data.ActivityId;
                serverConfig.ActivityAppleBaseId = data.BaseId;
                serverConfig.ActivityAppleWorldLevel = data.WorldLv;
                serverConfig.ActivityAppleParam = data.Group;
                serverConfig.ActivityAppleStartTime = new DateTime(data.StartTime);
                serverConfig.ActivityAppleEndTime = new DateTime(data.EndTime);
            }
        }
    }

    /// <summary>
    /// The routing depends on the ids stored by SetZaDanActivitysByMessage. For example, with egg
    /// id 5 and apple id 7, a message with ActivityId 7 updates only the apple slots. If both ids
    /// are equal, the egg branch wins. A message matching neither id is dropped.
    /// </summary>
    public void SetActivityZaDanDataByMessage(GC_ActivityZaDan_Ret vMsg)
    {
        if (vMsg == null)
            return;
        var serverConfig = GameManager.gameManager.ServerCfg;
        //彩蛋
        if (vMsg.ActivityId == serverConfig.ActivityEggActivityId)
        {
            // Only the parts flagged as specified are replaced. An unflagged Data or Record keeps
            // its previous instance.
            if (vMsg.DataSpecified)
            {
                m_EggData = vMsg.Data;
            }
            if (vMsg.RecordSpecified)
            {
                m_EggRecordData = vMsg.Record;
            }
        }
        //砸苹果
        else if (vMsg.ActivityId == serverConfig.ActivityAppleActivityId)
        {
            if (vMsg.DataSpecified)
            {
                m_AppleData = vMsg.Data;
            }
            if (vMsg.RecordSpecified)
            {
                m_AppleRecordData = vMsg.Record;
            }
        }
    }

    /// <summary>
    /// This is a linear search that returns the first unit whose Index matches. It returns null
    /// when nothing matches or the list is missing.
    /// </summary>
    public WELTATROEggUnit GetWELTATROEggUnitByIndex(int index)
    {
        if (m_EggData == null) return null;
        if (m_EggData.EggList == null)
            return null;
        for (int i = 0; i < m_EggData.EggList.Count; i++)
        {
            if (m_EggData.EggList[i].Index == index)
            {
                return m_EggData.EggList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Counts the units still at State 0, which the cell view treats as not yet taken. For example,
    /// states [0, 1, 0] give 2.
    /// </summary>
    public int GetEggRemianCount()
    {
        int count = 0;
        if (m_EggData != null)
        {
            if (m_EggData.EggList != null)
            {
                for (int i = 0; i < m_EggData.EggList.Count; i++)
                {
                    if (m_EggData.EggList[i].State == 0)
                    {
                        count++;
                    }
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Any type other than the two constants gives 0, which means not reached.
    /// </summary>
    public int GetRewardStateByConfigAndType(Garrevex.Tab_SYHZaDanPingGuoNumReward config, int type)
    {
        if (type == EggType)
        {
            return GetEggRewardStateByConfig(config);
        }
        else if (type == AppleType)
        {
            return GetAppleRewardStateByConfig(config);
        }
        return 0;
    }

    /// <summary>
    /// Returns 2 when the row's id is already in Rewards (claimed), and 1 when DrawTimes has
    /// reached the row's num (claimable). Otherwise it returns 0. For example, with num 10,
    /// DrawTimes 12 and the id absent from Rewards, it returns 1.
    /// </summary>
    public int GetEggRewardStateByConfig(Garrevex.Tab_SYHZaDanPingGuoNumReward config)
    {
        if (m_EggData != null)
        {
            if (m_EggData.Rewards.Contains(config.id))
                return 2;
            if (config != null && m_EggData.DrawTimes >= config.num)
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// The dictionary key is an offset plus the quality, so quality 3 reads entry 40001103. The
    /// apple version uses 40002100 instead.
    /// </summary>
    public string GetEggNameByQuality(int quality)
    {
        return StrDictionary.GetClientDictionaryString(40001100 + quality);
    }

    /// <summary>
    /// Returns false outside the half-open window from start to end, so at exactly EndTime there is
    /// no red point. Inside the window it returns true if the UI flag is unset, if free resets
    /// remain, or if a reward is claimable.
    /// </summary>
    public bool CheckActivityEggRedPoint()
    {
        var serverConfig = GameManager.gameManager.ServerCfg;

        DateTime now = ServerTimeHelper.GetCurDateTime();
        //活动时间外
        if (now < serverConfig.ActivityEggStartTime || now >= serverConfig.ActivityEggEndTime)
            return false;

        //未打开界面有红点
        if (!IsOpenZaDanUI)
            return true;

        if (CheckEggFreeUpdateCount())
            return true;

        if (CheckEggCanGetAward())
            return true;

        return false;
    }

    //是否有免费刷新次数
    public bool CheckEggFreeUpdateCount()
    {
        if (m_EggData == null) return false;
        if (m_EggData.FreeResetTimes > 0)
            return true;
        return false;
    }

    /// <summary>
    /// Checks only the rows matching the egg type, the stored group and an inclusive world-level
    /// range. For example, world level 50 checks a row with range 40 to 60, but skips one whose
    /// minimum is 51. It returns at the first row in state 1.
    /// </summary>
    public bool CheckEggCanGetAward()
    {
        int worldLv = GameManager.gameManager.ServerCfg.ActivityEggWorldLevel;

        var configList = DataInstance<Tab_SYHZaDanPingGuoNumReward>.Instance.ListData;
        for (int i = 0; i < configList.Count; i++)
        {
            var config = configList[i];
            //找对应类型的奖励,组，且世界等级符合需求
            if (config.type != EggType
                || config.group != GameManager.gameManager.ServerCfg.ActivityEggParam
                || worldLv < config.WorldLvMin || worldLv > config.WorldLvMax)
                continue;

            int state = GetEggRewardStateByConfig(config);
            if(state == 1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The apple slots use the same data type as the egg, so apple units also live in EggList.
    /// Lookup and counting mirror the egg methods.
    /// </summary>
    public WELTATROEggUnit GetWELTATROAppleUnitByIndex(int index)
    {
        if (m_AppleData == null) return null;
        if (m_AppleData.EggList == null)
            return null;
        for (int i = 0; i < m_AppleData.EggList.Count; i++)
        {
            if (m_AppleData.EggList[i].Index == index)
            {
                return m_AppleData.EggList[i];
            }
        }
        return null;
    }

    public int GetAppleRemianCount()
    {
        int count = 0;
        if (m_AppleData != null)
        {
            if (m_AppleData.EggList != null)
            {
                for (int i = 0; i < m_AppleData.EggList.Count; i++)
                {
                    if (m_AppleData.EggList[i].State == 0)
                    {
                        count++;
                    }
                }
            }
        }
        return count;
    }

    public int GetAppleRewardStateByConfig(Garrevex.Tab_SYHZaDanPingGuoNumReward config)
    {
        if (m_AppleData != null)
        {
            if (m_AppleData.Rewards.Contains(config.id))
                return 2;
            if (config != null && m_AppleData.DrawTimes >= config.num)
                return 1;
        }
        return 0;
    }

    public string GetAppleNameByQuality(int quality)
    {
        return StrDictionary.GetClientDictionaryString(40002100 + quality);
    }

    /// <summary>
    /// Mirrors the egg red point but reads the apple window, the IsOpenAppleUI flag and the apple
    /// data.
    /// </summary>
    public bool CheckActivityAppleRedPoint()
    {
        var serverConfig = GameManager.gameManager.ServerCfg;

        DateTime now = ServerTimeHelper.GetCurDateTime();
        //活动时间外
        if (now < serverConfig.ActivityAppleStartTime || now >= serverConfig.ActivityAppleEndTime)
            return false;

        //未打开界面有红点
        if (!IsOpenAppleUI)
            return true;

        if (CheckAppleFreeUpdateCount())
            return true;

        if (CheckAppleCanGetAward())
            return true;

        return false;
    }

    //是否有免费刷新次数
    public bool CheckAppleFreeUpdateCount()
    {
        if (m_AppleData == null) return false;
        if (m_AppleData.FreeResetTimes > 0)
            return true;
        return false;
    }

    /// <summary>
    /// Filters rows by AppleType, the apple group and the apple world level. Otherwise it matches
    /// CheckEggCanGetAward.
    /// </summary>
    public bool CheckAppleCanGetAward()
    {
        int worldLv = GameManager.gameManager.ServerCfg.ActivityAppleWorldLevel;

        var configList = DataInstance<Tab_SYHZaDanPingGuoNumReward>.Instance.ListData;
        for (int i = 0; i < configList.Count; i++)
        {
            var config = configList[i];
            //找对应类型的奖励,组，且世界等级符合需求
            if (config.type != AppleType
                || config.group != GameManager.gameManager.ServerCfg.ActivityAppleParam
                || worldLv < config.WorldLvMin || worldLv > config.WorldLvMax)
                continue;

            int state = GetAppleRewardStateByConfig(config);
            if (state == 1)
            {
                return true;
            }
        }


        return false;
    }
}
