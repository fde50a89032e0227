/*
 * Runs the world-cup points shop page. When the main window fires tab 2, it selects the first
 * sub-tab and sends a data request. When Event_WorldCupShopRefresh arrives, it rebuilds the grid
 * from the shop entries whose Type equals m_shopType, the filter set by the sub-tab handlers. The
 * player's point balance is written to a label at start, after each refresh and on each successful
 * purchase, shortened by SetMoneyCount.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class WorldCupCreditShopUI : ComponentBase {

    public UIGrid m_Grid;
    public GameObject m_ItemPref;
    //页签背景
    public GameObject m_Label1;
    public GameObject m_Label2;

    public GameObject m_Tab1;
    public GameObject m_Tab2;

    public UILabel m_MyPointLabel;   //我的积分

    GameObject itemRoot01;

    /// <summary>
    /// 0 until a sub-tab is clicked; RefreshShopContent lists only entries whose Type equals it.
    /// </summary>
    private int m_shopType;

    public override void Awake()
    {
        InitInspector();
        // The same node is passed to HideChildren and GetChild whenever the grid is rebuilt.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // Handlers are registered and the balance filled here, right after InitInspector, since
        // both need the fields it sets.
        OnEnable();
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the three handlers added in OnEnable when the page is destroyed.
        OnDisable();
    }

    void Start()
    {
        m_MyPointLabel.text = SetMoneyCount(MONEYTYPE.MONEYTYPE_WorldCupPoint);
    }

    void InitInspector()
    {
        // Slots are fixed: 0 grid, 1 item prefab, 2-3 tab backgrounds, 4-5 tab buttons, 6 points
        // label. The list needs at least seven entries.
        List<GameObject> objs = GetAttrList().m_lstGameObj;
        m_Grid = objs[0].GetComponent<UIGrid>();
        m_ItemPref = objs[1];
        m_Label1 = objs[2];
        m_Label2 = objs[3];
        m_Tab1 = objs[4];
        m_Tab2 = objs[5];
        m_MyPointLabel = objs[6].GetComponent<UILabel>();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_WorldCupShopRefresh, RefreshShopContent);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_WorldCupItemBuySuccess, OnChargeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WorldCupShopRefresh, RefreshShopContent);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_WorldCupItemBuySuccess, OnChargeSuccess);
    }

    /// <summary>
    /// Only the balance is updated; the bought item id and count are not read.
    /// </summary>
    void OnChargeSuccess(int nId, int nCount)
    {
        m_MyPointLabel.text = SetMoneyCount(MONEYTYPE.MONEYTYPE_WorldCupPoint);
    }

    void RefreshShopContent()
    {
        // Existing rows are hidden first, so entries of the other shop type don't stay visible.
        if (m_Grid.transform.childCount > 0)
        {
            NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        }
        List<GCWorldCupShopData> shopData = GameManager.gameManager.PlayerDataPool.WorldCupShopData;
        // With no data, the old rows stay hidden and the grid and balance label keep their
        // previous state.
        if (shopData == null)
            return;

        for (int i = 0; i < shopData.Count; i++)
        {
            GCWorldCupShopData shop = shopData[i];
            if (shop.Type != m_shopType)
                continue;

            GameObject new_item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPref);
            WorldCupShopItem item = this.CheckAndAddComp<WorldCupShopItem>(new_item);
            item.SetWorldCupItem(shop);
        }

        // Lays out the new rows, then resets the scroll view found among the grid's parents back
        // to its start.
        m_Grid.Reposition();
        m_Grid.GetComponentInParent<UIScrollView>().ResetPosition();
        m_MyPointLabel.text = SetMoneyCount(MONEYTYPE.MONEYTYPE_WorldCupPoint);
    }

    /// <summary>
    /// Both sub-tabs send the same request type 2. They differ only in tab visuals and in the
    /// m_shopType that the following refresh filters by.
    /// </summary>
    public void OnTab1Click()
    {
        SetTabState(1);
        m_shopType = 1;
        CG_RequestWorldCupData req = new CG_RequestWorldCupData();
        req.Type = 2;
        Garrevex.NetworkSystem.Instance.SendMessage(req);
    }

    public void OnTab2Click()
    {
        SetTabState(2);
        m_shopType = 2;
        CG_RequestWorldCupData req = new CG_RequestWorldCupData();
        req.Type = 2;
        Garrevex.NetworkSystem.Instance.SendMessage(req);
    }

    /// <summary>
    /// Only main tab 2 reacts, and it always starts on sub-tab 1.
    /// </summary>
    public void OnMainTabClick(int tabIndex)
    {
        if (tabIndex == 2)
        {
            OnTab1Click();
        }   
    }

    #region 页签

    /// <summary>
    /// Any value other than 1 or 2 changes nothing.
    /// </summary>
    private void SetTabState(int tabType)
    {
        switch (tabType)
        {
            case 1:
                {
                    m_Tab1.transform.Find("ActivityBtn").gameObject.SetActive(true);
                    m_Tab1.transform.Find("InactivityBtn").gameObject.SetActive(false);

                    m_Tab2.transform.Find("ActivityBtn").gameObject.SetActive(false);
                    m_Tab2.transform.Find("InactivityBtn").gameObject.SetActive(true);

                    m_Label1.SetActive(true);
                    m_Label2.SetActive(false);
                    break;
                }
            case 2:
                {
                    m_Tab1.transform.Find("ActivityBtn").gameObject.SetActive(false);
                    m_Tab1.transform.Find("InactivityBtn").gameObject.SetActive(true);

                    m_Tab2.transform.Find("ActivityBtn").gameObject.SetActive(true);
                    m_Tab2.transform.Find("InactivityBtn").gameObject.SetActive(false);

                    m_Label1.SetActive(false);
                    m_Label2.SetActive(true);
                    break;
                }
            default:
                break;
        }
    }
    #endregion

    public void OnRewardBtnClick()
    {
        UIManager.ShowUI(364);
    }

    public void OnHelpBtnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(13507).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(13506));
    }

    #region 工具方法
    /// <summary>
    /// Shortens a balance by integer division with a dictionary suffix: 10^16 or more uses 1663030,
    /// 10^12 uses 1663031 and 10^8 uses 1663032; e.g. 123,456,789 gives "1" plus 1663032. From 10^6
    /// the divisor is 10,000, so 2,500,000 gives "250" plus 1663033. Below 1,000,000 the number is
    /// shown whole.
    /// </summary>
    string SetMoneyCount(MONEYTYPE eMoney)
    {
        string str = "";
        long moneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);
        if ((moneyCount / 10000000000000000L) > 0)
        {
            moneyCount = moneyCount / 10000000000000000L;
            str = moneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663030);
        }
        else
        {
            if ((moneyCount / 1000000000000L) > 0)
            {
                moneyCount = moneyCount / 1000000000000L;
                str = moneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663031);
            }
            else
            {
                if ((moneyCount / 100000000L) > 0)
                {
                    moneyCount = moneyCount / 100000000L;
                    str = moneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663032);
                }
                else
                {
                    if ((moneyCount / 1000000L) > 0)
                    {
                        moneyCount = moneyCount / 10000;
                        str = moneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663033);
                    }
                    else
                    {
                        str = moneyCount.ToString();
                    }
                }
            }
        }
        return str;
    }
    #endregion
}
