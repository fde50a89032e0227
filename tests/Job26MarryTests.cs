using System.Linq;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 26 marriage, through the marriage window (opened as the function menu's marriage entry opens
// it), the event bar's proposal icon and the marriage shop window.
public class Job26MarryTests
{
    /// <summary>
    /// The marriage window's 完美情人 tab lists the missions and the love point rewards, each row with its
    /// text (the couple reward data arrives on entering); the claimable row's button claims it (CG_ReceiveMarryReward,
    /// answered by tests/data/jobs.script) and the row shows it claimed.
    /// </summary>
    [Fact]
    public void ClaimingACoupleRewardThroughItsRow()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.MarryRewardData != null && player.MarryRewardData.MarryRewardState.Count == 2, 300), "the couple reward data did not arrive");
        AttributeList window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[4].gameObject);
        AttributeList page = window.m_lstGameObj[4].GetComponent<AttributeList>();
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryLoverActivityPanel>(window.m_lstGameObj[4]));
        Assert.Equal("120", page.m_lstLabel[0].text);
        // The mission row (mission 1, done once, as the page's ask is answered).
        MarryMissionTargetItem target = ComponentFactory.Inst.GetComponent<MarryMissionTargetItem>(page.m_lstGameObj[0].transform.GetChild(0).gameObject);
        Assert.True(Game.FramesUntil(() => target.GetAttrList().m_lstGameObj[2].activeSelf, 300), "the mission row does not show it done");
        Assert.Equal("Give your partner flowers (1/1)", target.GetAttrList().m_lstLabel[0].text);
        // Its cell (CommonItemParamTypeList row 4) shows the item's quality frame.
        Assert.Equal("public_quality_1", ComponentFactory.Inst.GetComponent<UIItemCtrl>(target.GetAttrList().m_lstGameObj[0]).m_QualityIcon.spriteName);
        // Reward 1 (100 points) can be claimed, reward 2 (200 points) is not reached.
        Transform rewards = page.m_lstGameObj[2].transform;
        AttributeList row1 = rewards.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal("Reach 100 love points", row1.m_lstLabel[0].text);
        Assert.True(row1.m_lstGameObj[3].activeSelf);
        Assert.True(rewards.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[1].activeSelf);
        Game.Click(row1.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => row1.m_lstGameObj[2].activeSelf, 300), "the claimed reward does not show claimed");
        Assert.Equal(1, player.MarryRewardData.MarryRewardState[0]);
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The function menu's marriage entry (open once the marriage function is) opens the marriage
    /// window on the spouse page (its wedding flow and anniversary buttons open those windows); its tabs show the couple's copy scene (its buttons bound once, also
    /// when the window opens again), the
    /// couple rank (board 300, whose answer fills it) and the love gift pages.
    /// </summary>
    [Fact]
    public void TheMarriageMenuEntryOpensTheWindowWithItsPages()
    {
        Game.EnterScene();
        AttributeList window = OpenMarryWindow();
        Assert.True(window.m_lstGameObj[0].activeSelf);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryFriendUI>(window.m_lstGameObj[0]));
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryCopySceneUILogic>(window.m_lstGameObj[1]));
        Assert.Equal("Attempts left: [34BA45]1", window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstLabel[1].text);
        Assert.Equal(1, window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[5].onClick.Count);
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryRankPanel>(window.m_lstGameObj[2]));
        AttributeList rank = window.m_lstGameObj[2].GetComponent<AttributeList>();
        // The answer's two rows hide the empty hint and fill the player's own strip.
        Assert.True(Game.FramesUntil(() => !rank.m_lstGameObj[3].activeSelf, 300), "the couple rank answer did not show");
        Assert.Equal(Game.EnterScene().BaseAttr.RoleName, rank.m_lstLabel[3].text);
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryLoveGift>(window.m_lstGameObj[3]));
        Assert.Equal(1, window.m_lstGameObj[3].GetComponent<AttributeList>().m_lstUIButton[0].onClick.Count);
        Assert.True(window.m_lstGameObj[3].activeSelf);
        // The love gift page lists the gift's items (MarryShowItem row 5: 10 Spirit Stones and item 102000001).
        Transform gifts = window.m_lstGameObj[3].GetComponent<AttributeList>().m_lstGameObj[0].transform;
        Assert.Equal(20001, ComponentFactory.Inst.GetComponent<UIItemCtrl>(gifts.GetChild(0).gameObject).Item.ItemId);
        Assert.Equal(10, ComponentFactory.Inst.GetComponent<UIItemCtrl>(gifts.GetChild(0).gameObject).Item.ItemCount);
        // The cells (CommonItemParamTypeList row 9) show the count and the quality frame.
        Assert.Equal("10", ComponentFactory.Inst.GetComponent<UIItemCtrl>(gifts.GetChild(0).gameObject).m_ItemCount.text);
        Assert.Equal("public_quality_1", ComponentFactory.Inst.GetComponent<UIItemCtrl>(gifts.GetChild(0).gameObject).m_QualityIcon.spriteName);
        Assert.Equal(102000001, ComponentFactory.Inst.GetComponent<UIItemCtrl>(gifts.GetChild(1).gameObject).Item.ItemId);
        Assert.True(gifts.GetChild(1).gameObject.activeSelf);
        Assert.False(window.m_lstGameObj[0].activeSelf);
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();

        // Opened again, the copy page binds its buttons once.
        window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.Equal(1, window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[5].onClick.Count);
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();

        // The spouse page's wedding flow and anniversary buttons open those windows (not the role and skill
        // windows); each closed by its own close button, the marriage window comes back.
        window = OpenMarryWindow();
        Game.Click(window.m_lstGameObj[0].GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIType.UIPopWedding), 100), "the wedding flow window did not open");
        Assert.Equal("JieHunLiuCheng", UIManager.GetUIByUIInfo(EUIType.UIPopWedding).name);
        Game.Click(UIManager.GetUIByUIInfo(EUIType.UIPopWedding).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIType.UIPopWedding) && Game.IsOpen(EUIID.EUID_Marry), 100), "the marriage window did not come back");
        window = UIManager.GetUIByUIInfo(EUIID.EUID_Marry).GetComponent<AttributeList>();
        Game.Click(window.m_lstGameObj[0].GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIType.UIMarriageAnniversary), 100), "the anniversary window did not open");
        Assert.Equal("MarryJiNianRi", UIManager.GetUIByUIInfo(EUIType.UIMarriageAnniversary).name);
        Game.Click(UIManager.GetUIByUIInfo(EUIType.UIMarriageAnniversary).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIType.UIMarriageAnniversary) && Game.IsOpen(EUIID.EUID_Marry), 100), "the marriage window did not come back");
        // Its matchmaker button walks the player to the matchmaker (SceneNpc row 100064, scene 10 at 12, 16).
        window = UIManager.GetUIByUIInfo(EUIID.EUID_Marry).GetComponent<AttributeList>();
        Game.Click(window.m_lstGameObj[0].GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(GameManager.gameManager.AutoSearch.IsAutoSearching, "the matchmaker button started no walk");
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.AutoSearch.IsAutoSearching, 600), "the walk to the matchmaker did not arrive");
        Assert.True(MyUtility.GetDistance2D(ObjManager.Instance.MainPlayer.Position, new Vector3(12, 0, 16)) < 4f, "the player is not at the matchmaker");
        // There he stands (RoleBaseAttr 1008037, as the server places him on entering) and is selected, his name on his board.
        Obj_Character matchmaker = null;
        Assert.True(Game.FramesUntil(() => (matchmaker = ObjManager.Instance.MainPlayer.SelectTarget) != null, 100), "no one is selected at the walk's end");
        Assert.Equal(1008037, matchmaker.BaseAttr.RoleBaseID);
        Assert.Equal("Matchmaker", ((Obj_NPC)matchmaker).NPCHeadInfo.m_LabelName.text);
        // There the marriage window, the page's host, closes.
        Assert.False(Game.IsOpen(EUIID.EUID_Marry), "the marriage window stays open at the matchmaker");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// A proposal (the server's news while the 完美情人 page is open) shows its icon in the event bar;
    /// the icon opens the invite window with the proposer, whose refuse answers CG_RequestMarry_Ret
    /// once and clears it. A second proposal opens the window again, whose agree is answered once
    /// more (one message a click); the wedding then stores the partner and clears the proposal.
    /// </summary>
    [Fact]
    public void AProposalIconOpensTheInviteWindowWhoseAgreeIsAnswered()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        int answers = ServerLog.Count("CG_RequestMarry_Ret");
        // Unmarried, the spouse page (the player is a man, sex 1) shows his name on his side and its no-partner mark on the partner's side only.
        AttributeList spouse = OpenMarryWindow().m_lstGameObj[0].GetComponent<AttributeList>();
        Assert.Equal("Tester", spouse.m_lstLabel[1].text);
        Assert.True(spouse.m_lstGameObj[2].activeSelf, "the partner's side shows no no-partner mark");
        Assert.False(spouse.m_lstGameObj[1].activeSelf, "the player's own side shows the no-partner mark");
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
        EventItem icon = WaitForProposal();
        Game.Click(icon.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MarryFubenInviteUI), 100), "the invite window did not open");
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.MarryFubenInviteUI).GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.False(Game.IsOpen(UIInfo.MarryFubenInviteUI));
        Assert.Equal(answers + 1, ServerLog.Count("CG_RequestMarry_Ret"));

        icon = WaitForProposal();
        Assert.Equal("Suitor", player.MemMarryName);
        Game.Click(icon.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MarryFubenInviteUI), 100), "the invite window did not open");
        AttributeList invite = UIManager.GetUIByUIInfo(UIInfo.MarryFubenInviteUI).GetComponent<AttributeList>();
        Assert.Equal("Suitor", invite.m_lstLabel[0].text);
        Game.Click(invite.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => player.PartnerGuid == 10005, 300), "the agree was not answered");
        Assert.Equal(answers + 2, ServerLog.Count("CG_RequestMarry_Ret"));
        Assert.Equal("Suitor", player.PartnerName);
        Assert.Equal(-1, player.MemMarryType);
        Assert.Equal(20, GameManager.gameManager.MarryManager.GetParnetMenPai());
        Assert.False(Game.IsOpen(UIInfo.MarryFubenInviteUI));
        Assert.Null(FindIcon((int)EventType.FriendMarryInviteFuben));

        // Married, the spouse page shows no no-partner mark; the copy page's invite-partner button tips that the
        // partner (no friend online) is not online.
        AttributeList window = OpenMarryWindow();
        spouse = window.m_lstGameObj[0].GetComponent<AttributeList>();
        Assert.False(spouse.m_lstGameObj[1].activeSelf || spouse.m_lstGameObj[2].activeSelf, "married, the spouse page shows a no-partner mark");
        Game.Click(window.m_lstUIButton[1].gameObject);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.Equal("Your partner is not online", tips.DequeueTips().Message);
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The marriage shop window (as the gift box icon opens it) starts the wedding shop, whose row,
    /// the window opened a second time, buys once a click (CG_BuyMarryShop, answered sold out); its gift box tab buys the box and signs for
    /// today's gift (CG_BuyOrSignMarryGift_Ask type 0, then 1).
    /// </summary>
    [Fact]
    public void TheMarriageShopBuysAndItsGiftTabBuysAndSignsTheBox()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.MarryBaseData.ShopDataList.Count == 1, 300), "the shop goods did not arrive");
        UIManager.ShowUI(UIInfo.MarryShopUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MarryShopUI), 100), "the shop window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.MarryShopUI).GetComponent<AttributeList>();
        // Closed and opened again, the row's buy sends one CG_BuyMarryShop a click.
        Game.Click(window.m_lstUIButton[3].gameObject);
        UIManager.ShowUI(UIInfo.MarryShopUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MarryShopUI), 100), "the shop window did not open again");
        window = UIManager.GetUIByUIInfo(UIInfo.MarryShopUI).GetComponent<AttributeList>();
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryShop>(window.m_lstGameObj[0]));
        Transform grid = window.m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[0].transform;
        AttributeList row = grid.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal("[34BA45]1/1", row.m_lstLabel[4].text);
        int buys = ServerLog.Count("CG_BuyMarryShop");
        Game.Click(row.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => row.m_lstLabel[4].text == "[F93F4C]0/1", 300), "the buy was not answered");
        Assert.Equal(buys + 1, ServerLog.Count("CG_BuyMarryShop"));
        // Sold out, the row's buy tells that the limit is reached and sends nothing.
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(row.m_lstUIButton[0].gameObject);
        Assert.Equal("You have reached the purchase limit", tips.DequeueTips().Message);
        Assert.Equal(buys + 1, ServerLog.Count("CG_BuyMarryShop"));

        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.True(window.m_lstGameObj[1].activeSelf);
        Game.Click(window.m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => player.MarryBaseData.MyGiftInfo != null && player.MarryBaseData.MyGiftInfo.ActiveStatus, 300), "the gift box was not bought");
        Game.Click(window.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => player.MarryBaseData.MyGiftInfo.AwardDayStatus, 300), "today's gift was not signed for");
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.False(Game.IsOpen(UIInfo.MarryShopUI));

        // Opened a second time, the gift box's buy and sign send one ask a click.
        int asks = ServerLog.Count("CG_BuyOrSignMarryGift_Ask");
        UIManager.ShowUI(UIInfo.MarryShopUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MarryShopUI), 100), "the shop window did not open again");
        window = UIManager.GetUIByUIInfo(UIInfo.MarryShopUI).GetComponent<AttributeList>();
        Game.Click(window.m_lstUIButton[1].gameObject);
        Game.Click(window.m_lstUIButton[4].gameObject);
        Game.Click(window.m_lstUIButton[5].gameObject);
        Program.RunFrames(30);
        Assert.Equal(asks + 2, ServerLog.Count("CG_BuyOrSignMarryGift_Ask"));
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.False(Game.IsOpen(UIInfo.MarryShopUI));
    }

    /// <summary>
    /// The couple copy page's challenge: without a team it offers to build one (the new team opens the
    /// team window); the window opened again, the leader's challenge enters copy scene 1200 (scene 1200),
    /// whose won end shows the end window's team copy win panel; its leave countdown leads back to the first scene.
    /// </summary>
    [Fact]
    public void TheCoupleCopyPagesChallengeEntersItsCopySceneAndComesBack()
    {
        Game.EnterScene();
        Assert.False(ObjManager.Instance.MainPlayer.IsInTeam());
        AttributeList window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[1].gameObject);
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer.IsTeamLeader(), 300), "no team was built");
        int sent = ServerLog.Count("CG_RequestGoToCopyScene");
        window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[1].gameObject);
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == 1200 && !LoadingWindow.IsLoading, 600), "the couple copy scene did not load");
        Assert.Equal(sent + 1, ServerLog.Count("CG_RequestGoToCopyScene"));
        // The couple copy scene's (type 10) won end: its time and experience, and the leave countdown that returns.
        AttributeList end = Job21CopySceneTests.ShownEndPanel<BindMoneyCopySceneWin>();
        Assert.True(Game.FramesUntil(() => end.m_lstLabel[2].text == "Leave (10)", 300), "the end shows no leave countdown");
        Assert.Equal("00:00:30", end.m_lstLabel[0].text);
        Assert.Equal("100", end.m_lstLabel[1].text);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 900), "the way back did not load");
        GameManager.gameManager.TeamManager.RequestQuitTeam(ObjManager.Instance.MainPlayer.GUID);
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.MainPlayer.IsInTeam(), 300), "the team was not left");
    }

    /// <summary>
    /// Married, in a team (built through the copy page's shout, which shouts it) and with the partner online among the friends
    /// (a chat line "partner", answered by tests/data/jobs.script), the copy page's invite-partner button opens the
    /// team window (UIInfo.TeamRootUI) and sends the invite (CG_InviteJoinTeam_Ask), whose answer adds the partner; the
    /// friend window's delete button for the partner sends nothing (StrDictionary 2030438 tells why).
    /// </summary>
    [Fact]
    public void TheInvitePartnerButtonInATeamOpensTheTeamWindowAndInvites()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        Assert.True(GameManager.gameManager.PlayerDataPool.PartnerGuid == 10005, "not married (the proposal test marries, running before this one)");
        AttributeList window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[1].gameObject);
        // Out of a team, the copy page's shout button builds one for the couple copy scene (TeamPlatform 5), whose
        // team window shouts it: the recruit line (CG_QuickShoutFormTeam, echoed) shows in the main chat bar.
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer.IsTeamLeader(), 300), "no team was built");
        Assert.True(Game.FramesUntil(() => Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI").GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("Couple Copy Scene: a husband seeks his wife to team up (1 in team")), 300), "the shout did not reach the chat bar");
        Game.ChatLine("partner", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.FriendManager.GetPartnerOnlineState(), 300), "the partner did not come online");
        int asks = ServerLog.Count("CG_InviteJoinTeam_Ask");
        window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[1].gameObject);
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not open");
        Assert.True(Game.FramesUntil(() => team.MemberCount == 2, 300), "the invited partner did not join");
        Assert.Equal(asks + 1, ServerLog.Count("CG_InviteJoinTeam_Ask"));
        LeaveTheTeamAndCloseTheMarriageWindow(team);
        // Online again (the team window's friend sync dropped him), he is listed in the friend window (the chat bar's mail
        // button, then its friend tab), whose delete button for him is refused with a tip.
        Game.ChatLine("partner", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.FriendManager.GetPartnerOnlineState(), 300), "the partner did not come online");
        Game.Click(Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI").GetComponent<AttributeList>().m_lstUIButton[11].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not open");
        AttributeList friendWindow = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>();
        Game.Click(friendWindow.m_lstUIButton[1].gameObject);
        Transform partnerRow = null;
        Assert.True(Game.FramesUntil(() => (partnerRow = friendWindow.m_lstGameObj[0].GetComponentsInChildren<Transform>().FirstOrDefault(t => t.name == "Name" && t.GetComponent<UILabel>().text == "Suitor")) != null, 100), "the friend list does not show the partner");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        int deletes = ServerLog.Count("CG_DelFriend");
        Game.Click(partnerRow.parent.Find("DelBtn").gameObject);
        Assert.Equal("You cannot delete your partner from your friends", tips.DequeueTips().Message);
        Assert.Equal(deletes, ServerLog.Count("CG_DelFriend"));
        Game.Click(friendWindow.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");
    }

    /// <summary>
    /// The leader of a team built through the team window (no target) presses the couple copy page's shout button: the
    /// team's target becomes the couple copy scene (TeamPlatform 5, CG_ChangeTeamTarget_Ask) and the shout goes out for it.
    /// </summary>
    [Fact]
    public void TheCopyPagesShoutSetsALeadersTeamToTheCoupleCopyScene()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        Job15TeamTests.OpenTheTeamWindow();
        Transform root = UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform;
        Game.Click(ComponentFactory.Inst.GetComponent<MyTeamUILogic>(root.Find("MyTeam").gameObject).GetAttrList().m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 1 && team.AutoMatchTargetId == 0, 300), "no team after the build button");
        UIManager.CloseUI(UIInfo.TeamRootUI);
        int shouts = ServerLog.Count("CG_QuickShoutFormTeam");
        AttributeList window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[1].gameObject);
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_QuickShoutFormTeam") > shouts, 300), "the shout did not go out");
        Assert.True(Game.FramesUntil(() => team.AutoMatchTargetId == 5, 300), "the team's target is not the couple copy scene");
        LeaveTheTeamAndCloseTheMarriageWindow(team);
    }

    /// <summary>
    /// The couple rank page's and the love gift page's own close buttons hide the page; its tab, clicked again, shows it again.
    /// </summary>
    [Fact]
    public void ARankOrGiftPageClosedByItsButtonComesBackByItsTab()
    {
        Game.EnterScene();
        AttributeList window = OpenMarryWindow();
        foreach (int page in new[] { 2, 3 })
        {
            Game.Click(window.m_lstUIButton[page].gameObject);
            Assert.True(window.m_lstGameObj[page].activeSelf);
            Game.Click(window.m_lstGameObj[page].GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
            Assert.False(window.m_lstGameObj[page].activeSelf);
            Game.Click(window.m_lstUIButton[page].gameObject);
            Assert.True(window.m_lstGameObj[page].activeSelf, "the tab did not bring its page back");
        }
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The 完美情人 page opened from the marriage window (its mission ask brings a proposal), closed
    // again once the proposal's icon shows.
    private static EventItem WaitForProposal()
    {
        AttributeList window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[4].gameObject);
        EventItem icon = null;
        Assert.True(Game.FramesUntil(() => (icon = FindIcon((int)EventType.FriendMarryInviteFuben)) != null, 300), "the proposal icon does not show");
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
        return icon;
    }

    // The team left, the team window closed: the marriage window is back, and closes with its menu.
    private static void LeaveTheTeamAndCloseTheMarriageWindow(TeamManager team)
    {
        team.RequestQuitTeam(ObjManager.Instance.MainPlayer.GUID);
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.MainPlayer.IsInTeam(), 300), "the team was not left");
        UIManager.CloseUI(UIInfo.TeamRootUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Marry), 100), "the marriage window did not come back");
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The marriage entry of the function menu (as the mini map's menu button opens it), clicked.
    private static AttributeList OpenMarryWindow()
    {
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => BitOperator.GetBitFlag(player.FunctionOpen, (int)EFunctionOpen.FOT_Marry), 300), "the marriage function did not open");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Marry).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Marry), 100), "the marriage window did not open");
        return UIManager.GetUIByUIInfo(EUIID.EUID_Marry).GetComponent<AttributeList>();
    }

    // The event bar's icon of a prompt type, null while none shows.
    private static EventItem FindIcon(int type)
    {
        foreach (Transform t in Game.Start().GetComponentsInChildren<Transform>(true))
        {
            EventItem item = ComponentFactory.Inst.GetComponent<EventItem>(t.gameObject);
            if (item != null && item.gameObject.activeSelf && item.EventData != null && item.EventData.EventType == type)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>The couple rank page's wrap list shows a row per entry of the rank answer (two).</summary>
    [Fact]
    public void TheCoupleRankPageShowsItsRows()
    {
        Game.EnterScene();
        AttributeList window = OpenMarryWindow();
        Game.Click(window.m_lstUIButton[2].gameObject);
        AttributeList rank = window.m_lstGameObj[2].GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => !rank.m_lstGameObj[3].activeSelf, 300), "the couple rank answer did not show");
        Transform rows = rank.m_lstGameObj[2].transform;
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryRankItem>(rows.GetChild(0).gameObject));
        Assert.True(rows.GetChild(1).gameObject.activeSelf);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryRankItem>(rows.GetChild(1).gameObject));
        Assert.False(rows.GetChild(2).gameObject.activeSelf);
        UIManager.CloseUI(EUIID.EUID_Marry);
        Job28FunctionOpenTests.CloseMenu();
    }
}
