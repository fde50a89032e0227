using Garrevex;
using Xunit;

/// <summary>
/// Job 16: entering tells the player's guild; the function menu's guild entry asks GuildManager for the
/// guild's members, which come in two stages, and the last stage opens the guild window with the
/// guild's info and one member row a member; the window also lists the guilds it asked for, and a row's apply button applies to that guild, which the list then marks applied.
/// Agreeing an applicant adds the member, and the open window shows its row; Oaks' plain member (position 6) shows its position's name.
/// A member row's click opens the member tip (105) over the window and marks that row alone; its kick takes the member off the list, and the closing tip the mark.
/// </summary>
public class Job16GuildTests
{
    [Fact]
    public void TheGuildButtonOpensTheGuildWindowWithItsMembers()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        GuildManager guild = GameManager.gameManager.GuildManager;
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player's guild did not arrive");

        UIManager.CloseUI(EUIID.EUID_Guild);
        // The function menu's guild entry (function 35, open), as the mini map's menu button shows it.
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Guild), 300), "the guild window did not open");
        AttributeList attr = UIManager.GetUIByUIInfo(EUIID.EUID_Guild).GetComponent<AttributeList>();
        Assert.Equal("Pines", attr.m_lstLabel[0].text);
        Assert.Equal("1", attr.m_lstLabel[2].text);
        UnityEngine.Transform memberGrid = attr.m_lstGameObj[0].transform;
        Assert.Equal(1, ActiveRows(memberGrid));
        GuildMemberItem member = ComponentFactory.Inst.GetComponent<GuildMemberItem>(memberGrid.GetChild(0).gameObject);
        Assert.Equal("10001", member.gameObject.name);
        Assert.EndsWith("Tester", member.GetAttrList().m_lstLabel[0].text);
        // The chief's position (1) shows its name alone: only the group positions get the group number in front.
        Assert.Equal("[FBFFFF]Chief", member.GetAttrList().m_lstLabel[4].text);
        Assert.Equal("[FBFFFF]Online", member.GetAttrList().m_lstLabel[9].text);
        Assert.Equal(1, player.GuildPosition);
        // The guild list it asked for: two guilds, one row each.
        UnityEngine.Transform guildGrid = attr.m_lstGameObj[2].transform;
        Assert.True(Game.FramesUntil(() => ActiveRows(guildGrid) == 2, 300), "the guild list did not show");
        Assert.Equal("Elms", guildGrid.GetChild(1).GetComponent<AttributeList>().m_lstLabel[0].text);
        // Elms' apply button: the answer names Elms, whose application is kept (taken back after) and marked: its apply button goes.
        UnityEngine.GameObject elmsApply = guildGrid.GetChild(1).GetComponent<AttributeList>().m_lstUIButton[0].gameObject;
        Game.Click(elmsApply);
        Assert.True(Game.FramesUntil(() => player.ApplyGuildId.Contains(5003), 300), "Elms' application was not kept");
        Assert.False(elmsApply.activeSelf, "the guild list does not mark Elms applied");
        player.ApplyGuildId.Remove(5003);

        guild.SendAgreeJoinGuildMsg(5001, 20001, true);
        Assert.True(Game.FramesUntil(() => guild.GuildMemberDict.ContainsKey(20001), 300), "the agreed applicant is not a member");
        Assert.Equal("Liu", guild.GetGuildMemberData(20001).CharName);
        Assert.Equal(2, guild.CurGuild.GuildMemberDataList.Count);
        Assert.True(Game.FramesUntil(() => ActiveRows(memberGrid) == 2, 100), "the guild window does not show the new member");
        Assert.Equal("20001", memberGrid.GetChild(1).name);
        Assert.Equal("2", attr.m_lstLabel[2].text);

        // Oaks' members (the guild the invitee joins): its plain member (position 6) shows its position's name and join day.
        guild.GetCurGuildDataMsg(5002, 0);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[0].text == "Oaks" && ActiveRows(memberGrid) == 2, 300), "the open window did not show Oaks");
        AttributeList plain = memberGrid.Find("10001").GetComponent<AttributeList>();
        Assert.Equal("[FBFFFF]Member", plain.m_lstLabel[4].text);
        Assert.Equal("[FBFFFF]" + System.DateTime.Now.ToString("yyyy-MM-dd"), plain.m_lstLabel[8].text);
        guild.GetCurGuildDataMsg(5001, 0);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[0].text == "Pines" && player.GuildId == 5001, 300), "the window did not show Pines again");

        // The member tip (105, a tip over the guild window): a chat line "guildmate" brings Chen (20006, a plain member); his row's
        // click shows him with the chief's actions; its kick is answered with Chen gone from the list, and the tip closes over the window.
        Game.ChatLine("guildmate");
        Assert.True(Game.FramesUntil(() => ActiveRows(memberGrid) == 2 && memberGrid.Find("20006") != null, 300), "Chen did not join the list");
        // A row's click marks it (its SelectIcon) and takes the mark off the row clicked before; no row is marked before.
        Assert.Equal(0, MarkedRows(memberGrid));
        Game.Click(memberGrid.Find("10001/Button0").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(105), 100), "the member tip did not open");
        Game.Click(memberGrid.Find("20006/Button0").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(105), 100), "the member tip did not open");
        Assert.True(memberGrid.Find("20006/SelectIcon").gameObject.activeSelf, "Chen's row clicked is not marked");
        Assert.Equal(1, MarkedRows(memberGrid));
        Assert.True(Game.IsOpen(EUIID.EUID_Guild), "the member tip took the guild window's place");
        UnityEngine.Transform tip = UIManager.GetUIByUIInfo(105).transform;
        Assert.Equal("Chen", tip.GetComponent<AttributeList>().m_lstLabel[0].text);
        Assert.Equal("32", tip.GetComponent<AttributeList>().m_lstLabel[1].text);
        Assert.True(tip.Find("BG/Grid/AppointBtn").gameObject.activeSelf, "the chief is not offered to appoint Chen");
        int kicks = ServerLog.Count("CG_DeletePlayerGuild");
        Game.Click(tip.Find("BG/Grid/KickBtn").gameObject);
        Assert.True(Game.FramesUntil(() => ActiveRows(memberGrid) == 1 && !guild.GuildMemberDict.ContainsKey(20006), 300), "the kick's answer did not take Chen off the list");
        Assert.Equal(kicks + 1, ServerLog.Count("CG_DeletePlayerGuild"));
        Assert.Equal("1", attr.m_lstLabel[2].text);
        Assert.False(Game.IsOpen(105), "the member tip stayed open after the kick");
        Assert.Equal(0, MarkedRows(memberGrid));
        Assert.True(Game.IsOpen(EUIID.EUID_Guild), "the guild window closed with the member tip");
        // The player's own row: the tip offers no action on oneself.
        Game.Click(memberGrid.Find("10001/Button0").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(105), 100), "the member tip did not open on the own row");
        tip = UIManager.GetUIByUIInfo(105).transform;
        Assert.Equal("Tester", tip.GetComponent<AttributeList>().m_lstLabel[0].text);
        Assert.False(tip.Find("BG/Grid/KickBtn").gameObject.activeSelf || tip.Find("BG/Grid/ChatBtn").gameObject.activeSelf, "the tip offers actions on oneself");
        UIManager.CloseUI(105);
        UIManager.CloseUI(EUIID.EUID_Guild);
        // The function menu the guild window covered comes back; its close button closes it.
        Job28FunctionOpenTests.CloseMenu();
    }

    [Fact]
    public void WithoutAGuildTheChatGuildButtonOpensTheGuildList()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player's guild did not arrive");
        // Put out by the chat line "putout", the chat window's guild button (98, GuildChooseUI) opens the guild list to choose from.
        Game.ChatLine("putout", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => player.GuildId == -1, 300), "the player was not put out");
        Game.Click(Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI").GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find("BaseUIRoot/NewMainUI/GameObj7/ChatRoomRoot/ChatRoom").GetComponent<AttributeList>();
        // Three times in a row: each opening of 98 hands over to the list, 98 never left open.
        for (int i = 0; i < 3; i++)
        {
            Game.Click(room.m_lstUIButton[11].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_GuildListPanel) && !Game.IsOpen(98), 100), "the guild button opened no guild list, opening " + (i + 1));
            AttributeList attr = UIManager.GetUIByUIInfo(EUIID.EUID_GuildListPanel).GetComponent<AttributeList>();
            if (i == 0)
            {
                UnityEngine.Transform guildGrid = attr.m_lstGameObj[2].transform;
                Assert.True(Game.FramesUntil(() => ActiveRows(guildGrid) == 2, 300), "the guild list did not show");
                UnityEngine.GameObject elmsApply = guildGrid.Find("5003").GetComponent<AttributeList>().m_lstUIButton[0].gameObject;
                Game.Click(elmsApply);
                Assert.True(Game.FramesUntil(() => !elmsApply.activeSelf, 300), "the guild list does not mark Elms applied");
                player.ApplyGuildId.Remove(5003);
            }
            // Its close button closes it.
            Game.Click(attr.m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_GuildListPanel) && !Game.IsOpen(98), 100), "the guild list did not close, or 98 is open");
        }
        Game.Click(room.m_lstUIButton[0].gameObject);

        // Joined to Pines again, as the other tests find the player.
        GameManager.gameManager.GuildManager.SendAgreeJoinGuildMsg(5001, 10001, true);
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player did not join Pines again");
        GameManager.gameManager.GuildManager.GetCurGuildDataMsg(5001, 0);
        Assert.True(Game.FramesUntil(() => player.GuildPosition == 1, 300), "Pines' members did not arrive");
        UIManager.CloseUI(EUIID.EUID_Guild);
    }

    /// <summary>
    /// The member tip's chat button (from level 125) on Chen, no friend: the friend window opens, the server's answer to the
    /// recent-contact ask (CG_UpdateFriendList type 2) puts Chen among the recent contacts and opens the window's chat page on him.
    /// In the guild window that comes back when the friend window closes, the tip's Add button on Chen opens the add box, whose confirm adds him (CG_AddFriend).
    /// </summary>
    [Fact]
    public void TheMemberTipsChatButtonOpensTheChatPageOnTheMember()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player's guild did not arrive");
        Game.ChatLine("level125");
        Assert.True(Game.FramesUntil(() => player.AttrData.Level == 125, 300), "the player is not at level 125");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Guild), 300), "the guild window did not open");
        UnityEngine.Transform memberGrid = UIManager.GetUIByUIInfo(EUIID.EUID_Guild).GetComponent<AttributeList>().m_lstGameObj[0].transform;
        Game.ChatLine("guildmate");
        Assert.True(Game.FramesUntil(() => memberGrid.Find("20006") != null && memberGrid.Find("20006").gameObject.activeSelf, 300), "Chen did not join the list");
        Game.Click(memberGrid.Find("20006/Button0").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(105), 100), "the member tip did not open");
        Game.Click(UIManager.GetUIByUIInfo(105).transform.Find("BG/Grid/ChatBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the chat button opened no friend window");
        UnityEngine.GameObject chat = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>().m_lstGameObj[7];
        Assert.True(Game.FramesUntil(() => chat.activeInHierarchy, 300), "the friend window opened no chat page on Chen");
        Assert.Equal("Chen", chat.transform.Find("Name").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.FriendUI);

        // The guild window the friend window covered comes back: Chen's row opens the tip again,
        // whose Add button opens the add box on him; its confirm (CG_AddFriend) is answered with Chen a friend, taken off after.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Guild), 300), "the guild window did not come back");
        memberGrid = UIManager.GetUIByUIInfo(EUIID.EUID_Guild).GetComponent<AttributeList>().m_lstGameObj[0].transform;
        Assert.Equal(2, ActiveRows(memberGrid));
        Game.Click(memberGrid.Find("20006/Button0").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(105), 100), "the member tip did not open in the guild window come back");
        Game.Click(UIManager.GetUIByUIInfo(105).transform.Find("BG/Grid/AddBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuildAddFriendPanel), 100), "the Add button opened no add box");
        AttributeList addBox = UIManager.GetUIByUIInfo(UIInfo.GuildAddFriendPanel).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => addBox.m_lstLabel[0].text == "Chen", 30), "the add box does not show Chen");
        Game.Click(addBox.m_lstUIButton[0].gameObject);
        FriendManager friends = GameManager.gameManager.FriendManager;
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20006), 300), "the Add button's ask was not answered with Chen a friend");
        Assert.False(Game.IsOpen(105), "the member tip stayed open after its Add button");
        friends.DelFriend(2, 20006);
        Assert.True(Game.FramesUntil(() => !friends.IsFriend(20006), 300), "Chen is still a friend");

        // Pines' members asked again, as the other tests find Pines: the server's list, without Chen, which the open window shows.
        GameManager.gameManager.GuildManager.GetCurGuildDataMsg(5001, 0);
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.GuildManager.GuildMemberDict.ContainsKey(20006) && ActiveRows(memberGrid) == 1, 300), "Chen is still in Pines");
        UIManager.CloseUI(EUIID.EUID_Guild);
        Job28FunctionOpenTests.CloseMenu();
        Game.ChatLine("level20");
        Assert.True(Game.FramesUntil(() => player.AttrData.Level == 20, 300), "the player is not back at level 20");
    }

    /// <summary>The grid's member rows that show their mark (SelectIcon).</summary>
    private static int MarkedRows(UnityEngine.Transform grid)
    {
        int count = 0;
        for (int i = 0; i < grid.childCount; i++)
        {
            count += grid.GetChild(i).Find("SelectIcon").gameObject.activeSelf ? 1 : 0;
        }
        return count;
    }

    private static int ActiveRows(UnityEngine.Transform grid)
    {
        int count = 0;
        for (int i = 0; i < grid.childCount; i++)
        {
            count += grid.GetChild(i).gameObject.activeSelf ? 1 : 0;
        }
        return count;
    }
}

