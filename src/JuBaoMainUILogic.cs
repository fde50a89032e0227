/*
 * Popup window hosting three pages, Pen, FuDai and Warehouse, under a shared title bar and a
 * right-hand tab strip. GetTabBtns binds the title and tabs, opens a starting tab and refreshes
 * red points. SwitchTab runs from Start and from the Event_OnDiamondTabSelect event; it selects
 * the tab, activates the matching page and loads that page's title texture. InitPageOfCommond
 * attaches each page's logic component when its page object arrives and stores the page index in
 * the UI cache, which Start reads back to reopen the last tab.
 */
using Garrevex;
using UnityEngine;

public class JuBaoMainUILogic : PopUIControl
{
    #region 脚本工具生成的代码
    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_rightTabs;
    private UITexture m_TitleTexture;
    private JuBaoPenLogic m_PenPanel;
    protected override int SubPanelBaseId => 17001;
    protected override bool IsCommonTabs => true;

    JuBaoData mJuBaoData
    {
        get { return GameManager.gameManager.PlayerDataPool.JubaoData; }
    }

    /// <summary>
    /// The enum values 0, 1 and 2 are passed directly as tab and page indices, so reordering
    /// members changes which page each tab opens.
    /// </summary>
    public enum TabType
    {
        Pen,
        FuDai,
        Warehouse
    }

    private JuBaoFuDaiLogic m_FuDaiPanel;
    private JuBaoWarehouseLogic m_WarehousePanel;

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        // InitInspector must come before Start, because SwitchTab uses m_rightTabs and
        // m_TitleTexture bound there.
        InitInspector();
        Start();
        UpdateRedPoint();
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJuBaoRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJuBaoRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    private void InitInspector()
    {
        var attr = GetAttrList();
        m_Title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(attr.m_lstGameObj[1]);
        m_TitleTexture = attr.m_lstGameObj[2].GetComponent<UITexture>();
        // The title bar and its money display are set up with the same three currency types; the
        // tab strip is then tied to this title.
        m_Title.Init(831, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_Title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_rightTabs.InitTabs(m_Title, false);
    }

    private void Start()
    {
        // Only the last digit of the cached value is used, e.g. 12 gives 2 and opens Warehouse. In
        // C# a negative cached value stays negative after % 10, e.g. -1 gives -1, which falls back
        // to tab 0.
        var lastBtnTabIndex = UIManager.GetCacheUIInfo() % 10;
        if (lastBtnTabIndex >= 0)
            SwitchTab(lastBtnTabIndex);
        else
            SwitchTab(0);
    }

    private void UpdateRedPoint()
    {
        // Only Pen and FuDai get red point state here; the Warehouse tab is not touched.
        m_rightTabs.SetRedPointState((int)TabType.Pen, mJuBaoData.IsPenRedPoint());
        m_rightTabs.SetRedPointState((int)TabType.FuDai, mJuBaoData.IsFuDaiRedPoint());
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // A null page object returns before the cache write, so its index is not remembered.
        if (go == null) return;
        switch (nIndex)
        {
            case (int)TabType.Pen:
                // Each page gets its logic component, runs ProcessInit and joins the component
                // list, which lets the base class manage it with the popup.
                m_PenPanel = CheckAndAddComp<JuBaoPenLogic>(go, false);
                m_PenPanel.ProcessInit(null);
                AddCompentList(m_PenPanel);
                break;
            case (int)TabType.FuDai:
                m_FuDaiPanel = CheckAndAddComp<JuBaoFuDaiLogic>(go, false);
                m_FuDaiPanel.ProcessInit(null);
                AddCompentList(m_FuDaiPanel);
                break;
            case (int)TabType.Warehouse:
                m_WarehousePanel = CheckAndAddComp<JuBaoWarehouseLogic>(go, false);
                m_WarehousePanel.ProcessInit(null);
                AddCompentList(m_WarehousePanel);
                break;
        }

        // Stored so the next Start can reopen this page.
        UIManager.AddCacheUIInfo(nIndex);
    }

    private void SwitchTab(int tabIndex)
    {
        string textureName = null;
        m_rightTabs.SwitchTab(tabIndex);

        // Each case activates its page and picks a texture name; the name is loaded after the
        // switch.
        switch ((TabType)tabIndex)
        {
            case TabType.Pen:
                SetPanelActiveOfCommond((int)TabType.Pen);
                textureName = "Pen_Title";
                break;
            case TabType.FuDai:
                SetPanelActiveOfCommond((int)TabType.FuDai);
                textureName = "FuDai_Title";
                break;
            case TabType.Warehouse:
                SetPanelActiveOfCommond((int)TabType.Warehouse);
                textureName = "Warehouse_Title";
                break;
        }

        LoadTitleTexture(textureName);
    }

    private void LoadTitleTexture(string name)
    {
        // Queues a load of "Texture/JuBaoPen/" plus the name into m_TitleTexture, e.g.
        // "Texture/JuBaoPen/FuDai_Title".
        GameManager.gameManager.ABManager.AddLoadTask(
            new TexutrueLoadTask("Texture/JuBaoPen/" + name, m_TitleTexture));
    }

    #endregion
}
