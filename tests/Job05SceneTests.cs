using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;
using Xunit;

public class Job05SceneTests
{
    [Fact]
    public void EnterSceneLoadsTheSceneAndTheMainPlayerAppears()
    {
        Obj_MainPlayer player = Game.EnterScene();
        Assert.Equal(Game.FirstScene, GameManager.gameManager.RunningScene);
        Assert.Equal(1, player.ServerID);
        Assert.Equal(10001, player.GUID);
        Assert.Equal("Tester", GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName);
        Assert.Equal(1, GameManager.gameManager.PlayerDataPool.AttrData.Level);
    }

    /// <summary>
    /// Another player is made by the create handler, walks by the move handler, is stopped and
    /// teleported by theirs, and is removed by the delete handler (the server stand-in sends them when
    /// the main player stops and moves); a monster (an NPC of another force) appears with its name
    /// board, walks, shows in the target board when chosen, and goes too.
    /// </summary>
    [Fact]
    public void AnotherPlayerAppearsWalksStopsTeleportsAndGoes()
    {
        Obj_MainPlayer player = Game.EnterScene();
        player.RequestStopMove();
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.FindObjCharacterInScene(2) != null, 300), "the other player did not appear");
        Obj_Character other = ObjManager.Instance.FindObjCharacterInScene(2);
        Assert.IsType<Obj_OtherPlayer>(other);
        Assert.Equal("Passer", other.BaseAttr.RoleName);
        Vector3 start = other.Position;
        Assert.True(Game.FramesUntil(() => other.Position.x > start.x + 1f, 300), "the other player did not move");
        // The stop handler puts it at the server's stop point; the teleport handler moves it at once.
        Assert.True(Game.FramesUntil(() => !other.IsMoving && Mathf.Approximately(other.Position.x, 25f), 300), "the other player did not stop");
        Assert.True(Game.FramesUntil(() => Mathf.Approximately(other.Position.z, 40f), 300), "the other player was not teleported");
        Assert.Equal(40f, other.Position.x, 3);
        Obj_Character monster = ObjManager.Instance.FindObjCharacterInScene(60);
        Assert.IsType<Obj_NPC>(monster);
        Assert.Equal("Wild Wolf", monster.BaseAttr.RoleName);
        Assert.True(Reputation.IsEnemy(monster));
        Assert.True(Game.FramesUntil(() => monster.Position.x > 41f, 300), "the monster did not move");
        // The monster carries its name board (its RoleBaseAttr row's board type 1); chosen as the
        // target, the server's answer (GC_SelectTarget_Ret) shows the main UI's target board with its hp.
        Assert.Equal("Wild Wolf", ((Obj_NPC)monster).NPCHeadInfo.m_LabelName.text);
        player.OnSelectTarget(monster, false);
        const string Target = "BaseUIRoot/NewMainUI/GameObj0/Target_Player/";
        Assert.True(Game.FramesUntil(() => Game.Find(Target + "GameObj6")?.GetComponent<UILabel>().text == "600/800", 100), "the target board did not show the monster");
        Assert.Equal("Wild Wolf", Game.Find(Target + "GameObj1").GetComponent<UILabel>().text);

        player.RequestMoveTo(new Vector3(15f, 0f, 15f));
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.IsObjExist(2), 300), "the other player was not removed");
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.IsObjExist(60), 300), "the monster was not removed");
    }

    /// <summary>
    /// After entering, the main UI is open (no newbie video over it: the role's first mission is
    /// done), the main player has its head info, and the base data after the realm level is stored.
    /// </summary>
    [Fact]
    public void TheMainUIOpensAndTheMainPlayerHasItsHeadInfo()
    {
        Obj_MainPlayer player = Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Garrevex.UIInfo.SceneUI) && player.m_playerHeadInfo != null, 300), "no main UI or no head info");
        Assert.Equal(1, GameManager.gameManager.PlayerDataPool.PetData.SelMountIdx);
        // On the first entering no guild, team or private line has come: the chat bar's red points are hidden.
        Transform bar = null;
        Assert.True(Game.FramesUntil(() => (bar = Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI")?.transform) != null, 300), "the chat bar did not open");
        Assert.False(bar.Find("MainPanel/MainChat/Btn/ShiLiBtn/GuildBtn/RedPoint").gameObject.activeSelf, "the guild red point shows with no guild line");
        Assert.False(bar.Find("MainPanel/MainChat/Btn/TeamBtn/TeamBtn/RedPoint").gameObject.activeSelf, "the team red point shows with no team line");
        Assert.False(bar.Find("MainPanel/MainChat/Btn/haoyouBtn/haoyouBtn/RedPoint").gameObject.activeSelf, "the friend red point shows with no unread line");
    }

    /// <summary>
    /// The other player chosen as the target shows on the target board; its portrait asks the server for
    /// his profile (CG_CheckOtherPlayerInfo), whose answer opens the other player's profile window (68).
    /// </summary>
    [Fact]
    public void TheOtherPlayersTargetBoardPortraitOpensHisProfile()
    {
        Obj_MainPlayer player = Game.EnterScene();
        player.RequestStopMove();
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.FindObjCharacterInScene(2) != null, 300), "the other player did not appear");
        player.OnSelectTarget(ObjManager.Instance.FindObjCharacterInScene(2), false);
        const string Target = "BaseUIRoot/NewMainUI/GameObj0/Target_Player/";
        Assert.True(Game.FramesUntil(() => Game.Find(Target + "GameObj6")?.GetComponent<UILabel>().text == "900/900", 100), "the target board did not show the other player");
        Assert.Equal("Passer", Game.Find(Target + "GameObj1").GetComponent<UILabel>().text);
        Game.Click(Target + "Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "the other player's profile did not open");
        Assert.Equal("Passer", UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(68);

        player.RequestMoveTo(new Vector3(12f, 0f, 12f));
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.IsObjExist(2) && !ObjManager.Instance.IsObjExist(60), 300), "the other player and the monster were not removed");
        Assert.True(Game.FramesUntil(() => !player.IsMoving, 300), "the main player did not arrive");
    }
    /// <summary>
    /// The monster chosen as the target goes (GC_DELETE_OBJ when the main player moves on): the delete
    /// handler deselects it and the main UI's target board hides, with nothing thrown on the way.
    /// </summary>
    [Fact]
    public void TheChosenMonsterGoesAndTheTargetBoardHides()
    {
        Obj_MainPlayer player = Game.EnterScene();
        player.RequestStopMove();
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.FindObjCharacterInScene(60) != null, 300), "the monster did not appear");
        player.OnSelectTarget(ObjManager.Instance.FindObjCharacterInScene(60), false);
        const string Target = "BaseUIRoot/NewMainUI/GameObj0/Target_Player/";
        Assert.True(Game.FramesUntil(() => Game.Find(Target + "GameObj6")?.GetComponent<UILabel>().text == "600/800", 100), "the target board did not show the monster");
        var thrown = new List<string>();
        Application.LogCallback onLog = (text, stack, type) =>
        {
            if (type == LogType.Exception || (text + stack).Contains("Exception"))
            {
                thrown.Add(text + "\n" + stack);
            }
        };
        Application.logMessageReceived += onLog;
        try
        {
            player.RequestMoveTo(new Vector3(14f, 0f, 14f));
            Assert.True(Game.FramesUntil(() => !ObjManager.Instance.IsObjExist(2) && !ObjManager.Instance.IsObjExist(60), 300), "the monster was not removed");
            Assert.True(Game.FramesUntil(() => !player.IsMoving, 300), "the main player did not arrive");
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.Empty(thrown);
        Assert.Null(player.SelectTarget);
        Assert.Null(Game.Find("BaseUIRoot/NewMainUI/GameObj0/Target_Player"));
    }
    /// <summary>
    /// The map window's world page (the mini map's map button, then its page switch) lists the world scenes
    /// (SceneClass rows of type 0 with a WorldMap icon): its one scene button names the Field, the scene the
    /// player stands in, whose click tells so and asks the server for no travel (CG_WorldTrans).
    /// </summary>
    [Fact]
    public void TheWorldMapNamesTheFieldAndItsClickTravelsNowhere()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Garrevex.UIInfo.MiniMapPanel), 100), "the map window did not open");
        Game.Click("PopUIRoot/MiniMapPanel/GameObj43");
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/MiniMapPanel/Label0").GetComponent<UILabel>().text == "World map", 100), "the world page did not open");
        Assert.Equal("Field", Game.Find("PopUIRoot/MiniMapPanel/GameObj20/Btn_0/GameObj4").GetComponent<UILabel>().text);
        int asks = ServerLog.Count("CG_WorldTrans");
        int told = ServerLog.Printed("[tip] You are already in this scene");
        Game.Click("PopUIRoot/MiniMapPanel/GameObj20/Btn_0");
        Assert.Equal(told + 1, ServerLog.Printed("[tip] You are already in this scene"));
        Assert.Equal(asks, ServerLog.Count("CG_WorldTrans"));
        Game.Click("PopUIRoot/MiniMapPanel/GameObj0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(Garrevex.UIInfo.MiniMapPanel), 100), "the map window did not close");
    }
}
