using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 6, minimap: entering a field scene, the minimap's scene tip (MiniMapTip, on Event_InitMiniMapTip
/// that the loading fires) shows the scene's name; the mini map opens the map window, whose area page
/// lists the scene's NPCs and monsters (MiniMap table) and walks to the chosen one.
/// </summary>
public class Job06MiniMapTipTests
{
    [Fact]
    public void EnteringTheFieldSceneShowsItsNameOnTheMiniMap()
    {
        Game.EnterScene();
        const string Tip = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/BgIcon/Label";
        Assert.True(Game.FramesUntil(() => Game.Find(Tip) != null && Game.Find(Tip).GetComponent<UILabel>().text == "[FFE281FF]Field", 600), "the scene name did not show");

        // The mini map's map button opens the map window (MiniMapPanel) on its area page; its close button closes it.
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Garrevex.UIInfo.MiniMapPanel), 100), "the map window did not open");
        Assert.Equal("Area map", Game.Find("PopUIRoot/MiniMapPanel/Label0").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/MiniMapPanel/GameObj0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(Garrevex.UIInfo.MiniMapPanel), 100), "the map window did not close");
    }

    [Fact]
    public void TheAreaPageListsTheSceneAndWalksToTheChosenNpc()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MiniMapPanel), 100), "the map window did not open");
        // The area page opens on the monsters: the Wild Wolf (RoleBaseAttr 3001, level 15, at 40, 10).
        Assert.Equal("Wild Wolf", Game.Find("PopUIRoot/MiniMapPanel/GameObj6/GameObj7/GameObj2").GetComponent<UILabel>().text);
        Assert.Equal("Lv.15-15", Game.Find("PopUIRoot/MiniMapPanel/GameObj6/GameObj7/GameObj4").GetComponent<UILabel>().text);
        // Its NPC tab lists the Elder and the matchmaker (SceneNpc row 100064, at 12, 16).
        Game.Click("PopUIRoot/MiniMapPanel/GameObj22/0");
        Assert.Equal("Elder", Game.Find("PopUIRoot/MiniMapPanel/GameObj6/GameObj7/GameObj2").GetComponent<UILabel>().text);
        Assert.Equal("Matchmaker", Game.Find("PopUIRoot/MiniMapPanel/GameObj6/GameObj7#2/GameObj2").GetComponent<UILabel>().text);
        // A row's click chooses it; the go button walks the player there.
        Game.Click("PopUIRoot/MiniMapPanel/GameObj6/GameObj7#2");
        Game.Click("PopUIRoot/MiniMapPanel/GameObj44");
        Assert.True(GameManager.gameManager.AutoSearch.IsAutoSearching, "the go button started no walk");
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.AutoSearch.IsAutoSearching, 600), "the walk to the matchmaker did not arrive");
        Assert.True(MyUtility.GetDistance2D(ObjManager.Instance.MainPlayer.Position, new Vector3(12, 0, 16)) < 4f, "the player is not at the matchmaker");
        Game.Click("PopUIRoot/MiniMapPanel/GameObj0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.MiniMapPanel), 100), "the map window did not close");
    }
}
