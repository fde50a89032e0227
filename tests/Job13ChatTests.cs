using System.Collections.Generic;
using Garrevex;
using Xunit;

/// <summary>
/// Job 13: a world line goes to the server and comes back into the world channel. The chat window
/// sits on the main UI, whose placeholder has no send button to click, so the test sends the message
/// its send button (ChatWindow.OnSendMsgBtnClick) builds, after the same ChatManager check. The main
/// chat panel takes the lines of the main-chat queue each frame, so the tests read the channel's list.
/// </summary>
public class Job13ChatTests
{
    private static bool HasLine(List<ChatInfo> list, string text)
    {
        return list != null && list.Exists(c => c.Contents == text);
    }

    [Fact]
    public void WorldLineSentComesBackIntoTheWorldChannel()
    {
        Game.EnterScene();
        ChatManager chat = GameManager.gameManager.ChatManager;
        Assert.True(chat.CanSendChatMessage(EChannalType.WORLD));

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.Message = "hello world";
        msg.MsgType = (int)EChannalType.WORLD;
        NetworkSystem.Instance.SendMessage(msg);

        Assert.True(Game.FramesUntil(() => HasLine(chat.GetChatInfoCacheLst(EChannalType.WORLD), "hello world"), 300), "the line did not come back");
        Assert.False(HasLine(chat.GetChatInfoCacheLst(EChannalType.GUILD), "hello world"));
    }

    [Fact]
    public void WorldLineFromAnotherPlayerBeforeTheFriendListLandsInTheWorldChannel()
    {
        // The friend list is loaded only when the friend panel asks for it; a line that comes in
        // first is still checked against the black list and must land.
        Game.EnterScene();
        ChatManager chat = GameManager.gameManager.ChatManager;
        Assert.True(Game.FramesUntil(() => HasLine(chat.GetChatInfoCacheLst(EChannalType.WORLD), "anyone for the boss?"), 300), "the line from Liu did not arrive");
        ChatInfo line = chat.GetChatInfoCacheLst(EChannalType.WORLD).Find(c => c.Contents == "anyone for the boss?");
        Assert.NotNull(line);
        Assert.Equal("Liu", line.Name);
    }
}
