using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 17, auction filter: a type of the buy page shows its filter ("all" and the type's auction
/// items); picking an item searches for it and closes the filter.
/// </summary>
public class Job17AuctionSiftTests
{
    // The auction (the mini map's auction button), its buy page's first class and that class's first type: the type's filter.
    private static AttributeList OpenTheFirstTypesFilter()
    {
        Game.EnterScene();
        Job17AuctionTests.OpenByMiniMap();
        NewWantBuyLogic page = null;
        Assert.True(Game.FramesUntil(() => (page = Job17AuctionTests.BuyPage()) != null, 200), "the buy page did not open");
        AttributeList widgets = page.GetAttrList();
        Game.Click(Shown(widgets.m_lstGameObj[0], 0).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Game.Click(Shown(widgets.m_lstGameObj[2], 0).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        return widgets;
    }

    [Fact]
    public void ATypesFilterListsItsItemsAndAPickSearchesForIt()
    {
        AttributeList widgets = OpenTheFirstTypesFilter();

        GameObject sift = widgets.m_lstGameObj[6];
        Assert.Equal("All", Shown(sift, 0).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        GameObject item = Shown(sift, 1);
        Assert.Equal("Spirit Stone", item.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(item);
        Assert.Equal(20001, GameManager.gameManager.AuctionManager.CacheSearchId);
        Assert.Null(Shown(sift, 0));
        UIManager.CloseUI(UIInfo.NewAuctionUI);
    }

    /// <summary>A pick answered with two listings (the filter's Item: Item x2 at 50, Item x5 at 2000) lists them as two
    /// listing rows, copies of the listing row, not of the filter rows its pick hid, each showing its count: a click on a
    /// row's body searches nothing.</summary>
    [Fact]
    public void APickAnsweredWithTwoListingsListsTwoListingRows()
    {
        AttributeList widgets = OpenTheFirstTypesFilter();
        GameObject item = Shown(widgets.m_lstGameObj[6], 2);
        Assert.Equal("Item", item.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(item);

        GameObject listings = widgets.m_lstGameObj[4];
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.AuctionManager.AuctionData.SearchItems.Count == 2 && Shown(listings, 1) != null, 300), "the two listings did not show");
        Assert.Null(Shown(listings, 2));
        for (int i = 0; i < 2; i++)
        {
            GameObject row = Shown(listings, i);
            Assert.Equal(widgets.m_lstGameObj[5].name, row.name);
            Assert.Equal("Item", row.GetComponent<AttributeList>().m_lstLabel[0].text);
            Assert.Equal(i == 0 ? "50" : "2000", row.GetComponent<AttributeList>().m_lstLabel[1].text);
            // Its icon shows the stack's count (the listing's show types, CommonItemParamTypeList 3: count and quality frame).
            Assert.Equal(i == 0 ? "2" : "5", ComponentFactory.Inst.GetComponent<UIItemCtrl>(row.GetComponent<AttributeList>().m_lstGameObj[0]).m_ItemCount.text);
            int searches = ServerLog.Count("CG_SearchAuctionItem_Ask");
            Game.Click(row);
            Game.FramesUntil(() => false, 30);
            Assert.Equal(searches, ServerLog.Count("CG_SearchAuctionItem_Ask"));
        }
        Job17AuctionTests.CloseByTitle();
    }

    /// <summary>The shown row at this index of a list grid, null when there is none.</summary>
    private static GameObject Shown(GameObject grid, int index)
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (grid.transform.GetChild(i).gameObject.activeSelf && index-- == 0)
            {
                return grid.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }
}
