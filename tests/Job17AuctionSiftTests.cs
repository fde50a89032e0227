using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 17, auction filter: a type of the buy page shows its filter ("all" and the type's auction
/// items); picking an item searches for it and closes the filter.
/// </summary>
public class Job17AuctionSiftTests
{
    [Fact]
    public void ATypesFilterListsItsItemsAndAPickSearchesForIt()
    {
        Game.EnterScene();
        Job17AuctionTests.OpenByMiniMap();
        NewWantBuyLogic page = null;
        Assert.True(Game.FramesUntil(() => (page = Job17AuctionTests.BuyPage()) != null, 200), "the buy page did not open");
        AttributeList widgets = page.GetAttrList();
        Game.Click(Shown(widgets.m_lstGameObj[0], 0).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Game.Click(Shown(widgets.m_lstGameObj[2], 0).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);

        GameObject sift = widgets.m_lstGameObj[6];
        Assert.Equal("All", Shown(sift, 0).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        GameObject item = Shown(sift, 1);
        Assert.Equal("Spirit Stone", item.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(item);
        Assert.Equal(20001, GameManager.gameManager.AuctionManager.CacheSearchId);
        Assert.Null(Shown(sift, 0));
        UIManager.CloseUI(UIInfo.NewAuctionUI);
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
