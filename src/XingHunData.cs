/*
 * Keeps the client copy of the player's XingHun level, experience and unit list, the ZhuanJing
 * units and points, and the TeZhi bag, equipped items, strengthen levels and points, and answers
 * badge (red point) questions from that state and from static tables read through DataInstance.
 * Player-wide values such as MenPai, backpack counts, mission counters and function-open bits are
 * read from GameManager.gameManager.PlayerDataPool, not from this object. The request methods only
 * send NetworkSystem messages and leave the local lists unchanged; the lists change only when the
 * Fill, Update, Add or Del methods are called. Some TeZhi edits fire CEventManager events so
 * listeners can recheck badges, and the attribute methods merge table attribute lists into
 * TeZhiAttr lists sorted by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using Garrevex;

public class XingHunData
{
    //星魂等级
    int m_XingHunLvl;
    //星魂经验
    int m_XingHunExp;

    /// <summary>
    /// Item data id whose backpack count JudgeLevelUpRedPoint checks; any count above zero sets its
    /// item-based badge flag.
    /// </summary>
    const int ExpItemId = 103053000;

    //星魂单元
    List<int> m_XingHunUnitList;

    //当前幻化形象ID
    int m_XingHunSelectId;

    //专精数据
    List<WELTATROZhuanJingUnitData> m_ZhuanJingList;

    //专精点数
    int m_ZhuanJingPoint;

    //附灵背包
    List<WELTATROTeZhiItem> m_TeZhiBagList;

    //装备附灵
    List<WELTATROTeZhiItem> m_TeZhiEquipList;

    //特制数据
    List<WELTATROTeZhiStrengthenData> m_TeZhiStrengthenList;

    //现有点数
    int m_TeZhiPoint;

    /// <summary>
    /// Every list is created here and later refilled in place with Clear and AddRange, so
    /// references handed out by the list properties stay valid after a refill.
    /// </summary>
    public XingHunData()
    {
        m_XingHunLvl = 0;
        m_XingHunExp = 0;
        m_XingHunUnitList = new List<int>();
        m_XingHunSelectId = -1;

        m_ZhuanJingList = new List<WELTATROZhuanJingUnitData>();
        m_ZhuanJingPoint = 0;

        m_TeZhiBagList = new List<WELTATROTeZhiItem>();
        m_TeZhiEquipList = new List<WELTATROTeZhiItem>();
        m_TeZhiStrengthenList = new List<WELTATROTeZhiStrengthenData>();
        m_TeZhiPoint = 0;
    }

    public int XingHunSelectId
    {
        set { m_XingHunSelectId = value; }
        get {  return m_XingHunSelectId;}
    }

    /// <summary>
    /// Returns the live list, not a copy; FillXingHunData clears and refills this same object.
    /// </summary>
    public List<int> XingHunUnitList
    {
        get { return m_XingHunUnitList; }
    }

    public int XingHunExp
    {
        get { return m_XingHunExp; }
    }

    /// <summary>
    /// Linear scan of the unlocked unit ids; true on the first equal entry, false for an empty
    /// list.
    /// </summary>
    public bool IsActivityStarSoul(int nId)
    {
        for (int i = 0; i < m_XingHunUnitList.Count; ++i)
        {
            if (m_XingHunUnitList[i] == nId)
            {
                return true;
            }
        }
        return false;
    }

    public int XingHunLvl
    {
        get { return m_XingHunLvl; }
    }

    /// <summary>
    /// 判断升级的红点函数逻辑
    /// </summary>
    /// <returns></returns>
    public bool JudgeLevelUpRedPoint()
    {
        bool isAgainRed = false;
        bool isXingHunRed = false;
        // The level is read from the XingHunData held in GameManager's PlayerDataPool, not from
        // this instance's own field.
        int iXingHunLvl = GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
        Tab_XingHunLevelUp vData = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(iXingHunLvl);
        if(vData == null)
        {
            return false;
        }
        // The table row with Step 20 and SubLevel 9 never raises this badge, whatever the counters
        // and items are.
        if(vData.Step == 20 && vData.SubLevel == 9)
        {
            return false;
        }

        // The mission value packs two numbers: the last two digits are a count, and the part above
        // them is passed to TimeCheckHelp.CheckRefreshTime; if that call returns a different
        // value, the count is treated as zero. For 1234507 the count is 7 and 12345 is the value
        // checked.
        int iMissionNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XingHunLevelUpCount);
        int iOtherData = iMissionNum % 100;
        if(TimeCheckHelp.CheckRefreshTime(iMissionNum / 100, ERefreshType.DailyAtFive) != iMissionNum / 100)
        {
            iOtherData = 0;
        }
        // The buy counter uses the same packing and reset rule as the mission counter above.
        int iBuyNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XingHunLevelUpBuyCount);
        int iOtherBuyNum = iBuyNum % 100;
        if (TimeCheckHelp.CheckRefreshTime(iBuyNum / 100, ERefreshType.DailyAtFive) != iBuyNum / 100)
        {
            iOtherBuyNum = 0;
        }

        // The remaining count is a base of 3 plus bought minus used; with 3 used and 1 bought, 3 +
        // 1 - 3 = 1 and the badge flag is set, while with 3 used and none bought it is 0 and stays
        // clear.
        if(3 + iOtherBuyNum - iOtherData > 0)
        {
            isAgainRed = true;
        }
        else
        {
            isAgainRed = false;
        }

        // The check needs at least one experience item, so holding a single one raises the
        // badge.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ExpItemId) > 0)
        {
            isXingHunRed = true;
        }
        else
        {
            isXingHunRed = false;
        }

        // Either the remaining-count flag or the held-item flag is enough to show the badge.
        return isAgainRed || isXingHunRed;
    }

    /// <summary>
    /// 幻化的红点判定函数
    /// </summary>
    /// <returns></returns>
    public bool CheckHuanHuaRedPoint()
    {
        // Returns true for the first table row that matches the player's MenPai, is not yet
        // unlocked, and passes all of its unlock conditions.
        int iLootXingHunLvl = GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
        var datalist = DataInstance<Tab_XingHunUnitBase>.Instance.ListData;
        for (int i = 0; i < datalist.Count; ++i)
        {
            var vData = datalist[i];
            XingHunData vDataPool = GameManager.gameManager.PlayerDataPool.XingHunData;
            // MenPai values are compared after integer division by 10, so 23 and 21 both give 2
            // and match.
            if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == vData.MenPai / 10 &&
                !vDataPool.IsActivityStarSoul(vData.ID) )
            {
                bool isShow = true;
                // Each unlock type pairs with the UnLockParamList entry at the same index; a
                // negative type is skipped, and a type other than 1, 2 or 3 leaves isShow true.
                for (int j = 0; j < vData.UnLockTypeList.Count; ++j)
                {
                    int iLockType = vData.UnLockTypeList[j];
                    if (iLockType < 0)
                    {
                        continue;
                    }

                    switch (iLockType)
                    {
                        case 1:
                            // Type 1 needs the current XingHun level to be at least the parameter.
                            if (iLootXingHunLvl < vData.UnLockParamList[j])
                            {
                                isShow = false;
                            }
                            break;
                        case 2:
                            // Type 2 needs a ZhuanJing unit with the parameter as its id to be
                            // present in m_ZhuanJingList.
                            if (GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanJingUnit(vData.UnLockParamList[j]) == null)
                            {
                                isShow = false;
                            }
                            break;
                        case 3:
                            // Type 3 reads the first two parameters as an item data id and a
                            // required backpack count, whatever the loop index is.
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.UnLockParamList[0]) < vData.UnLockParamList[1])
                            {
                                isShow = false;
                            }
                            break;
                    }

                    // The first failed condition stops the inner loop, and the outer loop moves to
                    // the next table row.
                    if (!isShow)
                    {
                        break;
                    }
                }
                if (isShow)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Replaces level, experience, unit list and selected id from a WELTATROXingHunData; ZhuanJing
    /// and TeZhi data are filled separately by their own methods.
    /// </summary>
    public void FillXingHunData(WELTATROXingHunData vXingHunData)
    {
        m_XingHunLvl = vXingHunData.Level;
        m_XingHunExp = vXingHunData.Exp;
        List<int> list = XingHunUnitList;
        list.Clear();
        list.AddRange(vXingHunData.XingHunUnitList);

        m_XingHunSelectId = vXingHunData.SelectId;
    }

    /// <summary>
    /// 设置幻化id
    /// </summary>
    /// <param name="nId"></param>
    public void SetXingHunSelectId(int nId)
    {
        m_XingHunSelectId = nId;
    }

    //专精点数
    public int ZhuanJingPoint
    {
        get { return m_ZhuanJingPoint; }
    }
    
    /// <summary>
    /// 星魂专精的数据
    /// </summary>
    public List<WELTATROZhuanJingUnitData> ZhuanJingList
    {
        get { return m_ZhuanJingList; }
    }

    /// <summary>
    /// 填充专精数据
    /// </summary>
    /// <param name="vList"></param>
    /// <param name="nZhuanJingPoint"></param>
    public void FillZhuanJingData(List<WELTATROZhuanJingUnitData> vList,int nZhuanJingPoint)
    {
        // The list is refilled in place and the incoming unit objects are stored as they are, so
        // later Level edits in UpdateZhuanJingUnit change those same objects.
        m_ZhuanJingList.Clear();
        m_ZhuanJingList.AddRange(vList);
        m_ZhuanJingPoint = nZhuanJingPoint;
    }

    public void UpdateZhuanJingPoint(int nPoint)
    {
        m_ZhuanJingPoint = nPoint;
    }

    /// <summary>
    /// Updates only the Level of an existing unit with the same Id; an unknown Id appends vData
    /// itself.
    /// </summary>
    public void UpdateZhuanJingUnit(WELTATROZhuanJingUnitData vData)
    {
        bool IsAdd = false;
        for(int i = 0; i < m_ZhuanJingList.Count; ++i)
        {
            if(m_ZhuanJingList[i].Id == vData.Id)
            {
                m_ZhuanJingList[i].Level = vData.Level;
                IsAdd = true;
                break;
            }
        }
        if(IsAdd == false)
        {
            m_ZhuanJingList.Add(vData);
            // Only a newly added unit fires the event, and only when its Id equals MenPai / 10 *
            // 100 + 1; with MenPai 23 that is 2 * 100 + 1 = 201, the same id IsStarSoulSkillLearn
            // looks for.
            if(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 100 + 1 == vData.Id)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnLearnStarSoulSkill);
            }
        }
    }

    /// <summary>
    /// 根据id获取
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public WELTATROZhuanJingUnitData GetZhuanJingUnit(int nId)
    {
        // Returns the first unit with a matching Id, or null when none has been learned;
        // CheckHuanHuaRedPoint uses the null result as a failed unlock condition.
        for (int i = 0; i < m_ZhuanJingList.Count; ++i)
        {
            if (m_ZhuanJingList[i].Id == nId)
            {
                return m_ZhuanJingList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 按照位置查找
    /// </summary>
    /// <param name="nPosition"></param>
    /// <returns></returns>
    public WELTATROZhuanJingUnitData GetZhuanJingUnitByPosition(int nPosition)
    {
        // Position is not held on the unit itself, so each unit's table row is looked up; units
        // without a row are skipped and the first unit whose row Position matches is returned.
        for(int i = 0;i < m_ZhuanJingList.Count; ++i)
        {
            Tab_XingHunZhuanJingBase vData = DataInstance<Tab_XingHunZhuanJingBase>.Instance.GetDataById(m_ZhuanJingList[i].Id);
            if(vData != null)
            {
                if(vData.Position == nPosition)
                {
                    return m_ZhuanJingList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// An Id that is not in the list gives level 0 rather than an error.
    /// </summary>
    public int GetZhuanJingLvl(int nId)
    {
        int iLvl = 0;
        for (int i = 0; i < m_ZhuanJingList.Count; ++i)
        {
            if (m_ZhuanJingList[i].Id == nId)
            {
                iLvl = m_ZhuanJingList[i].Level;
                break;
            }
        }

        return iLvl;
    }

    /// <summary>
    /// Sums the Level of every unit in the list with no MenPai filter;
    /// CheckZhuanJingLevelUpRedPoint compares this sum with GetZhuanJingMaxLvl.
    /// </summary>
    public int GetTotalZhuanJingLevel()
    {
        int LvlSum = 0;
        for(int i = 0;i < m_ZhuanJingList.Count; ++i)
        {
            LvlSum += m_ZhuanJingList[i].Level;
        }
        return LvlSum;
    }

    private int GetZhuanJingMaxLvl()
    {
        int LvlSum = 0;
        // ChangeJobId is rounded down to a multiple of ten, so 23 becomes 20, and only table rows
        // whose MenPai equals that value add their MaxLevel.
        int MenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 * 10;
        var vDatalist = DataInstance<Tab_XingHunZhuanJingBase>.Instance.ListData;
        for(int i = 0;i < vDatalist.Count; ++i)
        {
            var vData = vDatalist[i];
            if(vData.MenPai == MenPai)
            {
                LvlSum += vData.MaxLevel;
            }
        }
        return LvlSum;
    }

    /// <summary>
    /// Reads the table row of nNextSkillId and looks for nPosition among its UnLockIdList entries;
    /// for a matching entry, the unit at that position must reach the level at the same index in
    /// UnLockValueList.
    /// </summary>
    public static bool CheckNextSkillLimit(int nPosition,int nNextSkillId)
    {
        Tab_XingHunZhuanJingBase vData = DataInstance<Tab_XingHunZhuanJingBase>.Instance.GetDataById(nNextSkillId);
        if(vData == null)
        {
            return false;
        }
        
        for(int i = 0; i < vData.UnLockIdList.Count; ++i)
        {
            if(vData.UnLockIdList[i] == nPosition)
            {
                WELTATROZhuanJingUnitData vUnitData = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanJingUnitByPosition(nPosition);
                // A missing unit at the required position returns false at once, without checking
                // later entries.
                if(vUnitData == null)
                {
                    return false;
                }
                if(vUnitData.Level >= vData.UnLockValueList[i])
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Position 1 always passes; for other rows the UnLockIdList entries name positions and
    /// UnLockValueList holds the level each position needs.
    /// </summary>
    public static bool CheckLastSkillLimit(Tab_XingHunZhuanJingBase vData)
    {
        bool isShow = false;

        //第一个节点，是无条件开启的
        if (vData.Position == 1)
        {
            return true;
        }

        
        //第二个起的开启条件：类型2需全部条件满足，否则有一个条件满足就可以解锁
        for (int i = 0; i < vData.UnLockIdList.Count; ++i)
        {
            int iId = vData.UnLockIdList[i];
            // Negative ids are unused slots and neither pass nor fail the check.
            if (iId < 0)
            {
                continue;
            }
            
            WELTATROZhuanJingUnitData vUnitData = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanJingUnitByPosition(iId);
            // With UnLockType 2 every used entry must pass: one missing unit or too-low level ends
            // with false. With needs {3, 5} and levels {3, 4} the second entry fails and the
            // result is false.
            if (vData.UnLockType == 2)
            {
                if (vUnitData == null)
                {
                    isShow = false;
                    break;
                }
                if (vUnitData.Level < vData.UnLockValueList[i])
                {
                    isShow = false;
                    break;
                }
                isShow = true;
            }
            else
            {
                // For any other UnLockType the first satisfied entry is enough; if none is, or all
                // ids are negative, the result stays false.
                if(vUnitData != null )
                {
                    if (vUnitData.Level >= vData.UnLockValueList[i])
                    {
                        isShow = true;
                        break;
                    }
                }
            }
        }

        return isShow;
    }

    /// <summary>
    /// 判定星魂大红点
    /// </summary>
    /// <returns></returns>
    public bool CheckZhuanJingRedPoint()
    {
        // Both checks run before the result is combined, so each is always evaluated.
        bool isFenJieRed = this.CheckZhuanJingFenJieRedPoint();
        bool isLevelUp = this.CheckZhuanJingLevelUpRedPoint();

        return isFenJieRed || isLevelUp;
    }

    /// <summary>
    /// 星魂专精的分解红点判定
    /// </summary>
    /// <returns></returns>
    public bool CheckZhuanJingFenJieRedPoint()
    {
        // Scans every backpack item and returns true for the first whose common item table row has
        // UseLogicId 53.
        List<Games.Item.CItem> vItemList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for(int i = 0;i < vItemList.Count; ++i)
        {
            if (vItemList[i].GetCommonItemTab.UseLogicId ==  53)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 分解星魂
    /// </summary>
    /// <param name="vList"></param>
    public void DecomposeZhuanJingItem(List<long> vList)
    {
        // A null or empty list sends nothing; otherwise all guids go in one CG_ZhuanJingFenJie
        // message.
        if (vList != null && vList.Count > 0)
        {
            CG_ZhuanJingFenJie vCmd = new CG_ZhuanJingFenJie();
            vCmd.ItemGuids.AddRange(vList);
            NetworkSystem.Instance.SendMessage(vCmd);
        }
    }

    /// <summary>
    /// 判定专精升级红点
    /// </summary>
    /// <returns></returns>
    public bool CheckZhuanJingLevelUpRedPoint()
    {
        // The summed level is both the stop test and the key into the level-up table; with a total
        // of 5 and a maximum of 30, row 5 is read and its MoneyCost is compared with
        // ZhuanJingPoint.
        int ifenshu = GetTotalZhuanJingLevel();
        int iMaxZhuanFenLevel = GetZhuanJingMaxLvl();
        if(ifenshu >= iMaxZhuanFenLevel)
        {
            //已满级了，不显示红点
            return false;
        }

        Tab_XingHunZhuanJingLevelUp zhuanjinglevelup = DataInstance<Tab_XingHunZhuanJingLevelUp>.Instance.GetDataById(ifenshu);
        // A missing table row for the current total is treated as no badge.
        if(zhuanjinglevelup == null)
        {
            return false;
        }

        if(ZhuanJingPoint >= zhuanjinglevelup.MoneyCost)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 通知服务器重置功能
    /// </summary>
    public void ResetZhuaning()
    {
        // Type 1 on CG_ZhuanJingOpt_Ask is the request sent here; no local data is reset by this
        // call.
        CG_ZhuanJingOpt_Ask cmd = new CG_ZhuanJingOpt_Ask();
        cmd.Type = 1;
        NetworkSystem.Instance.SendMessage(cmd);
    }


    /// <summary>
    /// 向服务器发送专精消息
    /// </summary>
    /// <param name="nId"></param>
    public void ZhuanJingLevelUp(int nId)
    {
        CG_ZhuanJingOpt_Ask cmd = new CG_ZhuanJingOpt_Ask();
        // Type 0 with the chosen ZhuanJingId is sent; the local level stays unchanged until
        // UpdateZhuanJingUnit or FillZhuanJingData runs.
        cmd.Type = 0;
        cmd.ZhuanJingId = nId;
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// 检查当前门派是否已学星魂技能
    /// </summary>
    /// <returns></returns>
    public bool IsStarSoulSkillLearn()
    {
        // Bit 197 of the player's FunctionOpen flags must be set before anything else is checked.
        bool result = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 197);
        if (result)
        {
            int MengPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;

            // The occupation row for the player's MenPai and the Tab_SkillEx row for its
            // StarSoulSkillId must both exist, or the result is false.
            Tab_OccupationBase vData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MengPai);
            if(vData == null)
            {
                return false;
            }
            int SkillId = vData.StarSoulSkillId;
            Tab_SkillEx vSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(SkillId);
            if (vSkillData == null)
            {
                return false;
            }

            if (ZhuanJingList != null)
            {
                for (int i = 0; i < ZhuanJingList.Count; ++i)
                {
                    var vxingdata = ZhuanJingList[i];
                    if (vxingdata != null)
                    {
                        // The learned-skill marker is the ZhuanJing unit with id MenPai / 10 * 100
                        // + 1, for example 201 for MenPai 23.
                        if (vxingdata.Id == MengPai / 10 * 100 + 1)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 特制的认为是附灵的数据
    /// </summary>
    public List<WELTATROTeZhiItem> TeZhiBagList
    {
        get { return m_TeZhiBagList; }
    }

    /// <summary>
    /// 已装备附灵的数据
    /// </summary>
    public List<WELTATROTeZhiItem> TeZhiEquipList
    {
        get { return m_TeZhiEquipList; }
    }

    /// <summary>
    /// 特制强化等级数据
    /// </summary>
    public List<WELTATROTeZhiStrengthenData> TeZhiStrengthenList
    {
        get { return m_TeZhiStrengthenList; }
    }

    /// <summary>
    /// 特制的点数
    /// </summary>
    public int TeZhiPoint
    {
        get { return m_TeZhiPoint; }
    }

    /// <summary>
    /// 附灵的相关数据
    /// </summary>
    /// <param name="vBagList"></param>
    /// <param name="vEquipList"></param>
    /// <param name="vStrengthList"></param>
    /// <param name="nTeZhiPoint"></param>
    public void FillTeZhiData(List<WELTATROTeZhiItem> vBagList, List<WELTATROTeZhiItem> vEquipList, List<WELTATROTeZhiStrengthenData> vStrengthList, int nTeZhiPoint)
    {
        // All three lists are cleared and refilled in place, the point total is replaced, and one
        // Event_UpdateTeZhiPoint event is fired after all of these.
        m_TeZhiBagList.Clear();
        m_TeZhiEquipList.Clear();
        m_TeZhiStrengthenList.Clear();
        m_TeZhiBagList.AddRange(vBagList);
        m_TeZhiEquipList.AddRange(vEquipList);
        m_TeZhiStrengthenList.AddRange(vStrengthList);
        m_TeZhiPoint = nTeZhiPoint;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiPoint);
    }

    /// <summary>
    /// Sets the point total and fires the same event that FillTeZhiData fires.
    /// </summary>
    public void UpdateTeZhiPoint(int nPoint)
    {
        m_TeZhiPoint = nPoint;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiPoint);
    }

    /// <summary>
    /// Appends the given items to the bag list, not the equipped list, with no duplicate check and
    /// no event.
    /// </summary>
    public void AddTeZhiEquip(List<WELTATROTeZhiItem> vList)
    {
        m_TeZhiBagList.AddRange(vList);
    }

    /// <summary>
    /// For each guid only the first bag entry with that Guid is removed; guids not in the bag are
    /// ignored and the equipped list is not touched. The three badge events fire once after all
    /// removals.
    /// </summary>
    public void DelTeZhiEquip(List<long> vList)
    {
        for (int j = 0; j < vList.Count; j++)
        {
            long lGuid = vList[j];
            for (int i = 0; i < m_TeZhiBagList.Count; i++)
            {
                if (m_TeZhiBagList[i].Guid == lGuid)
                {
                    m_TeZhiBagList.RemoveAt(i);
                    break;
                }
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiFenJieRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiBagRedPoint);
    }

    /// <summary>
    /// Moves one item between the bag and equipped lists and fires no events; if the target list
    /// already holds the Guid, nothing changes.
    /// </summary>
    public void UpateTeZhiEquip(WELTATROTeZhiItem vEquip, bool bIsEquip, WELTATROTeZhiItem vEquip2 = null)
    {
        bool bNotFind = true;
        if (bIsEquip)
        {
            for (int i = 0; i < m_TeZhiEquipList.Count; i++)
            {
                if (m_TeZhiEquipList[i].Guid == vEquip.Guid)
                {
                    bNotFind = false;
                    break;
                }
            }
            if (bNotFind)
            {
                // The equipped item is added first and then removed from the bag.
                m_TeZhiEquipList.Add(vEquip);
                for (int i = 0; i < m_TeZhiBagList.Count; i++)
                {
                    if (m_TeZhiBagList[i].Guid == vEquip.Guid)
                    {
                        m_TeZhiBagList.RemoveAt(i);
                        break;
                    }
                }

                // vEquip2 is the item being swapped out: it goes into the bag and its first entry
                // in the equipped list is removed.
                if (vEquip2 != null)
                {
                    m_TeZhiBagList.Add(vEquip2);
                    for (int i = 0; i < m_TeZhiEquipList.Count; i++)
                    {
                        if (m_TeZhiEquipList[i].Guid == vEquip2.Guid)
                        {
                            m_TeZhiEquipList.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // With bIsEquip false the same move runs the other way, from the equipped list to the
            // bag, and vEquip2 is ignored.
            for (int i = 0; i < m_TeZhiBagList.Count; i++)
            {
                if (m_TeZhiBagList[i].Guid == vEquip.Guid)
                {
                    bNotFind = false;
                    break;
                }
            }
            if (bNotFind)
            {
                m_TeZhiBagList.Add(vEquip);
                for (int i = 0; i < m_TeZhiEquipList.Count; i++)
                {
                    if (m_TeZhiEquipList[i].Guid == vEquip.Guid)
                    {
                        m_TeZhiEquipList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 根据数据更新等级
    /// </summary>
    /// <param name="vData"></param>
    public void UpdateTeZhiStrengthData(WELTATROTeZhiStrengthenData vData)
    {
        // Strengthen data is keyed by Component: an existing entry only gets its Level changed,
        // and an unknown Component appends vData itself.
        bool bAdd = true;
        for (int i = 0; i < m_TeZhiStrengthenList.Count; i++)
        {
            WELTATROTeZhiStrengthenData vItem = m_TeZhiStrengthenList[i];
            if (vItem.Component == vData.Component)
            {
                vItem.Level = vData.Level;
                bAdd = false;
                break;
            }
        }

        if (bAdd)
        {
            m_TeZhiStrengthenList.Add(vData);
        }
    }

    /// <summary>
    /// 根据部位获取附灵里装备的物品
    /// </summary>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public WELTATROTeZhiItem GetEquipedTeZhiBuComponent(int nComponent)
    {
        // A component of zero or less returns null without a scan; otherwise the first equipped
        // item whose table row has that Component is returned.
        if (nComponent > 0)
        {
            for (int i = 0; i < m_TeZhiEquipList.Count; i++)
            {
                WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
                Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
                if (vData != null)
                {
                    if (vData.Component == nComponent)
                    {
                        return vItem;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 根据部位获取特制强化数据
    /// </summary>
    /// <param name="nCompoonent"></param>
    /// <returns></returns>
    public WELTATROTeZhiStrengthenData GetTeZhiStrengthenDataByComponent(int nCompoonent)
    {
        // Same rule as above: zero or negative components return null, otherwise the first
        // strengthen entry with that Component is returned.
        if (nCompoonent > 0)
        {
            for (int i = 0; i < m_TeZhiStrengthenList.Count; i++)
            {
                if (m_TeZhiStrengthenList[i].Component == nCompoonent)
                {
                    return m_TeZhiStrengthenList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Plain sum of every strengthen entry's Level, with no cap at any MaxLevel.
    /// </summary>
    public int GetAllTeZhiStrengthLvl()
    {
        int iAllLvl = 0;
        for (int i = 0; i < m_TeZhiStrengthenList.Count; ++i)
        {
            iAllLvl += m_TeZhiStrengthenList[i].Level;
        }
        return iAllLvl;
    }
    
    /// <summary>
    /// 星魂的总属性
    /// </summary>
    /// <param name="vData"></param>
    /// <param name="vLevelData"></param>
    /// <returns></returns>
    public List<TeZhiAttr> GetXingHunAllAttr(Tab_XingHunUnitBase vData, Tab_XingHunLevelUp vLevelData)
    {
        // Attributes from the unit row and the level row are merged by id into one list, with
        // values summed and -1 ids skipped. With unit {5: 10, 7: 3} and level {5: 4}, the result
        // is [(5, 14), (7, 3)].
        List<TeZhiAttr> vTeZhiAttrList = new List<TeZhiAttr>();

        Dictionary<int, int> vDict = new Dictionary<int, int>();

        int iAttrId = -1;
        int iAttrValue = -1;
        for (int i = 0; i < vData.AttrIdList.Count; ++i)
        {
            iAttrId = vData.AttrIdList[i];
            // AttrIdList and AttrValueList are read as parallel lists, so the value at index i
            // belongs to the id at index i.
            iAttrValue = vData.AttrValueList[i];
            if (iAttrId != -1)
            {
                //有相同的属性，只需要提取记录进行相加
                //如果没有，直接放入字典中
                if (vDict.ContainsKey(iAttrId))
                {
                    vDict[iAttrId] = vDict[iAttrId] + iAttrValue;
                }
                else
                {
                    vDict.Add(iAttrId, iAttrValue);
                }
            }
        }

        for (int i = 0; i < vLevelData.AttrIdList.Count; ++i)
        {
            iAttrId = vLevelData.AttrIdList[i];
            iAttrValue = vLevelData.AttrValueList[i];
            if (iAttrId != -1)
            {
                //有相同的属性，只需要提取记录进行相加
                //如果没有，直接放入字典中
                if (vDict.ContainsKey(iAttrId))
                {
                    vDict[iAttrId] = vDict[iAttrId] + iAttrValue;
                }
                else
                {
                    vDict.Add(iAttrId, iAttrValue);
                }
            }
        }

        // Dictionary key order is not defined, which is why the list is sorted by AttrId before it
        // is returned.
        foreach (int id in vDict.Keys)
        {
            iAttrId = id;
            iAttrValue = vDict[id];

            TeZhiAttr vAttr = new TeZhiAttr();
            vAttr.AttrId = iAttrId;
            vAttr.AttrValue = iAttrValue;
            vTeZhiAttrList.Add(vAttr);
        }

        //排序
        vTeZhiAttrList.Sort((left, right) => left.AttrId - right.AttrId);

        return vTeZhiAttrList;
    }

    /// <summary>
    /// 特制的总属性
    /// </summary>
    /// <returns></returns>
    public List<TeZhiAttr> GetTeZhiAllAttr()
    {
        // Adds up attributes from every equipped item: each item's own table attributes plus the
        // strengthen row for its component, all merged by id and sorted by AttrId as in
        // GetXingHunAllAttr.
        List<TeZhiAttr> vTeZhiAttrList = new List<TeZhiAttr>();

        Dictionary<int, int> vDict = new Dictionary<int, int>();

        int iAttrId = -1;
        int iAttrValue = -1;
        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                for (int j = 0; j < vData.AttrIdList.Count; j++)
                {
                    iAttrId = vData.AttrIdList[j];
                    iAttrValue = vData.AttrValueList[j];
                    if (iAttrId != -1)
                    {
                        //有相同的属性，只需要提取记录进行相加
                        //如果没有，直接放入字典中
                        if (vDict.ContainsKey(iAttrId))
                        {
                            vDict[iAttrId] = vDict[iAttrId] + iAttrValue;
                        }
                        else
                        {
                            vDict.Add(iAttrId, iAttrValue);
                        }
                    }
                }

                // An equipped item with no strengthen entry for its component contributes only its
                // own attributes.
                WELTATROTeZhiStrengthenData vStrengthData = GetTeZhiStrengthenDataByComponent(vData.Component);
                if (vStrengthData != null)
                {
                    int iStengthLvl = 0;
                    // The stored level is capped at the item's MaxLevel before the row key is
                    // built; component 2 at level 12 with MaxLevel 10 uses row 2 * 1000 + 10 =
                    // 2010.
                    if (vStrengthData.Level > vData.MaxLevel)
                    {
                        iStengthLvl = vData.MaxLevel;
                    }
                    else
                    {
                        iStengthLvl = vStrengthData.Level;
                    }

                    Tab_XingHunTeZhiLevelUp vStrengthTableData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(vData.Component * 1000 + iStengthLvl);
                    if (vStrengthTableData != null)
                    {
                        for (int j = 0; j < vStrengthTableData.AttrIdList.Count; j++)
                        {
                            iAttrId = vStrengthTableData.AttrIdList[j];
                            iAttrValue = vStrengthTableData.AttrValueList[j];
                            if (iAttrId != -1)
                            {
                                //有相同的属性，只需要提取记录进行相加
                                //如果没有，直接放入字典中
                                if (vDict.ContainsKey(iAttrId))
                                {
                                    vDict[iAttrId] = vDict[iAttrId] + iAttrValue;
                                }
                                else
                                {
                                    vDict.Add(iAttrId, iAttrValue);
                                }
                            }
                        }
                    }
                }
            }
        }

        foreach (int id in vDict.Keys)
        {
            iAttrId = id;
            iAttrValue = vDict[id];

            TeZhiAttr vAttr = new TeZhiAttr();
            vAttr.AttrId = iAttrId;
            vAttr.AttrValue = iAttrValue;
            vTeZhiAttrList.Add(vAttr);
        }

        //排序
        vTeZhiAttrList.Sort((left, right) => left.AttrId - right.AttrId);

        return vTeZhiAttrList;
    }



    /// <summary>
    /// 检查附灵大红点
    /// </summary>
    /// <returns></returns>
    public bool CheckTeZhiRedPoint()
    {
        // Components 1 to 4 are checked by explicit calls, and every check runs before the results
        // are combined.
        bool bComponentRedPoint1 = CheckTeZhiComponeRedPoint(1);
        bool bComponentRedPoint2 = CheckTeZhiComponeRedPoint(2);
        bool bComponentRedPoint3 = CheckTeZhiComponeRedPoint(3);
        bool bComponentRedPoint4 = CheckTeZhiComponeRedPoint(4);
        bool bStrengthRedPoint = CheckTeZhiStrengthRedPoint();
        bool bBetterRedPoint1 = CheckTeZhiBetterRedPoint(1);
        bool bBetterRedPoint2 = CheckTeZhiBetterRedPoint(2);
        bool bBetterRedPoint3 = CheckTeZhiBetterRedPoint(3);
        bool bBetterRedPoint4 = CheckTeZhiBetterRedPoint(4);
        bool bFenJieRedPoint = CheckTeZhiFenJieRedPoint();
        bool bBagRedPoint = CheckTeZhiBagRedPoint();

        return bComponentRedPoint1 || bComponentRedPoint2 || bComponentRedPoint3 || bComponentRedPoint4 || bStrengthRedPoint 
            || bBetterRedPoint1 || bBetterRedPoint2 || bBetterRedPoint3 || bBetterRedPoint4 || bFenJieRedPoint || bBagRedPoint;
    }

    /// <summary>
    /// 附灵部件是否有可装备的物品
    /// </summary>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public bool CheckTeZhiComponeRedPoint(int nComponent)
    {
        // True only when no equipped item uses this component and the bag holds at least one item
        // that does; an equipped item in the slot always means false.
        if (nComponent < 1)
        {
            return false;
        }

        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                if (vData.Component == nComponent)
                {
                    return false;
                }
            }
        }

        for (int i = 0; i < m_TeZhiBagList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiBagList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                if (vData.Component == nComponent)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 特制强化是否有物品可以升级
    /// </summary>
    /// <returns></returns>
    public bool CheckTeZhiStrengthRedPoint()
    {
        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                // A component without strengthen data counts as level 0, so component 3 then reads
                // row 3000.
                int iLvl = 0;
                WELTATROTeZhiStrengthenData vStrengthenData = GetTeZhiStrengthenDataByComponent(vData.Component);
                if (vStrengthenData == null)
                {
                    iLvl = 0;
                }
                else
                {
                    iLvl = vStrengthenData.Level;
                }

                Tab_XingHunTeZhiLevelUp vNextLevelUpData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(vData.Component * 1000 + iLvl);
                if (vNextLevelUpData != null)
                {
                    // The badge needs a level below the item's MaxLevel and at least MoneyCost
                    // TeZhi points; the first equipped item that qualifies returns true.
                    if (iLvl < vData.MaxLevel && m_TeZhiPoint >= vNextLevelUpData.MoneyCost)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 背包物品有更好的情况
    /// </summary>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public bool CheckTeZhiBetterRedPoint(int nComponent)
    {
        // Only the first equipped item of this component is used as the baseline combat value.
        WELTATROTeZhiItem vEquipItem = null;
        int iEquipValue = 0;
        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                if (vData.Component == nComponent)
                {
                    vEquipItem = vItem;
                    iEquipValue = XingHunData.GetCombatValue(vData);
                    break;
                }
            }
        }

        // With nothing equipped in this component there is no baseline, so this check gives false;
        // CheckTeZhiComponeRedPoint handles the empty-slot case.
        if (vEquipItem == null)
        {
            return false;
        }

        for (int i = 0; i < m_TeZhiBagList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiBagList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                if (vData.Component == nComponent)
                {
                    int iCombatValue = XingHunData.GetCombatValue(vData);
                    // A bag item must have a strictly higher combat value; an equal value does not
                    // raise the badge.
                    if (iEquipValue < iCombatValue)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 物品有较差的情况
    /// </summary>
    /// <returns></returns>
    public bool CheckTeZhiFenJieRedPoint()
    {
        // A bag item raises this badge when its component is 0 or when its quality is at most the
        // quality of the item equipped in the same component.
        for (int i = 0; i < m_TeZhiBagList.Count; i++)
        {
            //有物品在的情况下
            WELTATROTeZhiItem vItem = m_TeZhiBagList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                //物品无部位，表示是无用的，造成红点，可以分解
                if (vData.Component == 0)
                {
                    return true;
                }

                //背包里的物品等于，或者小于装备上的物品，就显示红点
                WELTATROTeZhiItem vEquipItem = GetEquipedTeZhiBuComponent(vData.Component);
                if (vEquipItem != null)
                {
                    Tab_XingHunItemBase vEquipData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vEquipItem.Id);
                    if (vEquipData != null)
                    {
                        if (vData.Quality <= vEquipData.Quality)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 根据装备的物品部件寻找背包里是否有相同部件品质更高的物品
    /// </summary>
    /// <returns></returns>
    public bool CheckTeZhiBagRedPoint()
    {
        // Compares by Quality, not combat value: true when any bag item of the same component has
        // strictly higher quality than an equipped item.
        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);

            for (int j = 0; j < m_TeZhiBagList.Count; j++)
            {
                //有物品在的情况下
                WELTATROTeZhiItem vItemBag = m_TeZhiBagList[j];
                Tab_XingHunItemBase vDataBag = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItemBag.Id);
                //根据部件类型查询品质更高的物品，有就提示红点
                if (vDataBag != null)
                {
                    if (vData.Component == vDataBag.Component)
                    {
                        if (vDataBag.Quality > vData.Quality)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否比当前部件的更好
    /// </summary>
    /// <param name="nItemId"></param>
    /// <returns></returns>
    public bool IsBetter(int nItemId)
    {
        // An id with no table row is never better; an item whose component has nothing equipped is
        // always better.
        Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nItemId);
        if (vData == null)
        {
            return false;
        }
        WELTATROTeZhiItem vItem = GetEquipedTeZhiBuComponent(vData.Component);
        if (vItem == null)
        {
            return true;
        }
        Tab_XingHunItemBase vEquipData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);

        // Uses the same combat value as CheckTeZhiBetterRedPoint, and an equal value returns
        // false.
        int iValue = GetCombatValue(vEquipData);
        if (GetCombatValue(vData) > iValue)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sums each attribute value times the Ratio from its Tab_AttrPowerBase row, skipping -1 ids,
    /// and truncates to int only at the end. With 100 at ratio 1.5 and 20 at ratio 0.5 the result
    /// is 150 + 10 = 160.
    /// </summary>
    public static int GetCombatValue(Tab_XingHunItemBase vData)
    {
        float attr = 0;

        for (int i = 0; i < vData.AttrIdList.Count; i++)
        {
            int iAttrId = vData.AttrIdList[i];
            int iAttrValue = vData.AttrValueList[i];
            if (iAttrId != -1)
            {
                attr += iAttrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(iAttrId).Ratio;
            }
        }
        return (int)attr;
    }

    //特制强化
    public void TeZhiStrengthen(long lGuid)
    {
        CG_TeZhiOpt_Ask vCmd = new CG_TeZhiOpt_Ask();
        // Type 2 on CG_TeZhiOpt_Ask is sent for strengthening; no local strengthen data is changed
        // here.
        vCmd.Type = 2;
        vCmd.ItemGuid = lGuid;
        NetworkSystem.Instance.SendMessage(vCmd);
    }

    //装备附灵
    public void EquipTeZhiItem(long lGuid)
    {
        CG_TeZhiOpt_Ask vCmd = new CG_TeZhiOpt_Ask();
        // Type 0 is sent for equipping; the local lists move only when UpateTeZhiEquip is called.
        vCmd.Type = 0;
        vCmd.ItemGuid = lGuid;
        NetworkSystem.Instance.SendMessage(vCmd);
    }



    //卸下附灵
    public void UnEquipTeZhiItem(long lGuid)
    {
        CG_TeZhiOpt_Ask vCmd = new CG_TeZhiOpt_Ask();
        // Type 1 is sent for unequipping; the local lists are not edited here.
        vCmd.Type = 1;
        vCmd.ItemGuid = lGuid;
        NetworkSystem.Instance.SendMessage(vCmd);
    }

    //分解附灵
    public void DecomposeTeZhiItem(List<long> vList)
    {
        // All given guids go in one CG_TeZhiFenJie message; the bag list is edited only later
        // through DelTeZhiEquip.
        CG_TeZhiFenJie vCmd = new CG_TeZhiFenJie();
        vCmd.ItemGuids.AddRange(vList);
        NetworkSystem.Instance.SendMessage(vCmd);
    }

    /// <summary>
    /// 当前的物品是否已经装备了
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    public bool IsEquiped(long lGuid)
    {
        // Checks only the equipped list by Guid; an item in the bag gives false.
        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            if (m_TeZhiEquipList[i].Guid == lGuid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Overloads by parameter type: an int argument, such as a literal, binds here and is read as a
    /// component, so a Guid must be passed as a long to reach the other overload.
    /// </summary>
    public bool IsEquiped(int nComponent)
    {
        for (int i = 0; i < m_TeZhiEquipList.Count; i++)
        {
            WELTATROTeZhiItem vItem = m_TeZhiEquipList[i];
            Tab_XingHunItemBase vData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (vData != null)
            {
                if (vData.Component == nComponent)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Holds one merged attribute id and its summed value, as built by GetXingHunAllAttr and
    /// GetTeZhiAllAttr.
    /// </summary>
    public class TeZhiAttr
    {
        public int AttrId { get; set; }
        public int AttrValue { get; set; }
    }
}
