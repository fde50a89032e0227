using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// Buy page of the auction window (page 1 of NewAuctionUIControl). The window runs the channel
/// search when the page opens and hands the first-level classes over with Event_UpdateFirstList2;
/// the page shows them as NewFirstTypeItem rows, a picked class's types (Event_UpdateSecondList) as
/// NewSecondTypeItem rows (a second click on the class folds them, Event_ResetFirstType), whose click searches, and the search answer's listings
/// (Event_UpdateSearchAuctionItem) as NewThirdTypeItemcs rows. A type's filter (Event_UpdateItemSfit:
/// "all" and the auction items of the type; Event_UpdateEquipSfit: the qualities, grades and star
/// counts) shows as NewSiftItem rows, whose click searches and closes it (Event_CloseSiftPanel).
/// AttributeList: objects 0 class grid, 1 class row prefab, 2 type grid, 3 type row prefab,
/// 4 listing grid, 5 listing row prefab, 6 filter grid, 7 filter row prefab.
/// </summary>
public class NewWantBuyLogic : ComponentBase
{
    private UIGrid m_FirstGrid;
    private GameObject m_FirstPrefab;
    private UIGrid m_SecondGrid;
    private GameObject m_SecondPrefab;
    private UIGrid m_ListGrid;
    private GameObject m_ListPrefab;
    private UIGrid m_SiftGrid;
    private GameObject m_SiftPrefab;
    // Each list keeps its hidden rows apart: a row of one list is never taken up as a row of another.
    private GameObject m_ItemRoot, m_SecondRoot, m_ListRoot, m_SiftRoot;