/// <summary>
/// Job 16, a guild member's guild list (after Job16GuildTests): as Oaks' member (the guild the invitee joins) the guild entry
/// opens the guild window on Oaks, whose list offers no apply button on Oaks, only on Elms.
/// </summary>
public class Job16GuildTestsOwnGuild
{
    [Fact]
    public void TheGuildListOffersNoApplyOnTheOwnGuild()
    {
        Game.EnterScene();
        GuildManager guild = GameManager.gameManager.GuildManager;
        // Oaks' application (the apply test's link) is taken back, so that only the membership can mark Oaks.
        GameManager.gameManager.PlayerDataPool.ApplyGuildId.Remove(5002);
        guild.GetCurGuildDataMsg(5002, 0);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.GuildId == 5002, 300), "Oaks' members did not arrive");
        UIManager.CloseUI(EUIID.EUID_Guild);

        int listAsks = ServerLog.Count("CG_GetAllGuildData");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Guild) && ServerLog.Count("CG_GetAllGuildData") > listAsks, 300), "the guild window did not open and ask for the guilds");
        AttributeList attr = UIManager.GetUIByUIInfo(EUIID.EUID_Guild).GetComponent<AttributeList>();
        Assert.Equal("Oaks", attr.m_lstLabel[0].text);
        UnityEngine.Transform guildGrid = attr.m_lstGameObj[2].transform;
        // The list's answer (a few frames) redraws the rows.
        Game.FramesUntil(() => false, 30);
        Assert.False(guildGrid.Find("5002").GetComponent<AttributeList>().m_lstUIButton[0].gameObject.activeSelf, "the list offers to apply to the player's own guild");
        Assert.True(guildGrid.Find("5003").GetComponent<AttributeList>().m_lstUIButton[0].gameObject.activeSelf, "the list offers no apply on Elms");

        guild.GetCurGuildDataMsg(5001, 0);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[0].text == "Pines" && GameManager.gameManager.PlayerDataPool.GuildId == 5001, 300), "the window did not show Pines again");
        UIManager.CloseUI(EUIID.EUID_Guild);
        Job28FunctionOpenTests.CloseMenu();
    }
}

