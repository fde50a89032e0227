using Garrevex;
using UnityEngine;

/// <summary>
/// The shop window (UI 572, "ShopUI"). Its openers fire Event_SetShopId from the open callback with the
/// shop id (a shop type, e.g. the season window's 400) and three more ids that nothing here reads; the window
/// lists that shop's goods as the exchange shop does (ShopTabLogic.ListGoods: a row's buy button sends
/// CG_ShopBuy_Ask), and its title (object 2) closes it.
/// MstoreView gives the shop ids of the mall store tabs (103 as GetPathItem opens it).
/// </summary>
public class ShopView : ComponentBase
{
    public enum MstoreView
    {
        tabType_Mshop = 103,
    }

    private UIGrid m_Grid;
    private GameObject m_ItemObj;

    public override void Awake()
    {
        // Objects 0 and 1 of the AttributeList are the goods grid and its row prefab.
        AttributeList attr = GetAttrList();
        m_Grid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemObj = attr.m_lstGameObj[1];
        m_ItemObj.SetActive(false);
        CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[2]).Init(UIInfo.ShopUI);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, int, int>(EEventType.Event_SetShopId, SetShopId);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, int, int>(EEventType.Event_SetShopId, SetShopId);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void SetShopId(int nShopId, int nId1, int nId2, int nId3)
    {
        ShopTabLogic.ListGoods(m_Grid, m_ItemObj, nShopId);
    }
}
