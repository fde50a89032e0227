/*
 * Runs a two-tab reward popup in which each tab shows a BaiWanHaoLiPanel page. Tab 0 uses table
 * rows of type 1, checked against player level, and tab 1 uses rows of type 2, checked against
 * total login days. GetTabBtns wires the title and tabs, restores the last tab from the UI cache
 * and paints both tab red points. Choosing a tab, whether on start or through the tab-select
 * event, caches the index, writes the matching type into the player data pool and then activates
 * the page. The red points are recomputed whenever the red-point update event fires.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class BaiWanHaoLiMainPanel : PopUIControl
{
    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_rightTabs;

    private GameObject m_MainPanel = null;

    private UISprite m_TitleSpr = null;

    private BaiWanHaoLiPanel m_LevelPanel;
    private BaiWanHaoLiPanel m_DayPanel;

    private enum TabType
    {
        Level,
        Day
    }

    protected override int SubPanelBaseId { get { return 26001; } }
    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    /// <summary>
    /// The order matters: InitInspector must fill m_rightTabs and m_TitleSpr before Start calls
    /// SwitchTab and before UpdateRedPoint touches the tabs.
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
        // Attribute list slots are positional: 0 title, 1 tabs, 2 main panel object, 3 the sprite
        // swapped per tab.
        AttributeList vShowList = GetAttrList();
        m_Title = CheckAndAddComp<UICommonTitle>(vShowList.m_lstGameObj[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(vShowList.m_lstGameObj[1]);
        m_Title.Init(863, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_MainPanel = vShowList.m_lstGameObj[2];
        m_TitleSpr = vShowList.m_lstGameObj[3].GetComponent<UISprite>();

        m_rightTabs.InitTabs(m_Title, false);
    }

    private void Start()
    {
        // Only the last decimal digit of the cached value picks the tab, e.g. 1021 gives 1 (Day).
        // A negative cache value gives a negative remainder in C#, which falls back to tab 0.
        int vIndex = UIManager.GetCacheUIInfo() % 10;

        if (vIndex >= 0)
        {
            SwitchTab(vIndex);
        }
        else
        {
            SwitchTab(0);
        }
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BaiWanHaoLiRedPointUpdate, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BaiWanHaoLiRedPointUpdate, UpdateRedPoint);
    }

    private void UpdateRedPoint()
    {
        m_rightTabs.SetRedPointState(0, SerRedPoint(0));    
        m_rightTabs.SetRedPointState(1, SerRedPoint(1));    
    }


    /// <summary>
    /// Tab index 0 or 1 is shifted to table type 1 or 2. It returns true as soon as any row of that
    /// type is reached and its Id is not in the claimed list. For example, level 30 with an
    /// unclaimed type-1 row at charLv 25 lights tab 0.
    /// </summary>
    bool SerRedPoint(int index)
    {
        index += 1;
        List<Tab_BaiWanHaoLi> vList = DataInstance<Tab_BaiWanHaoLi>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].type == 1 && index == 1)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= vList[i].charLv && !HasGot(vList[i]))
                {
                    return true;
                }
            }
            else if (vList[i].type == 2 && index == 2)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalLoginDays) >= vList[i].charLv && !HasGot(vList[i]))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// A row counts as claimed when its Id is in the player's reward list; a null row counts as
    /// unclaimed.
    /// </summary>
    private bool HasGot(Tab_BaiWanHaoLi vCurTab)
    {
        if (vCurTab == null)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList.Contains(vCurTab.Id))
        {
            return true;
        }

        return false;
    }

    private void SwitchTab(int tabIndex)
    {
        UIManager.AddCacheUIInfo(tabIndex);
        m_rightTabs.SwitchTab(tabIndex);
        // Stored as 1 or 2 before the page is activated, because BaiWanHaoLiPanel filters its rows
        // and chooses its header label by this value.
        GameManager.gameManager.PlayerDataPool.BaiWanHaoLiTabID = tabIndex + 1;
        switch (tabIndex)
        {
            case (int)TabType.Level:
                m_TitleSpr.spriteName = "biaoyu_sj";
                SetPanelActiveOfCommond((int)TabType.Level);
                break;  
            case (int)TabType.Day:
                m_TitleSpr.spriteName = "biaoyu_dl";
                SetPanelActiveOfCommond((int)TabType.Day);
                break;
        }
    }
    /// <summary>
    /// Both pages use the same BaiWanHaoLiPanel component; what they show differs only through the
    /// BaiWanHaoLiTabID set in SwitchTab.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        switch (nIndex)
        {
            case (int)TabType.Level:
                m_LevelPanel = CheckAndAddComp<BaiWanHaoLiPanel>(go, false);
                m_LevelPanel.ProcessInit(null);
                AddCompentList(m_LevelPanel);
                break;
            case (int)TabType.Day:
                m_DayPanel = CheckAndAddComp<BaiWanHaoLiPanel>(go, false);
                m_DayPanel.ProcessInit(null);
                AddCompentList(m_DayPanel);
                break;
        }
    }
}
