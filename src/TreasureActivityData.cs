/*
 * Holds the latest treasure hunt record from the server plus two selection ids, and answers reads
 * about them. AddData stores a non-null record. CleanUp, which the constructor also runs, resets
 * both ids to -1 and drops the record. Readers copy the mission, shop and treasure bonus lists,
 * look entries up by id, return the hunt count and compute red points. Each reader copes with a
 * missing record or list by returning an empty list, a new default entry, 0 or false.
 */
using System.Collections.Generic;

public class TreasureActivityData
{
    #region 数据
    /// <summary>
    /// Both ids are -1 after CleanUp; this class only stores values that other code sets.
    /// </summary>
    private int m_CurSelectId1;
    public int CurSelectId1
    {
        get { return m_CurSelectId1; }
        set { m_CurSelectId1 = value; }
    }
    private int m_CurSelectId2;
    public int CurSelectId2
    {
        get { return m_CurSelectId2; }
        set { m_CurSelectId2 = value; }
    }
    private Garrevex.WELTATROTreasureHuntData m_TreasureHuntData;
    public Garrevex.WELTATROTreasureHuntData TreasureHuntData
    {
        get { return m_TreasureHuntData; }
    }

    public TreasureActivityData()
    {
        CleanUp();
    }
    public void CleanUp()
    {
        m_CurSelectId1 = -1;
        m_CurSelectId2 = -1;
        m_TreasureHuntData = null;
    }
    public void AddData(Garrevex.WELTATROTreasureHuntData vData)
    {
        // A null record is ignored, so the previous record stays; only CleanUp clears it.
        if(vData == null)
        {
            return;
        }
        m_TreasureHuntData = vData;


    }
    //公共兜底
    public List<Garrevex.WELTATROBonusStatus> GetMissionList()
    {
        // Returns a fresh list on each call, so callers can add or remove entries without changing
        // the stored record's list.
        List<Garrevex.WELTATROBonusStatus> list = new List<Garrevex.WELTATROBonusStatus>();
        if(m_TreasureHuntData == null || m_TreasureHuntData.MissionBonus == null)
        {
            return list;
        }
        list.AddRange(m_TreasureHuntData.MissionBonus);
        return list;
    }

    public Garrevex.WELTATROBonusStatus GetMissionUnit(int vId)
    {
        // Never returns null: a new default entry comes back when nothing matches. The loop does
        // not break, so with duplicate ids the last match wins; for example, ids [3, 5, 3] with
        // vId 3 return the third entry.
        Garrevex.WELTATROBonusStatus returnData = new Garrevex.WELTATROBonusStatus();
        if(m_TreasureHuntData == null || m_TreasureHuntData.MissionBonus == null)
        {
            return returnData;
        }
        for(int i = 0;i < m_TreasureHuntData.MissionBonus.Count;++i)
        {
            if(m_TreasureHuntData.MissionBonus[i].Id == vId)
            {
                returnData = m_TreasureHuntData.MissionBonus[i];
            }
        }
        return returnData;
    }
    //时间限定寻宝
    public List<Garrevex.WELTATROShopStatus> GetShopList()
    {
        List<Garrevex.WELTATROShopStatus> list = new List<Garrevex.WELTATROShopStatus>();
        if(m_TreasureHuntData == null || m_TreasureHuntData.ShopBonus == null)
        {
            return list;
        }
        list.AddRange(m_TreasureHuntData.ShopBonus);
        return list;
    }

    public Garrevex.WELTATROShopStatus GetShopUnit(int vId)
    {
        // Same lookup over ShopBonus: a default entry when absent, and the last match on duplicate
        // ids.
        Garrevex.WELTATROShopStatus returnData = new Garrevex.WELTATROShopStatus();
        if(m_TreasureHuntData == null || m_TreasureHuntData.ShopBonus == null)
        {
            return returnData;
        }
        for(int i = 0;i < m_TreasureHuntData.ShopBonus.Count;++i)
        {
            if(m_TreasureHuntData.ShopBonus[i].Id == vId)
            {
                returnData = m_TreasureHuntData.ShopBonus[i];
            }
        }
        return returnData;
    }
    //探宝奖励
    public List<Garrevex.WELTATROBonusStatus> GetHuntList()
    {
        List<Garrevex.WELTATROBonusStatus> list = new List<Garrevex.WELTATROBonusStatus>();
        if(m_TreasureHuntData == null || m_TreasureHuntData.TreasureBonus == null)
        {
            return list;
        }
        list.AddRange(m_TreasureHuntData.TreasureBonus);
        return list;
    }

    public Garrevex.WELTATROBonusStatus GetHuntUnit(int vId)
    {
        // Same lookup over TreasureBonus.
        Garrevex.WELTATROBonusStatus returnData = new Garrevex.WELTATROBonusStatus();
        if(m_TreasureHuntData == null || m_TreasureHuntData.TreasureBonus == null)
        {
            return returnData;
        }
        for(int i = 0;i < m_TreasureHuntData.TreasureBonus.Count;++i)
        {
            if(m_TreasureHuntData.TreasureBonus[i].Id == vId)
            {
                returnData = m_TreasureHuntData.TreasureBonus[i];
            }
        }
        return returnData;
    }

    //探宝次数
    public int GetTreasureTimes()
    {
        int returnNum = 0;
        // Returns 0 when no record has been stored.
        if(m_TreasureHuntData != null)
        {
            returnNum = m_TreasureHuntData.TreasureTimes;
        }

        return returnNum;
    }

    #endregion

    #region 红点相关

    /// <summary>
    /// 是否可以显示红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowTreasureActivityRedPoint()
    {
        // Short-circuit OR: the first check that returns true decides, and later checks are not
        // evaluated.
        return CanShowAllPeopleTreasureRedPoint() || CanShowTimeLimitedTreasureRedPoint() || CanShowTreasureHunterRedPoint();
    }
    
    /// <summary>
    /// 全民寻宝红点
    /// </summary>
    public bool CanShowAllPeopleTreasureRedPoint()
    {
        if(m_TreasureHuntData == null || m_TreasureHuntData.MissionBonus == null)
        {
            return false;
        }

        for(int i = 0;i < m_TreasureHuntData.MissionBonus.Count;i++)
        {
            // Any single mission bonus in the Obtain_Can status is enough to light the dot.
            if(m_TreasureHuntData.MissionBonus[i].Status == (int)Garrevex.ObtainStatus.Obtain_Can)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 限时兑换奖励红点
    /// </summary>
    public bool CanShowTimeLimitedTreasureRedPoint()
    {
        // Returns false unconditionally, so the combined check rests on the mission and treasure
        // bonuses.
        return false;
    }
    /// <summary>
    /// 探宝奖励红点
    /// </summary>
    public bool CanShowTreasureHunterRedPoint()
    {
        if(m_TreasureHuntData == null || m_TreasureHuntData.TreasureBonus == null)
        {
            return false;
        }
        // Same scan as the mission check, over TreasureBonus.
        for(int i = 0;i < m_TreasureHuntData.TreasureBonus.Count;i++)
        {
            if(m_TreasureHuntData.TreasureBonus[i].Status == (int)Garrevex.ObtainStatus.Obtain_Can)
            {
                return true;
            }
        }
        return false;
    }
    #endregion
}
