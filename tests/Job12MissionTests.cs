using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 12 missions: an accepted mission (MissionBase 21, take it to the village elder) is added and
/// its state tracked; the side bar lists it, its click walks to the elder, whose dialogue shows the
/// mission's done text, and the dialogue's click submits it. The dialogue then offers the elder's next
/// mission (MissionBase 23), which its click accepts and, once the side bar's click brings it back, hands in.
/// </summary>
public class Job12MissionTests
{
    private const int MissionId = 21;
    private const int NextMissionId = 23;
    private const int HerbsMissionId = 26;
    private const string SideBar = "BaseUIRoot/NewMainUI/GameObj7/MissionShortCut";

    /// <summary>The side bar's entry of a mission, or null while it lists none.</summary>
    internal static MissionShortCutItem SideBarItem(int missionId) =>
        ComponentFactory.Inst.GetComponentsInChildren<MissionShortCutItem>(Game.Find(SideBar)).Find(i => i.MissionUnit != null && i.MissionUnit.MissionId == missionId);

    [Fact]
    public void AcceptedMissionIsAddedTrackedAndFinishedThroughTheServer()
    {
        Game.EnterScene();
        MissionManager missions = GameManager.gameManager.MissionManager;

        missions.Mission_Accept(MissionId);
        Assert.True(Game.FramesUntil(() => missions.IsHaveMission(MissionId), 200), "the accepted mission was not added");
        Assert.True(Game.FramesUntil(() => missions.GetMissionState(MissionId) == EMission_State.Mission_Completed, 200),
            "the state the server sets was not tracked");

        // The side bar lists it; its click walks to the elder, whose dialogue submits it.
        MissionShortCutItem item = null;
        Assert.True(Game.FramesUntil(() => (item = SideBarItem(MissionId)) != null, 100), "the side bar does not list the mission");
        Assert.True(Game.FramesUntil(() => !LoadingWindow.IsLoading, 600), "the scene is still loading");
        Game.Click(item.GetAttrList().m_lstGameObj[4]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen((int)EUI_ID.UIID_DIALOG), 600), "the elder's dialogue did not open");
        AttributeList dialogue = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG).GetComponent<AttributeList>();
        Assert.Equal("You came at last, traveller. Welcome.", dialogue.m_lstLabel[1].text);
        Game.Click(dialogue.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => !missions.IsHaveMission(MissionId), 200), "the submitted mission was not removed");
        Assert.True(Game.FramesUntil(() => missions.IsMissionHaveDone(MissionId), 200), "the submitted mission is not marked done");

        // The dialogue comes back with the elder's next mission (NpcDialog 2001's mission list), whose click accepts it;
        // the side bar lists it and its click brings the dialogue back to hand it in.
        Assert.True(Game.FramesUntil(() => (dialogue = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG)?.GetComponent<AttributeList>())?.m_lstLabel[1].text == "Will you lend the village a hand, traveller?", 200), "the elder offers no next mission");
        // Its button counts down to the accept, telling no submit (HardCodedStringId.AutoCommitText).
        Assert.StartsWith("Continue (", dialogue.m_lstUIButton[0].GetComponentInChildren<UILabel>().text);
        Game.Click(dialogue.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => missions.GetMissionState(NextMissionId) == EMission_State.Mission_Completed, 200), "the accepted mission was not added");
        Assert.True(Game.FramesUntil(() => (item = ComponentFactory.Inst.GetComponentsInChildren<MissionShortCutItem>(Game.Find(SideBar)).Find(i => i.MissionUnit == missions.GetMissionUnit(NextMissionId))) != null, 100), "the side bar does not list the accepted mission");
        Game.Click(item.GetAttrList().m_lstGameObj[4]);
        Assert.True(Game.FramesUntil(() => (dialogue = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG)?.GetComponent<AttributeList>())?.m_lstLabel[1].text == "Well done, traveller. The village thanks you.", 200), "the dialogue does not take the mission back");
        Game.Click(dialogue.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => missions.IsMissionHaveDone(NextMissionId), 200), "the second mission is not marked done");
    }

    /// <summary>
    /// The side bar's chapter button opens the mission window (82) on its other-missions page; its tab
    /// column (UIInfo row 82, a tab a MissionType) switches pages, and the main tab's page shows the
    /// player's chapter (MissionSectionReward row 1, the section progress the player starts at: 1000);
    /// the guild and daily tabs' pages tell their round's state.
    /// </summary>
    [Fact]
    public void TheMissionWindowsTabsSwitchPagesAndTheMainPageShowsTheChapter()
    {
        Game.EnterScene();
        AttributeList pages = OpenTheMissionWindow();
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabs>(pages.m_lstGameObj[5]);
        Assert.Equal(4, tabs.m_diamonTabs.Count);
        Assert.True(pages.m_lstGameObj[1].activeSelf && !pages.m_lstGameObj[0].activeSelf, "the window did not open on the other-missions page");

        Game.Click(tabs.m_diamonTabs[(int)MissionType.Main].gameObject);
        GameObject main = pages.m_lstGameObj[0];
        Assert.True(main.activeSelf && !pages.m_lstGameObj[1].activeSelf, "the main tab did not show the main-mission page");
        AttributeList chapter = main.GetComponent<AttributeList>();
        Transform grid = chapter.m_lstGameObj[2].transform;
        Assert.Equal(1, grid.childCount);
        Assert.Equal("1", grid.GetChild(0).name);
        Assert.Equal("Chapter 1", chapter.m_lstLabel[2].text);
        Assert.Equal("The Village", chapter.m_lstLabel[1].text);
        Assert.Equal("Greet the village elder and lend the village a hand.", chapter.m_lstLabel[0].text);
        Assert.Equal("0%", chapter.m_lstLabel[4].text);
        // The main page holds no mission: its info panel offers none of a mission's buttons (a submit there had
        // no mission to send).
        Assert.False(main.transform.Find("Right").GetComponent<AttributeList>().m_lstUIButton[2].gameObject.activeInHierarchy, "the main page offers a submit without a mission");

        // The guild and daily pages, holding no round mission, tell their round's state (MissionRoundConfig
        // rows 11 and 19 by ERound_Id): the guild round needs level 30 (the player is 20), the daily one can be taken.
        Game.Click(tabs.m_diamonTabs[(int)MissionType.Group].gameObject);
        Assert.True(pages.m_lstGameObj[3].activeSelf && !main.activeSelf, "the guild tab did not show the guild page");
        AttributeList guild = pages.m_lstGameObj[3].transform.Find("Right").GetComponent<AttributeList>();
        Assert.Equal("Reach level 30 to take this round.", guild.m_lstLabel[0].text);
        Assert.False(guild.m_lstUIButton[4].gameObject.activeSelf, "the guild round offers its accept under its level");
        Game.Click(tabs.m_diamonTabs[(int)MissionType.Daily].gameObject);
        Assert.True(pages.m_lstGameObj[2].activeSelf && !pages.m_lstGameObj[3].activeSelf, "the daily tab did not show the daily page");
        AttributeList daily = pages.m_lstGameObj[2].transform.Find("Right").GetComponent<AttributeList>();
        Assert.Equal("Village Errands can be taken now.", daily.m_lstLabel[0].text);
        Assert.True(daily.m_lstUIButton[4].gameObject.activeSelf, "the daily round offers no accept");
        Game.Click(tabs.m_diamonTabs[(int)MissionType.Other].gameObject);
        Assert.True(pages.m_lstGameObj[1].activeSelf && !pages.m_lstGameObj[2].activeSelf, "the other tab did not bring its page back");
        UIManager.CloseUI(MissionWindow);
    }

    private const int MissionWindow = EUIType.Mission;

    /// <summary>Opens the mission window by the side bar's chapter button; its pages' list.</summary>
    internal static AttributeList OpenTheMissionWindow()
    {
        Game.Click(SideBar + "/Panel/MainPanel/MissionRoot/GameObj18");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(MissionWindow), 100), "the chapter button did not open the mission window");
        return UIManager.GetUIByUIInfo(MissionWindow).GetComponent<AttributeList>();
    }

    /// <summary>
    /// A script mission of the collect sub-type (MissionBase 26, Param[11] 103): the side bar's click walks to its
    /// group point (SceneGroupPoint 1, Param[12]). Abandoned after, to leave the side bar as it was.
    /// </summary>
    [Fact]
    public void ACollectScriptMissionsSideBarClickWalksToItsGroupPoint()
    {
        Game.EnterScene();
        MissionManager missions = GameManager.gameManager.MissionManager;
        missions.Mission_Accept(HerbsMissionId);
        MissionShortCutItem item = null;
        Assert.True(Game.FramesUntil(() => (item = SideBarItem(HerbsMissionId)) != null, 200), "the side bar does not list the script mission");
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.AutoSearch.IsAutoSearching, 600), "the player is still walking");

        Game.Click(item.GetAttrList().m_lstGameObj[4]);
        Assert.True(GameManager.gameManager.AutoSearch.IsAutoSearching, "the click set off for nothing");
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.AutoSearch.IsAutoSearching, 600), "the player did not reach the group point");
        Tab_SceneGroupPoint point = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(1);
        Vector3 at = ObjManager.Instance.MainPlayer.ObjTransform.position;
        Assert.InRange(Vector3.Distance(at, new Vector3(point.PosX, at.y, point.PosZ)), 0f, 2.5f);

        missions.Mission_Abandon(HerbsMissionId);
        Assert.True(Game.FramesUntil(() => !missions.IsHaveMission(HerbsMissionId), 200), "the abandoned mission was not removed");
    }

    /// <summary>
    /// A done script mission of the hand-in-by-id sub-type (MissionBase 27, Param[11] 107, the Hui Ling Dan 20011 at
    /// Param[0]): the side bar's click opens the item hand-in window (85) on the bag's Hui Ling Dan, whose hand-in
    /// button sends CG_MissionComplete with its guid (70005); the window closes and the mission goes. Closed once by its
    /// close button before, the window closes again with nothing thrown.
    /// </summary>
    [Fact]
    public void AHandInScriptMissionsSideBarClickOpensTheHandInWindowWhoseButtonHandsTheItemIn()
    {
        const int handIn = 27, window = 85;
        Game.EnterScene();
        MissionManager missions = GameManager.gameManager.MissionManager;
        missions.Mission_Accept(handIn);
        MissionShortCutItem item = null;
        Assert.True(Game.FramesUntil(() => (item = SideBarItem(handIn)) != null && item.MissionUnit.State == EMission_State.Mission_Completed, 200), "the side bar does not list the done script mission");

        Game.Click(item.GetAttrList().m_lstGameObj[4]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(window), 200), "the click did not open the hand-in window");
        // Closed by its close button and opened again, its second close (the hand-in's) throws nothing.
        int exceptions = ServerLog.Printed("Exception");
        Game.Click(UIManager.GetUIByUIInfo(window).transform.Find("Close").gameObject);
        Assert.False(Game.IsOpen(window), "the close button left the hand-in window open");
        Game.Click(item.GetAttrList().m_lstGameObj[4]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(window), 200), "the click did not open the hand-in window again");
        int sent = ServerLog.Printed("recv CG_MissionComplete {\"missionId\":27,\"bindId\":70005");
        Game.Click(UIManager.GetUIByUIInfo(window).transform.Find("SubmitButton").gameObject);
        Assert.Equal(sent + 1, ServerLog.Printed("recv CG_MissionComplete {\"missionId\":27,\"bindId\":70005"));
        Assert.False(Game.IsOpen(window), "the hand-in window stayed open");
        Assert.Equal(exceptions, ServerLog.Printed("Exception"));
        Assert.True(Game.FramesUntil(() => !missions.IsHaveMission(handIn), 200), "the handed-in mission was not removed");
    }

    /// <summary>Abandoning takes the mission off the list without marking it done.</summary>
    [Fact]
    public void AbandonedMissionIsRemovedAndNotDone()
    {
        const int abandoned = 22;
        Game.EnterScene();
        MissionManager missions = GameManager.gameManager.MissionManager;
        missions.Mission_Accept(abandoned);
        Assert.True(Game.FramesUntil(() => missions.IsHaveMission(abandoned), 200), "the accepted mission was not added");

        missions.Mission_Abandon(abandoned);
        Assert.True(Game.FramesUntil(() => !missions.IsHaveMission(abandoned), 200), "the abandoned mission was not removed");
        Assert.False(missions.IsMissionHaveDone(abandoned));
    }
}
