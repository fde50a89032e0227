using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, the zero-yuan purchase window (UI 10003, as the treasure activity's entry opens it):
/// it opens on the first offer of the purchase table, whose page shows the offer's refund terms.
/// </summary>
public class Job20ZeroPurchaseTests
{
    [Fact]
    public void TheWindowOpensOnTheFirstOffer()
    {
        Game.EnterScene();
        GameObject page = OpenWindow().GetComponent<AttributeList>().m_lstGameObj[0];
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ZeroPurchaseUILogic>(page));
        Assert.Equal(1, GameManager.gameManager.PlayerDataPool.ZeroPurchaseTabID);
        Assert.Equal(StrDictionary.GetClientDictionaryString(2080011, 7, 0), page.GetComponent<AttributeList>().m_lstLabel[1].text);
        UIManager.CloseUI(UiId.BUY_YUAN_ALL_UI);
    }
    /// <summary>The first offer's page names its price and refund terms in words, and its buy button asks to confirm them.</summary>
    [Fact]
    public void TheOffersPriceTermsAndBuyBoxReadAsText()
    {
        Game.EnterScene();
        AttributeList page = OpenWindow().GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>();
        Assert.Equal("0", page.m_lstLabel[0].text);
        Assert.Equal("Refund: 0 ingots over 7 days", page.m_lstLabel[1].text);
        Game.Click(page.m_lstGameObj[7]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the buy button asked nothing");
        Assert.Equal("Spend 0 ingots? Refund: 0 ingots over 7 days", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        UIManager.CloseUI(UiId.BUY_YUAN_ALL_UI);
    }
    /// <summary>The window's title bar (its part Title, the common title of UIInfo row 10003) names it and its close button closes it.</summary>
    [Fact]
    public void TheTitlesCloseButtonClosesTheWindow()
    {
        Game.EnterScene();
        AttributeList title = OpenWindow().transform.Find("Title").GetComponent<AttributeList>();
        Assert.Equal("Zero-Yuan Purchase", title.m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(title.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UiId.BUY_YUAN_ALL_UI), 100), "the title's close button left the zero purchase window open");
    }

    /// <summary>Opens the window (UI 10003) and gives it.</summary>
    internal static GameObject OpenWindow()
    {
        Assert.True(UIManager.ShowUI(UiId.BUY_YUAN_ALL_UI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UiId.BUY_YUAN_ALL_UI), 100), "the zero purchase window did not open");
        return UIManager.GetUIByUIInfo(UiId.BUY_YUAN_ALL_UI);
    }
}
