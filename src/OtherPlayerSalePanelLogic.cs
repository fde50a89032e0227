/*
 * Shows other players' auction listings from AuctionData.PriceItems in a fixed grid of pre-made
 * children, one child per list index, with a placeholder when the list is empty. Two tabs filter
 * the same list by State: UpdateSellItem shows entries with State 2, and UpdateNoticeItem shows
 * those with State 1. UpdateOtherPlayerSaleItem shows every entry. The full and sell views run
 * from registered events, while the tab click handlers swap the selected-tab markers and rerun
 * their view.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class OtherPlayerSalePanelLogic : ComponentBase
{
    private UIScrollView m_ItemScrollView; //滑动

    /// <summary>
    /// Its children are reused as item rows, so entries past the child count are not shown.
    /// </summary>
    private UIGrid m_ItemGuid; //上架的物品
    private Transform m_ItemGuidTr;

    private GameObject m_OtherPlayerSaleItemObj; //单条样式    
    private GameObject m_OnSellBtnSelect; //上架按钮是否是选中状态
    private GameObject m_OnNoticeSelect; //上架通知按钮是否是选中状态
    private GameObject m_NoTitle; //没有商品的图示

    private void InitInspector()
    {
        var attrList = GetAttrList();
        var m_lstGameObj = attrList.m_lstGameObj;
        m_ItemScrollView = m_lstGameObj[0].GetComponent<UIScrollView>();
        m_ItemGuid = m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemGuidTr = m_ItemGuid.transform;
        m_OtherPlayerSaleItemObj = m_lstGameObj[2];
        m_OnSellBtnSelect = m_lstGameObj[3];
        m_OnNoticeSelect = m_lstGameObj[4];
        m_NoTitle = m_lstGameObj[5];
    }

    /// <summary>
    /// 面板对象完成的操作
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOtherPlayerSaleItem,
            UpdateOtherPlayerSaleItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOtherPlayerSellItem,
            UpdateSellItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOtherPlayerSaleItem,
            UpdateOtherPlayerSaleItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOtherPlayerSellItem,
            UpdateSellItem);
    }

    /// <summary>
    /// 界面初始化的时候，更新所有玩家的上架物品【fmt：1】
    /// </summary>
    public void UpdateOtherPlayerSaleItem()
    {
        // Rebinds the inspector fields first. It then shows child i for entry i and hides the
        // children that have no entry. Reposition and ResetPosition run once after the loop, so
        // the layout and scroll match the shown rows.
        InitInspector();
        var priceItems = GameManager.gameManager.AuctionManager.AuctionData.PriceItems;
        if (priceItems.Count > 0)
        {
            m_ItemGuid.gameObject.SetActive(true);
            m_NoTitle.SetActive(false);
            for (var i = 0; i < m_ItemGuidTr.childCount; i++)
            {
                if (!CheckListByIndexIsNull(priceItems, i))
                {
                    var Items = priceItems[i];
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(true);
                    var go = m_ItemGuidTr.GetChild(i).gameObject;
                    OtherSaleItem otherSaleItem = CheckAndAddComp<OtherSaleItem>(go);
                    otherSaleItem.SetOtherSaleItemInfo(Items);
                }
                else
                {
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                }
            }

            m_ItemGuid.Reposition();
            m_ItemScrollView.ResetPosition();
        }
        else
        {
            m_ItemGuid.gameObject.SetActive(false);
            m_NoTitle.SetActive(true);
        }
    }

    //上架通知[fmt:::1]
    public void UpdateNoticeItem()
    {
        var priceItems = GameManager.gameManager.AuctionManager.AuctionData.PriceItems;
        if (priceItems.Count > 0)
        {
            m_ItemGuid.gameObject.SetActive(true);
            m_NoTitle.SetActive(false);
            for (var i = 0; i < m_ItemGuidTr.childCount; i++)
            {
                if (!CheckListByIndexIsNull(priceItems, i))
                {
                    var Items = priceItems[i];
                    // An entry whose State is not 1 hides its child but keeps its slot, so child i
                    // still maps to entry i.
                    if (Items.State == 1)
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(true);
                        var go = m_ItemGuidTr.GetChild(i).gameObject;
                        OtherSaleItem otherSaleItem = CheckAndAddComp<OtherSaleItem>(go);
                        otherSaleItem.SetOtherSaleItemInfo(Items);
                    }
                    else
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                }

                // This runs once per child inside the loop.
                m_ItemGuid.Reposition();
                m_ItemScrollView.ResetPosition();
            }
        }
        else
        {
            m_ItemGuid.gameObject.SetActive(false);
            m_NoTitle.SetActive(true);
        }
    }

    //售出[fmt:::2]
    public void UpdateSellItem()
    {
        // Works like UpdateNoticeItem but keeps the State 2 entries. RepositionNow asks the grid
        // to lay out again on its next update rather than immediately, and the layout reset also
        // runs in the empty case.
        InitInspector();
        var priceItems = GameManager.gameManager.AuctionManager.AuctionData.PriceItems;
        if (priceItems.Count > 0)
        {
            m_ItemGuid.gameObject.SetActive(true);
            m_NoTitle.SetActive(false);
            for (var i = 0; i < m_ItemGuidTr.childCount; i++)
            {
                if (!CheckListByIndexIsNull(priceItems, i))
                {
                    var Items = priceItems[i];
                    if (Items.State == 2)
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(true);
                        var go = m_ItemGuidTr.GetChild(i).gameObject;
                        OtherSaleItem otherSaleItem = CheckAndAddComp<OtherSaleItem>(go);
                        otherSaleItem.SetOtherSaleItemInfo(Items);
                    }
                    else
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            m_ItemGuid.gameObject.SetActive(false);
            m_NoTitle.SetActive(true);
        }

        m_ItemGuid.RepositionNow = true;
        m_ItemScrollView.ResetPosition();
    }

    //判断另外一个表是否小于当前设定的数量
    public bool CheckListByIndexIsNull(List<WELTATROAuctionItem> vCheckList, int vIndex)
    {
        // Returns true when vIndex is past the end of the list. With 3 entries, index 2 gives
        // false and index 3 gives true; an empty list gives true for every index from 0.
        if (vIndex <= vCheckList.Count - 1)
        {
            return false;
        }

        return true;
    }

    //点击【上架】按钮
    public void OnSellBtnOnClick()
    {
        // Swaps the tab markers only when notice is selected and sell is not. The sell view is
        // rebuilt in either case, so clicking the active tab just refreshes it.
        if (m_OnNoticeSelect.activeSelf == true && m_OnSellBtnSelect.activeSelf == false)
        {
            m_OnSellBtnSelect.SetActive(true);
            m_OnNoticeSelect.SetActive(false);
        }

        UpdateSellItem();
    }

    //点击【上架通知】按钮
    public void OnNoticeBtnOnclick()
    {
        // Mirrors OnSellBtnOnClick for the notice tab.
        if (m_OnNoticeSelect.activeSelf == false && m_OnSellBtnSelect.activeSelf == true)
        {
            m_OnSellBtnSelect.SetActive(false);
            m_OnNoticeSelect.SetActive(true);
        }

        UpdateNoticeItem();
    }
}
