/*
 * Shows the player's shen-tong skills, with the growth and the next-level cost of the selected
 * one, and asks the server for upgrades. A skill's level rows are in Tab_SkillLevel at ids
 * TheurgyUpID plus the level. The current level's row gives the book cost, the gold cost, the role
 * level needed and NextLevel, where -1 marks the top. m_CurSkill holds the selection across
 * redraws. Upgrade, item and bound-gold events redraw the red points and the cost from PlayerData,
 * and an upgrade also redraws the level lines. The static checks read the same rows without
 * needing the page.
 */
using System.Collections.Generic;
using Games.Item;
using Games.SkillModle;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神通 page of the skill window: the player's shen-tong skills on the left (ShenTongSkillItem), and
/// for the selected one its level, the growth of every level (ShenTongAddAttrItem) and the cost of
/// the next level with the upgrade button. The static red-point checks drive the skill window's tab,
/// the function menu and the up-and-red-point manager.
/// </summary>
public class ShenTongUI : ComponentBase
{
    /// <summary>
    /// Templates, grids and cost widgets. m_CostRoot and the upgrade button show below the top
    /// level, and m_MaxLevelMark shows at it.
    /// </summary>
    private GameObject m_SkillItemPrefab;
    private UIGrid m_SkillGrid;
    private GameObject m_AttrItemPrefab;
    private UIGrid m_AttrGrid;
    private UICenterOnChild m_AttrCenter;
    private UIItemCtrl m_CostItem;
    private GameObject m_MaxLevelMark;
    private GameObject m_CostRoot;

    private UILabel m_SkillName;
    private UILabel m_SkillLevel;
    private UILabel m_PayGold;

    private UIButton m_LevelUpBtn;

    /// <summary>
    /// Pools reused by index; entries past the needed count are hidden.
    /// </summary>
    private readonly List<ShenTongSkillItem> m_SkillItems = new List<ShenTongSkillItem>();
    private readonly List<ShenTongAddAttrItem> m_AttrItems = new List<ShenTongAddAttrItem>();
    /// <summary>
    /// The selected skill, or null when the player owns no shen-tong skill. It is kept while the
    /// page is hidden, so the page reopens on it.
    /// </summary>
    private Tab_SkillEx m_CurSkill;

