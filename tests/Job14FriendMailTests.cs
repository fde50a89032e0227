using Games.LogicObj;
using Garrevex;
using Xunit;

/// <summary>
/// Job 14: the friend list comes when the friend panel opens, a friend is added and deleted through
/// FriendManager, and the mail box arrives on entering. The client sends no open-mail or
/// take-attachment request anywhere (no mail panel in the code), so mail stops at the list.
/// </summary>
public class Job14FriendMailTests
{
    [Fact]
    public void FriendListAddDeleteAndTheMailBox()
    {
        Game.EnterScene();
        FriendManager friends = GameManager.gameManager.FriendManager;
        // The main chat bar's friend button (MainChatUILogic.OpenFriendUI) asks for the list; the
        // main UI does not open in the scene here yet, so the test sends that request.
        NetworkSystem.Instance.SendMessage(new CG_SyncFriends());
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20001), 300), "the friend list did not arrive");
        Assert.Equal("Liu", friends.FriendDict[20001].Name);

        friends.AddFriend(20002);
        Assert.True(Game.FramesUntil(() => friends.IsFriend(20002), 300), "the added friend is not in the list");
        Assert.Contains(20002L, friends.FriendGroup[FriendContainer.FRIEND_GROUP]);

        friends.DelFriend(2, 20002);
        Assert.True(Game.FramesUntil(() => !friends.IsFriend(20002), 300), "the deleted friend is still in the list");
        Assert.True(friends.IsFriend(20001));

        WELTATROMailData mail = GameManager.gameManager.PlayerDataPool.Mails.Find(m => m.MailGuid == 30001);
        Assert.NotNull(mail);
        Assert.Equal("Welcome", mail.Title);
        Assert.Equal(1, mail.AttachmentNum);
    }
}
