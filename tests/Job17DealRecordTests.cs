using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 17, auction deal records: the auction window's sell page's deal button asks for the records, their answer
/// opens the deal record window with one row per record.
/// </summary>
public class Job17DealRecordTests
{
    [Fact]
    public void TheDealButtonOpensTheDealRecordWindowWithARowPerRecord()
    {
        Game.EnterScene();
        InDealRecordWindow(window => Assert.Single(window.GetComponentsInChildren<Transform>(true), t => ComponentFactory.Inst.GetComponent<DealItem>(t.gameObject) != null));
    }

    /// <summary>
    /// A BenYuan record (the deal answer after the chat line "dealbenyuan": the Origin Blade) showed no name: DealItem set
    /// the name label for every kind of item but BenYuan.
    /// </summary>
    [Fact]
    public void ABenYuanRecordShowsItsName()
    {
        Game.EnterScene();
        Game.ChatLine("dealbenyuan", Game.WorldChannel);
        string name = null;
        InDealRecordWindow(window => name = ComponentFactory.Inst.GetComponentsInChildren<DealItem>(window).Find(d => d.gameObject.activeInHierarchy).GetAttrList().m_lstGameObj[3].GetComponent<UILabel>().text);
        Assert.Equal("Origin Blade", NGUIText.StripSymbols(name));
        Game.ChatLine("dealdone", Game.WorldChannel);
    }

    /// <summary>Opens the deal record window by the auction sell page's deal button, runs the check on it, then closes it and the auction.</summary>
    private static void InDealRecordWindow(System.Action<GameObject> check)
    {
        Job17AuctionTests.OpenByMiniMap();
        Assert.True(Game.FramesUntil(() => Job17AuctionTests.BuyPage() != null, 200), "the auction window did not open");
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabs>(UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI).GetComponent<AttributeList>().m_lstGameObj[1]);
        Game.Click(tabs.GetAttrList().m_lstGameObj[1].transform.GetChild(1).gameObject);
        NewWantSaleLogic sale = null;
        Assert.True(Game.FramesUntil(() => (sale = Job17AuctionTests.Page<NewWantSaleLogic>(UIInfo.NewAuctionUI)) != null, 100), "the sell page did not open");

        Game.Click(sale.GetAttrList().m_lstGameObj[9]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DealRecordPanel), 300), "the deal record window did not open");

        GameObject window = UIManager.GetUIByUIInfo(UIInfo.DealRecordPanel);
        check(window);
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.DealRecordPanel), 100), "the deal record window did not close");
        Job17AuctionTests.CloseByTitle();
    }
}
