/*
 * Lists the exchange shop rows from PlayerDataPool.FestivalShopInfo6. Init stores the owning
 * QiYuanBaoGeUILogic, returns early if row 63 of Tab_SYHXianYuShengHuiBase is missing, and builds
 * one FestivalShopItem per entry on pooled grid children. OnEnable subscribes UpdateShopInfo to
 * Event_ActivityAllPeopleUpdate, and UpdateShopInfo refreshes each grid row through OnEcharge.
 * OnDisable unsubscribes and asks the parent to refresh its XinWu red point. Awake calls OnEnable
 * directly, and QiYuanBaoGeUILogic.OnClickKeepsakeExchange calls it again right after Init.
 */
using Garrevex;
using UnityEngine;

public class KeepsakeExchangePanel : ComponentBase
{
    GameObject ItemPrefab;
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    GameObject itemRoot01 = null;
    QiYuanBaoGeUILogic parentLogic = null;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        ItemPrefab = attrList.m_lstGameObj[1];
        m_ScrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {
    }

    public override void OnEnable()
    {
        // The prefab is only a template for GetChild, so it is kept hidden and never shows as a
        // row.
        ItemPrefab.SetActive(false);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
        // parentLogic is null until Init runs, so disabling before Init skips the red point
        // refresh.
        if (parentLogic != null)
        {
            parentLogic.UpdateXinWuRedPoint();
        }
    }

    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    public void Init(QiYuanBaoGeUILogic logic)
    {
        parentLogic = logic;
        var vInfos = GameManager.gameManager.PlayerDataPool.FestivalShopInfo6;
        // The row is only checked for existence. If it is missing, the rows already built stay as
        // they were.
        var vTemp = Garrevex.DataInstance<Garrevex.Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(63);
        if (vTemp == null)
        {
            return;
        }

        NGUITools.HideChildren(m_Grid.gameObject, itemRoot01);
        for (int i = 0; i < vInfos.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, ItemPrefab);
            FestivalShopItem vItem = CheckAndAddComp<FestivalShopItem>(obj);
            // Rows are built with the same mission data base, EMD_ActivityItemMDID6_0, that
            // KeepsakeExchangeItem uses for its purchase counters.
            vItem.InitItem(vInfos[i], ETriggerActivityype.Type_XinWuExchange, EMissionDataId.EMD_ActivityItemMDID6_0);
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }
    public void UpdateShopInfo()
    {
        // Goes through the grid's current child list and calls OnEcharge on each entry's
        // FestivalShopItem, adding the component if an entry has none.
        for (int i = 0; i < m_Grid.GetChildList().Count; i++)
        {
            CheckAndAddComp<FestivalShopItem>(m_Grid.GetChildList()[i].gameObject).OnEcharge();
        }
    }
}
