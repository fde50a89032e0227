/*
 * Runs a popup with a single content tab that hosts a CardsExpandPanel page. GetTabBtns sets up
 * the title and tabs, and then Start picks the tab. A one-shot flag in the card game data forces
 * the card tab and is then cleared; otherwise the cached UI value decides. The chosen tab is kept
 * in a static field readable through GetCurrentTab, and the tab's red point follows the card game
 * update event.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
public class CardExpandUIRoot : PopUIControl
{
    private CardsExpandPanel m_CardExpandPanel;
    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_Tab;
    private bool m_SelectCanLevelChapter = false;
    /// <summary>
    /// Both properties read the player data pool on each access, so they return whatever objects it
    /// currently holds.
    /// </summary>
    private CardGameData m_CardGameData
    {
        get { return GameManager.gameManager.PlayerDataPool.CardGameData; }
    }

    private CardExpandData CardExpandData
    {
        get { return GameManager.gameManager.PlayerDataPool.CardExpandData; }
    }

    public enum TabType
    {
        InvalidTab = -1,
        CardExpand = 0,
    }
    protected override bool IsCommonTabs
    {
        get { return true; }
    }
    protected override int SubPanelBaseId { get { return 24001; } }
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
    }
    public override void Awake()
    {

        base.Awake();
    }
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdatePageRedPoint);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdatePageRedPoint);
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (nIndex == 0)
        {
            m_CardExpandPanel = CheckAndAddComp<CardsExpandPanel>(go);
            AddCompentList(m_CardExpandPanel);
        }
    }

    private void InitInspector()
    {
        AttributeList vShowList = GetAttrList();
        List<GameObject> go = vShowList.m_lstGameObj;
        m_Title = CheckAndAddComp<UICommonTitle>(go[0]);
        m_Title.Init(874, false, true, MONEYTYPE.MONEYTYPE_XianYuZhiYi1, MONEYTYPE.MONEYTYPE_XianYuZhiYi2, MONEYTYPE.MONEYTYPE_XianYuZhiYi3, MONEYTYPE.MONEYTYPE_XianYuZhiYi4);
        m_Title.closeCallBack = CloseBtnOnClick;
        m_Tab = CheckAndAddComp<UICommonRightDiamondTabs>(go[1]);
        m_Tab.InitTabs(m_Title, false);

    }

    /// <summary>
    /// Static, so every instance shares it and it keeps the last tab after the popup closes; it
    /// starts as InvalidTab.
    /// </summary>
    private static TabType m_currentTabIndex = TabType.InvalidTab;
    public static TabType GetCurrentTab()
    {
        return m_currentTabIndex;
    }
    private void Start()
    {
        // The flag is reset to None after use, so later openings fall back to the cached tab.
        if (m_CardGameData.GoToCardShopType == CardGameData.eGoToCardShopType.FromCardTab)
        {
            SwitchTab((int)TabType.CardExpand);
            m_CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.None;
            return;
        }
        // Only the last digit of the cache picks the tab, e.g. 1020 gives 0. A negative value
        // gives a negative remainder and falls back to CardExpand.
        int vIndex = UIManager.GetCacheUIInfo() % 10;

        if (vIndex >= 0)
        {
            SwitchTab(vIndex);
        }
        else
        {
            SwitchTab((int)TabType.CardExpand);
        }
    }

    private void SwitchTab(int type)
    {
        m_Tab.SwitchTab(type);
        // The tab is written to the cache only while the cached value is under 1000, so a value of
        // 1000 or more is left as stored.
        if (UIManager.GetCacheUIInfo() < 1000)
        {
            UIManager.AddCacheUIInfo(type);
        }
        SetActiveContentTab((TabType)type);
    }

    private void SetActiveContentTab(TabType tabIndex)
    {
        m_currentTabIndex = tabIndex;
        // Only CardExpand activates a page; any other value, InvalidTab included, is recorded but
        // shows nothing.
        if (tabIndex == TabType.CardExpand)
        {
            SetPanelActiveOfCommond((int)TabType.CardExpand);
        }
    }

    private void UpdatePageRedPoint()
    {
        CheckCardsExpandRedPoint();
    }

    private void CheckCardsExpandRedPoint()
    {
        var vIsRed = CardExpandData.CheckRedPointOfMainIcon();
        // Skips the update while the tabs have not been set up.
        if (m_Tab != null)
        {
            m_Tab.SetRedPointState((int)TabType.CardExpand, vIsRed);
        }
    }

    /// <summary>
    /// Set as the title's close callback: it closes the main panel, then removes all tabs.
    /// </summary>
    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();

    }
}
