/*
 * Drives one entry of the auction filter panel and runs the search when it is clicked.
 * InitSiftItem uses m_nType to set what the entry filters on: 0 an item row, 1 a quality, 2 a
 * JieLvl, 3 a star count and 10 a fixed dictionary label. A click writes that one value into the
 * shared AuctionManager cache and reports the chosen label by event. It then searches with every
 * cached filter and closes the panel.
 */
using UnityEngine;
using Garrevex;
using Games;

public class NewSiftItem : ComponentBase
{
   private UILabel m_SiftName;
   private GameObject selectSprite;

    private Tab_AuctionItem m_ThirdItem;
    /// <summary>
    /// Only the field matching m_nType is filled; the others keep their defaults or values from an
    /// earlier init.
    /// </summary>
    private int m_nType;
    private int m_nQuality;
    private int m_nJieLvl;
    private int m_nStarCount;
   private Tab_AuctionType m_AuctionType;

    public void InitInspactor()
   {
       var attrList = GetAttrList();
      var goList = attrList.m_lstGameObj;
      var siftName = goList[0];
       m_SiftName=siftName.GetComponent<UILabel>();
       selectSprite = goList[1];

       UIEventListener.Get(gameObject).onClick = SiftItemBtnOnClick;
   }

   public override void Awake()
   {
      // The click listener is bound here and again in InitSiftItem. This only reassigns the same
      // handler, since onClick is set rather than added to.
      InitInspactor();
       OnEnable();
   }

    public void InitSiftItem(int nId,Tab_AuctionType vAuctionType,int nType)
    {
        InitInspactor();
        m_nType = nType;
        m_AuctionType = vAuctionType;
        switch (m_nType)
        {
            case 0:
                // An item id missing from Tab_AuctionItem leaves m_ThirdItem null and the label
                // unchanged.
                m_ThirdItem = DataInstance<Tab_AuctionItem>.Instance.GetDataById(nId);
                if (m_ThirdItem != null)
                {
                    m_SiftName.text = m_ThirdItem.Name;
                }
                break;
            case 1:
                // m_nQuality, m_nJieLvl and m_nStarCount store nId directly and are turned into
                // labels by AuctionItemOperator.
                m_nQuality = nId;
                m_SiftName.text = AuctionItemOperator.SetQualityName(m_nQuality);
                break;
            case 2:
                m_nJieLvl = nId;
                m_SiftName.text = AuctionItemOperator.SetJieLvlName(m_nJieLvl);
                break;
            case 3:
                m_nStarCount = nId;
                m_SiftName.text = AuctionItemOperator.SetStarCountName(m_nStarCount);
                break;
            case 10:
                m_SiftName.text = StrDictionary.GetClientDictionaryString(1662112);
                break;
        }
    }

   /// <summary>
   /// SiftItemBtn按钮
   /// </summary>
   /// <param name="go"></param>
   public void SiftItemBtnOnClick(GameObject go)
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
       GameManager.gameManager.AuctionManager.CacheSearchItemName = string.Empty;
       // Only type 0 sets a real item id; types 1 to 3 clear it to -1 and type 10 sets it to 0.
       // Each type keeps the other cached filters, so choices combine.
       switch (m_nType)
       {
           case 0://物品ID的按钮
               CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectName, 0, m_ThirdItem.Name);
               GameManager.gameManager.AuctionManager.CacheSearchId = m_ThirdItem.ID;
               break;
           case 1://品质
               CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectName, 1, AuctionItemOperator.SetQualityName(m_nQuality));
               GameManager.gameManager.AuctionManager.CacheSearchId = -1;
               GameManager.gameManager.AuctionManager.CacheSearchQuality = m_nQuality;
               break;
           case 2://洗练等级
               CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectName, 2, AuctionItemOperator.SetJieLvlName(m_nJieLvl));
               GameManager.gameManager.AuctionManager.CacheSearchId = -1;
               GameManager.gameManager.AuctionManager.CacheSearchJieLvl = m_nJieLvl;
               break;
           case 3:
                   GameManager.gameManager.AuctionManager.CacheSearchId = -1;
                GameManager.gameManager.AuctionManager.CacheSearchStarCount = m_nStarCount;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectName, 3, AuctionItemOperator.SetStarCountName(m_nStarCount));
                break;
            case 10:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectName, 10, StrDictionary.GetClientDictionaryString(1662112));
                GameManager.gameManager.AuctionManager.CacheSearchId = 0;
                break;
        }

        // With no type row, the cached type id is cleared to -1 so an earlier type does not narrow
        // this search.
        int nTypeId = -1;
        if (m_AuctionType!=null)
        {
            nTypeId = m_AuctionType.ID;
            GameManager.gameManager.AuctionManager.CacheAuctionTypeId = nTypeId;
        }
        else
        {
            GameManager.gameManager.AuctionManager.CacheAuctionTypeId = -1;
        }

        // Every argument comes from the cache, so this search reflects the filters set by the
        // first- and second-level buttons plus this entry.
        GameManager.gameManager.AuctionManager.SearchItemByItemId(GameManager.gameManager.AuctionManager.CacheSearchId, 1, GameManager.gameManager.AuctionManager.CacheSearchChannel, GameManager.gameManager.AuctionManager.CacheSearchType, GameManager.gameManager.AuctionManager.CacheSearchMenpai, GameManager.gameManager.AuctionManager.CacheSearchComponent, GameManager.gameManager.AuctionManager.CacheSearchQuality, GameManager.gameManager.AuctionManager.CacheSearchJieLvl, GameManager.gameManager.AuctionManager.CacheAuctionTypeId, GameManager.gameManager.AuctionManager.CacheSearchStarCount, GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseSiftPanel);
    }
}