/// <summary>
/// Job 16 rename (after Job16GuildTests, which reads the first name): the rename window (opened from the bag: the rename item's tip's use button) sends the
/// typed name in CG_SetGuildName once its OK and the box's OK are clicked; the answer renames the guild. A plain member's use is refused with tip 14211.
/// </summary>
public class Job16GuildTestsRename
{
    [Fact]
    public void TheRenameWindowSendsTheTypedName()
    {
        Game.EnterScene();
        GuildManager guild = GameManager.gameManager.GuildManager;
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500062) == 1, 300), "the rename item is not in the bag");
        // As Oaks' plain member (position 6, no rename permission) the rename item's use refuses with its tip.
        guild.GetCurGuildDataMsg(5002, 0);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.GuildId == 5002 && GameManager.gameManager.PlayerDataPool.GuildPosition == 6, 300), "Oaks' members did not arrive");
        Game.Click(Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button4"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIType.PlayerBag), 100), "the bag did not open");
        Game.Click(ComponentFactory.Inst.GetComponentsInChildren<BagItem>(UIManager.GetUIByUIInfo(EUIType.PlayerBag)).Find(s => s.gameObject.activeInHierarchy && s.m_ItemCtrl.Item.ItemGuid == 70002).m_ItemCtrl.gameObject);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(Job10EquipGrowthTests.TipButton(UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel), "OnBtnChangeGuildName"));
        Assert.Equal(StrDictionary.GetClientDictionaryString(14211), tips.DequeueTips().Message);
        UIManager.CloseUI(EUIType.PlayerBag);
        UIManager.CloseUI(EUIID.EUID_Guild);

        guild.GetCurGuildDataMsg(5001, 0);
        Assert.True(Game.FramesUntil(() => guild.CurGuild != null && guild.CurGuild.GuildName != "Oaks" && guild.GuildMemberDict.ContainsKey(10001), 300), "the guild members did not arrive");

        // The bag (the main UI's bag button), the rename item's slot, its tip's use button.
        Game.Click(Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button4"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIType.PlayerBag), 100), "the bag did not open");
        BagItem slot = ComponentFactory.Inst.GetComponentsInChildren<BagItem>(UIManager.GetUIByUIInfo(EUIType.PlayerBag)).Find(s => s.gameObject.activeInHierarchy && s.m_ItemCtrl.Item.ItemGuid == 70002);
        Assert.NotNull(slot);
        Game.Click(slot.m_ItemCtrl.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the rename item's tip did not open");
        Game.Click(Job10EquipGrowthTests.TipButton(UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel), "OnBtnChangeGuildName"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuildChangeNamePanel), 100), "the rename window did not open");
        UnityEngine.Transform window = UIManager.GetUIByUIInfo(UIInfo.GuildChangeNamePanel).transform;
        window.Find("GameObj3").GetComponent<UIInput>().value = "Maple";
        Game.Click(window.Find("GameObj5").gameObject);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => guild.CurGuild.GuildName == "Maple", 300), "the typed name was not sent");
        UIManager.CloseUI(EUIID.EUID_Guild);
        UIManager.CloseUI(EUIType.PlayerBag);
    }
}

