/*
 * Builds the overview from config tables and player data. UpdateView picks board or group mode,
 * refills pooled tab and list items by index, hides the leftovers, repositions both grids and sets
 * the title and combat labels. Items are cloned from hidden templates the first time an index is
 * needed and are reused after that, so the pools only grow. Awake must bind the widgets before
 * InitData hides the templates. OnSecondItemSelect then highlights the clicked row and reports a
 * group or hero id, chosen by the mode of the last UpdateView.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神网殿总览面板 (upper panel of ShenWangDianMainLogic). On the whole board it shows a tab for every
/// group (ShenWangItemThirdLogic) and a left list of the groups with their active heroes
/// (ShenWangItemSecondLogic); inside a group, a tab for every hero of it and the left list of the
/// heroes' equipment. A click on the left list goes back to the main logic as
/// Event_ShenWangSecondItemSelectRes with the group id (board) or the hero id (group).
/// </summary>
public class ShenWangOverviewLogic : ComponentBase
{
    /// <summary>
    /// Cached once in InitData and used for heroes, equipment and combat values.
    /// </summary>
    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Set by UpdateView before building, so a later list click reports ids that match the mode now
    /// on screen.
    /// </summary>
    private ShenWangDianCameraShowItemType m_ShowType;

    /// <summary>
    /// Pooled tabs reused by index; entries past the current fill are hidden, not destroyed.
    /// </summary>
    private readonly List<ShenWangItemThirdLogic> m_BottomItems = new List<ShenWangItemThirdLogic>();
    /// <summary>
    /// Pooled left rows; in group mode the index is a running count over every hero's equipment.
    /// </summary>
    private readonly List<ShenWangItemSecondLogic> m_LeftItems = new List<ShenWangItemSecondLogic>();

    private UIGrid m_Grid_Bottom;
    /// <summary>
    /// Template that GetBottomItem clones; InitData hides it so only the clones show.
    /// </summary>
    private GameObject m_Obj_BottomItem;
    private UIGrid m_Grid_Left;
    private GameObject m_Obj_LeftItem;
    private UILabel m_Lb_Title;
    private UILabel m_Lb_Combat;

    #region unity回调函数

    /// <summary>
    /// InitAttributes must run first because InitData deactivates the templates it binds; OnEnable
    /// is called directly to register the list-click handler.
    /// </summary>
    public override void Awake()
    {
        InitAttributes();
        InitData();
        OnEnable();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_ShowType = ShenWangDianCameraShowItemType.MainObject;
        m_Obj_BottomItem.SetActive(false);
        m_Obj_LeftItem.SetActive(false);
    }

    #endregion

    #region 接口

    /// <summary>The board (MainObject) or the group subId (SubObject).</summary>
    public void UpdateView(ShenWangDianCameraShowItemType showType, int subId)
    {
        m_ShowType = showType;
        if (showType == ShenWangDianCameraShowItemType.SubObject)
        {
            ShowGroup(subId);
        }
        else
        {
            ShowBoard();
        }
        // Board mode marks the tab whose id equals subId, e.g. UpdateView(MainObject, 3) selects
        // group 3's tab; group mode passes -1, so no hero tab is marked unless a hero id is -1.
        UpdateBottomItemSelectState(showType == ShenWangDianCameraShowItemType.SubObject ? -1 : subId);
    }

    /// <summary>Marks the tab of the group or hero id as chosen.</summary>
    public void UpdateBottomItemSelectState(int id)
    {
        for (int i = 0; i < m_BottomItems.Count; i++)
        {
            // Hidden pool entries keep the Id from an earlier fill, so they are skipped.
            if (m_BottomItems[i].gameObject.activeSelf)
            {
                m_BottomItems[i].SetSelect(m_BottomItems[i].Id == id);
            }
        }
    }

    #endregion

    private void ShowBoard()
    {
        List<Tab_HuanJingType> groups = DataInstance<Tab_HuanJingType>.Instance.ListData;
        long combat = 0;
        // Moves in step with i here; it is kept separate to mirror ShowGroup, where the two
        // differ.
        int count = 0;
        for (int i = 0; i < groups.Count; i++)
        {
            Tab_HuanJingType group = groups[i];
            ShenWangItemThirdLogic bottom = GetBottomItem(i);
            bottom.InitItem(ShenWangDianCameraShowItemType.MainObject, group.Id);
            bottom.UpdateRedPoint();

            ShenWangItemSecondLogic left = GetLeftItem(count);
            left.InitItem(ShenWangDianCameraShowItemType.MainObject, count, group.WorldId, group.Id);
            count++;
            // The board's combat is the sum over all groups, e.g. groups at 120 and 80 give 200.
            combat += m_ShenWangDianData.GetGroupCombatValue(group.Id);
        }
        // Hides entries left over from a larger earlier fill, e.g. a group with 6 heroes followed
        // by a board of 4 groups hides tabs 4 and 5.
        HideFrom(m_BottomItems, groups.Count);
        HideFrom(m_LeftItems, count);
        // Reposition after the active states change, so the grids close the gaps left by hidden
        // items.
        m_Grid_Bottom.Reposition();
        m_Grid_Left.Reposition();

        UIManager.SetLabel(m_Lb_Title, string.Empty);
        UIManager.SetLabel(m_Lb_Combat, combat.ToString());
    }

    private void ShowGroup(int groupId)
    {
        // A null result is treated as a group with no heroes.
        List<Tab_HuanJingBase> heroes = m_ShenWangDianData.GetHerosByType(groupId);
        int heroCount = heroes != null ? heroes.Count : 0;
        int count = 0;
        // One tab per hero at index i; the left rows run across the equipment of all heroes, e.g.
        // heroes with 2 and 3 pieces fill rows 0-4.
        for (int i = 0; i < heroCount; i++)
        {
            Tab_HuanJingBase hero = heroes[i];
            ShenWangItemThirdLogic bottom = GetBottomItem(i);
            bottom.InitItem(ShenWangDianCameraShowItemType.SubObject, hero.Id);
            bottom.UpdateRedPoint();

            List<Tab_HuanJingEquip> equips = m_ShenWangDianData.GetEquipDataList(hero.Id);
            for (int j = 0; equips != null && j < equips.Count; j++)
            {
                ShenWangItemSecondLogic left = GetLeftItem(count);
                // Passes -1 where board mode passes the group's WorldId; each row carries its hero
                // id for the click report.
                left.InitItem(ShenWangDianCameraShowItemType.SubObject, count, -1, groupId, hero.Id, equips[j].ID);
                count++;
            }
        }
        HideFrom(m_BottomItems, heroCount);
        HideFrom(m_LeftItems, count);
        m_Grid_Bottom.Reposition();
        m_Grid_Left.Reposition();

        Tab_HuanJingType group = DataInstance<Tab_HuanJingType>.Instance.GetDataById(groupId);
        // A group id with no table row leaves the title blank.
        UIManager.SetLabel(m_Lb_Title, group != null ? group.Name : string.Empty);
        UIManager.SetLabel(m_Lb_Combat, m_ShenWangDianData.GetGroupCombatValue(groupId).ToString());
    }

    private ShenWangItemThirdLogic GetBottomItem(int index)
    {
        // Callers ask for indices 0, 1, 2 in order, so index is at most Count and a single clone
        // covers the missing slot.
        if (index >= m_BottomItems.Count)
        {
            GameObject go = NGUITools.AddChild(m_Grid_Bottom.gameObject, m_Obj_BottomItem);
            m_BottomItems.Add(CheckAndAddComp<ShenWangItemThirdLogic>(go));
        }
        ShenWangItemThirdLogic item = m_BottomItems[index];
        // Re-shows an item that HideFrom may have hidden in an earlier fill.
        UIChecker.SetActive(item.gameObject, true);
        return item;
    }

    private ShenWangItemSecondLogic GetLeftItem(int index)
    {
        if (index >= m_LeftItems.Count)
        {
            GameObject go = NGUITools.AddChild(m_Grid_Left.gameObject, m_Obj_LeftItem);
            m_LeftItems.Add(CheckAndAddComp<ShenWangItemSecondLogic>(go));
        }
        ShenWangItemSecondLogic item = m_LeftItems[index];
        UIChecker.SetActive(item.gameObject, true);
        return item;
    }

    private static void HideFrom<T>(List<T> items, int count) where T : ComponentBase
    {
        // Does nothing when count is at or past the list size.
        for (int i = count; i < items.Count; i++)
        {
            UIChecker.SetActive(items[i].gameObject, false);
        }
    }

    private void OnSecondItemSelect(ShenWangItemSecondLogic item)
    {
        // The event is global, so rows that do not belong to this panel's pool are ignored.
        if (item == null || !m_LeftItems.Contains(item))
        {
            return;
        }
        for (int i = 0; i < m_LeftItems.Count; i++)
        {
            // Single selection: only the clicked row stays selected.
            m_LeftItems[i].SetSelect(m_LeftItems[i] == item);
        }
        item.SetEffect();
        // Group mode reports the row's hero; board mode reports its group.
        int id = m_ShowType == ShenWangDianCameraShowItemType.SubObject ? item.HeroId : item.GroupId;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShenWangSecondItemSelectRes, id);
    }

    public override void OnDestroy()
    {
        // Clears the widget references, then unregisters the handler that Awake added through
        // OnEnable.
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<ShenWangItemSecondLogic>(EEventType.Event_ShenWangSecondItemSelect, OnSecondItemSelect);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<ShenWangItemSecondLogic>(EEventType.Event_ShenWangSecondItemSelect, OnSecondItemSelect);
    }

    #region 数据绑定

    private void InitAttributes()
    {
        // List indices must match the prefab's AttributeList order.
        AttributeList attributeList = transform.GetComponent<AttributeList>();

        m_Grid_Bottom = attributeList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Obj_BottomItem = attributeList.m_lstGameObj[1];
        m_Grid_Left = attributeList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_Obj_LeftItem = attributeList.m_lstGameObj[3];

        m_Lb_Title = attributeList.m_lstLabel[0];
        m_Lb_Combat = attributeList.m_lstLabel[1];
    }

    private void PartMemberDispose()
    {
        // Only widget references are cleared; the pooled item lists keep their entries.
        m_Grid_Bottom = null;
        m_Obj_BottomItem = null;
        m_Grid_Left = null;
        m_Obj_LeftItem = null;

        m_Lb_Title = null;
        m_Lb_Combat = null;
    }

    #endregion
}
