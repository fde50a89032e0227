/*
 * Decides whether the skill button and the switch UI should show a red point, and broadcasts that
 * result. OnItemChange marks a pending refresh by storing the current time in nextUpdateTime.
 * Update is polled and runs the refresh once the clock has passed that time, so several item
 * changes in one frame collapse into one recomputation. The refresh rebuilds shenTongRetPointList
 * from the player's sect skill slots and the skill tables, checking backpack items against the
 * cost and the role level against the limit. It then resets nextUpdateTime to -1 so nothing more
 * runs until the next item change.
 */
using System.Collections.Generic;
using Garrevex;

public class SkillLevelUpRedPointManager
{
    /// <summary>
    /// One flag per non-empty sect skill slot, rebuilt by GetSkillItemListRedPoint; it is cleared
    /// before each rebuild so stale entries never mix with new ones.
    /// </summary>
    private List<bool> skillRetPointList = new List<bool>();
    private List<bool> shenTongRetPointList = new List<bool>();

    /// <summary>
    /// Pending refresh marker: a positive value means a refresh is scheduled, while the initial 0
    /// and the -1 set by InitSkillRedPoint both mean idle.
    /// </summary>
    private float nextUpdateTime;

    private List<bool> SkillRetPointList
    {
        get { return skillRetPointList; }
        set { skillRetPointList = value; }
    }

    private List<bool> ShenTOngRetPointList
    {
        get { return shenTongRetPointList; }
        set { shenTongRetPointList = value; }
    }

    public void OnItemChange()
    {
        // A refresh that is already pending keeps its original time, so repeated changes never
        // postpone it.
        if (nextUpdateTime > 0)
            return;
        nextUpdateTime = UnityEngine.Time.time;
    }

    public void Update()
    {
        // The comparison is strictly greater than the stored time, so the refresh runs on a later
        // frame than the change that scheduled it.
        if (nextUpdateTime > 0 && UnityEngine.Time.time > nextUpdateTime)
            OnRealUpdatePoint();
    }

