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
        Assert.True(UIManager.ShowUI(UiId.BUY_YUAN_ALL_UI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UiId.BUY_YUAN_ALL_UI), 100), "the zero purchase window did not open");
        GameObject page = UIManager.GetUIByUIInfo(UiId.BUY_YUAN_ALL_UI).GetComponent<AttributeList>().m_lstGameObj[0];
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ZeroPurchaseUILogic>(page));
        Assert.Equal(1, GameManager.gameManager.PlayerDataPool.ZeroPurchaseTabID);
        Assert.Equal(StrDictionary.GetClientDictionaryString(2080011, 7, 0), page.GetComponent<AttributeList>().m_lstLabel[1].text);
        UIManager.CloseUI(UiId.BUY_YUAN_ALL_UI);
    }
}
