using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// Logic of the window "LingGangMainUI"; UIManager binds it to the window by name when the window
/// opens. A common-tab window: tab 0 the train page (LingGangTrainPanel), tab 1 the step-up page
/// (LingGangStepUpUI), tab 2 the accumulate page, which shows one LGAccumlateItem per xu ling type
/// of the player's ling gang data (types from 1), the first selected; a selected item fires
/// Event_LingGangAccPageRefresh.
/// AttributeList: objects 0 title, 1 tab column, 2 page container; the accumulate page's objects
/// 0 accumulate grid, 1 item prefab.
/// </summary>
public class LingGangMainUI : PopUIControl
{
    protected override bool IsCommonTabs => true;
    protected override int SubPanelBaseId => 30631;

    private UICommonRightDiamondTabs m_Tabs;

    protected override void GetTabBtns()
    {
        List<GameObject> objs = GetAttrList().m_lstGameObj;
        UICommonTitle title = CheckAndAddComp<UICommonTitle>(objs[0]);
        title.Init(EUIID.EUID_LingGang);
        m_Tabs = CheckAndAddComp<UICommonRightDiamondTabs>(objs[1]);
        m_Tabs.InitTabs(title, false);
        MainPanel = objs[2].transform;
        SwitchTab(0);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    private void SwitchTab(int nIndex)
    {
        m_Tabs.SwitchTab(nIndex);
        SetPanelActiveOfCommond(nIndex);
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        switch (nIndex)
        {
            case 0:
                AddCompentList(CheckAndAddComp<LingGangTrainPanel>(go));
                break;
            case 1:
                AddCompentList(CheckAndAddComp<LingGangStepUpUI>(go));
                break;
            case 2:
                InitAccumulatePage(go);
                break;
        }
    }

    private void InitAccumulatePage(GameObject page)
    {
        List<GameObject> objs = page.GetComponent<AttributeList>().m_lstGameObj;
        UIGrid grid = objs[0].GetComponent<UIGrid>();
        GameObject prefab = objs[1];
        prefab.SetActive(false);
        int nCount = GameManager.gameManager.PlayerDataPool.LingGangData.XuLingList.Count;
        for (int nType = 1; nType <= nCount; nType++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
            go.SetActive(true);
            LGAccumlateItem item = CheckAndAddComp<LGAccumlateItem>(go);
            item.Init(nType, 1);
            item.SetValue(1);
        }
        grid.Reposition();
    }
}