    public override void Awake()
    {
        List<GameObject> objs = GetAttrList().m_lstGameObj;
        m_FirstGrid = objs[0].GetComponent<UIGrid>();
        m_FirstPrefab = objs[1];
        m_SecondGrid = objs[2].GetComponent<UIGrid>();
        m_SecondPrefab = objs[3];
        m_ListGrid = objs[4].GetComponent<UIGrid>();
        m_ListPrefab = objs[5];
        m_SiftGrid = objs[6].GetComponent<UIGrid>();
        m_SiftPrefab = objs[7];
        m_FirstPrefab.SetActive(false);
        m_SecondPrefab.SetActive(false);
        m_ListPrefab.SetActive(false);
        m_SiftPrefab.SetActive(false);
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        m_SecondRoot = UIManager.CreateEmptyNode(gameObject);
        m_ListRoot = UIManager.CreateEmptyNode(gameObject);
        m_SiftRoot = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<Tab_AuctionClass>, int>(EEventType.Event_UpdateFirstList2, UpdateFirstList);
        CEventManager.Instance.RegisterEvent<Tab_AuctionClass, int, int>(EEventType.Event_UpdateSecondList, UpdateSecondList);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ResetFirstType, ResetFirstType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetFirstTypeSelectAllFalse, SetFirstTypeSelectAllFalse);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSecondTypeSelectAllFalse, SetSecondTypeSelectAllFalse);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSearchAuctionItem, UpdateSearchList);
        CEventManager.Instance.RegisterEvent<Tab_AuctionType>(EEventType.Event_UpdateItemSfit, UpdateItemSift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEquipSfit, UpdateEquipSift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseSiftPanel, CloseSift);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<Tab_AuctionClass>, int>(EEventType.Event_UpdateFirstList2, UpdateFirstList);
        CEventManager.Instance.UnRegisterEvent<Tab_AuctionClass, int, int>(EEventType.Event_UpdateSecondList, UpdateSecondList);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ResetFirstType, ResetFirstType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetFirstTypeSelectAllFalse, SetFirstTypeSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSecondTypeSelectAllFalse, SetSecondTypeSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSearchAuctionItem, UpdateSearchList);
        CEventManager.Instance.UnRegisterEvent<Tab_AuctionType>(EEventType.Event_UpdateItemSfit, UpdateItemSift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEquipSfit, UpdateEquipSift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseSiftPanel, CloseSift);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateFirstList(List<Tab_AuctionClass> vList, int nSelectId)
    {
        NGUITools.HideChildren(m_FirstGrid, m_ItemRoot, 0);
        for (int i = 0; i < vList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_FirstGrid, m_ItemRoot, m_FirstPrefab);
            CheckAndAddComp<NewFirstTypeItem>(go).InitFirstType(vList[i], i);
        }
        m_FirstGrid.Reposition();
    }

    // The class's type ids; -1 ends the list.
    private void UpdateSecondList(Tab_AuctionClass vFirst, int nIndex, int nSelect)
    {
        NGUITools.HideChildren(m_SecondGrid, m_SecondRoot, 0);
        for (int i = 0; i < vFirst.TypeList.Count && vFirst.TypeList[i] != -1; i++)
        {
            GameObject go = NGUITools.GetChild(m_SecondGrid, m_SecondRoot, m_SecondPrefab);
            NewSecondTypeItem item = CheckAndAddComp<NewSecondTypeItem>(go);
            item.InitSeconeeType(vFirst.TypeList[i]);
            item.SetSelectFales();
        }
        m_SecondGrid.Reposition();
    }

    // A second click on the picked class folds its types away.
    private void ResetFirstType(int nIndex)
    {
        NGUITools.HideChildren(m_SecondGrid, m_SecondRoot, 0);
    }

    private void SetFirstTypeSelectAllFalse()
    {
        for (int i = 0; i < m_FirstGrid.transform.childCount; i++)
        {
            CheckAndAddComp<NewFirstTypeItem>(m_FirstGrid.transform.GetChild(i).gameObject).ItemSetUnSelect();
        }
    }

    private void SetSecondTypeSelectAllFalse()
    {
        for (int i = 0; i < m_SecondGrid.transform.childCount; i++)
        {
            CheckAndAddComp<NewSecondTypeItem>(m_SecondGrid.transform.GetChild(i).gameObject).SetSelectFales();
        }
    }

    private void UpdateSearchList()
    {
        NGUITools.HideChildren(m_ListGrid, m_ListRoot, 0);
        NewAuctionUIControl parent = ComponentFactory.Inst.GetComponent<NewAuctionUIControl>(UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI));
        List<WELTATROAuctionItem> items = GameManager.gameManager.AuctionManager.AuctionData.SearchItems;
        for (int i = 0; i < items.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_ListGrid, m_ListRoot, m_ListPrefab);
            CheckAndAddComp<NewThirdTypeItemcs>(go).InitItem(items[i], parent);
        }
        m_ListGrid.Reposition();
    }

    // "All" (10), then the type's auction items (0).
    private void UpdateItemSift(Tab_AuctionType vType)
    {
        NGUITools.HideChildren(m_SiftGrid, m_SiftRoot, 0);
        AddSiftItem(0, vType, 10);
        List<Tab_AuctionItem> items = DataInstance<Tab_AuctionItem>.Instance.ListData;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].AuctionType == vType.ID)
            {
                AddSiftItem(items[i].ID, vType, 0);
            }
        }
        m_SiftGrid.Reposition();
    }

    // Qualities (1), grades (2) and star counts (3), each from -1, its "all".
    private void UpdateEquipSift()
    {
        NGUITools.HideChildren(m_SiftGrid, m_SiftRoot, 0);
        for (int i = -1; i <= (int)EGS_PropertyItemColor.EPIC_Gold; i++)
        {
            AddSiftItem(i, null, 1);
        }
        for (int i = -1; i <= (int)EGS_ItemClearLevel.EICL_YuanShi; i++)
        {
            AddSiftItem(i, null, 2);
        }
        for (int i = -1; i <= (int)EGS_StarCountName.ThrStarName; i++)
        {
            AddSiftItem(i, null, 3);
        }
        m_SiftGrid.Reposition();
    }

    private void AddSiftItem(int nId, Tab_AuctionType vType, int nType)
    {
        GameObject go = NGUITools.GetChild(m_SiftGrid, m_SiftRoot, m_SiftPrefab);
        CheckAndAddComp<NewSiftItem>(go).InitSiftItem(nId, vType, nType);
    }

    private void CloseSift()
    {
        NGUITools.HideChildren(m_SiftGrid, m_SiftRoot, 0);
    }
}
