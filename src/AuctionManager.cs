using System.Collections.Generic;
using Garrevex;
using Games.Item;

/// <summary>
/// 拍卖行管理：发送拍卖行请求，把服务器返回的列表放进 PlayerData.AuctionData，
/// 并保存界面之间共用的搜索条件与选中项。
/// </summary>
public class AuctionManager
{
    /// <summary>
    /// 物品提示界面（NewAuctionItemTip）的面板 id
    /// </summary>
    private const int AUCTION_ITEM_TIP_UI = 260;

    #region 服务器同步的寄售时间数据（GC_SyncAuctionCheckTimeData）
    public int TaxRate;
    public long CommonItemSaveDay;
    public long RareItemSaveDay;
    public int ItemNoticeTime;
    /// <summary>
    /// 审核时长（毫秒）
    /// </summary>
    public int ItemReviewTime;
    public int TIME_ITEMSAVE_CHECK;
    public int TIME_NOTICE_CHECK;
    public int TIME_REVIEW_CHECK;
    public int DealCdComItem;
    public int DealCdRareItem;
    #endregion

    #region 搜索条件缓存
    public int CacheSearchId = -1;
    public EAuctionChannel CacheSearchChannel = EAuctionChannel.Channel_OnSell;
    public bool CacheSearchType;
    public int CacheSearchMenpai = -1;
    public int CacheSearchComponent = -1;
    public int CacheSearchQuality = -1;
    public int CacheSearchJieLvl = -1;
    public int CacheAuctionTypeId = -1;
    public int CacheSearchStarCount = -1;
    public EAuctionItemType CacheSearchAuctionItemType = EAuctionItemType.Normal;
    public string CacheSearchItemName = string.Empty;
    /// <summary>
    /// 当前选中的大类
    /// </summary>
    public Tab_AuctionClass CacheFirstItem;
    #endregion

    /// <summary>
    /// 出售界面当前显示的背包类型
    /// </summary>
    public EAuctionItemType CacheAuctionBagType = EAuctionItemType.Normal;

    /// <summary>
    /// 物品提示界面当前显示的物品类型
    /// </summary>
    public EAuctionItemType TipAuctionItemType = EAuctionItemType.Normal;

    /// <summary>
    /// 自己摊位上选中的挂单
    /// </summary>
    public WELTATROAuctionItem CacheWELTATROAuctionItem;

    /// <summary>
    /// 准备购买的挂单，购买结果返回后清空
    /// </summary>
    public WELTATROAuctionItem CachaBuyItem;

    /// <summary>
    /// 从获取途径跳转过来时要定位的物品 id 与小类序号，-1 表示没有
    /// </summary>
    public int GotoItemId = -1;
    public int GotoType = -1;

    public AuctionData AuctionData
    {
        get { return GameManager.gameManager.PlayerDataPool.AuctionData; }
    }

