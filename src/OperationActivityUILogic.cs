using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// Operation activity window (OperationActivityUI). UIManager registers it by window name. Its tab
/// list shows the operation activities open at the player's level as SignTypeItem tabs (row order);
/// a tab's click selects it and shows its page: the online gifts (gift type 2) run on
/// OnLineGiftPanel. The window opens on the first tab.
/// AttributeList: objects 0 tab grid, 1 tab prefab, 2 online gift page.
/// </summary>
public class OperationActivityUILogic : ComponentBase
{
    private const int GiftType_OnLine = 2;

    private List<SignTypeItem> m_Tabs = new List<SignTypeItem>();
    private GameObject m_OnLinePage;

    public override void Awake()
    {
        List<GameObject> objs = GetAttrList().m_lstGameObj;
        UIGrid tabGrid = objs[0].GetComponent<UIGrid>();
        GameObject tabPrefab = objs[1];
        m_OnLinePage = objs[2];
        tabPrefab.SetActive(false);
        NGUITools.DestroyChildren(tabGrid.transform);
        List<Tab_OperationActivityList> activities = DataInstance<Tab_OperationActivityList>.Instance.ListData;
        for (int i = 0; i < activities.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < activities[i].OpenLevel)
            {
                continue;
            }
            GameObject go = NGUITools.AddChild(tabGrid.gameObject, tabPrefab);
            go.SetActive(true);
            SignTypeItem tab = CheckAndAddComp<SignTypeItem>(go);
            tab.InitItem(activities[i]);
            UIEventListener.Get(go).onClick = OnTabClick;
            m_Tabs.Add(tab);
        }
        tabGrid.Reposition();
        if (m_Tabs.Count > 0)
        {
            ShowTab(m_Tabs[0]);
        }
    }

    private void OnTabClick(GameObject go)
    {
        ShowTab(ComponentFactory.Inst.GetComponent<SignTypeItem>(go));
    }

    private void ShowTab(SignTypeItem vTab)
    {
        for (int i = 0; i < m_Tabs.Count; i++)
        {
            m_Tabs[i].SetSelectFalse();
        }
        vTab.SetSelectTrue();
        m_OnLinePage.SetActive(vTab.nSignType == GiftType_OnLine);
        if (vTab.nSignType == GiftType_OnLine)
        {
            CheckAndAddComp<OnLineGiftPanel>(m_OnLinePage).OnShow();
        }
    }
}
