using Garrevex;
using UnityEngine;
using Xunit;

public class Job10EquipCollectTests
{
    /// <summary>
    /// The mini map's collect button (shown with function EC_EquipCollect open on entering) opens the
    /// equipment collection (EquipCollectMainUILogic, 1185) on its collect page (its one tab named): the tier, its suit,
    /// the suit's bonus and its progress over the suit's two pieces, which its activate button raises.
    /// </summary>
    [Fact]
    public void TheMiniMapsCollectButtonOpensTheCollectionListingItsRows()
    {
        Game.EnterScene();
        const string Button = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Button3";
        Assert.True(Game.FramesUntil(() => Game.Find(Button) != null && Game.Find(Button).activeInHierarchy, 600), "the collect button is not shown");
        Game.Click(Button);
        const string Page = "PopUIRoot/EquipCollectSuitMainUI/MainPanel/EquipCollectSuitPanel(Clone)/";
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.EquipCollMainUI) && Game.Find(Page + "Label1") != null, 200), "the collection did not open");
        Assert.Equal("Tier 1", Game.Find(Page + "GameObj1/1/Label0").GetComponent<UILabel>().text);
        Assert.Equal("Sword and Ring", Game.Find(Page + "GameObj3/1/Label0").GetComponent<UILabel>().text);
        Assert.EndsWith("1-piece bonus", Game.Find(Page + "GameObj14/1--1/Label0").GetComponent<UILabel>().text);
        Assert.Equal("0/2", Game.Find(Page + "Label1").GetComponent<UILabel>().text);
        Assert.EndsWith("Collect", Game.Find("PopUIRoot/EquipCollectSuitMainUI/GameObj1/GameObj1/GameObj0(Clone)/GameObj2").GetComponent<UILabel>().text);
        // The ring's slot's tip, then the sword's: the tip shows the sword's icon alone (the ring's tip gives way).
        const string Icon = "TipUIRoot/CommonEquipTips/GameObj0/GameObj0/SquareItemBig";
        Game.Click(Page + "GameObj8/SquareItemBig");
        Assert.True(Game.FramesUntil(() => Game.Find(Icon) != null, 100), "the ring's tip did not open");
        Game.Click(Page + "GameObj11/SquareItemBig");
        Assert.True(Game.FramesUntil(() => Game.Find(Icon) != null, 100), "the sword's tip did not open");
        Assert.Null(Game.Find(Icon + "#2"));
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        // The activate button asks for the suit (the sword collected, the server's data on entering); the answer's first step shows.
        Game.Click(Page + "Button2");
        Assert.True(Game.FramesUntil(() => Game.Find(Page + "Label1").GetComponent<UILabel>().text == "1/2", 200), "the activation did not show");
        UIManager.CloseUI(UIInfo.EquipCollMainUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.EquipCollMainUI), 100), "the collection did not close");
    }
}