    #region 请求
    /// <summary>
    /// 搜索物品，搜索名取 CacheSearchItemName
    /// </summary>
    public void SearchItemByItemId(int nItemId, int nPageIndex, EAuctionChannel eChannel, bool bIsIncreasing, int nMenpai,
        int nComponent, int nQuality, int nJieLvl, int nAuctionTypeId, int nStarCount, EAuctionItemType eItemType)
    {
        CG_SearchAuctionItem_Ask msg = new CG_SearchAuctionItem_Ask();
        msg.ItemId = nItemId;
        msg.PageIndex = nPageIndex;
        msg.Channel = (int)eChannel;
        msg.IsInscreasing = bIsIncreasing;
        msg.Menpai = nMenpai;
        msg.Component = nComponent;
        msg.Quality = nQuality;
        msg.JieLvl = nJieLvl;
        if (!string.IsNullOrEmpty(CacheSearchItemName))
        {
            msg.SearchName = CacheSearchItemName;
        }
        msg.AuctionTypeID = nAuctionTypeId;
        msg.StartCount = nStarCount;
        msg.ItemType = (int)eItemType;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 请求自己的摊位
    /// </summary>
    public void GetUserStall()
    {
        NetworkSystem.Instance.SendMessage(new CG_AuctionStall_Ask());
    }

    /// <summary>
    /// 请求摊位成交记录
    /// </summary>
    public void GetDealRecord()
    {
        NetworkSystem.Instance.SendMessage(new CG_AuctionDealRecord_Ask());
    }

    /// <summary>
    /// 上架，类型取当前提示界面的物品类型
    /// </summary>
    public void StallOn(long lGuid, int nCount, int nTotalPrice, string password)
    {
        CG_StallOn msg = new CG_StallOn();
        msg.ItemGuid = lGuid;
        msg.Count = nCount;
        msg.Price = nTotalPrice;
        msg.Type = (int)TipAuctionItemType;
        if (!string.IsNullOrEmpty(password))
        {
            msg.Password = password;
        }
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 重新挂单
    /// </summary>
    public void ReSatllOn(long lItemGuid, int nItemId, int nPrice, string password)
    {
        CG_ReStallOn msg = new CG_ReStallOn();
        msg.ItemGuid = lItemGuid;
        msg.ItemId = nItemId;
        msg.Price = nPrice;
        if (!string.IsNullOrEmpty(password))
        {
            msg.Password = password;
        }
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 下架
    /// </summary>
    public void StallOff(long lGuid)
    {
        CG_StallOff msg = new CG_StallOff();
        msg.ItemGuid = lGuid;
        msg.Type = (int)TipAuctionItemType;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 购买，拍卖行用银两交易
    /// </summary>
    public void BuyItem(long lItemGuid, int nCount, string password)
    {
        CG_BuyAuctionItem msg = new CG_BuyAuctionItem();
        msg.ItemGuid = lItemGuid;
        msg.Count = nCount;
        msg.MoneyType = (int)MoneyType.MoneyType_Silver;
        if (!string.IsNullOrEmpty(password))
        {
            msg.Password = password;
        }
        NetworkSystem.Instance.SendMessage(msg);
    }
    #endregion

    #region 物品提示
    /// <summary>
    /// 弹出上架提示（背包里的物品）：状态 0 为道具，1 为装备
    /// </summary>
    public void ToPopAuctionItemTip(object vItem, EAuctionItemType eType)
    {
        if (vItem == null)
        {
            return;
        }
        int nState = IsEquip(vItem, eType) ? 1 : 0;
        PopAuctionItemTip(vItem, eType, nState);
    }

    /// <summary>
    /// 弹出摊位挂单的提示：已售出为 4/5，其余为 2/3（偶数道具，奇数装备）
    /// </summary>
    public void ToPopAuctionItemTipBtSate(object vItem, WELTATROAuctionItem vData, EAuctionItemType eType)
    {
        if (vItem == null || vData == null)
        {
            return;
        }
        CacheWELTATROAuctionItem = vData;
        int nState = vData.State == (int)EAuctionState.Auction_State_Sold ? 4 : 2;
        if (IsEquip(vItem, eType))
        {
            nState += 1;
        }
        PopAuctionItemTip(vItem, eType, nState);
    }

    private void PopAuctionItemTip(object vItem, EAuctionItemType eType, int nState)
    {
        GameManager.gameManager.PlayerDataPool.TipAuctionItem = vItem;
        TipAuctionItemType = eType;

        // 提示界面里的其他玩家挂单列表由价格返回填充
        int nItemId = GetItemId(vItem, eType);
        if (nItemId > 0)
        {
            CG_GetAuctionItemPirce_Ask msg = new CG_GetAuctionItemPirce_Ask();
            msg.ItemId = nItemId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        UIManager.ShowUI(AUCTION_ITEM_TIP_UI, delegate (bool bSuccess, object[] param)
        {
            if (bSuccess)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_InitAuctionItemTip, nState);
            }
        });
    }

    private static bool IsEquip(object vItem, EAuctionItemType eType)
    {
        if (eType == EAuctionItemType.Normal)
        {
            CItem item = vItem as CItem;
            return item != null && item.IsEquipMent();
        }
        return eType == EAuctionItemType.BenYuan || eType == EAuctionItemType.JieYuan;
    }

    private static int GetItemId(object vItem, EAuctionItemType eType)
    {
        if (eType == EAuctionItemType.Normal)
        {
            CItem item = vItem as CItem;
            return item != null ? item.ItemId : -1;
        }
        if (eType == EAuctionItemType.BenYuan)
        {
            WELTATROBenYuanItemUnit benYuan = vItem as WELTATROBenYuanItemUnit;
            return benYuan != null ? benYuan.Id : -1;
        }
        if (eType == EAuctionItemType.JieYuan)
        {
            WELTATROJieYuanItemUnit jieYuan = vItem as WELTATROJieYuanItemUnit;
            return jieYuan != null ? jieYuan.Id : -1;
        }
        return -1;
    }
    #endregion

    #region 返回
    public void OnGetSearchItems(List<WELTATROAuctionItem> lstItems, int nCurrentPage, int nTotalPage)
    {
        AuctionData.SearchItems = lstItems ?? new List<WELTATROAuctionItem>();
        AuctionData.CurrentPage = nCurrentPage;
        AuctionData.TotalPage = nTotalPage;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchAuctionItem);
    }

    public void OnGetCaredItems(List<WELTATROAuctionItem> lstItems)
    {
        AuctionData.CaredItems = lstItems ?? new List<WELTATROAuctionItem>();
    }

    public void OnGetCaredItemGuids(List<long> lstGuids)
    {
        AuctionData.CaredItemGuids = lstGuids ?? new List<long>();
    }

    public void OnGetUserStall(List<WELTATROAuctionItem> lstItems, int nReviewCount)
    {
        AuctionData.UserStall = lstItems ?? new List<WELTATROAuctionItem>();
        AuctionData.ReviewCount = nReviewCount;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMySaleItem);
    }

    public void OnNewGetItemRecommendPrice(List<WELTATROAuctionItem> lstItems, int nPrice)
    {
        AuctionData.PriceItems = lstItems ?? new List<WELTATROAuctionItem>();
        AuctionData.RecommendPrice = nPrice;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem);
    }

    public void OnGetDeadRecord(List<WELTATROAuctionDealRecord> lstRecords)
    {
        AuctionData.DealRecords = lstRecords ?? new List<WELTATROAuctionDealRecord>();
    }

    /// <summary>
    /// 购买结果返回后按当前条件重新搜索当前页，让列表反映成交
    /// </summary>
    public void OnAfterBuy(int nResult)
    {
        int nPage = AuctionData.CurrentPage > 0 ? AuctionData.CurrentPage : 1;
        SearchItemByItemId(CacheSearchId, nPage, CacheSearchChannel, CacheSearchType, CacheSearchMenpai, CacheSearchComponent,
            CacheSearchQuality, CacheSearchJieLvl, CacheAuctionTypeId, CacheSearchStarCount, CacheSearchAuctionItemType);
    }
    #endregion
}
