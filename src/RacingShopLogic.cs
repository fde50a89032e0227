/*
 * Binds the shop panel's widgets in Awake. On every enable it registers for Event_UpdateShopGoods
 * and sends a goods request for RacingShopId. UpdateShopItemInfo collects RacingShopItemLogic from
 * the commodity root's children the first time it runs, then maps the i-th goods entry onto the
 * i-th row. OnDestroy unregisters through OnDisable.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
/// <summary>
/// Shop panel; the close button closes UI 637. On opening it asks for the racing shop's goods
/// (CG_RequestShopGoods); the answer (GC_RetShopGoods) fills its rows.
/// </summary>
public class RacingShopLogic : ComponentBase
{
    private UISlider m_BuySlider;
    private GameObject m_BuyPointRoot;
    private GameObject m_BuyBarRoot;
    private GameObject m_AwardListRoot;
    private GameObject m_CommodityListRoot;
    private UILabel m_HintLabel;
    private UILabel m_PropertyLabel;
    private UILabel m_RefreshNum;
    private UILabel m_RefreshMoney;
    private UILabel m_RefreshHint;
    private UILabel m_BuyNum;
    private List<RacingShopItemLogic> racingShopItemLogics;
    /// <summary>The racing shop's type, the page the racing map's shop button opens in the exchange shop (2, 106).</summary>
    private const int RacingShopId = 106;
    public override void Awake()
    {
        InitInspector();
        // Calls OnEnable directly, so the handler is in place and the first request is sent from
        // Awake.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<ShopGoodsInfo>>(EEventType.Event_UpdateShopGoods, UpdateShopItemInfo);
        // The reply is not awaited here; rows change only when the update event delivers a goods
        // list.
        CG_RequestShopGoods ask = new CG_RequestShopGoods();
        ask.ShopId = RacingShopId;
        NetworkSystem.Instance.SendMessage(ask);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<ShopGoodsInfo>>(EEventType.Event_UpdateShopGoods, UpdateShopItemInfo);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    private void InitInspector()
    {
        // Slots are read by position: objects 0–4, labels 0–5 and buttons 0–1.
        AttributeList _list = GetAttrList();
        m_BuySlider = _list.m_lstGameObj[0].GetComponent<UISlider>();
        m_BuyPointRoot = _list.m_lstGameObj[1];
        m_BuyBarRoot = _list.m_lstGameObj[2];
        m_AwardListRoot = _list.m_lstGameObj[3];
        m_CommodityListRoot = _list.m_lstGameObj[4];

        m_HintLabel = _list.m_lstLabel[0];
        m_PropertyLabel = _list.m_lstLabel[1];
        m_RefreshNum = _list.m_lstLabel[2];
        m_RefreshMoney = _list.m_lstLabel[3];
        m_RefreshHint = _list.m_lstLabel[4];
        m_BuyNum = _list.m_lstLabel[5];

        _list.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseRacingShopBtnClick));
        _list.m_lstUIButton[1].onClick.Add(new EventDelegate(RefreshCommodityBtnClick));
    }

    private void CloseRacingShopBtnClick()
    {
        UIManager.CloseUI(637);
    }
    private void RefreshCommodityBtnClick()
    {

    }
    private void UpdateShopItemInfo(List<ShopGoodsInfo> ShopItemLogics)
    {
        // Row components are gathered once, in child order, on the first reply and reused
        // afterwards, so the number of rows is fixed by the commodity root's children.
        if(racingShopItemLogics == null)
        {
            racingShopItemLogics = new List<RacingShopItemLogic>();
            for (int i = 0; i < m_CommodityListRoot.transform.childCount; i++)
            {
                GameObject obj = m_CommodityListRoot.transform.GetChild(i).gameObject;
                RacingShopItemLogic logic = CheckAndAddComp<RacingShopItemLogic>(obj);
                if (logic != null)
                {
                    racingShopItemLogics.Add(logic);
                }
            }
        }

        // Example: with 8 rows and 5 goods, rows 0–4 are filled from goods 0–4 and rows 5–7 are
        // hidden. Goods beyond the row count are not shown.
        for (int i = 0; i < racingShopItemLogics.Count;i++)
        {
            if(i >= ShopItemLogics.Count)
            {
                racingShopItemLogics[i].SetRootObjActive(false);   
                continue;
            }
            racingShopItemLogics[i].SetRootObjActive(true);
            racingShopItemLogics[i].InitInfo(ShopItemLogics[i]);
        }

    }

}
