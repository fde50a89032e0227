/*
 * Drives a two-page pop-up panel: InitBind wires the title bar and right-side tabs,
 * InitPageOfCommond attaches a logic component to each page, and event handlers route tab and item
 * clicks through SwitchTab to SwitchPanelActiveById. That method activates the page, stores the
 * choice with UIManager as (tab + 1) * 10, plus 1 once ShowAddSelectCountPanel has run, and moves
 * the tab highlight. Start reads the stored value back, so the panel opens on the last chosen tab.
 * Tab red points are refreshed from ShenShouData whenever the update event fires.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ShenShouUIRoot : PopUIControl
{
    private AttributeList m_attrlist;
    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;
    private ShenShouUnitUILogic m_unitUi;
    private ShenShouEquipUILogic m_equipUi;

    /// <summary>
    /// Set by ShowAddSelectCountPanel and never cleared in this class; once true, it adds 1 to each
    /// stored tab value.
    /// </summary>
    private bool m_isOpenAddShenShouCountPanel;
    /// <summary>
    /// Values are 1 and 2, matching the digit SwitchTab reads, not the zero-based ids
    /// SwitchPanelActiveById takes.
    /// </summary>
    public enum ShenShouTabType
    {
        ShenShou = 1,
        Strengthen
    }
    protected override int SubPanelBaseId => 2900;

    protected override bool IsCommonTabs => true;

    private ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    /// <summary>
    /// Page indices are one-based: 1 gets the unit logic and 2 the equip logic, and
    /// SwitchPanelActiveById maps tabs 0 and 1 onto them.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;
        switch (nIndex)
        {
            case 1:
                m_unitUi = CheckAndAddComp<ShenShouUnitUILogic>(go);
                AddCompentList(m_unitUi);
                m_unitUi.ProcessInit(null);
                break;
            case 2:
                m_equipUi = CheckAndAddComp<ShenShouEquipUILogic>(go);
                AddCompentList(m_equipUi);
                m_equipUi.ProcessInit(null);
                break;
        }
    }

    /// <summary>
    /// InitBind must run before UpdateRedPoint and Start, since both reach m_rightTabs, which stays
    /// null until it is bound.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform;
        InitBind();
        UpdateRedPoint();
        OnEnable();
        Start();
    }

    private void Start()
    {
        int nCurUIInfo = UIManager.GetCacheUIInfo();
        // Drops the flag digit: a stored 21 gives 2, which SwitchTab maps to tab 1. C# division
        // truncates, so -1 to -9 also give 0 and take the SwitchTab path.
        int nId = nCurUIInfo / 10;
        if (nId >= 0)
        { 
            SwitchTab(nId);
            return;
        }
        SwitchPanelActiveById(0);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick,SwitchTab);
        CEventManager.Instance.RegisterEvent<int,int>(EEventType.Event_OnItemButtonClick,OnItemButtonClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenShouRedPoint,UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_OpenShenShouStrengthenPanel,ShowShenShouStrengPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAddSelectCountPanel,ShowAddSelectCountPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect,SwitchPanelActiveById);
    }

    /// <summary>
    /// Mirrors RegisterEvent pair by pair with the same handlers.
    /// </summary>
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick,SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int,int>(EEventType.Event_OnItemButtonClick,OnItemButtonClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenShouRedPoint,UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_OpenShenShouStrengthenPanel,ShowShenShouStrengPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAddSelectCountPanel,ShowAddSelectCountPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect,SwitchPanelActiveById);
    }


    private void InitBind()
    {
        m_attrlist = GetAttrList();
        List<GameObject> lstTemp = m_attrlist.m_lstGameObj;

        // The title and tabs sit at positions 2 and 3 of the attribute list, and the tabs are
        // initialized with the title, so the title is bound first.
        m_title = CheckAndAddComp<UICommonTitle>(lstTemp[2], true);
        m_title.Init(341, true, true, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_title.closeCallBack+= OnCloseBtnClick;

        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(lstTemp[3], true);
        m_rightTabs.InitTabs(m_title,false);
    }
    
    private void SwitchPanelActiveById(int id)
    {
        switch (id)
        {
            case 0:
                SetPanelActiveOfCommond(1);
                break;
            case 1:
                SetPanelActiveOfCommond(2);
                break;
        }

        // Tab 1 with the flag set stores 21, and tab 0 without it stores 10.
        int nType = (id + 1) * 10; //保存上次选择的tab
        if (m_isOpenAddShenShouCountPanel)
        {
            nType += 1;
        }

        UIManager.AddCacheUIInfo(nType);

        // m_rightTabs is null until InitBind runs, so a call made before binding only switches the
        // page.
        if (m_rightTabs != null)
        {
            m_rightTabs.SwitchTab(id);
        }
    }

    private void SwitchPanelActiveByIdSound(int id)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SwitchPanelActiveById(id);
    }

    private void ShowTabRedPoint(int indexId, bool isShow)
    {
        if (m_rightTabs != null)
        {
            m_rightTabs.SetRedPointState(indexId, isShow);
        }
    }


    public void OnCloseBtnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader);
        SetMainPanelClose();
        RemoveAllTab();
    }
    
    private void SwitchTab(int nTableId)
    {
        // Only the last digit counts: 12 and 2 both pick tab 1, while 0 or any other digit falls
        // back to tab 0.
        nTableId = nTableId %10;
        switch ((ShenShouTabType)nTableId)
        {
            case ShenShouTabType.ShenShou:
            default:
                SwitchPanelActiveById(0);
                break;
            case ShenShouTabType.Strengthen:
                SwitchPanelActiveById(1);
                break;
        }
    }

    private void OnItemButtonClick(int nTabId, int nIndex)
    {
        // Negative indices are clamped to 0. Since SwitchTab keeps only the last digit, index 3
        // with tab id 2 gives 32 and still selects tab 1.
        nIndex = Mathf.Max(0, nIndex);
        SwitchTab(nIndex * 10 + nTabId);
    }

    private void ShowAddSelectCountPanel()
    {
        m_isOpenAddShenShouCountPanel = true;
        // 1 is ShenShouTabType.ShenShou, so this opens tab 0 and, with the flag now set, stores
        // 11.
        SwitchTab(1);
    }

    private void UpdateRedPoint()
    {
        // Tab indices here are zero-based, and ShowTabRedPoint does nothing while m_rightTabs is
        // null.
        ShowTabRedPoint(0, ShenShouData.CanShowShenShouUnitRedPoint());
        ShowTabRedPoint(1, ShenShouData.CanShowStrengthenRedPoint());
        ShowTabRedPoint(2, ShenShouData.CanShowShouHuangXiRedPoint());
    }

    private void ShowShenShouStrengPanel(long lGuid)
    {
        // The page is switched and cached first, and only then does the selection event carry the
        // guid.
        SwitchPanelActiveById(1);
        CEventManager.Instance.FireEvent(EEventType.Event_SelectShenShouUnit, lGuid);
    }
    
    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        // param must hold two boxed ints, the tab id and then the index; any other type makes the
        // unboxing casts throw.
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, (int) param[0], (int) param[1]);
    }
}
