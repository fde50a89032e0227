using Games.Item;
using UnityEngine;

/// <summary>
/// Logic of window 1257 "RefreTreasurePanel" (equipment strengthen, inlay and refine), opened by the
/// item tips' buttons with the tab cached: 0 strengthen, 1 inlay, 4 refine, and by the function
/// menu's equipment entry (EUIID.EUID_Equip), which picks its tab through Event_OnDiamondTabSelect.
/// Page n is the UI item SubPanelBaseId + n: the strengthen page (EquipStrengthenPanel) and the gem
/// page (DiamondMainPanel, on the equipment whose tip's inlay button fired Event_InlayEquip) and the
/// refine page (EquipXiLianPanel). Its title (UICommonTitle) closes it; its tab column (UICommonRightDiamondTabs,
/// the UIInfo row's tabs) shows the tabs that have a page.
/// </summary>
public class RefreTreasurePanel : PopUIControl
{
    protected override bool IsCommonTabs => true;

    protected override int SubPanelBaseId => 12570;

    /// <summary>The equipment of the tip whose inlay button opened the window; the gem page shows its gems.</summary>
    private CItem m_InlayEquip;

    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_Tab;

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("PanelContainer");
        m_Title = CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[0]);
        m_Title.Init(1257);
        m_Tab = CheckAndAddComp<UICommonRightDiamondTabs>(GetAttrList().m_lstGameObj[1]);
        // Only the tabs that have a page get a tab button.
        m_Tab.functionOpenCallBack = IsOpenTab;
        m_Tab.InitTabs(m_Title);
        SetActiveContentTab(UIManager.GetCacheUIInfo());
    }

    bool IsOpenTab(int nTab)
    {
        return nTab == 0 || nTab == 1 || nTab == 4;
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SetActiveContentTab);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_InlayEquip, OnInlayEquip);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SetActiveContentTab);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_InlayEquip, OnInlayEquip);
    }

    /// <summary>The tip fires this as the window opens, before the gem page has loaded.</summary>
    void OnInlayEquip(CItem vEquip)
    {
        m_InlayEquip = vEquip;
    }

    void SetActiveContentTab(int nTab)
    {
        if (IsOpenTab(nTab))
        {
            m_Tab.SwitchTab(nTab);
            SetPanelActiveOfCommond(nTab);
        }
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        switch (nIndex)
        {
            //镶嵌
            case 1:
                DiamondMainPanel inlay = CheckAndAddComp<DiamondMainPanel>(go, false);
                inlay.m_InlayEquip = m_InlayEquip;
                inlay.ProcessInit(null);
                AddCompentList(inlay);
                break;
            //强化
            case 0:
                EquipStrengthenPanel strengthen = CheckAndAddComp<EquipStrengthenPanel>(go);
                strengthen.ProcessInit(null);
                AddCompentList(strengthen);
                break;
            //洗练
            case 4:
                EquipXiLianPanel xiLian = CheckAndAddComp<EquipXiLianPanel>(go);
                xiLian.ProcessInit(null);
                AddCompentList(xiLian);
                break;
        }
    }
}
