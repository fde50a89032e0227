using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, the zero-yuan purchase window's buy (after Job20ZeroPurchaseTests, which read the offer unbought): its
/// confirm box's OK goes through the level-2 password step to the buy, which the server answers bought (a minute before,
/// so the countdown reads below 7 days whatever the client's clock reads at that moment); the page then
/// counts down to the refund and its button, now the claim, tells that the refund is not due yet.
/// </summary>
public class Job20ZeroPurchaseWindowBuyTests
{
    [Fact]
    public void TheBuyBoxsOkBuysTheOfferAndThePageCountsDownToTheRefund()
    {
        Game.EnterScene();
        AttributeList page = Job20ZeroPurchaseTests.OpenWindow().GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>();
        Game.Click(page.m_lstGameObj[7]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the buy button asked nothing");
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => page.m_lstGameObj[9].activeSelf, 300), "the bought offer shows no countdown");
        Assert.Equal("Claim", page.m_lstLabel[0].text);
        string left = page.m_lstLabel[2].text;
        Assert.StartsWith("6d23h", left);
        Assert.EndsWith(" until the refund of 0 ingots", left);
        Assert.True(Game.FramesUntil(() => page.m_lstLabel[2].text != left, 100), "the countdown does not run");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(page.m_lstGameObj[7]);
        Assert.True(Game.FramesUntil(() => tips.ContainCachedTips(), 100), "the claim gave no tip");
        Assert.Equal("The refund is not due yet", tips.DequeueTips().Message);
        UIManager.CloseUI(UiId.BUY_YUAN_ALL_UI);
    }
}