    public override void Awake()
    {
        // The indexes follow the attribute lists of the page's prefab.
        AttributeList attr = GetAttrList();
        m_SkillItemPrefab = attr.m_lstGameObj[0];
        m_SkillGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_AttrItemPrefab = attr.m_lstGameObj[2];
        m_AttrGrid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        // The level grid object also carries the UICenterOnChild that each level line is given.
        m_AttrCenter = attr.m_lstGameObj[3].GetComponent<UICenterOnChild>();
        m_CostItem = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[4]);
        m_MaxLevelMark = attr.m_lstGameObj[5];
        m_CostRoot = attr.m_lstGameObj[6];
        m_SkillName = attr.m_lstLabel[0];
        m_SkillLevel = attr.m_lstLabel[1];
        m_PayGold = attr.m_lstLabel[2];
        m_LevelUpBtn = attr.m_lstUIButton[0];
        m_LevelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));

        // The templates are hidden so only their copies show.
        m_SkillItemPrefab.SetActive(false);
        m_AttrItemPrefab.SetActive(false);
        // Registers the events and builds the list once the references are bound.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateSTLevelUpItem, OnLevelUp);
        // Item and bound-gold changes go to the same handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindGold, OnItemChange);
        InitSkillList();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateSTLevelUpItem, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindGold, OnItemChange);
        // Every pooled skill item gets RemoveEffectCor, the hidden ones too.
        for (int i = 0; i < m_SkillItems.Count; i++)
        {
            m_SkillItems[i].RemoveEffectCor();
        }
    }

    public override void OnDestroy()
    {
        // Runs the same teardown as OnDisable.
        OnDisable();
    }

    #region 红点

    /// <summary>Any shen-tong skill of the player can go up a level now.</summary>
    public static bool CheckRedPoint_1()
    {
        List<Tab_SkillEx> skills = GetShenTongSkills();
        for (int i = 0; i < skills.Count; i++)
        {
            // Stops at the first skill that can go up.
            if (CheckRedPoint_2(skills[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The skill has a next level, the player has the books it costs and the role level it needs.
    /// </summary>
    public static bool CheckRedPoint_2(Tab_SkillEx info)
    {
        if (info == null)
        {
            return false;
        }
        // Needs the current level's row. A missing row or a NextLevel of -1 means no upgrade.
        Tab_SkillLevel levelInfo = GetLevelInfo(info);
        if (levelInfo == null || levelInfo.NextLevel == -1)
        {
            return false;
        }
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        // Example: with PayItem 3 and 2 books in the bag, the check fails here.
        if (pool.BackPack.GetItemCountByDataId(levelInfo.ItemID) < levelInfo.PayItem)
        {
            return false;
        }
        // The role level must reach the row's LevelLimit.
        return pool.MainPlayerBaseAttr.Level >= levelInfo.LevelLimit;
    }

    #endregion

    /// <summary>The shen-tong skills the player owns, in the order of the skill list.</summary>
    private static List<Tab_SkillEx> GetShenTongSkills()
    {
        List<Tab_SkillEx> skills = new List<Tab_SkillEx>();
        OwnSkillData[] ownSkills = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
        if (ownSkills == null)
        {
            // A null OwnSkillInfo gives an empty list.
            return skills;
        }
        for (int i = 0; i < ownSkills.Length; i++)
        {
            Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(ownSkills[i].SkillId);
            // Owned skills with no Tab_SkillEx row, or not marked IsShenTong, are skipped.
            if (skillEx != null && skillEx.IsShenTong)
            {
                skills.Add(skillEx);
            }
        }
        return skills;
    }

    /// <summary>The level row of the skill's current level: TheurgyUpID plus the level.</summary>
    private static Tab_SkillLevel GetLevelInfo(Tab_SkillEx info)
    {
        // Example: TheurgyUpID 7000 at level 3 reads row 7003. The result is null when the table
        // has no such row.
        int curLevel = GameManager.gameManager.PlayerDataPool.GetSkillLevel(info.SkillExID);
        return DataInstance<Tab_SkillLevel>.Instance.GetDataById(info.TheurgyUpID + curLevel);
    }

    private void InitSkillList()
    {
        List<Tab_SkillEx> skills = GetShenTongSkills();
        Transform gridTrans = m_SkillGrid.transform;
        for (int i = 0; i < skills.Count; i++)
        {
            ShenTongSkillItem item;
            if (i < m_SkillItems.Count)
            {
                item = m_SkillItems[i];
            }
            else
            {
                GameObject go = NGUITools.AddChild(gridTrans.gameObject, m_SkillItemPrefab);
                item = CheckAndAddComp<ShenTongSkillItem>(go);
                m_SkillItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.Init(skills[i], OnSkillItemClick);
            // Each item's list position is its tween index.
            item.PlayTween(i);
        }
        for (int i = skills.Count; i < m_SkillItems.Count; i++)
        {
            m_SkillItems[i].gameObject.SetActive(false);
        }
        m_SkillGrid.Reposition();

        // With no skills, the right side is emptied and hidden through ShowSkill(null).
        if (skills.Count == 0)
        {
            m_CurSkill = null;
            ShowSkill(null, true);
            return;
        }
        // Keeps the selection when the page is shown again; the first skill otherwise.
        int select = 0;
        for (int i = 0; m_CurSkill != null && i < skills.Count; i++)
        {
            if (skills[i].SkillExID == m_CurSkill.SkillExID)
            {
                select = i;
                break;
            }
        }
        // The selection is drawn through the item's OnUpdateAttr. If the remembered skill is no
        // longer owned, index 0 is used.
        m_SkillItems[select].OnUpdateAttr();
    }

    private void OnSkillItemClick(Tab_SkillEx info, bool isByClick)
    {
        // Only a real click plays the sound, and isByClick is also passed on to the level lines.
        if (isByClick)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        m_CurSkill = info;
        ShowSkill(info, isByClick);
    }

    private void ShowSkill(Tab_SkillEx info, bool isByClick)
    {
        if (info == null)
        {
            // With no skill, the labels are emptied and the cost, max mark and button are hidden.
            UIManager.SetLabel(m_SkillName, string.Empty);
            UIManager.SetLabel(m_SkillLevel, string.Empty);
            m_CostRoot.SetActive(false);
            m_MaxLevelMark.SetActive(false);
            m_LevelUpBtn.gameObject.SetActive(false);
            return;
        }
        int curLevel = GameManager.gameManager.PlayerDataPool.GetSkillLevel(info.SkillExID);
        UIManager.SetLabel(m_SkillName, info.Name);
        UIManager.SetLabel(m_SkillLevel, curLevel.ToString());
        ShowAttrList(info, curLevel, isByClick);
        ShowCost(info);
    }

    /// <summary>One line for each level of the table, from level 1 on.</summary>
    private void ShowAttrList(Tab_SkillEx info, int curLevel, bool isByClick)
    {
        int count = 0;
        // Walks the levels from 1 until the first missing row, so rows 7001 to 7010 give ten
        // lines. Level 0 never gets a line.
        for (int level = 1; DataInstance<Tab_SkillLevel>.Instance.GetDataById(info.TheurgyUpID + level) != null; level++)
        {
            ShenTongAddAttrItem item;
            if (count < m_AttrItems.Count)
            {
                item = m_AttrItems[count];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_AttrGrid.gameObject, m_AttrItemPrefab);
                item = CheckAndAddComp<ShenTongAddAttrItem>(go);
                m_AttrItems.Add(item);
            }
            // Each line gets the current level, the center helper and whether the redraw came from
            // a click.
            item.Init(info, level, curLevel, m_AttrCenter, isByClick);
            count++;
        }
        for (int i = count; i < m_AttrItems.Count; i++)
        {
            m_AttrItems[i].gameObject.SetActive(false);
        }
        m_AttrGrid.Reposition();
    }

    private void ShowCost(Tab_SkillEx info)
    {
        Tab_SkillLevel levelInfo = GetLevelInfo(info);
        // A missing row or a NextLevel of -1 shows the max mark and hides the cost and the button.
        bool isMax = levelInfo == null || levelInfo.NextLevel == -1;
        m_MaxLevelMark.SetActive(isMax);
        m_CostRoot.SetActive(!isMax);
        m_LevelUpBtn.gameObject.SetActive(!isMax);
        if (isMax)
        {
            return;
        }

        // Reuses the slot's CItem when it has one, clearing it before the new id and count go in.
        CItem item = m_CostItem.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        item.ItemId = levelInfo.ItemID;
        // The count shown is what the bag holds, and PayItem is set as the need.
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelInfo.ItemID);
        m_CostItem.SetNeedCount(levelInfo.PayItem);
        m_CostItem.ChangeItem(item);

        long ownGold = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(levelInfo.GoldType);
        UIManager.SetLabel(m_PayGold, levelInfo.PayGold.ToString());
        // The gold label's colour shows whether the money of GoldType covers PayGold.
        UIManager.SetLabelColorByEnough(m_PayGold, levelInfo.PayGold <= ownGold);
    }

    private void OnLevelUpBtnClick()
    {
        if (m_CurSkill == null)
        {
            return;
        }
        // Reads the current level's row afresh rather than relying on what ShowCost drew.
        Tab_SkillLevel levelInfo = GetLevelInfo(m_CurSkill);
        if (levelInfo == null || levelInfo.NextLevel == -1)
        {
            return;
        }
        // Items are checked before gold, as on the star sky page.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelInfo.ItemID) < levelInfo.PayItem)
        {
            // The tip names the missing book when its Tab_CommonItem row exists; otherwise no tip
            // is shown.
            Tab_CommonItem itemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(levelInfo.ItemID);
            if (itemInfo != null)
            {
                MessageTipManager.ShowTips(2430, itemInfo.Name);
            }
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(levelInfo.GoldType) < levelInfo.PayGold)
        {
            MessageTipManager.ShowTips(460);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Only the skill id goes out. The page redraws when Event_UpdateSTLevelUpItem arrives.
        CG_UpgradeShenTongLevel_Ask ask = new CG_UpgradeShenTongLevel_Ask();
        ask.ShenTongId = m_CurSkill.SkillExID;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>After an upgrade: the red points of the list and the selected skill with the level-up effect.</summary>
    private void OnLevelUp(int shenTongId)
    {
        // Only the shown items re-check their red points.
        for (int i = 0; i < m_SkillItems.Count; i++)
        {
            if (m_SkillItems[i].gameObject.activeSelf)
            {
                m_SkillItems[i].CheckRedPoint();
            }
        }
        if (m_CurSkill != null)
        {
            // isByClick is false here, so the level lines know the redraw came from an upgrade and
            // not a click.
            ShowSkill(m_CurSkill, false);
        }
    }

    private void OnItemChange()
    {
        for (int i = 0; i < m_SkillItems.Count; i++)
        {
            if (m_SkillItems[i].gameObject.activeSelf)
            {
                m_SkillItems[i].CheckRedPoint();
            }
        }
        if (m_CurSkill != null)
        {
            // Only the cost is redrawn; the level lines and labels stay as they are.
            ShowCost(m_CurSkill);
        }
    }
}
