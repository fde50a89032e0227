/*
 * Runs a tabbed popup with one ChongJiGiftLogic sub-page per tab. Tab buttons are children of
 * m_rightTabs, each renamed to its index so clicks can be mapped back. Selecting tab i stores i +
 * 1 in PlayerDataPool.ChongJiGiftTABID before activating the page, which is where the page reads
 * its gift row. Once any paid gift reports a purchase, every selection is forced onto that gift's
 * tab. Red points are recomputed for every tab on Event_ChongJiGiftBtnUpdate, with the same rule
 * the page uses to show its get button.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ChongJiMainPanel : PopUIControl
{
    UICommonTitle m_Title = null;
    GameObject m_rightTabs = null;
    ChongJiGiftLogic m_FirstPanel;
    ChongJiGiftLogic m_SecondPanel;
    ChongJiGiftLogic m_ThirdPanel;
    ChongJiGiftLogic m_FourthPanel;
    /// <summary>
    /// Values 0 to 3 are compared against the page index in InitPageOfCommond.
    /// </summary>
    public enum TabType
    {
        First,
        Second,
        Third,
        Fourth
    }
    protected override int SubPanelBaseId
    {
        get
        {
            return (int)UIInfo.ChongJiGiftPanel;
        }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Binds fields and builds the tabs, then picks the first selection and sets red points; the
    /// tabs must exist before Start indexes m_tabsList.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
        UpdateRedPoint();
    }


    private void InitInspector()
    {
        AttributeList vAttrList = GetAttrList();
        m_Title = CheckAndAddComp<UICommonTitle>(vAttrList.m_lstGameObj[0]);
        m_rightTabs = vAttrList.m_lstGameObj[1];
        m_Title.Init((int)UIInfo.ChongJiMainPanel, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_Title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        InitTabs(m_Title);
    }

    private List<ChongJiTabItem> m_tabsList = new List<ChongJiTabItem>();

    /// <summary>
    /// Renames each child to its index string, which OnTabItemClick parses back; DimondTabLabelList
    /// needs an entry for every child.
    /// </summary>
    void InitTabs(UICommonTitle commonTitle)
    {
        m_tabsList.Clear();

        for (int i = 0; i < m_rightTabs.transform.childCount; i++)
        {
            GameObject tabBtnItem = m_rightTabs.transform.GetChild(i).gameObject;
            ChongJiTabItem tabItem = CheckAndAddComp<ChongJiTabItem>(tabBtnItem);
            tabBtnItem.name = i.ToString();
            tabItem.Init(commonTitle.uiInfo.DimondTabLabelList[i]);
            m_tabsList.Add(tabItem);
            UIEventListener.Get(tabBtnItem).onClick = OnTabItemClick;
        }
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateRedPoint);
    }
    /// <summary>
    /// The cached value modulo 10 picks the tab, e.g. 12 gives 2, the third tab. C# remainders keep
    /// the sign of the dividend, so only a negative cache reaches the else branch. That branch uses
    /// the bought gift's id minus one, because gift ids start at 1.
    /// </summary>
    private void Start()
    {
        int initId = UIManager.GetCacheUIInfo() % 10;
        if (initId >= 0)
        {
            OnTabItemClick(m_tabsList[initId].gameObject);
        }
        else
        {
            int shouldId = GetAlreadyBugId();
            if (shouldId < 0)
            {
                OnTabItemClick(m_tabsList[0].gameObject);
            }
            else
            {
                OnTabItemClick(m_tabsList[shouldId - 1].gameObject);
            }
        }
    }

    private void UpdateRedPoint()
    {
        for (int i = 0; i < m_tabsList.Count; i++)
        {
            m_tabsList[i].SetRedPoint(SetRedPoint(i));
        }
    }

    /// <summary>
    /// Tab index maps to gift id index + 1; no row gives false. A free gift shows the point while
    /// its MDIndex bit is clear, and a paid gift shows it only when the purchase value is positive
    /// and the bit is also clear.
    /// </summary>
    private bool SetRedPoint(int index)
    {
        Tab_ChongJiGift tab_ChongJiGift = Garrevex.DataInstance<Tab_ChongJiGift>.Instance.GetDataById(index + 1);
        if(tab_ChongJiGift == null)
        {
            return false;
        }
        bool redPointShow = false;
        int vMdState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward);
        bool vMd = ((vMdState & (1 << tab_ChongJiGift.MDIndex)) == 0);
        if (tab_ChongJiGift.RmbId > 0)
        {
            Tab_RMB vRmb = Garrevex.DataInstance<Tab_RMB>.Instance.GetDataById(tab_ChongJiGift.RmbId);
            if (vRmb != null)
            {
                redPointShow = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmb.MDId) > 0 & vMd;
            }
        }
        else
        {
            redPointShow = vMd;
        }
        return redPointShow;
    }

    /// <summary>
    /// Attaches a ChongJiGiftLogic to the page object for the given index and initialises it; a
    /// null page is ignored.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (null == go)
        {
            return;
        }

        if (nIndex == (int)TabType.First)
        {
            m_FirstPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
            m_FirstPanel.ProcessInit();
            AddCompentList(m_FirstPanel);
        }
        else if (nIndex == (int)TabType.Second)
        {
            m_SecondPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
            m_SecondPanel.ProcessInit();
            AddCompentList(m_SecondPanel);
        }
        else if (nIndex == (int)TabType.Third)
        {
            m_ThirdPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
            m_ThirdPanel.ProcessInit();
            AddCompentList(m_ThirdPanel);
        }
        else if (nIndex == (int)TabType.Fourth)
        {
            m_FourthPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
            m_FourthPanel.ProcessInit();
            AddCompentList(m_FourthPanel);
        }
        UIManager.AddCacheUIInfo(nIndex);
    }

    /// <summary>
    /// True until the first selection ends, so the redirect tip is not shown on the opening
    /// selection.
    /// </summary>
    bool isInit = true;
    private int m_lastSelectId = -1;
    private ChongJiTabItem m_lastSelectItem = null;
    /// <summary>
    /// Reselecting the current tab does nothing. While nothing is bought, the clicked tab is
    /// selected. Otherwise selection moves to the bought gift's tab, with a tip if another tab was
    /// clicked. The gift id is stored before SetPanelActiveOfCommond so the activated page reads
    /// the new row.
    /// </summary>
    void OnTabItemClick(GameObject go)
    {
        int index = -1;
        if (!int.TryParse(go.name, out index))
        {
            return;
        }
        if (index < 0)
        {
            return;
        }
        if (m_lastSelectId == index)
        {
            return;
        }
        if (CheckCanSwitchCurClick(index))
        {
            m_lastSelectId = index;
            if (m_lastSelectItem != null)
                m_lastSelectItem.SetSelectState(false);
            m_lastSelectItem = m_tabsList[index];
            m_tabsList[index].SetSelectState(true);
            GameManager.gameManager.PlayerDataPool.ChongJiGiftTABID = 1 + index;
            SetPanelActiveOfCommond(index);
        }
        else
        {
            int shouldId = GetAlreadyBugId() - 1;
            if (index != shouldId)
            {
                if (!isInit)
                    MessageTipManager.ShowTips(30001202);
            }
            m_lastSelectId = shouldId;
            if (m_lastSelectItem != null)
                m_lastSelectItem.SetSelectState(false);
            m_lastSelectItem = m_tabsList[shouldId];
            m_tabsList[shouldId].SetSelectState(true);
            GameManager.gameManager.PlayerDataPool.ChongJiGiftTABID = 1 + shouldId;
            SetPanelActiveOfCommond(shouldId);
        }
        if (isInit)
        {
            isInit = false;
        }
    }

    /// <summary>
    /// The id argument is not used; switching is allowed only while no paid gift reports a
    /// purchase.
    /// </summary>
    private bool CheckCanSwitchCurClick(int id)
    {
        int alreadbuyid = GetAlreadyBugId();
        if (alreadbuyid < 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Scans rows in table order and returns the id of the first paid gift whose purchase mission
    /// value is positive, or -1 if there is none.
    /// </summary>
    private int GetAlreadyBugId()
    {
        int vTabId = -1;
        var vGiftList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
        for (int j = 0; j < vGiftList.Count; j++)
        {
            Tab_ChongJiGift tab_ChongJiGift = vGiftList[j];
            if (tab_ChongJiGift.RmbId > 0)
            {
                Tab_RMB vRmb = Garrevex.DataInstance<Tab_RMB>.Instance.GetDataById(tab_ChongJiGift.RmbId);
                if (vRmb != null)
                {
                    int t = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmb.MDId);
                    if (t > 0)
                    {
                        vTabId = tab_ChongJiGift.Id;
                        break;
                    }
                }
            }
        }

        return vTabId;
    }
}
