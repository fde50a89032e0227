/*
 * Runs a tabbed popup in which each right-hand tab opens a BiChongPanelLogic page for one
 * Tab_ChongJiGift row. GetTabBtns builds the title bar and tab items, selects the first tab and
 * sets the tab red points. It then clears the login red-point flag and fires the main red-point
 * event. Tab index i maps to gift row 11 + i. OnTabItemClick writes that id into
 * PlayerDataPool.BiChongTabID before it activates the page, and BiChongPanelLogic reads the id
 * back in Awake, so the id has to be set before the page is built.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games;
using Games.Item;
using Games.GlobeDefine;
using Games.FakeObject;

public class BiChongMainPanel : PopUIControl
{
    public enum TabType
    {
        First,
        Second,
        Third,
        Fourth,
    }

    private UICommonTitle m_Title;
    private GameObject m_rightTabs;
    private BiChongPanelLogic m_FirstPanel;
    private BiChongPanelLogic m_SecondPanel;
    private BiChongPanelLogic m_ThirdPanel;
    private BiChongPanelLogic m_FourthPanel;

    private bool isInit = true;

    /// <summary>
    /// Position in this list equals the child index under m_rightTabs, which is also the name
    /// InitTabs gives each child GameObject.
    /// </summary>
    List<BiChongTabItem> m_tabsList = new List<BiChongTabItem>();

    /// <summary>
    /// Starts at -1 so the first click never matches the duplicate-selection check in
    /// OnTabItemClick.
    /// </summary>
    private int m_lastSelectId = -1;
    private BiChongTabItem m_lastSelectItem;

    protected override int SubPanelBaseId
    {
        get { return 30001; }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    /// <summary>
    /// Order matters: InitInspector fills m_tabsList, and Start then indexes m_tabsList[0], so at
    /// least one child tab must exist under m_rightTabs.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
        UpdateRedPoint();
        GameManager.gameManager.PlayerDataPool.LogInBiMaiRedPoint = false;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainThreeRedPoint, null);
    }

    void InitInspector()
    {
        List<GameObject> uiList = this.GetAttrList().m_lstGameObj;
        m_Title = CheckAndAddComp<UICommonTitle>(uiList[0]);
        m_rightTabs = uiList[1];
        m_Title.Init(882, true, true, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID
        );
        m_Title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID,
            MONEYTYPE.MONEYTYPE_INVALID
        );
        InitTabs(m_Title);
    }

    /// <summary>
    /// Renames each child to its index so OnTabItemClick can parse the index back from go.name.
    /// Labels come from DimondTabLabelList[i], so that list needs at least as many entries as there
    /// are children.
    /// </summary>
    private void InitTabs(UICommonTitle commonTitle)
    {
        m_tabsList.Clear();
        for (int i = 0; i < m_rightTabs.transform.childCount; i++)
        {
            GameObject go = m_rightTabs.transform.GetChild(i).gameObject;
            var tabItem = CheckAndAddComp<BiChongTabItem>(go);
            go.name = i.ToString();
            tabItem.Init(commonTitle.uiInfo.DimondTabLabelList[i]);
            m_tabsList.Add(tabItem);
            UIEventListener.Get(go).onClick = OnTabItemClick;
        }
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_BiChongBtnUpdate, UpdateRedPoint);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BiChongBtnUpdate, UpdateRedPoint);
    }
    /// <summary>
    /// Opens the page by simulating a click on the first tab, which runs the same selection path as
    /// a user click.
    /// </summary>
    void Start()
    {
        int cacheUIID = UIManager.GetCacheUIInfo();

        if (cacheUIID % 10 >= 0)
        {
            OnTabItemClick(m_tabsList[0].gameObject);
        }
        else
        {
            OnTabItemClick(m_tabsList[0].gameObject);
        }
    }
    /// <summary>
    /// 红点
    /// </summary>
    void UpdateRedPoint()
    {
        // Tab i takes its red point from gift row 11 + i, the same mapping OnTabItemClick uses.
        for (int i = 0; i < m_tabsList.Count; i++)
        {
            m_tabsList[i].SetRedPoint(SetRedPoint(i));
        }
    }

    /// <summary>
    /// Returns true when the tab's reward can be claimed now. A missing gift row gives false. A
    /// free row (RmbId &lt;= 0) is red whenever it is unclaimed. A paid row also needs the purchase
    /// counter at its Tab_RMB.MDId to be above zero, and gives false if that Tab_RMB row is
    /// missing.
    /// </summary>
    bool SetRedPoint(int index)
    {
        Tab_ChongJiGift tabData = DataInstance<Tab_ChongJiGift>.Instance.GetDataById(11 + index);
        if (tabData == null)
            return false;
        bool result = false;
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward);
        // A clear bit means unclaimed. Example: MDIndex 2 and award data 3 (binary 011) give 3 & 4
        // == 0, so isGet is true.
        bool isGet = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward) & (1 << tabData.MDIndex)) == 0;
        if (tabData.RmbId > 0)
        {
            Tab_RMB rmbTab = DataInstance<Tab_RMB>.Instance.GetDataById(tabData.RmbId);
            if (rmbTab != null)
            {
                result = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbTab.MDId) > 0 && isGet;
            }
        }
        else
        {
            result = isGet;
        }

        return result;
    }

    /// <summary>
    /// 初始化页面
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        switch (nIndex)
        {
            case 0:
                m_FirstPanel = CheckAndAddComp<BiChongPanelLogic>(go, false);
                m_FirstPanel.ProcessInit();
                AddCompentList(m_FirstPanel);
                DotUtil.Inst.Dot(10101);

                break;
            case 1:
                m_SecondPanel = CheckAndAddComp<BiChongPanelLogic>(go, false);
                m_SecondPanel.ProcessInit();
                AddCompentList(m_SecondPanel);
                DotUtil.Inst.Dot(10102);
                break;
            case 2:
                m_ThirdPanel = CheckAndAddComp<BiChongPanelLogic>(go, false);
                m_ThirdPanel.ProcessInit();
                AddCompentList(m_ThirdPanel);
                DotUtil.Inst.Dot(10103);
                break;
            case 3:
                m_FourthPanel = CheckAndAddComp<BiChongPanelLogic>(go, false);
                m_FourthPanel.ProcessInit();
                AddCompentList(m_FourthPanel);
                break;
        }

        UIManager.AddCacheUIInfo(nIndex);
    }

    /// <summary>
    /// The tab index is parsed from the GameObject name set in InitTabs. Non-numeric names,
    /// negative values and the tab that is already selected are ignored. Otherwise the previous tab
    /// is deselected, the new one is selected and its gift id is stored. Example: child "2" stores
    /// BiChongTabID 13.
    /// </summary>
    void OnTabItemClick(GameObject go)
    {
        int result = -1;
        if (!int.TryParse(go.name, out result))
        {
            return;
        }
        if (result < 0)
        {
            return;
        }
        if (m_lastSelectId == result)
        {
            return;
        }
        if (m_lastSelectItem != null)
        {
            m_lastSelectItem.SetSelectState(false);
        }
        m_lastSelectItem = m_tabsList[result];
        m_lastSelectId = result;
        m_tabsList[result].SetSelectState(true);
        GameManager.gameManager.PlayerDataPool.BiChongTabID = 11 + result;
        SetPanelActiveOfCommond(result);
    }

    #region 阻止切换逻辑
    /// <summary>
    /// Returns false as soon as any paid gift has been bought, as reported by GetAlreadyBugId.
    /// </summary>
    private bool CheckCanSwitchCurClick(int id)
    {
        if (GetAlreadyBugId() >= 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Walks the gift rows in table order and returns the Id of the first paid row whose purchase
    /// counter is above zero. It returns -1 if no such row exists or the table is empty.
    /// </summary>
    private int GetAlreadyBugId()
    {
        int chongJiGiftId = -1;
        List<Tab_ChongJiGift> dataList = DataInstance<Tab_ChongJiGift>.Instance.ListData;

        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].RmbId > 0)
            {
                Tab_RMB vRmbData = DataInstance<Tab_RMB>.Instance.GetDataById(dataList[i].RmbId);
                if (vRmbData != null)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmbData.MDId) > 0)
                    {

                        chongJiGiftId = dataList[i].Id;
                        break;
                    }
                }
            }
        }

        return chongJiGiftId;
    }
    #endregion
}