    void OnRealUpdatePoint()
    {
        // The same value goes to both events, so the switch UI and the skill button always agree.
        var show = InitSkillRedPoint();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, show);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSkillBtn, show);
    }

    private bool InitSkillRedPoint()
    {
        // This is cleared before computing, so an item change raised by a listener of the events
        // fired afterwards can schedule a new refresh.
        nextUpdateTime = -1;
        bool skillRedPoint = false;
        GetShenTongItemListRedPoint();
        // The result is true as soon as any entry is true; an empty list yields false.
        for (int i = 0; i < shenTongRetPointList.Count; i++)
        {
            if (shenTongRetPointList[i])
            {
                skillRedPoint = true;
                break;
            }
        }

        return skillRedPoint;
    }

    //获取功能列表红点状态
    private void GetSkillItemListRedPoint()
    {
        // When the player's sect has no occupation row, nothing is rebuilt and the list keeps its
        // previous contents.
        if (DataInstance<Tab_OccupationBase>.Instance.GetDataById(
                GameManager.gameManager.PlayerDataPool.AttrData.MenPai) != null)
        {
            if (skillRetPointList.Count != 0)
            {
                skillRetPointList.Clear();
            }

            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count; i++)
            {
                // Slots holding -1 are empty and add no entry, so list positions need not match
                // slot positions.
                if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[i] != -1)
                {
                    skillRetPointList.Add(SkillIconHaveRedPoint(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i]));
                }
            }
        }
    }

    private void GetShenTongItemListRedPoint()
    {
        if (DataInstance<Tab_OccupationBase>.Instance.GetDataById(
                GameManager.gameManager.PlayerDataPool.m_AttrData.m_MenPai) != null)
        {
            if (shenTongRetPointList.Count != 0)
            {
                shenTongRetPointList.Clear();
            }

            // The loop starts at index 1 and stops before the last slot, so the first and last
            // slots are never inspected; the break means only the first non-empty slot in that
            // range adds an entry.
            for (int i = 1; i < GameManager.gameManager.PlayerDataPool.m_MenPaiSkills.Count - 1; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.m_MenPaiSkills[i] != -1)
                {
                    //宿主的主动技（有三变）
                    shenTongRetPointList.Add(
                        ShenTongPanelHaveRedPoint(GameManager.gameManager.PlayerDataPool.m_MenPaiSkills[i]));
                    break;
                }
            }
        }
    }

    ////判断当前技能是否有红点
    private bool SkillIconHaveRedPoint(int skillId)
    {
        // The upgrade must be affordable and the skill's function flag must be open.
        var skillRedPoint = (SkillBtnHaveRedPoint(skillId) && SkillFunOpen(skillId));
        return skillRedPoint;
    }

    private bool ShenTongPanelHaveRedPoint(int skillId)
    {
        var skillRedPoint = (ShenTongBtnHaveRedPoint(skillId));
        return skillRedPoint;
    }

    private bool SkillFunOpen(int skillId)
    {
        bool result = true;
        // The hundreds digit selects the function-open bit: 12345 gives (12345/100)%10 = 3, which
        // checks flag 43. Digits other than 2 to 5 count as open.
        int i = (skillId / 100) % 10;
        if (i == 2)
        {
            result = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 42);
        }
        else if (i == 3)
        {
            result = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 43);
        }
        else if (i == 4)
        {
            result = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 44);
        }
        else if (i == 5)
        {
            result = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 64);
        }

        return result;
    }


    //判断当前神通技能是否有红点
    private bool ShenTongBtnHaveRedPoint(int skillId)
    {
        bool show = false;

        for (int i = 0; i < 3; i++)
        {
            // Checks the three ids that share the skill's tens prefix and end in 1, 2 and 3: 4567
            // gives 4561, 4562 and 4563. Once one is true, the || stops further checks.
            int skillDataId = (skillId / 10) * 10 + 1 + i;
            show = show || ShenTongIconHaveRedPoint(skillDataId);
        }

        return show;
    }

    //判断当前技能图标是否有红点
    private bool ShenTongIconHaveRedPoint(int skillDataID)
    {
        bool result = false;

        int roleLevel = GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr.Level;
        bool meetItemNeed = false;
        bool meetRoleLevelNeed = false;

        var ex = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillDataID);
        if (ex == null)
        {
            return false;
        }

        int curLevel = GetSkillLevel(skillDataID);

        // The level row id is the base id plus the current level, so level 0 reads the base row
        // itself: base 5000 at level 3 reads row 5003.
        var data = DataInstance<Tab_SkillLevel>.Instance.GetDataById(ex.TheurgyUpID + curLevel);
        if (data == null)
        {
            return false;
        }

        int bookNum = GetBookNum(data.ItemID);


        //神通书检测
        if (data.NextLevel != -1)
        {
            if (bookNum >= data.PayItem)
            {
                meetItemNeed = true;
            }

            //等级检测
            if (roleLevel >= data.LevelLimit)
            {
                meetRoleLevelNeed = true;
            }
        }

        if (meetItemNeed && meetRoleLevelNeed)
        {
            result = true;
        }

        return result;
    }

    //获取技能书数量
    private int GetBookNum(int needItemID)
    {
        return GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(needItemID);
    }

    //判断当前按钮是否有红点
    private bool SkillBtnHaveRedPoint(int skillId)
    {
        bool show = false;

        var skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        var baseData = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillEx.BaseId);

        // The level is looked up by the id rounded down to its hundred, so 12345 looks up 12300.
        int curSkillLevel = GetSkillLevel((skillId / 100) * 100);

        var data = DataInstance<Tab_SkillLevel>.Instance.GetDataById(baseData.LevelUpID + curSkillLevel);
        int roleLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        // A level row must exist and not be the top level, the matching currency must cover
        // PayGold, and the role level must reach LevelLimit.
        if (data != null && data.NextLevel != -1 && GetMoney(data.GoldType) >= data.PayGold && roleLevel >= data.LevelLimit)
        {
            show = true;
        }

        return show;
    }

    //获取当前技能的等级
    private int GetSkillLevel(int skillid)
    {
        int mSkillLevel = 0;
        var skillMap = GameManager.gameManager.PlayerDataPool.m_OwnSkillInfo;
        for (int i = 0; i < skillMap.Length; i++)
        {
            // Negative ids mark unused slots and are skipped. The first matching slot wins, and a
            // skill that is not found reports level 0.
            if (skillMap[i].m_nSkillId >= 0)
            {
                if (skillMap[i].m_nSkillId == skillid)
                {
                    mSkillLevel = skillMap[i].SkillLevel;
                    break;
                }
            }
        }

        return mSkillLevel;
    }

    //获取当前属性对应的Money
    private long GetMoney(int goldType)
    {
        long money = 0;
        // Currency types other than 0, 1 or 2 count as zero money, so a cost in such a type is met
        // only when PayGold is zero or less.
        if (goldType == 0)
        {
            money = GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_Money();
        }
        else if (goldType == 1)
        {
            money = GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_YuanBao();
        }
        else if (goldType == 2)
        {
            money = GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_BindMoney();
        }

        return money;
    }
}
