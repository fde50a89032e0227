using System.Linq;
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 14: the friend window, opened from the main chat bar's friend button (which asks for the
/// list first), lists the server's friend; players added one after the other through the add box
/// (opened by their chat lines' add links in the chat bar, from level 125) join the list, each with
/// its own guid, and a row's delete button takes the friend off. The chat bar's mail button opens
/// the same window on its mail tab, which lists the mails that came on entering with their
/// attachment cells. A teammate's member menu (the team window) adds him as a friend.
/// </summary>
public class Job14FriendMailTests
{
    private const string ChatBar = "BaseUIRoot/NewMainUI/GameObj4/ChatUI";

    /// <summary>The death window (UIInfo row 75, the death layer) that the main player's death opens.</summary>
    private const int DeathWindow = 75;

    [Fact]
    public void FriendListAddTwiceDeleteAndTheMailTab()
    {
        Game.EnterScene();
        FriendManager friends = GameManager.gameManager.FriendManager;
        // The main chat bar's friend button (MainChatUILogic.OpenFriendUI) asks for the list and opens the window.
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null, 300), "the chat bar did not open");
        AttributeList bar = Game.Find(ChatBar).GetComponent<AttributeList>();
        // The window opened by the mail button, then its friend tab: the list that came on entering.
        Game.Click(bar.m_lstUIButton[11].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the mail button opened no window");
        AttributeList first = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>();
        Game.Click(first.m_lstUIButton[1].gameObject);
        Assert.Equal(new[] { "Liu" }, Names(first.m_lstGameObj[0]));
        Game.Click(first.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");
        Game.Click(bar.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20001), 300), "the friend list did not arrive");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>();
        GameObject grid = window.m_lstGameObj[0];
        Assert.Equal(new[] { "Liu" }, Names(grid));
        // The list's answer gives Liu's level, 30 as his chat line shows, which his row's Level label shows.
        Assert.True(Game.FramesUntil(() => Row(grid, "Liu").transform.Find("Level").GetComponent<UILabel>().text == Utils.GetLvlString(30), 100), "Liu's row does not show his level 30");
        // Liu's row opens the window's chat page (SendMessagePanelLogic) on him: a line typed and sent there goes to him
        // (CG_ChatSendMsg, private, his guid) and comes back as the private line sent, which the page's list shows.
        Game.Click(Row(grid, "Liu"));
        GameObject chat = window.m_lstGameObj[7];
        Assert.True(chat.activeInHierarchy, "Liu's row opened no chat page");
        Assert.Equal("Liu", chat.transform.Find("Name").GetComponent<UILabel>().text);
        AttributeList page = chat.GetComponent<AttributeList>();
        page.m_lstGameObj[6].GetComponent<UIInput>().value = "meet at the gate";
        Game.Click(page.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<MyChatLabel>(page.m_lstGameObj[7]).Exists(l => l.MyLabel.text.Contains("meet at the gate")), 300), "the line sent to Liu does not show in the chat page");
        // The line shows once, below one time line (the time stamp that FriendManager files before a span's first line), its HH:mm.
        Transform lines = page.m_lstGameObj[7].transform;
        Assert.Equal(2, lines.childCount);
        Assert.Matches(@"^\d\d:\d\d$", lines.GetChild(0).GetComponent<UILabel>().text);
        Assert.Contains("meet at the gate", ComponentFactory.Inst.GetComponent<MyChatLabel>(lines.GetChild(1).gameObject).MyLabel.text);
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.False(chat.activeSelf, "the friend tab left the chat page open");
        // Below level 125 an add link opens no add box; the chat line "level125" brings the player there.
        Game.Click(AddLink(20002, "Wang"));
        Assert.False(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuildAddFriendPanel), 30), "the add box opened below level 125");
        Game.ChatLine("level125");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.AttrData.Level == 125, 300), "the player is not at level 125");

        // Wang is added and deleted, then Zhao is added through the add box again: only Zhao comes.
        AddThroughTheAddBox(20002, "Wang");
        Assert.True(Game.FramesUntil(() => Names(grid).Length == 2, 300), "Wang is not in the list");
        Assert.Equal(new[] { "Liu", "Wang" }, Names(grid));
        Game.Click(Row(grid, "Wang").transform.Find("DelBtn").gameObject);
        Assert.True(Game.FramesUntil(() => !friends.IsFriend(20002), 300), "the deleted friend is still in the list");
        AddThroughTheAddBox(20003, "Zhao");
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20003), 300), "Zhao is not in the list");
        Assert.False(Game.FramesUntil(() => friends.IsFriend(20002), 30), "the second add sent the first friend's guid again");
        Assert.Equal(new[] { "Liu", "Zhao" }, Names(grid));
        Game.Click(Row(grid, "Zhao").transform.Find("DelBtn").gameObject);
        Assert.True(Game.FramesUntil(() => !friends.IsFriend(20003), 300), "the deleted friend is still in the list");
        Assert.Equal(new[] { "Liu" }, Names(grid));
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");
        Game.ChatLine("level20");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.AttrData.Level == 20, 300), "the player is not back at level 20");

        // The chat bar's mail button: the window on its mail tab, a row a mail with its attachment cells.
        Game.Click(bar.m_lstUIButton[11].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the mail button opened no window");
        window = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => window.m_lstGameObj[3].activeSelf, 30), "the window is not on its mail tab");
        Assert.False(window.m_lstGameObj[2].activeSelf);
        Assert.False(window.m_lstGameObj[0].activeInHierarchy, "the friend list shows on the mail tab");
        Transform mails = window.m_lstGameObj[4].transform;
        Assert.Equal(2, mails.childCount);
        Assert.Equal("Welcome", mails.GetChild(0).Find("Title").GetComponent<UILabel>().text);
        Assert.Equal("System", mails.GetChild(0).Find("Sender").GetComponent<UILabel>().text);
        Assert.Equal(new[] { 20001 }, Attachments(mails.GetChild(0)));
        // The cell shows its count (3 Spirit Stones) and the item's quality frame.
        UIItemCtrl cell = ComponentFactory.Inst.GetComponent<UIItemCtrl>(mails.GetChild(0).Find("Attachments").GetChild(0).GetComponent<AttributeList>().m_lstGameObj[0]);
        Assert.Equal("3", cell.m_ItemCount.text);
        Assert.Equal("public_quality_1", cell.m_QualityIcon.spriteName);
        Assert.Equal("Arena reward", mails.GetChild(1).Find("Title").GetComponent<UILabel>().text);
        Assert.Equal(new[] { 102000001, 20001 }, Attachments(mails.GetChild(1)));
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");

        // In Sun's team (the team platform's auto-match, his invite accepted), his slot's member menu adds him as a friend; then the team is left and Sun taken off again.
        Job15TeamTests.OpenTheTeamWindow();
        AttributeList team = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("MyTeam").gameObject).GetAttrList();
        Game.Click(team.m_lstUIButton[8].gameObject);
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("TeamPlatform/AutoMatchBtn").gameObject);
        UIManager.CloseUI(UIInfo.TeamRootUI);
        EventItem icon = null;
        Assert.True(Game.FramesUntil(() => (icon = Job15TeamTests.InviteIcon()) != null && icon.gameObject.activeInHierarchy, 300), "Sun's invite shows no icon");
        Game.Click(icon.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.UITipInvite), 100), "the icon opened no invite tip");
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.UITipInvite).GetComponent<AttributeList>().m_lstGameObj[3].transform.GetChild(0).Find("AcceptBtn").gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.TeamManager.TeamId == 4, 300), "not in Sun's team");
        Job15TeamTests.OpenTheTeamWindow();
        team = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("MyTeam").gameObject).GetAttrList();
        Game.Click(team.m_lstGameObj[6]);
        Game.Click(ComponentFactory.Inst.GetComponent<TeamButtonContral>(team.m_lstGameObj[10]).GetAttrList().m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20004), 300), "the member menu's add button did not add Sun");
        Game.Click(team.m_lstGameObj[7].transform.Find("Quit").gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.TeamManager.TeamId == -1, 300), "still in Sun's team");
        UIManager.CloseUI(UIInfo.TeamRootUI);
        friends.DelFriend(2, 20004);
        Assert.True(Game.FramesUntil(() => !friends.IsFriend(20004), 300), "Sun is still a friend");
    }

    /// <summary>
    /// The friend window's chat page on Liu: its clear-record button opens the page's clear box, which asks in words
    /// (StrDictionary 2712 with the friend's name) whether to clear the record; its OK empties the page's list and hides the box.
    /// </summary>
    [Fact]
    public void TheChatPagesClearButtonAsksInWordsAndClearsTheRecord()
    {
        Game.EnterScene();
        AttributeList bar = Game.Find(ChatBar).GetComponent<AttributeList>();
        Game.Click(bar.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>();
        GameObject grid = window.m_lstGameObj[0];
        Assert.True(Game.FramesUntil(() => Row(grid, "Liu") != null, 300), "Liu is not in the list");
        Game.Click(Row(grid, "Liu"));
        AttributeList page = window.m_lstGameObj[7].GetComponent<AttributeList>();
        Assert.True(page.gameObject.activeInHierarchy, "Liu's row opened no chat page");
        Assert.False(page.m_lstGameObj[18].activeSelf, "the clear box shows before the clear button");
        Game.Click(page.m_lstUIButton[3].gameObject);
        Assert.True(page.m_lstGameObj[18].activeSelf, "the clear button opened no clear box");
        Assert.Equal("Clear your chat record with Liu?", page.m_lstGameObj[19].GetComponent<UILabel>().text);
        Game.Click(page.m_lstGameObj[20]);
        Assert.False(page.m_lstGameObj[18].activeSelf, "the clear box stayed open after its OK");
        Assert.Equal(0, page.m_lstGameObj[7].transform.childCount);
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");
    }

    /// <summary>
    /// More mails come (a chat line "mails2"): a notice without attachments and a reward mail with 2000 experience and two
    /// Spirit Stones already claimed. The chat bar's mail button opens the window on its mail tab: the notice's row shows no
    /// cell, the reward's experience cell shows the experience item (SpecialItem.Exp, CommonItem 150000003) with its amount,
    /// and the claimed cell its claimed mark. A chat line "mails1" brings back the mailbox of entering.
    /// </summary>
    [Fact]
    public void AMailsExperienceAttachmentShowsItsAmount()
    {
        Game.EnterScene();
        Game.ChatLine("mails2");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.Mails.Count == 4, 300), "the two mails did not come");
        AttributeList bar = Game.Find(ChatBar).GetComponent<AttributeList>();
        Game.Click(bar.m_lstUIButton[11].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the mail button opened no window");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => window.m_lstGameObj[3].activeSelf, 30), "the window is not on its mail tab");
        Transform mails = window.m_lstGameObj[4].transform;
        Assert.Equal(4, mails.childCount);
        Assert.Equal("Notice", mails.GetChild(2).Find("Title").GetComponent<UILabel>().text);
        Assert.Empty(Attachments(mails.GetChild(2)));
        Transform reward = mails.GetChild(3);
        Assert.Equal("Exp reward", reward.Find("Title").GetComponent<UILabel>().text);
        Assert.Equal("Guild", reward.Find("Sender").GetComponent<UILabel>().text);
        AttributeList exp = reward.Find("Attachments").GetChild(0).GetComponent<AttributeList>();
        UIItemCtrl expCell = ComponentFactory.Inst.GetComponent<UIItemCtrl>(exp.m_lstGameObj[0]);
        Assert.Equal("2000", expCell.m_ItemCount.text);
        Assert.True(expCell.m_ItemCount.gameObject.activeInHierarchy, "the experience amount is written but hidden (its label or the label's ItemCountTxt)");
        Assert.Equal("public_quality_1", expCell.m_QualityIcon.spriteName);
        Assert.False(exp.m_lstGameObj[1].activeSelf, "the unclaimed experience shows the claimed mark");
        AttributeList stones = reward.Find("Attachments").GetChild(1).GetComponent<AttributeList>();
        Assert.Equal("2", ComponentFactory.Inst.GetComponent<UIItemCtrl>(stones.m_lstGameObj[0]).m_ItemCount.text);
        Assert.True(stones.m_lstGameObj[1].activeSelf, "the claimed stones show no claimed mark");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");
        Game.ChatLine("mails1");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.Mails.Count == 2, 300), "the mailbox of entering did not come back");
    }

    /// <summary>
    /// Killed with the friend window open (the server's death of the main player, GC_BroadCastAttr IsDie, answers the
    /// chat line "killed"): a second later the death window opens and closes the friend window, which is then gone from
    /// the pop root, not kept there hidden. The death window's revive button (in this scene, where world boss 101 lives,
    /// its boss-home revive: CG_Player_ReLive, answered with the revival) closes it; the chat bar's friend button then opens one friend window.
    /// </summary>
    [Fact]
    public void TheDeathWindowTakesAwayTheFriendWindowItCloses()
    {
        Game.EnterScene();
        AttributeList bar = Game.Find(ChatBar).GetComponent<AttributeList>();
        Game.Click(bar.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not open");
        Transform popRoot = UIManager.GetUIByUIInfo(UIInfo.FriendUI).transform.parent;
        string name = UIManager.GetUIByUIInfo(UIInfo.FriendUI).name;
        Assert.Equal(1, Windows(popRoot, name));
        Game.ChatLine("killed");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(DeathWindow), 300), "the death window did not open");
        Assert.False(Game.IsOpen(UIInfo.FriendUI), "the friend window stayed open over the death window");
        Assert.True(Game.FramesUntil(() => Windows(popRoot, name) == 0, 30), "the friend window that the death window closed is still kept, hidden, under the pop root");
        AttributeList death = UIManager.GetUIByUIInfo(DeathWindow).GetComponent<AttributeList>();
        Assert.True(death.m_lstGameObj[3].activeSelf, "the death window shows no boss-home revive in a world boss scene");
        Game.Click(death.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(DeathWindow), 300), "the revive button did not close the death window");
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null, 300), "the chat bar did not come back after the revive");
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not open after the revive");
        Assert.True(Windows(popRoot, name) == 1, "the friend window opened after the revive has a hidden second one beside it");
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not close");
    }

    /// <summary>The windows of this name, shown or hidden, under the pop root.</summary>
    private static int Windows(Transform popRoot, string name)
    {
        int count = 0;
        for (int i = 0; i < popRoot.childCount; i++)
        {
            if (popRoot.GetChild(i).name == name)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The add box as the player's chat line in the chat bar opens it: its add link
    /// (EChatUrlType.AddByNotFriend: guid, name, level, menpai, sex; ChatTool.OnClickLink calls
    /// FriendManager.PreAddOrDelFriend), then the box's confirm button.
    /// </summary>
    private static void AddThroughTheAddBox(long guid, string name)
    {
        Game.Click(AddLink(guid, name));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuildAddFriendPanel), 100), "the add box did not open");
        AttributeList panel = UIManager.GetUIByUIInfo(UIInfo.GuildAddFriendPanel).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => panel.m_lstLabel[0].text == name, 30), "the add box does not show " + name);
        Game.Click(panel.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.GuildAddFriendPanel), 100), "the add box did not close");
    }

    /// <summary>The chat bar's line that carries the player's add link (sent with the friend list's answer).</summary>
    private static GameObject AddLink(long guid, string name)
    {
        UILabel link = null;
        Assert.True(Game.FramesUntil(() => (link = Game.Find(ChatBar).GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("[url=12_" + guid + "_" + name + "_"))) != null, 300), "no chat line with " + name + "'s add link");
        return link.gameObject;
    }

    /// <summary>The item ids of a mail row's shown attachment cells.</summary>
    private static int[] Attachments(Transform row)
    {
        System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
        Transform cells = row.Find("Attachments");
        for (int i = 0; i < cells.childCount; i++)
        {
            if (cells.GetChild(i).gameObject.activeSelf)
            {
                ids.Add(ComponentFactory.Inst.GetComponent<MailAttachmentMember>(cells.GetChild(i).gameObject).GetMailAttachment().ComItem.ItemId);
            }
        }
        return ids.ToArray();
    }

    /// <summary>The names the list's rows show, in their order.</summary>
    private static string[] Names(GameObject grid)
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            names.Add(grid.transform.GetChild(i).Find("Name").GetComponent<UILabel>().text);
        }
        return names.ToArray();
    }

    private static GameObject Row(GameObject grid, string name)
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (grid.transform.GetChild(i).Find("Name").GetComponent<UILabel>().text == name)
            {
                return grid.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }
}
