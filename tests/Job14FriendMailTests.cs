using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 14: the friend window, opened from the main chat bar's friend button (which asks for the
/// list first), lists the server's friend; a player added through the add-or-delete panel
/// (opened as a chat name's add button opens it) joins the list, and a row's delete button takes the
/// friend off. The mail box arrives on entering. The client sends no
/// open-mail or take-attachment request anywhere (no mail panel in the code), so mail stops at the list.
/// </summary>
public class Job14FriendMailTests
{
    [Fact]
    public void FriendListAddDeleteAndTheMailBox()
    {
        Game.EnterScene();
        FriendManager friends = GameManager.gameManager.FriendManager;
        // The main chat bar's friend button (MainChatUILogic.OpenFriendUI) asks for the list and opens the window.
        const string ChatBar = "BaseUIRoot/NewMainUI/GameObj4/ChatUI";
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null, 300), "the chat bar did not open");
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20001), 300), "the friend list did not arrive");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FriendUI), 100), "the friend window did not open");
        GameObject grid = UIManager.GetUIByUIInfo(UIInfo.FriendUI).GetComponent<AttributeList>().m_lstGameObj[0];
        Assert.Equal(new[] { "Liu" }, Names(grid));

        // ChatTool's add link for a player's name; the add panel opens from level 125.
        RoleAttrData attr = GameManager.gameManager.PlayerDataPool.AttrData;
        int level = attr.Level;
        attr.Level = 125;
        try
        {
            friends.PreAddOrDelFriend("Wang", 10, 1, 20002, true);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuildAddFriendPanel), 100), "the add panel did not open");
        }
        finally
        {
            attr.Level = level;
        }
        AttributeList panel = UIManager.GetUIByUIInfo(UIInfo.GuildAddFriendPanel).GetComponent<AttributeList>();
        Assert.Equal("Wang", panel.m_lstLabel[0].text);
        Game.Click(panel.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Names(grid).Length == 2, 300), "the added friend is not in the list");
        Assert.Equal(new[] { "Liu", "Wang" }, Names(grid));

        Game.Click(Row(grid, "Wang").transform.Find("DelBtn").gameObject);
        Assert.True(Game.FramesUntil(() => !friends.IsFriend(20002), 300), "the deleted friend is still in the list");
        Assert.Equal(new[] { "Liu" }, Names(grid));

        WELTATROMailData mail = GameManager.gameManager.PlayerDataPool.Mails.Find(m => m.MailGuid == 30001);
        Assert.NotNull(mail);
        Assert.Equal("Welcome", mail.Title);
        Assert.Equal(1, mail.AttachmentNum);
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
