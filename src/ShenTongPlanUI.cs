/*
 * Lets the player edit the shen-tong plans held in PlayerData.ChangeShenTong, where each plan is a
 * name and a list of skill ids and an id of zero or less marks an empty slot. Tabs, plan slots and
 * the list of owned shen-tong skills are pooled child objects that are reused by index and hidden
 * when there are more than needed. Skill edits never change the pool's plans in place. They copy
 * every plan, change the copy and send the whole set with the active id in one message, and the
 * page redraws when Event_ShenTongRed arrives. m_CurPlan and m_SelectSlot carry the player's
 * choice from a tab click to a slot click to a list click.
 */
using System.Collections.Generic;
using Games.SkillModle;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神通方案 page of the skill window: a tab for each plan (ShenTongPlanTab), the skills of the
/// chosen plan (ShenTongPlanItem) and the player's shen-tong skills to put into it
/// (ShenTongPlanChildItem, marked when the plan holds them). A click on a skill of the list takes it
/// out of the plan or puts it into the slot picked (the first empty slot when none is picked); the
/// plans go to the server, whose answer (GC_ChangeActiveChangeShenTong) refreshes the page. The
/// name button renames the plan in use, the use button makes the chosen plan the one in use.
/// </summary>
public class ShenTongPlanUI : ComponentBase
{
    /// <summary>
    /// Templates and the grids their copies go into. Only the copies are ever shown.
    /// </summary>
    private GameObject m_TabPrefab;
    private UIGrid m_TabGrid;
    private GameObject m_PlanItemPrefab;
    private UIGrid m_PlanGrid;
    private GameObject m_ChildItemPrefab;
    private UIGrid m_ChildGrid;
    private UIInput m_NameInput;

    /// <summary>
    /// Pools of created entries. Entry i is reused for the i-th tab, slot or listed skill, so
    /// objects are created only when a list grows past its largest size so far.
    /// </summary>
    private readonly List<ShenTongPlanTab> m_Tabs = new List<ShenTongPlanTab>();
    private readonly List<ShenTongPlanItem> m_PlanItems = new List<ShenTongPlanItem>();
    private readonly List<ShenTongPlanChildItem> m_ChildItems = new List<ShenTongPlanChildItem>();

    // The plan shown and the slot of it picked (-1 when none).
    private int m_CurPlan = -1;
    private int m_SelectSlot = -1;

