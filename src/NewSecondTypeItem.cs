/*
 * Drives one second-level type button in the auction buy list and starts the search for it. A
 * click clears sibling highlights through an event, highlights itself and clears the cached item
 * name. The type row's OrderList then chooses between two searches. One resets the quality, JieLvl
 * and star filters; the other keeps them and opens a filter panel chosen by the type ID. Search
 * parameters are written to the shared AuctionManager cache and then read back out of it for
 * SearchItemByItemId.
 */
using UnityEngine;
using Garrevex;

public class NewSecondTypeItem : ComponentBase
{
    /// <summary>
    /// Both colors are computed once per instance at construction and reused by the select and
    /// unselect calls.
    /// </summary>
    private UnityEngine.Color32 m_SelectCol = Utils.GetColorByString("2D303C");
    private UnityEngine.Color32 m_UnSelectCol = Utils.GetColorByString("B8D7FF");
    private UILabel m_ItemName;
    private GameObject m_SelectIcon;
    private Tab_AuctionType m_SecondTypeItem;


    private void InitInspector()
    {
        var attrList = GetAttrList();
        var goList = attrList.m_lstGameObj;

        m_ItemName = goList[0].GetComponent<UILabel>();
        m_SelectIcon = goList[1];
        var btnList = attrList.m_lstUIButton;

        var btn = btnList[0];
        EventDelegate ed = new EventDelegate(SecondTypeItemBtnOnClickEx);
        btn.onClick.Clear();
        btn.onClick.Add(ed);
    }

    public void InitSeconeeType(int nId)
    {
        InitInspector();
        // A type id missing from the table leaves m_SecondTypeItem null and the label text
        // unchanged.
        m_SecondTypeItem = DataInstance<Tab_AuctionType>.Instance.GetDataById(nId);
        if (m_SecondTypeItem != null)
        {
            m_ItemName.text = m_SecondTypeItem.Name;
        }
    }

    public void SetSelectFales()
    {
        
        m_ItemName.color = m_UnSelectCol;
        m_SelectIcon.SetActive(false);
    }

    public void SetSelectTrue()
    {
        m_ItemName.color = m_SelectCol;
        m_SelectIcon.SetActive(true);
    }

    private void SecondTypeItemBtnOnClickEx()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SecondTypeItemBtnOnClick();
    }

    /// <summary>
    /// 二级列表按钮
    /// </summary>
    public void SecondTypeItemBtnOnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_SetSecondTypeSelectAllFalse);
        SetSelectTrue();//选中
        // Clearing the name drops any earlier text search, so the type selection alone drives the
        // query.
        GameManager.gameManager.AuctionManager.CacheSearchItemName = string.Empty;

        #region 权重
        // An empty OrderList stops here: the button is highlighted, but no search or filter event
        // is sent.
        if (m_SecondTypeItem.OrderList.Count > 0)
        {
            //是否为装备
            GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType = AuctionItemOperator.GetSearchAuctionItemType(m_SecondTypeItem.ID);
            // A first entry other than -1 sends the type itself to the item filter and searches
            // with item id 0. It also resets the three filters to -1 so choices from another type
            // do not carry over.
            if (m_SecondTypeItem.OrderList[0] != -1)//处理所有的情况下，没有3级筛选
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateItemSfit, m_SecondTypeItem);
                GameManager.gameManager.AuctionManager.CacheSearchId = 0;
                GameManager.gameManager.AuctionManager.CacheSearchMenpai = m_SecondTypeItem.Menpai;
                GameManager.gameManager.AuctionManager.CacheSearchComponent = m_SecondTypeItem.Component;
                GameManager.gameManager.AuctionManager.CacheSearchType = true;
                GameManager.gameManager.AuctionManager.CacheAuctionTypeId = m_SecondTypeItem.ID;
                GameManager.gameManager.AuctionManager.CacheSearchStarCount = -1;
                GameManager.gameManager.AuctionManager.CacheSearchQuality = -1;
                GameManager.gameManager.AuctionManager.CacheSearchJieLvl = -1;
                GameManager.gameManager.AuctionManager.SearchItemByItemId(0, 1, GameManager.gameManager.AuctionManager.CacheSearchChannel, false, GameManager.gameManager.AuctionManager.CacheSearchMenpai, GameManager.gameManager.AuctionManager.CacheSearchComponent, GameManager.gameManager.AuctionManager.CacheSearchQuality, GameManager.gameManager.AuctionManager.CacheSearchJieLvl, GameManager.gameManager.AuctionManager.CacheAuctionTypeId, GameManager.gameManager.AuctionManager.CacheSearchStarCount, GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType);
                return;
            }
            else
            {
                // Integer division picks the filter panel by the ID's hundreds. For example, ID
                // 1305 gives 13 and the BenYuan equipment filter, 1602 gives 16 and the item
                // filter, and anything else gets the equipment filter.
                if (m_SecondTypeItem.ID / 100 == 13)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipSfit_BenYuan);
                }
                else if (m_SecondTypeItem.ID / 100 == 16)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateItemSfit, m_SecondTypeItem);
                }
                else
                {
                   CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipSfit);
                }

                GameManager.gameManager.AuctionManager.CacheSearchMenpai = m_SecondTypeItem.Menpai;
                GameManager.gameManager.AuctionManager.CacheSearchComponent = m_SecondTypeItem.Component;
                GameManager.gameManager.AuctionManager.CacheSearchType = true;
                // This path searches with item id -1 and type id -1 and keeps the cached quality,
                // JieLvl and star values.
                GameManager.gameManager.AuctionManager.CacheAuctionTypeId = -1;
                GameManager.gameManager.AuctionManager.SearchItemByItemId(-1, 1, GameManager.gameManager.AuctionManager.CacheSearchChannel, false, GameManager.gameManager.AuctionManager.CacheSearchMenpai, GameManager.gameManager.AuctionManager.CacheSearchComponent, GameManager.gameManager.AuctionManager.CacheSearchQuality, GameManager.gameManager.AuctionManager.CacheSearchJieLvl, GameManager.gameManager.AuctionManager.CacheAuctionTypeId, GameManager.gameManager.AuctionManager.CacheSearchStarCount, GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType);
            }
        }

        #endregion
    }
}
