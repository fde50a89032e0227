/*
 * Holds auction lists and paging values: the player's stall, watched items and their GUIDs, search
 * results, price and deal lists. It also holds current and total page, view count and recommended
 * price. Each property reads or replaces its field directly, with no checks. A setter therefore
 * swaps the whole list reference and can store null.
 */
using Garrevex;
using System.Collections.Generic;

public class AuctionData
{
    // 个人摊位物品
    private List<WELTATROAuctionItem> m_UserStall = new List<WELTATROAuctionItem>();
    public List<WELTATROAuctionItem> UserStall
    {
        get { return m_UserStall; }
        set { m_UserStall = value; }
    }

    // 关注的物品列表
    private List<WELTATROAuctionItem> m_CaredItems = new List<WELTATROAuctionItem>();
    /// <summary>
    /// Kept separately from m_CaredItems; nothing here keeps the two lists aligned.
    /// </summary>
    private List<long> m_CaredItemGuids = new List<long>();
    public List<long> CaredItemGuids
    {
        get { return m_CaredItemGuids; }
        set { m_CaredItemGuids = value; }
    }
    public List<WELTATROAuctionItem> CaredItems
    {
        get { return m_CaredItems; }
        set { m_CaredItems = value; }
    }


    // 搜索结果
    private List<WELTATROAuctionItem> m_SearchItems = new List<WELTATROAuctionItem>();
    public List<WELTATROAuctionItem> SearchItems
    {
        get { return m_SearchItems; }
        set { m_SearchItems = value; }
    }

    // 当前页
    private int m_nCurrentPage;
    public int CurrentPage
    {
        get { return m_nCurrentPage; }
        set { m_nCurrentPage = value; }
    }

    // 总页数
    private int m_nTotalPage;
    public int TotalPage
    {
        get { return m_nTotalPage; }
        set { m_nTotalPage = value; }
    }

    // 浏览次数
    private int m_nReviewCount;
    public int ReviewCount
    {
        get { return m_nReviewCount; }
        set { m_nReviewCount = value; }
    }

    // 推荐售价
    private int m_nRecommendPrice;
    public int RecommendPrice
    {
        get { return m_nRecommendPrice; }
        set { m_nRecommendPrice = value; }
    }

    // 价格列表
    private List<WELTATROAuctionItem> m_PriceItems = new List<WELTATROAuctionItem>();
    public List<WELTATROAuctionItem> PriceItems
    {
        get { return m_PriceItems; }
        set { m_PriceItems = value; }
    }

    // 成交列表
    private List<WELTATROAuctionDealRecord> m_DealRecords = new List<WELTATROAuctionDealRecord>();

    public List<WELTATROAuctionDealRecord> DealRecords
    {
        get { return m_DealRecords; }
        set { m_DealRecords = value; }
    }


    /// <summary>
    /// The field initializers already create every list, so a new instance starts with empty lists
    /// and zero counters.
    /// </summary>
    public AuctionData()
    {
    }
}