/// <summary>
/// Job 16, put out of the guild (after the rename, the last that needs the guild): with the guild window
/// open, the server's GC_QuitGuild_Ret (jobs.script: the answer to the chat line "putout") closes it, so
/// that it shows the old guild no more; the chat bar's guild call button then tips that it needs a guild.
/// </summary>
public class Job16GuildTestsWhenPutOut
{
    private const string ChatBar = "BaseUIRoot/NewMainUI/GameObj4/ChatUI";

    [Fact]
    public void PutOutOfTheGuildTheOpenGuildWindowCloses()
    {
        Game.EnterScene();
        // The function menu's guild entry (function 35, open), as the mini map's menu button shows it.
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Guild), 300), "the guild window did not open");
        Assert.Equal("Pines", UIManager.GetUIByUIInfo(EUIID.EUID_Guild).GetComponent<AttributeList>().m_lstLabel[0].text);

        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find("BaseUIRoot/NewMainUI/GameObj7/ChatRoomRoot/ChatRoom").GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[1].gameObject);
        room.m_lstGameObj[5].GetComponent<UIInput>().value = "putout";
        Game.Click(room.m_lstUIButton[15].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.GuildId == -1, 300), "the player was not put out");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_Guild), 100), "the guild window still shows the old guild");
        Game.Click(room.m_lstUIButton[0].gameObject);
        // Guildless, the chat bar's guild call button refuses with its tip (StrDictionary 1127).
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[7].gameObject);
        Assert.Equal("A guild call needs a guild", tips.DequeueTips().Message);
        // Guildless, the same guild entry opens the guild list (3058, the same GuildUI) without asking for members.
        int memberAsks = ServerLog.Count("CG_GetAllGuildMembersData");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_GuildListPanel), 100), "the guild entry opened no guild list for a player without a guild");
        Assert.Equal(memberAsks, ServerLog.Count("CG_GetAllGuildMembersData"));
        UIManager.CloseUI(EUIID.EUID_GuildListPanel);
        Job28FunctionOpenTests.CloseMenu();

        // Guildless, the team window asks for the guild's members (GuildId -1); joined to Pines again
        // afterwards, the function menu's guild entry still opens the guild window.
        int asks = ServerLog.Count("CG_GetAllGuildMembersData");
        Job15TeamTests.OpenTheTeamWindow();
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_GetAllGuildMembersData") > asks, 100), "the team window asked for no guild members");
        Game.FramesUntil(() => false, 10);
        UIManager.CloseUI(UIInfo.TeamRootUI);
        GameManager.gameManager.GuildManager.SendAgreeJoinGuildMsg(5001, 10001, true);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.GuildId == 5001, 300), "the player did not join Pines again");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Guild), 300), "the guild entry opened no guild window after the team window's ask");
        Assert.Equal("Pines", UIManager.GetUIByUIInfo(EUIID.EUID_Guild).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(EUIID.EUID_Guild);
        Job28FunctionOpenTests.CloseMenu();
        // Put out again, as the later jobs find the player.
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        room.m_lstGameObj[5].GetComponent<UIInput>().value = "putout";
        Game.Click(room.m_lstUIButton[15].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.GuildId == -1, 300), "the player was not put out again");
        Game.Click(room.m_lstUIButton[0].gameObject);
    }
}