    public override void Awake()
    {
        // The indexes follow the attribute lists of the page's prefab.
        AttributeList attr = GetAttrList();
        m_TabPrefab = attr.m_lstGameObj[0];
        m_TabGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_PlanItemPrefab = attr.m_lstGameObj[2];
        m_PlanGrid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        m_ChildItemPrefab = attr.m_lstGameObj[4];
        m_ChildGrid = attr.m_lstGameObj[5].GetComponent<UIGrid>();
        m_NameInput = attr.m_lstGameObj[6].GetComponent<UIInput>();
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnRenameBtnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnUseBtnClick));

        // The templates are hidden so that only the copies show, and each copy is switched on
        // where it is used.
        m_TabPrefab.SetActive(false);
        m_PlanItemPrefab.SetActive(false);
        m_ChildItemPrefab.SetActive(false);
        // Registers the events and builds the tabs right after the references are bound, since
        // OnEnable reads them.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenTongRed, OnPlansChanged);
        CEventManager.Instance.RegisterEvent<string>(EEventType.Event_ChangeShenTongName, OnChangeName);
        InitTabs();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenTongRed, OnPlansChanged);
        CEventManager.Instance.UnRegisterEvent<string>(EEventType.Event_ChangeShenTongName, OnChangeName);
        // Every pooled slot item gets RemoveEffectCor, the hidden ones too.
        for (int i = 0; i < m_PlanItems.Count; i++)
        {
            m_PlanItems[i].RemoveEffectCor();
        }
    }

    public override void OnDestroy()
    {
        // Runs the same teardown as OnDisable, so the event handlers are removed along with the
        // page.
        OnDisable();
    }

    /// <summary>
    /// After a job change the skills of the plans become the new job's skills
    /// (PlayerData.GetChangeJobBaseSkill); the changed plans go to the server.
    /// </summary>
    public static void ChangeSTAfterChangeJob()
    {
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        List<WELTATROChangeShenTongInfo> plans = pool.ChangeShenTong;
        if (plans == null || plans.Count == 0)
        {
            return;
        }
        bool changed = false;
        List<WELTATROChangeShenTongInfo> newPlans = new List<WELTATROChangeShenTongInfo>();
        for (int i = 0; i < plans.Count; i++)
        {
            // Works on copies, so the pool keeps the old ids until the server answers.
            WELTATROChangeShenTongInfo plan = CopyPlan(plans[i]);
            for (int j = 0; j < plan.ActiveSkill.Count; j++)
            {
                int skillId = plan.ActiveSkill[j];
                // Empty slots (zero or below) are left as they are.
                if (skillId <= 0)
                {
                    continue;
                }
                // Example: if GetChangeJobBaseSkill maps 101 to 201 and 305 to itself, a plan
                // [101, 0, 305] becomes [201, 0, 305] and changed turns true.
                int newId = pool.GetChangeJobBaseSkill(skillId);
                if (newId != skillId)
                {
                    plan.ActiveSkill[j] = newId;
                    changed = true;
                }
            }
            newPlans.Add(plan);
        }
        // Sends only when at least one id differs, and keeps the active plan id as it is.
        if (changed)
        {
            SendPlans(newPlans, pool.ActiveChangeShenTongId);
        }
    }

    /// <summary>
    /// Carries over only the name and the slot ids. The ids are added into the new plan's own list,
    /// so the copy can be edited and sent.
    /// </summary>
    private static WELTATROChangeShenTongInfo CopyPlan(WELTATROChangeShenTongInfo plan)
    {
        WELTATROChangeShenTongInfo copy = new WELTATROChangeShenTongInfo();
        copy.Name = plan.Name;
        copy.ActiveSkill.AddRange(plan.ActiveSkill);
        return copy;
    }

    /// <summary>
    /// Every change goes out as the full plan list plus the index of the plan in use.
    /// </summary>
    private static void SendPlans(List<WELTATROChangeShenTongInfo> plans, int activeId)
    {
        CG_ChangeActiveChangeShenTong msg = new CG_ChangeActiveChangeShenTong();
        msg.ChangeShenTongInfo.AddRange(plans);
        msg.ActiveId = activeId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Builds one tab per plan, reusing pooled tabs and hiding the rest, then opens one plan.
    /// </summary>
    private void InitTabs()
    {
        List<WELTATROChangeShenTongInfo> plans = GameManager.gameManager.PlayerDataPool.ChangeShenTong;
        for (int i = 0; i < plans.Count; i++)
        {
            ShenTongPlanTab tab;
            if (i < m_Tabs.Count)
            {
                tab = m_Tabs[i];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_TabGrid.gameObject, m_TabPrefab);
                tab = CheckAndAddComp<ShenTongPlanTab>(go);
                m_Tabs.Add(tab);
            }
            tab.gameObject.SetActive(true);
            tab.Init(i, plans[i], OnTabClick);
        }
        for (int i = plans.Count; i < m_Tabs.Count; i++)
        {
            m_Tabs[i].gameObject.SetActive(false);
        }
        m_TabGrid.Reposition();

        if (plans.Count == 0)
        {
            return;
        }
        // Opens on the plan shown before, else on the plan in use.
        int select = m_CurPlan >= 0 && m_CurPlan < plans.Count ? m_CurPlan : GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId;
        // Falls back to the first plan when the active id is out of range. For example, an active
        // id of 5 with three plans opens plan 0.
        if (select < 0 || select >= plans.Count)
        {
            select = 0;
        }
        // The plan opens through the tab's own OnClick, the same path a player's click takes.
        m_Tabs[select].OnClick();
    }

    /// <summary>
    /// A new tab drops the picked slot, because slot indexes belong to one plan.
    /// </summary>
    private void OnTabClick(int index, WELTATROChangeShenTongInfo info)
    {
        m_CurPlan = index;
        m_SelectSlot = -1;
        ShowPlan(info);
        ShowChildList();
    }

    /// <summary>
    /// Lays out the slots of one plan. Item i always belongs to slot i, so m_Index matches the slot
    /// even when earlier slots are hidden.
    /// </summary>
    private void ShowPlan(WELTATROChangeShenTongInfo info)
    {
        int count = 0;
        for (int i = 0; i < info.ActiveSkill.Count; i++)
        {
            ShenTongPlanItem item;
            if (i < m_PlanItems.Count)
            {
                item = m_PlanItems[i];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_PlanGrid.gameObject, m_PlanItemPrefab);
                item = CheckAndAddComp<ShenTongPlanItem>(go);
                m_PlanItems.Add(item);
            }
            item.m_Index = i;
            // A slot holding zero or less, or an id with no Tab_SkillEx row, counts as empty.
            Tab_SkillEx skillEx = info.ActiveSkill[i] > 0 ? DataInstance<Tab_SkillEx>.Instance.GetDataById(info.ActiveSkill[i]) : null;
            // An empty slot stays out of the row.
            item.gameObject.SetActive(skillEx != null);
            if (skillEx != null)
            {
                // Copies i, because the delegate would otherwise see the loop variable's final
                // value.
                int slot = i;
                item.Init(skillEx, delegate (Tab_SkillEx skill) { OnPlanItemClick(slot); });
                // count numbers only the shown items. For slots [101, 0, 303], slots 0 and 2 get
                // tween indexes 0 and 1.
                item.PlayTween(count);
                count++;
            }
        }
        // Slot items past this plan's slot count are hidden.
        for (int i = info.ActiveSkill.Count; i < m_PlanItems.Count; i++)
        {
            m_PlanItems[i].gameObject.SetActive(false);
        }
        m_PlanGrid.Reposition();
    }

    /// <summary>
    /// Lists the owned skills whose Tab_SkillEx row is marked IsShenTong. count, not i, indexes the
    /// pool, because the other skills are skipped.
    /// </summary>
    private void ShowChildList()
    {
        int count = 0;
        OwnSkillData[] ownSkills = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
        for (int i = 0; ownSkills != null && i < ownSkills.Length; i++)
        {
            Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(ownSkills[i].SkillId);
            if (skillEx == null || !skillEx.IsShenTong)
            {
                continue;
            }
            ShenTongPlanChildItem item;
            if (count < m_ChildItems.Count)
            {
                item = m_ChildItems[count];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_ChildGrid.gameObject, m_ChildItemPrefab);
                item = CheckAndAddComp<ShenTongPlanChildItem>(go);
                m_ChildItems.Add(item);
            }
            item.gameObject.SetActive(true);
            // m_CurPlan is passed so each entry can show whether that plan holds it.
            item.Init(skillEx, ownSkills[i], OnChildItemClick, m_CurPlan);
            count++;
        }
        for (int i = count; i < m_ChildItems.Count; i++)
        {
            m_ChildItems[i].gameObject.SetActive(false);
        }
        m_ChildGrid.Reposition();
    }

    /// <summary>
    /// Only remembers the slot; the next click on the skill list uses it.
    /// </summary>
    private void OnPlanItemClick(int slot)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_SelectSlot = slot;
    }

    /// <summary>
    /// Puts the clicked skill into the shown plan or takes it out, then sends all plans. The page
    /// itself changes only when the server's answer comes back.
    /// </summary>
    private void OnChildItemClick(Tab_SkillEx skill)
    {
        List<WELTATROChangeShenTongInfo> plans = GameManager.gameManager.PlayerDataPool.ChangeShenTong;
        if (m_CurPlan < 0 || m_CurPlan >= plans.Count)
        {
            return;
        }
        // Copies every plan, because the message carries the whole set.
        List<WELTATROChangeShenTongInfo> newPlans = new List<WELTATROChangeShenTongInfo>();
        for (int i = 0; i < plans.Count; i++)
        {
            newPlans.Add(CopyPlan(plans[i]));
        }
        List<int> slots = newPlans[m_CurPlan].ActiveSkill;

        // Example: with slots [101, 0, 0] and no slot picked, clicking 205 fills slot 1 to give
        // [101, 205, 0], and clicking 101 then gives [0, 205, 0].
        int index = slots.IndexOf(skill.SkillExID);
        if (index >= 0)
        {
            // In the plan already: it comes out.
            slots[index] = 0;
        }
        else
        {
            // A picked slot is used even when it already holds a skill, which is then replaced.
            // With no pick, or a pick out of range, the first empty slot is used.
            int slot = m_SelectSlot >= 0 && m_SelectSlot < slots.Count ? m_SelectSlot : FirstEmptySlot(slots);
            if (slot < 0)
            {
                // A full plan with no slot picked sends nothing.
                return;
            }
            slots[slot] = skill.SkillExID;
        }
        // A pick is used for one change only.
        m_SelectSlot = -1;
        SendPlans(newPlans, GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId);
    }

    /// <summary>
    /// Returns the index of the first slot holding zero or less, or -1 when every slot is filled.
    /// </summary>
    private static int FirstEmptySlot(List<int> slots)
    {
        for (int i = 0; i < slots.Count; i++)
        {
            if (slots[i] <= 0)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>The plans came back from the server: the page shows them again.</summary>
    private void OnPlansChanged()
    {
        // Tabs are renamed only up to the smaller of the plan and tab counts. The shown plan is
        // then redrawn, and Event_UpdateShenTongSelect carries its index.
        List<WELTATROChangeShenTongInfo> plans = GameManager.gameManager.PlayerDataPool.ChangeShenTong;
        for (int i = 0; i < plans.Count && i < m_Tabs.Count; i++)
        {
            m_Tabs[i].ChangeName(plans[i].Name);
        }
        if (m_CurPlan >= 0 && m_CurPlan < plans.Count)
        {
            ShowPlan(plans[m_CurPlan]);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateShenTongSelect, m_CurPlan);
        }
    }

    private void OnRenameBtnClick()
    {
        // Input that is missing, empty or only spaces sends nothing, and the name that is sent is
        // trimmed.
        string name = m_NameInput != null ? m_NameInput.value : null;
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(name.Trim()))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The message carries only the name, with no plan index.
        CG_SetShenTongName msg = new CG_SetShenTongName();
        msg.name = name.Trim();
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>The server renamed the plan in use.</summary>
    private void OnChangeName(string name)
    {
        // Writes the new name into the pool's plan in use and onto its tab, then clears the input.
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        int active = pool.ActiveChangeShenTongId;
        if (active < 0 || active >= pool.ChangeShenTong.Count)
        {
            return;
        }
        pool.ChangeShenTong[active].Name = name;
        if (active < m_Tabs.Count)
        {
            m_Tabs[active].ChangeName(name);
        }
        if (m_NameInput != null)
        {
            m_NameInput.value = string.Empty;
        }
    }

    private void OnUseBtnClick()
    {
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        // Does nothing for an out-of-range plan or for the plan already in use.
        if (m_CurPlan < 0 || m_CurPlan >= pool.ChangeShenTong.Count || m_CurPlan == pool.ActiveChangeShenTongId)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The active id is set locally before sending, while skill edits wait for the server.
        pool.ActiveChangeShenTongId = m_CurPlan;
        List<WELTATROChangeShenTongInfo> plans = new List<WELTATROChangeShenTongInfo>();
        for (int i = 0; i < pool.ChangeShenTong.Count; i++)
        {
            plans.Add(CopyPlan(pool.ChangeShenTong[i]));
        }
        // All plans go out as they are, with the shown plan as the active index.
        SendPlans(plans, m_CurPlan);
        MessageTipManager.ShowTips(1739, pool.ChangeShenTong[m_CurPlan].Name);
    }
}
