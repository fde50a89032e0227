using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// The player's LingGang (灵罡): level and experience, step and step experience, the LingGang value
/// shown on the head board, skills and skill points, the XuLing levels, and the red point checks
/// of the LingGang panels and the main menu.
/// </summary>
public class LingGangData
{
    // Client config rows holding the three items that give LingGang experience (回灵丹, 凝元丹 ...).
    private static readonly int[] ExpItemConfigIds = { 5700, 5701, 5702 };
    // Tips button id of the items that the LingGang decompose screen takes.
    private const int FenJieItemButtonId = 2400;
    // PetSoulStone panel type of 灵罡之源.
    private const int ZhiYuanSoulStoneType = 3;
    // A step of 8 stars ends a stage; going on to star 1 is a breakthrough (突破).
    private const int MaxStar = 8;

    public int LingGangLevel;
    public long LingGangExp;
    public int LingGangStepLevel;
    public int LingGangStepExp;
    public long LingGangValue;
    public List<WELTATROLingGangSkillData> SkillList = new List<WELTATROLingGangSkillData>();
    public int TotlePoint;
    public int UnUsePoint;
    public int LastLevelUpId;

    // XuLing level of each type, type 1 first.
    public List<int> XuLingList = new List<int>();
    public int LingWuCount;

    public void Init(WELTATROLingGangData data)
    {
        if (data == null)
        {
            return;
        }
        LingGangLevel = data.LingGangLevel;
        LingGangExp = data.LingGangExp;
        LingGangStepLevel = data.LingGangStepLevel;
        LingGangStepExp = data.LingGangStepExp;
        LingGangValue = data.LingGangValue;
        SkillList = new List<WELTATROLingGangSkillData>(data.SkillList);
        TotlePoint = data.TotlePoint;
        UnUsePoint = data.UnUsePoint;
        LastLevelUpId = data.LastLevelUpId;
    }

    /// <summary>
    /// A skill reset: every point spent on skills is unspent again (nUnUsePoint of them) and no
    /// skill keeps a level.
    /// </summary>
    public void ResetSkill(int nUnUsePoint)
    {
        UnUsePoint = nUnUsePoint;
        for (int i = 0; i < SkillList.Count; i++)
        {
            SkillList[i].Level = 0;
        }
    }

    public void SyncLGXuLingData(WELTATROLingGangXuLing data)
    {
        if (data == null)
        {
            return;
        }
        XuLingList = new List<int>(data.XuLingList);
        LingWuCount = data.LingWuCount;
    }

    public int GetLGXuLingCurLv(int typeId)
    {
        int index = typeId - 1;
        if (index < 0 || index >= XuLingList.Count)
        {
            return 0;
        }
        return XuLingList[index];
    }

    // The next XuLing level of this type is open for the current step and its item is in the bag.
    // XuLing rows are read by level (the table has no type column).
    public bool CanShowLGXuLingRedPoint(int typeId)
    {
        Tab_LingGangXuLing next = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(GetLGXuLingCurLv(typeId) + 1);
        if (next == null)
        {
            return false;
        }
        if (LingGangStepLevel < next.LimitStep)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.ItemId) >= next.ItemCount;
    }

    // A next level exists and one of the experience items is in the bag.
    public bool CanShowLevelUpRedPoint()
    {
        if (DataInstance<Tab_LingGangBase>.Instance.GetDataById(LingGangLevel + 1) == null)
        {
            return false;
        }
        for (int i = 0; i < ExpItemConfigIds.Length; i++)
        {
            Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(ExpItemConfigIds[i]);
            if (config != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(config.Param) > 0)
            {
                return true;
            }
        }
        return false;
    }

    // 灵罡之源 can be levelled.
    public bool CanShowLingGangZhiYuanRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(ZhiYuanSoulStoneType);
    }

    // Step experience is full and the next step is an ordinary step up (not a breakthrough).
    public bool CanShowStepUpRedPoint()
    {
        Tab_LingGangStepBase cur = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
        Tab_LingGangStepBase next = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel + 1);
        if (cur == null || next == null)
        {
            return false;
        }
        if (IsBreakThrough(cur, next))
        {
            return false;
        }
        return LingGangStepExp >= cur.Exp;
    }

    // Step experience is full at 8 stars and the breakthrough items are in the bag.
    public bool CanShowTuPoRedPoint()
    {
        Tab_LingGangStepBase cur = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
        Tab_LingGangStepBase next = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel + 1);
        if (cur == null || next == null || !IsBreakThrough(cur, next))
        {
            return false;
        }
        if (LingGangStepExp < cur.Exp)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cur.UnLockItem) >= cur.UnLockItemNum;
    }

    // Items for the decompose screen are in the bag and the step can still take experience.
    public bool CanShowFenJieRedPoint()
    {
        Tab_LingGangStepBase cur = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
        Tab_LingGangStepBase next = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel + 1);
        if (cur == null || next == null || LingGangStepExp >= cur.Exp)
        {
            return false;
        }
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            CItem item = items[i];
            if (item != null && item.IsValid() && item.GetCommonItemTab != null
                && item.GetCommonItemTab.ItemButtonID == FenJieItemButtonId)
            {
                return true;
            }
        }
        return false;
    }

    // The step tab of the LingGang panel.
    public bool CanShowLingGangSetUpRedPoint()
    {
        return CanShowStepUpRedPoint() || CanShowTuPoRedPoint() || CanShowFenJieRedPoint();
    }

    // Unused skill points and a learnt skill below its top level.
    public bool CanShowSkillLevelUpRedPoint()
    {
        if (UnUsePoint <= 0)
        {
            return false;
        }
        for (int i = 0; i < SkillList.Count; i++)
        {
            Tab_LingGangSkillBase skill = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(SkillList[i].Id);
            if (skill != null && SkillList[i].Level < skill.MaxLevel)
            {
                return true;
            }
        }
        return false;
    }

    // Anything on the LingGang panels to do.
    public bool CanShowLingGangRedPoint()
    {
        if (CanShowLevelUpRedPoint() || CanShowLingGangZhiYuanRedPoint() || CanShowLingGangSetUpRedPoint()
            || CanShowSkillLevelUpRedPoint())
        {
            return true;
        }
        for (int i = 0; i < XuLingList.Count; i++)
        {
            if (CanShowLGXuLingRedPoint(i + 1))
            {
                return true;
            }
        }
        return false;
    }

    private static bool IsBreakThrough(Tab_LingGangStepBase cur, Tab_LingGangStepBase next)
    {
        return cur.Star == MaxStar && next.Star == 1;
    }
}
