using System;
using System.Linq;
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 15: the team window (UIInfo.TeamRootUI) and its own-team page (MyTeamUILogic): the build
/// button forms a team and the page shows the leader's slot, the team info line shows in the chat
/// bar and the chat window's team channel as a system line, an empty slot's invite list invites a friend, the member menu removes him and hands over the leadership, the slot's quit
/// button leaves, the dismiss button disbands; the quick join button shows the platform page with the server's teams, and a
/// row's join button joins one; the platform's auto-match brings an invite, refused by the invite tip's refuse-all,
/// and again, accepted through its icon and the invite tip.
/// </summary>
public class Job15TeamTests
{
    private const string ChatBar = "BaseUIRoot/NewMainUI/GameObj4/ChatUI";
    private const string ChatRoom = "BaseUIRoot/NewMainUI/GameObj7/ChatRoomRoot/ChatRoom";

    [Fact]
    public void BuildButtonFormsTheTeam_MemberMenuAppointsTheLeader_QuitLeaves_PlatformJoins()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        long me = ObjManager.Instance.MainPlayer.GUID;
        OpenTheTeamWindow();
        Transform root = UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform;
        GameObject page = root.Find("MyTeam").gameObject;
        AttributeList widgets = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(page).GetAttrList();

        Game.Click(widgets.m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 1, 300), "no team after the build button");
        Assert.Equal(me, team.GuidTeamLeader);
        Assert.Equal(1, team.MemberCount);
        Assert.False(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 30), "another window replaced the team window after the build");
        // The page leaves the build panel for the team panel, the leader in the first slot.
        Assert.False(widgets.m_lstGameObj[0].activeSelf, "the build panel still shows");
        Assert.True(widgets.m_lstGameObj[5].activeSelf, "the team panel does not show");
        Assert.False(widgets.m_lstLabel[0].gameObject.activeInHierarchy, "the no-team line still shows beside the team");
        Assert.Equal("Tester", widgets.m_lstGameObj[6].transform.Find("Name").GetComponent<UILabel>().text);

        // The leader's set-target button opens the target panel: with no target any time, and the team EXP bonus row
        // (one member: 0%). Its close button closes it, and the page stays usable (the slots' add buttons below).
        GameObject targetPanel = widgets.m_lstGameObj[18];
        Game.Click(widgets.m_lstUIButton[0].gameObject);
        Assert.True(targetPanel.activeInHierarchy, "the set-target button shows no target panel");
        Assert.Equal("Any time", widgets.m_lstLabel[6].text);
        Assert.Equal("Team EXP bonus:", widgets.m_lstLabel[7].transform.parent.GetComponent<UILabel>().text);
        Assert.Equal("0%", widgets.m_lstLabel[7].text);
        // The target list (m_lstGameObj[20]) names the targets; the MoDuo Tower's entry shows its time, the team EXP row
        // (one member: 100%) and the monster HP row, the Demon Lord's its own time and the EXP bonus row without the HP row.
        Transform targetList = widgets.m_lstGameObj[20].transform;
        Assert.Equal("MoDuo Tower", targetList.Find("1/Name").GetComponent<UILabel>().text);
        Game.Click(targetList.Find("1").gameObject);
        Assert.Equal("All day", widgets.m_lstLabel[6].text);
        Assert.Equal("Team EXP:", widgets.m_lstLabel[7].transform.parent.GetComponent<UILabel>().text);
        Assert.Equal("100%", widgets.m_lstLabel[7].text);
        Assert.True(widgets.m_lstLabel[8].gameObject.activeInHierarchy, "the MoDuo Tower shows no monster HP row");
        Assert.Equal("100%", widgets.m_lstLabel[8].text);
        Assert.Equal("Demon Lord", targetList.Find("2/Name").GetComponent<UILabel>().text);
        Game.Click(targetList.Find("2").gameObject);
        Assert.Equal("While the boss lives", widgets.m_lstLabel[6].text);
        Assert.Equal("Team EXP bonus:", widgets.m_lstLabel[7].transform.parent.GetComponent<UILabel>().text);
        Assert.False(widgets.m_lstLabel[8].gameObject.activeInHierarchy, "the Demon Lord shows the monster HP row");
        Game.Click(widgets.m_lstUIButton[10].gameObject);
        Assert.False(targetPanel.activeSelf, "the target panel's close button did not close it");
        Assert.False(widgets.m_lstLabel[6].gameObject.activeInHierarchy, "the target panel's time line shows after it closed");
        Assert.False(widgets.m_lstLabel[7].transform.parent.gameObject.activeInHierarchy, "the target panel's EXP bonus row shows after it closed");
        Assert.False(targetList.gameObject.activeInHierarchy, "the target list shows after the target panel closed");
        // The panel again: the Demon Lord and the OK button set the team's target, which the page's target line (m_lstGameObj[11]) names.
        UILabel targetLine = widgets.m_lstGameObj[11].transform.Find("Desc").GetComponent<UILabel>();
        Assert.Equal("No target", targetLine.text);
        Game.Click(widgets.m_lstUIButton[0].gameObject);
        Game.Click(targetList.Find("2").gameObject);
        Game.Click(widgets.m_lstUIButton[13].gameObject);
        Assert.True(Game.FramesUntil(() => targetLine.text == "Demon Lord", 300), "the team's target line shows " + targetLine.text + " after the OK button");
        Assert.False(targetPanel.activeSelf, "the target panel's OK button did not close it");
        Assert.True(page.activeInHierarchy, "the own-team page hides after the target panel");
        // The shout button recruits for that target: the server echoes the line in the recruit channel.
        var recruits = GameManager.gameManager.ChatManager.GetChatInfoCacheLst(EChannalType.FORMTEAM);
        int shouts = recruits.Count;
        Game.Click(widgets.m_lstUIButton[6].gameObject);
        Assert.True(Game.FramesUntil(() => recruits.Count > shouts, 300), "the shout brought no recruit line");
        Assert.StartsWith("Demon Lord: seeking members to team up (1 in team", recruits.Last().Contents);

        // The team info line of the build, made with the time it was made. It has no sender: the chat bar's list and the
        // chat window's team channel draw it as a system line (SystemChatLabel: channel tag and text), without a level or head.
        ChatInfo line = GameManager.gameManager.ChatManager.GetChatInfoCacheLst(EChannalType.TEAM).Last();
        Assert.Equal("You have built a team", line.Contents);
        Assert.Equal(ServerTimeHelper.GetCurDateTime().Date, new DateTime(line.SendTime).Date);
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null && Game.Find(ChatRoom) != null, 300), "the chat bar did not open");
        AttributeList bar = Game.Find(ChatBar).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => SystemLine(bar.m_lstGameObj[14].transform, "You have built a team") != null, 100), "the chat bar draws the team line as no system line");
        Game.Click(bar.m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => SystemLine(room.m_lstGameObj[0].transform, "You have built a team") != null, 100), "the chat window's team channel draws the team line as no system line");
        foreach (Transform chatList in new[] { bar.m_lstGameObj[14].transform, room.m_lstGameObj[0].transform })
        {
            GameObject drawn = SystemLine(chatList, "You have built a team");
            Assert.DoesNotContain(drawn.GetComponentsInChildren<UILabel>(), l => l.text == "-1");
            Assert.DoesNotContain(drawn.GetComponentsInChildren<UISprite>(), s => s.spriteName != null && s.spriteName.StartsWith("touxiang_icon_"));
        }
        Game.Click(room.m_lstUIButton[0].gameObject);

        // The empty slot's add button opens the invite list, which offers the online friends (job 14's list); Liu's invite button invites him.
        Game.Click(widgets.m_lstGameObj[7].transform.Find("AddMember").gameObject);
        Game.Click(widgets.m_lstGameObj[17].GetComponent<AttributeList>().m_lstGameObj[0].transform.Find("20001/InviteBtn").gameObject);
        Assert.True(Game.FramesUntil(() => team.MemberCount == 2, 300), "the invited player did not join");

        // The teammate's slot (the second) opens the member menu; its kick button removes him, and he is invited again.
        TeamButtonContral menu = ComponentFactory.Inst.GetComponent<TeamButtonContral>(widgets.m_lstGameObj[10]);
        Game.Click(widgets.m_lstGameObj[7]);
        Game.Click(menu.GetAttrList().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => team.MemberCount == 1, 300), "the kicked member is still in the team");
        Assert.Equal("Liu was removed from the team", GameManager.gameManager.ChatManager.GetChatInfoCacheLst(EChannalType.TEAM).Last().Contents);
        Game.Click(widgets.m_lstGameObj[7].transform.Find("AddMember").gameObject);
        Game.Click(widgets.m_lstGameObj[17].GetComponent<AttributeList>().m_lstGameObj[0].transform.Find("20001/InviteBtn").gameObject);
        Assert.True(Game.FramesUntil(() => team.MemberCount == 2, 300), "the invited player did not join again");

        // Then the menu's appoint-leader button.
        Game.Click(widgets.m_lstGameObj[7]);
        Assert.True(menu.gameObject.activeSelf, "the member's slot opened no menu");
        Game.Click(menu.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => team.GuidTeamLeader == 20001, 300), "the leader did not change");
        Assert.Equal(1, team.GetMemberPosition(me));

        // The quit button shows on the main player's own slot (slots are objects 6-8), now the second.
        Game.Click(widgets.m_lstGameObj[7].transform.Find("Quit").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in the team after leaving");
        Assert.Equal(0, team.MemberCount);

        // The quick join button: the platform page asks the teams and lists them; Zhao's row joins his team.
        Game.Click(widgets.m_lstUIButton[8].gameObject);
        Transform platform = root.Find("TeamPlatform");
        Assert.True(platform.gameObject.activeSelf, "the platform page does not show");
        Assert.False(page.activeSelf, "the own-team page still shows");
        Transform list = platform.Find("TeamList");
        Assert.True(Game.FramesUntil(() => Leaders(list).Length == 2, 300), "the platform shows no teams");
        Assert.Equal(new[] { "Zhao", "Chen" }, Leaders(list));
        int targets = ServerLog.Count("CG_ChangeTeamTarget_Ask");
        Game.Click(list.Find("2/JoinBtn").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 2, 300), "the join button joined no team");
        Assert.Equal(20003, team.GuidTeamLeader);
        // A two-member team without a target (0) keeps its auto-match: only the master-apprentice target (5) turns it off.
        Assert.False(Game.FramesUntil(() => ServerLog.Count("CG_ChangeTeamTarget_Ask") > targets, 30), "joining Zhao's team switched its auto-match");
        Assert.True(Game.FramesUntil(() => page.activeSelf, 30), "the own-team page does not show after joining");
        Assert.Equal("Zhao", widgets.m_lstGameObj[6].transform.Find("Name").GetComponent<UILabel>().text);

        // The window opened again: one Quit click sends one quit.
        UIManager.CloseUI(UIInfo.TeamRootUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not close");
        Assert.True(UIManager.ShowUI(UIInfo.TeamRootUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not open again");
        widgets = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("MyTeam").gameObject).GetAttrList();
        int quits = ServerLog.Count("CG_QuitTeam_Ask");
        Game.Click(widgets.m_lstGameObj[7].transform.Find("Quit").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in the team after leaving");
        Assert.Equal(quits + 1, ServerLog.Count("CG_QuitTeam_Ask"));

        // The platform's auto-match brings Sun's invite; the invite tip's refuse-all button (its button 0) refuses it and its icon goes.
        AutoMatchIntoTheInviteTip(widgets);
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.UITipInvite).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => InviteIcon() == null && !Game.IsOpen(UIInfo.UITipInvite), 100), "the refused invite's icon stays");
        Assert.True(UIManager.ShowUI(UIInfo.TeamRootUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not open again");
        widgets = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("MyTeam").gameObject).GetAttrList();

        // Again: the invite's icon opens the invite tip, whose row
        // accepts: the player is in Sun's team (4).
        AutoMatchIntoTheInviteTip(widgets);
        Transform grid = UIManager.GetUIByUIInfo(UIInfo.UITipInvite).GetComponent<AttributeList>().m_lstGameObj[3].transform;
        Assert.Equal("Sun", grid.GetChild(0).Find("Name").GetComponent<UILabel>().text);
        int answers = ServerLog.Count("CG_InviteJoinTeam_Ret");
        Game.Click(grid.GetChild(0).Find("AcceptBtn").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 4, 300), "the accepted invite joined no team");
        Assert.Equal(answers + 1, ServerLog.Count("CG_InviteJoinTeam_Ret"));
        Assert.Equal(20004, team.GuidTeamLeader);
        Assert.False(Game.IsOpen(UIInfo.UITipInvite), "the invite tip stays open after joining");
        Assert.True(Game.FramesUntil(() => InviteIcon() == null, 30), "the invite's icon stays after joining");
        Assert.True(UIManager.ShowUI(UIInfo.TeamRootUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not open again");
        widgets = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("MyTeam").gameObject).GetAttrList();
        Game.Click(widgets.m_lstGameObj[7].transform.Find("Quit").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in Sun's team after leaving");

        // The leader's dismiss button disbands the team that the build button made.
        Game.Click(widgets.m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 1, 300), "no team after the build button");
        Game.Click(widgets.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "the dismissed team is still there");
        Assert.Equal("The team was disbanded", GameManager.gameManager.ChatManager.GetChatInfoCacheLst(EChannalType.TEAM).Last().Contents);
        UIManager.CloseUI(UIInfo.TeamRootUI);
    }

    /// <summary>The platform page's team rows name their level range as the team page does: level 400, the top, as Peak50.</summary>
    [Fact]
    public void ThePlatformsRowsNameTheTopLevelAsPeak()
    {
        Game.EnterScene();
        OpenTheTeamWindow();
        Transform root = UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform;
        Game.Click(ComponentFactory.Inst.GetComponent<MyTeamUILogic>(root.Find("MyTeam").gameObject).GetAttrList().m_lstUIButton[8].gameObject);
        Transform list = root.Find("TeamPlatform/TeamList");
        Assert.True(Game.FramesUntil(() => Leaders(list).Length == 2, 300), "the platform shows no teams");
        Assert.Equal("1-Peak50", list.Find("2/Level").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.TeamRootUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not close");
    }

    /// <summary>A member in Zhao's team (his page shows the urge-leader button): the member menu on the leader's slot asks for the leadership, and Zhao hands it over (the urge-leader button and its label hide); the new leader moves an invited member.</summary>
    [Fact]
    public void TheMemberMenusBecomeLeaderButtonMakesThePlayerTheLeader()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        OpenTheTeamWindow();
        Transform root = UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform;
        MyTeamUILogic page = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(root.Find("MyTeam").gameObject);
        AttributeList widgets = page.GetAttrList();
        Game.Click(widgets.m_lstUIButton[8].gameObject);
        Transform list = root.Find("TeamPlatform/TeamList");
        Assert.True(Game.FramesUntil(() => Leaders(list).Length == 2, 300), "the platform shows no teams");
        Game.Click(list.Find("2/JoinBtn").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 2 && page.gameObject.activeSelf, 300), "the join button joined no team");

        // A member's page shows the urge-leader button with its label.
        Assert.True(widgets.m_lstUIButton[4].gameObject.activeInHierarchy && widgets.m_lstLabel[1].gameObject.activeInHierarchy, "a member's page shows no urge-leader button");
        Assert.StartsWith("Urge leader", widgets.m_lstLabel[1].text);

        TeamButtonContral menu = ComponentFactory.Inst.GetComponent<TeamButtonContral>(widgets.m_lstGameObj[10]);
        Game.Click(widgets.m_lstGameObj[6]);
        Assert.True(menu.GetAttrList().m_lstUIButton[1].gameObject.activeInHierarchy, "the leader's slot offers no become-leader button");
        Game.Click(menu.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => team.GuidTeamLeader == ObjManager.Instance.MainPlayer.GUID, 300), "the become-leader ask got no answer");
        Assert.Equal(0, team.GetMemberPosition(ObjManager.Instance.MainPlayer.GUID));
        // The leader's page hides the urge-leader button, and its label with it.
        Assert.True(Game.FramesUntil(() => !widgets.m_lstUIButton[4].gameObject.activeInHierarchy, 30), "the leader's page shows the urge-leader button");
        Assert.False(widgets.m_lstLabel[1].gameObject.activeInHierarchy, "the leader's page shows the urge-leader label without its button");
        // As leader of three, the member menu's move button on Liu's slot, then Zhao's slot, moves Liu there.
        Game.Click(widgets.m_lstGameObj[8].transform.Find("AddMember").gameObject);
        Game.Click(widgets.m_lstGameObj[17].GetComponent<AttributeList>().m_lstGameObj[0].transform.Find("20001/InviteBtn").gameObject);
        Assert.True(Game.FramesUntil(() => team.MemberCount == 3, 300), "Liu did not join");
        Assert.Equal(2, team.GetMemberPosition(20001));
        // The full team's shout button recruits no one: it tells in words that the team is full.
        while (GameManager.gameManager.MessagtTipManager.DequeueTips() != null)
        {
        }
        int shouts = ServerLog.Count("CG_QuickShoutFormTeam");
        Game.Click(widgets.m_lstUIButton[6].gameObject);
        Assert.Equal("Your team is full", GameManager.gameManager.MessagtTipManager.DequeueTips()?.Message);
        Assert.Equal(shouts, ServerLog.Count("CG_QuickShoutFormTeam"));

        Game.Click(widgets.m_lstGameObj[8]);
        Game.Click(menu.GetAttrList().m_lstUIButton[2].gameObject);
        Game.Click(widgets.m_lstGameObj[7].transform.Find("Mask").gameObject);
        Assert.True(Game.FramesUntil(() => team.GetMemberPosition(20001) == 1, 300), "the clicked slot did not take Liu");
        Assert.Equal("Liu", widgets.m_lstGameObj[7].transform.Find("Name").GetComponent<UILabel>().text);

        Game.Click(widgets.m_lstGameObj[6].transform.Find("Quit").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in the team after leaving");
        UIManager.CloseUI(UIInfo.TeamRootUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not close");
    }

    /// <summary>The leader's target panel with the auto-match toggle on sets the MoDuo Tower and matches: the target line shows
    /// only the stop-matching button, whose click stops the matching and brings back only the start-matching button.</summary>
    [Fact]
    public void TheTargetLinesStopMatchingButtonShowsOnlyWhileMatching()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        OpenTheTeamWindow();
        Transform root = UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform;
        AttributeList widgets = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(root.Find("MyTeam").gameObject).GetAttrList();
        Game.Click(widgets.m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 1, 300), "no team after the build button");
        GameObject start = widgets.m_lstUIButton[1].gameObject;
        GameObject stop = widgets.m_lstUIButton[2].gameObject;
        Assert.True(start.activeInHierarchy && !stop.activeInHierarchy, "a team that does not match shows the stop-matching button");

        Game.Click(widgets.m_lstUIButton[0].gameObject);
        Game.Click(widgets.m_lstGameObj[20].transform.Find("1").gameObject);
        Game.Click(widgets.m_lstUIButton[17].gameObject);
        Assert.Equal("Lv.2", widgets.m_lstLabel[5].text);
        Game.Click(widgets.m_lstGameObj[22]);
        Game.Click(widgets.m_lstUIButton[13].gameObject);
        Assert.True(Game.FramesUntil(() => team.AutoMatchTargetId == 1 && team.AutoMatch, 300), "the target panel's OK set no matching MoDuo Tower");
        Assert.Equal(2, team.MinLimit);
        Assert.Equal("MoDuo Tower", widgets.m_lstGameObj[11].transform.Find("Desc").GetComponent<UILabel>().text);
        Assert.True(Game.FramesUntil(() => stop.activeInHierarchy && !start.activeInHierarchy, 30), "a matching team shows the start-matching button");

        Game.Click(stop);
        Assert.True(Game.FramesUntil(() => !team.AutoMatch, 300), "the stop-matching button did not stop the matching");
        Assert.True(Game.FramesUntil(() => start.activeInHierarchy && !stop.activeInHierarchy, 30), "the stop-matching button still shows after the matching stopped");

        Game.Click(widgets.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "the dismissed team is still there");
        UIManager.CloseUI(UIInfo.TeamRootUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not close");
    }

    /// <summary>
    /// The team window as the mission side bar's team tab opens it (SwitchMissionTeamUILogic.OnTeamBtnClick):
    /// a click shows the team tab, a click on the shown tab opens the window (1051, the same "Team" window as 125).
    /// </summary>
    internal static void OpenTheTeamWindow()
    {
        const string SideBar = "BaseUIRoot/NewMainUI/GameObj7/MissionShortCut";
        Assert.True(Game.FramesUntil(() => Game.Find(SideBar + "/Button2") != null, 300), "the side bar shows no team tab");
        if (Game.Find(SideBar + "/Panel/MainPanel/TeamRoot") == null)
        {
            Game.Click(Game.Find(SideBar + "/Button2"));
        }
        Game.Click(Game.Find(SideBar + "/Button2"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the side bar's team tab opened no team window");
    }

    /// <summary>The team page's platform button, then the platform's auto-match (answered by Sun's invite); the window
    /// closes, and the invite's icon opens the invite tip.</summary>
    private static void AutoMatchIntoTheInviteTip(AttributeList widgets)
    {
        Game.Click(widgets.m_lstUIButton[8].gameObject);
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("TeamPlatform/AutoMatchBtn").gameObject);
        UIManager.CloseUI(UIInfo.TeamRootUI);
        EventItem icon = null;
        Assert.True(Game.FramesUntil(() => (icon = InviteIcon()) != null && icon.gameObject.activeInHierarchy, 300), "the invite shows no icon");
        Game.Click(icon.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.UITipInvite), 100), "the icon opened no invite tip");
    }

    /// <summary>The event bar's shown team invite icon, null while none shows.</summary>
    internal static EventItem InviteIcon()
    {
        foreach (Transform t in Game.Start().GetComponentsInChildren<Transform>(true))
        {
            EventItem item = ComponentFactory.Inst.GetComponent<EventItem>(t.gameObject);
            if (item != null && item.gameObject.activeSelf && item.EventData != null && item.EventData.EventType == (int)EventType.TeamInvite)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>The shown line of the chat list drawn as a system line (SystemChatLabel) whose text holds the words, null while none.</summary>
    private static GameObject SystemLine(Transform list, string words)
    {
        for (int i = 0; i < list.childCount; i++)
        {
            GameObject item = list.GetChild(i).gameObject;
            SystemChatLabel label = ComponentFactory.Inst.GetComponent<SystemChatLabel>(item);
            if (item.activeSelf && label != null && label.m_Label.text.Contains(words))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>The leader names of the platform's shown team rows.</summary>
    private static string[] Leaders(Transform list)
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        for (int i = 0; i < list.childCount; i++)
        {
            if (list.GetChild(i).gameObject.activeSelf)
            {
                names.Add(list.GetChild(i).Find("LeaderName").GetComponent<UILabel>().text);
            }
        }
        return names.ToArray();
    }
}
