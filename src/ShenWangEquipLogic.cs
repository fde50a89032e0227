/*
 * Builds the scrolling equipment list for one hero and the used/unlocked slot counter with its
 * add-slot button. UpdateView stores the hero id and then refreshes the list and the counter. The
 * list puts the hero's active equipment first and then every remaining table entry for that hero,
 * reusing ShenWangEquipItem components and stacking them by each item's Height. Two events run the
 * same refreshes again without a new hero id, so UpdateView has to be called first.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShenWangEquipLogic : ComponentBase
{
    private int m_ShenWangHeroId;
    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Cache of equipment items in the same order as the children of m_Panel_EquipGrid.
    /// </summary>
    private List<ShenWangEquipItem> m_ShenWangEquipItemList;
    private UIScrollView m_Scroll_EquipList;

    private GameObject m_Item_ShenWangEquipItem;
    private GameObject m_Panel_EquipScroll;
    private GameObject m_Panel_EquipGrid;
    private UILabel m_Lb_Count;
    private UIButton m_Btn_Add;

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();

        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_ShenWangEquipItemList = new List<ShenWangEquipItem>();
        m_Scroll_EquipList = m_Panel_EquipScroll.GetComponent<UIScrollView>();
    }

    private void Start()
    {

    }
    /// <summary>
    /// Sets the hero that every later refresh, event handler and button click reads.
    /// </summary>
    public void UpdateView(int heroId)
    {
        m_ShenWangHeroId = heroId;
        UpdateEquipList();
        UpdateEquipSlotInfo();
    }

    private void UpdateEquipList()
    {
        var tempActiveList = m_ShenWangDianData.GetShenWangHeroActiveEquipList(m_ShenWangHeroId);
        // A pooled list of active table ids, used to skip duplicates in the second pass; it goes
        // back to the pool before the method returns and must not be kept.
        var tempIdList = MyListPool<int>.Get();
        int count = 0;

        if (tempActiveList != null)
        {
            for (int i = 0; i < tempActiveList.Count; i++)
            {
                GetOneEquipItem(count).UpdateItem(tempActiveList[i]);
                tempIdList.Add(tempActiveList[i].TabId);
                count++;
            }
        }

        var tempList = m_ShenWangDianData.GetEquipDataList(m_ShenWangHeroId);

        if (tempList != null)
        {
            for (int i = 0; i < tempList.Count; i++)
            {
                // Table entries already listed as active are skipped, so each equipment id appears
                // once and active entries stay on top.
                if (!tempIdList.Contains(tempList[i].ID))
                {
                    GetOneEquipItem(count).UpdateItem(tempList[i]);
                    count++;
                }
            }
        }

        MyListPool<int>.Recycle(tempIdList);

        // The manager receives the number of filled grid children.
        ShenWangDianManager.HideNoUseItem(m_Panel_EquipGrid.transform, count);

        // Positioning depends on each item's Height, so it runs after every UpdateItem; the scroll
        // view is reset after the items have moved.
        UpdateEquipListPosition(count);

        m_Scroll_EquipList.ResetPosition();
    }

    /// <summary>
    /// Reuses a cached item, or else the grid child at that index, or a clone of the template.
    /// Indexes are requested consecutively from 0, so a new item always lands at the end of the
    /// cache.
    /// </summary>
    private ShenWangEquipItem GetOneEquipItem(int index)
    {
        if (index < m_ShenWangEquipItemList.Count)
        {
            var tempItem = m_ShenWangEquipItemList[index];
            UIChecker.SetActive(tempItem.gameObject, true);
            return tempItem;
        }

        GameObject tempObj;
        if (index < m_Panel_EquipGrid.transform.childCount)
            tempObj = m_Panel_EquipGrid.transform.GetChild(index).gameObject;
        else
            tempObj = NGUITools.AddChild(m_Panel_EquipGrid, m_Item_ShenWangEquipItem);

        UIChecker.SetActive(tempObj);

        var tempItem_1 = CheckAndAddComp<ShenWangEquipItem>(tempObj);
        m_ShenWangEquipItemList.Add(tempItem_1);

        return tempItem_1;
    }

    /// <summary>
    /// Stacks items downward with a 10-pixel gap. Heights of 200 and 150 place item 0 at y = -200
    /// and item 1 at y = -(210 + 150) = -360.
    /// </summary>
    private void UpdateEquipListPosition(int count)
    {
        int curHeight = 0;
        for (int i = 0; i < count && i < m_ShenWangEquipItemList.Count; i++)
        {
            curHeight += m_ShenWangEquipItemList[i].Height;
            m_ShenWangEquipItemList[i].transform.localPosition = new Vector3(0, -curHeight);
            curHeight += 10;
        }
    }

    /// <summary>
    /// The label shows equipped count over unlocked slots, and the add button is shown only while
    /// unlocked slots are fewer than the hero's total.
    /// </summary>
    private void UpdateEquipSlotInfo()
    {
        int totalNum = m_ShenWangDianData.GetHeroEquipSlotTotalCount(m_ShenWangHeroId);

        int curNum = m_ShenWangDianData.GetGroupHeroBaseSlotCount(m_ShenWangHeroId);

        int activeNum = m_ShenWangDianData.GetShenWangHeroEquipedEquipCount(m_ShenWangHeroId);

        UIChecker.SetActive(m_Btn_Add.gameObject, curNum < totalNum);

        UIManager.SetLabel(m_Lb_Count, activeNum.ToString() + "/" + curNum.ToString());
    }

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangEquipSlot, UpdateEquipSlotInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangEquipActive, UpdateEquipList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangEquipSlot, UpdateEquipSlotInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangEquipActive, UpdateEquipList);
    }

    /// <summary>
    /// Tips stop the request when the hero is inactive or already has every slot; otherwise UI 639
    /// opens and its load callback fires the add-unlock-count request.
    /// </summary>
    private void Btn_Add_OnClick()
    {
        if (!m_ShenWangDianData.CheckShenWangHeroIsActive(m_ShenWangHeroId))
        {
            MessageTipManager.ShowTips(30300031);
            return;
        }

        int tempTotalSlot = m_ShenWangDianData.GetHeroEquipSlotTotalCount(m_ShenWangHeroId);
        var tempHeroCount = m_ShenWangDianData.GetGroupHeroBaseSlotCount(m_ShenWangHeroId);
        if (tempHeroCount >= tempTotalSlot)
        {
            MessageTipManager.ShowTips(2003099);
            return;
        }

        UIManager.ShowUI(639, (vSync, vtObjs) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowShenWangEquipOptTips, DreamLandOpt.AddUnlockCount, m_ShenWangHeroId);
        });
    }

    /// <summary>
    /// The index positions must match the order in which the AttributeList on this object was
    /// filled.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList list = transform.GetComponent<AttributeList>();
        m_Item_ShenWangEquipItem = list.m_lstGameObj[0];
        m_Panel_EquipScroll = list.m_lstGameObj[1];
        m_Panel_EquipGrid = list.m_lstGameObj[2];
        m_Lb_Count = list.m_lstLabel[0];
        m_Btn_Add = list.m_lstUIButton[0];
    }

    private void BindEvents()
    {
        m_Btn_Add.onClick.Add(new EventDelegate(Btn_Add_OnClick));
    }

    private void PartMemberDispose()
    {
        m_Item_ShenWangEquipItem = null;
        m_Panel_EquipScroll = null;
        m_Panel_EquipGrid = null;
        m_Lb_Count = null;
        m_Btn_Add = null;
    }
}
