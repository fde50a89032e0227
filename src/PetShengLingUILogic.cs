/*
 * Draws the spirit page from two tables and the pet data: cards are bound once in Awake, then each
 * redraw reads the chosen id (m_CurId) and action type (m_CurType) to fill labels, skills and
 * cost. A card choice sets both fields and redraws the detail; a server reply re-inits the cards
 * and plays the effect for what changed; a backpack change refreshes only red points and cost. The
 * action button reruns the same cost lookup the display used before sending a request.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.Pet;
using Garrevex;
using UnityEngine;

/// <summary>
/// 圣灵（封印） page of the mount window: a card for every spirit of the table (ShengLingItem), and
/// for the card chosen its level, step, attributes and skills (ShengLingSkillItem) with the cost
/// of the action it offers: activation (CG_ShengLingUnLock), enhancement or step-up
/// (CG_ShengLingLevelUp_Ask, type 1 or 2, the EShengLingPanelType values). The unlock, level-up
/// and sync replies fire Event_ShowShengLingPanel, which shows the page again.
/// </summary>
public class PetShengLingUILogic : ComponentBase
{
    // Row ids of the level-up table: 100000 + id * 1000 + level for enhancement, 200000 + id *
    // 1000 + step for the step-up (as PetData reads them).
    private const int QiangHuaRowBase = 100000;
    /// <summary>
    /// Example: spirit 3 at level 5 reads row 103005, and at step 2 row 203002. This needs levels
    /// and steps below 1000 and ids below 100; otherwise one spirit's rows, or one kind's rows, run
    /// into the next.
    /// </summary>
    private const int JieRowBase = 200000;

    private readonly List<ShengLingItem> m_Items = new List<ShengLingItem>();
    private readonly List<ShengLingSkillItem> m_SkillItems = new List<ShengLingSkillItem>();

    private GameObject m_CardRoot;
    private GameObject m_SkillPrefab;
    private UIGrid m_SkillGrid;
    private UIItemCtrl m_CostItem;
    private GameObject m_CostRoot;
    private GameObject m_MaxMark;
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UILabel m_JieLabel;
    private UILabel m_AttrLabel;
    private UIButton m_ActionBtn;
    private UIButton m_QiangHuaTab;
    private UIButton m_JieTab;

    /// <summary>
    /// Stays -1 until a card is chosen. It is kept across disable, so reopening the page shows the
    /// same spirit.
    /// </summary>
    private int m_CurId = -1;
    private EShengLingPanelType m_CurType = EShengLingPanelType.Type_Invalid;
    // The chosen spirit was owned when the page last showed it.
    private bool m_CurOwned;

    private PetData PetData
    {
        get { return GameManager.gameManager.PlayerDataPool.PetData; }
    }

    public override void Awake()
    {
        // Prefab order: object 0 holds the cards (one child for each row of the spirit table, in
        // order), 1 and 2 the skill template and grid, 3 the cost item, 4 the cost root, 5 the
        // max-level mark; labels 0-3 name, level, step and attributes; buttons 0-2 the action and
        // the enhancement and step-up tabs.
        AttributeList attr = GetAttrList();
        m_CardRoot = attr.m_lstGameObj[0];
        m_SkillPrefab = attr.m_lstGameObj[1];
        m_SkillGrid = attr.m_lstGameObj[2].GetComponent<UIGrid>();
        m_CostItem = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[3]);
        m_CostRoot = attr.m_lstGameObj[4];
        m_MaxMark = attr.m_lstGameObj[5];
        m_NameLabel = attr.m_lstLabel[0];
        m_LevelLabel = attr.m_lstLabel[1];
        m_JieLabel = attr.m_lstLabel[2];
        m_AttrLabel = attr.m_lstLabel[3];
        m_ActionBtn = attr.m_lstUIButton[0];
        m_QiangHuaTab = attr.m_lstUIButton[1];
        m_JieTab = attr.m_lstUIButton[2];
        m_ActionBtn.onClick.Add(new EventDelegate(OnActionBtnClick));
        m_QiangHuaTab.onClick.Add(new EventDelegate(OnQiangHuaTabClick));
        m_JieTab.onClick.Add(new EventDelegate(OnJieTabClick));
        m_SkillPrefab.SetActive(false);

        List<Tab_ShengLingBase> rows = DataInstance<Tab_ShengLingBase>.Instance.ListData;
        // Cards are bound by position, up to the smaller of the row count and the child count.
        // InitCards depends on card i matching row i.
        for (int i = 0; i < rows.Count && i < m_CardRoot.transform.childCount; i++)
        {
            m_Items.Add(CheckAndAddComp<ShengLingItem>(m_CardRoot.transform.GetChild(i).gameObject));
        }
        // Awake calls OnEnable so that registration and the first draw happen on creation.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowShengLingPanel, OnShengLingChanged);
        CEventManager.Instance.RegisterEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, ShowPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        InitCards(false);
        // With no spirit chosen yet, the first card's ItemBtnOnClick2 runs. Otherwise the kept
        // m_CurId is simply redrawn.
        if (m_CurId < 0 && m_Items.Count > 0)
        {
            m_Items[0].ItemBtnOnClick2();
        }
        else
        {
            ShowDetail();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowShengLingPanel, OnShengLingChanged);
        CEventManager.Instance.UnRegisterEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, ShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
    }

    public override void OnDestroy()
    {
        // Unregisters the four handlers when the page is destroyed.
        OnDisable();
    }

    private void InitCards(bool bJiHuo)
    {
        List<Tab_ShengLingBase> rows = DataInstance<Tab_ShengLingBase>.Instance.ListData;
        for (int i = 0; i < m_Items.Count; i++)
        {
            Tab_ShengLingBase data = rows[i];
            WELTATROShengLingUnit unit = PetData.GetShengLingItem(data.Id);
            // Only the card that was just activated waits for its activation effect.
            m_Items[i].InitShengLingItem(unit, data, bJiHuo && data.Id == m_CurId);
            m_Items[i].SetSelect(data.Id == m_CurId);
        }
    }

    /// <summary>A card was chosen (Event_ShowShengLingPanel with the panel type and the spirit id).</summary>
    private void ShowPanel(EShengLingPanelType type, int id)
    {
        m_CurId = id;
        m_CurType = type;
        ShowDetail();
    }

    /// <summary>A reply changed the spirits: the cards, with the effect of what changed, and the detail.</summary>
    private void OnShengLingChanged()
    {
        // Must run before ShowDetail, which overwrites m_CurOwned. A spirit that was unowned at
        // the last show and exists now was just activated; with ShowDetail first, this would
        // always be false.
        bool activated = !m_CurOwned && PetData.GetShengLingItem(m_CurId) != null;
        InitCards(activated);
        for (int i = 0; i < m_Items.Count; i++)
        {
            if (m_Items[i].Id != m_CurId)
            {
                continue;
            }
            // Only one effect plays: activation first, otherwise the one for the current tab,
            // otherwise none.
            if (activated)
            {
                m_Items[i].PlayJHEffect();
            }
            else if (m_CurType == EShengLingPanelType.Type_Jie)
            {
                m_Items[i].PlayJieEffect();
            }
            else if (m_CurType == EShengLingPanelType.Type_QiangHua)
            {
                m_Items[i].PlayQHEffect();
            }
        }
        ShowDetail();
    }

    private void SetSelectAllFalse()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetSelect(false);
        }
    }

    private void OnItemChange()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].UpdateRedPoint();
        }
        ShowCost();
    }

    private void ShowDetail()
    {
        Tab_ShengLingBase data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(m_CurId);
        // data is null when m_CurId is still -1 or the id is not in the table; the page then keeps
        // what it showed.
        if (data == null)
        {
            return;
        }
        WELTATROShengLingUnit unit = PetData.GetShengLingItem(m_CurId);
        m_CurOwned = unit != null;
        // An unowned spirit can only be activated. An owned one coming from activation, or with no
        // type yet, falls to enhancement; a chosen enhancement or step-up type is kept.
        if (unit == null)
        {
            m_CurType = EShengLingPanelType.Type_JiHuo;
        }
        else if (m_CurType == EShengLingPanelType.Type_JiHuo || m_CurType == EShengLingPanelType.Type_Invalid)
        {
            m_CurType = EShengLingPanelType.Type_QiangHua;
        }

        UIManager.SetLabel(m_NameLabel, data.Name);
        UIManager.SetLabel(m_LevelLabel, unit != null ? "Lv." + unit.Level : string.Empty);
        // The step label appears only from step 1. The raw step goes through GetShengLingJieLvl
        // before GetStepName.
        UIManager.SetLabel(m_JieLabel, unit != null && unit.Step > 0 ? Utils.GetStepName(PetData.GetShengLingJieLvl(unit.Step)) : string.Empty);
        // Both tabs stay hidden until the spirit is owned.
        UIChecker.SetActive(m_QiangHuaTab.gameObject, unit != null);
        UIChecker.SetActive(m_JieTab.gameObject, unit != null);

        // Attributes of the enhancement level, skills of the step.
        Tab_ShengLingLevelUp levelRow = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(QiangHuaRowBase + m_CurId * 1000 + (unit != null ? unit.Level : 0));
        // An unowned spirit reads the level-0 and step-0 rows, so base attributes and skills show
        // before activation. A missing row clears the attributes or hides all skills.
        UIManager.SetLabel(m_AttrLabel, levelRow != null ? GetAttrText(levelRow) : string.Empty);
        Tab_ShengLingLevelUp jieRow = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(JieRowBase + m_CurId * 1000 + (unit != null ? unit.Step : 0));
        ShowSkills(jieRow);
        ShowCost();
    }

    private static string GetAttrText(Tab_ShengLingLevelUp row)
    {
        System.Text.StringBuilder sb = MyStrBuilder.Get();
        // Walks to the end of the shorter list and skips negative ids. Example: ids 5, -1, 7 with
        // values 10, 0, 20 give two lines, one for 5 and one for 7, each as name, " +", value
        // text, joined by a single newline.
        for (int i = 0; i < row.AttrIdList.Count && i < row.AttrValueList.Count; i++)
        {
            if (row.AttrIdList[i] < 0)
            {
                continue;
            }
            if (sb.Length > 0)
            {
                sb.Append("\n");
            }
            sb.Append(UIManager.GetAttrNameById(row.AttrIdList[i]));
            sb.Append(" +");
            sb.Append(UIManager.GetAttrValueTxt(row.AttrValueList[i], (EPropertyType)row.AttrIdList[i]));
        }
        string text = sb.ToString();
        // The builder goes back to the pool only after ToString has taken the text.
        MyStrBuilder.Recycle(sb);
        return text;
    }

    private void ShowSkills(Tab_ShengLingLevelUp row)
    {
        int count = row != null ? row.PassiveSkillList.Count : 0;
        for (int i = 0; i < count; i++)
        {
            // Skill rows are pooled and new ones are made only past the end. Example: showing 3
            // skills, then 1, keeps all 3 items and hides the last 2.
            if (i >= m_SkillItems.Count)
            {
                GameObject go = NGUITools.AddChild(m_SkillGrid.gameObject, m_SkillPrefab);
                m_SkillItems.Add(CheckAndAddComp<ShengLingSkillItem>(go));
            }
            m_SkillItems[i].gameObject.SetActive(true);
            m_SkillItems[i].InitShengLingSkill(row, i);
        }
        for (int i = count; i < m_SkillItems.Count; i++)
        {
            m_SkillItems[i].gameObject.SetActive(false);
        }
        m_SkillGrid.Reposition();
    }

    /// <summary>The cost of the action offered: activation, the next level or the next step.</summary>
    private void ShowCost()
    {
        int itemId;
        int itemCount;
        // When GetCost returns false (top level or step, or no data), the max mark shows and the
        // button and cost are hidden.
        bool isMax = !GetCost(out itemId, out itemCount);
        UIChecker.SetActive(m_MaxMark, isMax);
        // A cost with an item id of 0 or below keeps the button but hides the cost widget.
        UIChecker.SetActive(m_CostRoot, !isMax && itemId > 0);
        UIChecker.SetActive(m_ActionBtn.gameObject, !isMax);
        if (isMax || itemId <= 0)
        {
            return;
        }
        // The shown CItem is reused and reset each time. ItemCount is what the backpack holds and
        // SetNeedCount is the amount required, both set before ChangeItem redraws.
        CItem item = m_CostItem.Item ?? new CItem();
        item.CleanUp();
        item.ItemId = itemId;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        m_CostItem.SetNeedCount(itemCount);
        m_CostItem.ChangeItem(item);
    }

    /// <summary>False when there is no next level or step.</summary>
    private bool GetCost(out int itemId, out int itemCount)
    {
        itemId = -1;
        itemCount = 0;
        WELTATROShengLingUnit unit = PetData.GetShengLingItem(m_CurId);
        if (m_CurType == EShengLingPanelType.Type_JiHuo)
        {
            Tab_ShengLingBase data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(m_CurId);
            if (data == null)
            {
                return false;
            }
            itemId = data.ItemId;
            itemCount = data.ItemCount;
            return true;
        }
        if (unit == null)
        {
            return false;
        }
        int rowBase = m_CurType == EShengLingPanelType.Type_Jie ? JieRowBase : QiangHuaRowBase;
        int cur = m_CurType == EShengLingPanelType.Type_Jie ? unit.Step : unit.Level;
        Tab_ShengLingLevelUp row = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(rowBase + m_CurId * 1000 + cur);
        // The cost comes from the current row, but the next row must also exist. Example: spirit 3
        // at level 5 pays row 103005's items and needs row 103006; at the last level 103006 is
        // missing, so this returns false.
        Tab_ShengLingLevelUp next = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(rowBase + m_CurId * 1000 + cur + 1);
        if (row == null || next == null)
        {
            return false;
        }
        itemId = row.ItemId;
        itemCount = row.ItemCount;
        return true;
    }

    private void OnQiangHuaTabClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Tab clicks change only the type and the cost; labels, attributes and skills stay as
        // ShowDetail drew them.
        m_CurType = EShengLingPanelType.Type_QiangHua;
        ShowCost();
    }

    private void OnJieTabClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_CurType = EShengLingPanelType.Type_Jie;
        ShowCost();
    }

    private void OnActionBtnClick()
    {
        int itemId;
        int itemCount;
        // The cost is computed again from current data rather than read from the display.
        if (!GetCost(out itemId, out itemCount))
        {
            return;
        }
        // When items are short, tip 2430 shows with the item name and nothing is sent. If the item
        // has no table row, the click returns silently.
        if (itemId > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) < itemCount)
        {
            Tab_CommonItem itemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
            if (itemInfo != null)
            {
                MessageTipManager.ShowTips(2430, itemInfo.Name);
            }
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurType == EShengLingPanelType.Type_JiHuo)
        {
            Tab_ShengLingBase data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(m_CurId);
            // Below UnlockLevel the click ends after the sound, with no request and no tip. A
            // missing base row does not block the request.
            if (data != null && GameManager.gameManager.PlayerDataPool.AttrData.Level < data.UnlockLevel)
            {
                return;
            }
            CG_ShengLingUnLock unlock = new CG_ShengLingUnLock();
            unlock.Id = m_CurId;
            NetworkSystem.Instance.SendMessage(unlock);
            return;
        }
        CG_ShengLingLevelUp_Ask ask = new CG_ShengLingLevelUp_Ask();
        ask.Id = m_CurId;
        // Enhancement and step-up share one request, told apart by the type's int value.
        ask.Type = (int)m_CurType;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
