using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "ZeroPurchaseMainUI" window (UI 10003, the zero-yuan purchase that the treasure
/// activity's ling yuan gou entry opens). UIManager registers it for that window name. Its tab
/// buttons (AttributeList buttons) are the offers of the purchase table in row order, each with its
/// page (AttributeList objects, same index) run by ZeroPurchaseUILogic, which reads its offer from
/// PlayerData.ZeroPurchaseTabID when it starts; the window opens on the first offer.
/// </summary>
public class ZeroPurchaseMainLogic : ComponentBase
{
    private List<GameObject> m_Pages;
    private List<Tab_PurchaseAndRestitut> m_Offers;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Pages = attrList.m_lstGameObj;
        m_Offers = DataInstance<Tab_PurchaseAndRestitut>.Instance.ListData;
        for (int i = 0; i < m_Offers.Count; i++)
        {
            int nPage = i;
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => ShowPage(nPage)));
        }
        CheckAndAddComp<UICommonTitle>(transform.Find("Title").gameObject).Init(UiId.BUY_YUAN_ALL_UI);
        ShowPage(0);
    }

    private void ShowPage(int nPage)
    {
        for (int i = 0; i < m_Offers.Count; i++)
        {
            m_Pages[i].SetActive(i == nPage);
        }
        // Set before the page starts: ZeroPurchaseUILogic reads it in its Awake.
        GameManager.gameManager.PlayerDataPool.ZeroPurchaseTabID = m_Offers[nPage].ID;
        CheckAndAddComp<ZeroPurchaseUILogic>(m_Pages[nPage]);
    }
}
