using System.Collections.Generic;
using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 13: a world line typed into the chat window (opened from the main chat bar) goes to the
/// server from the window's send button and comes back into the window's world channel. The main
/// chat panel takes the lines of the main-chat queue each frame, so a line from another player is
/// read from the channel's list. The window's position button sends the player's place, whose link walks back there; a server
/// broadcast shows under the window's system tab; its emotion button opens the emotion panel. An
/// equipment tip's Show button puts the piece's link into the window's input. A sender's head button asks for his
/// details, which open his profile. A drop broadcast (DicId 2101, shown as StrDictionary 25701) shows under the system tab
/// with the finder's name link.
/// </summary>
public class Job13ChatTests
{
    private const string ChatBar = "BaseUIRoot/NewMainUI/GameObj4/ChatUI";
    private const string ChatRoom = "BaseUIRoot/NewMainUI/GameObj7/ChatRoomRoot/ChatRoom";

    private static bool HasLine(List<ChatInfo> list, string text)
    {
        return list != null && list.Exists(c => c.Contents == text);
    }

    [Fact]
    public void WorldLineSentComesBackIntoTheWorldChannel()
    {
        Game.EnterScene();
        ChatManager chat = GameManager.gameManager.ChatManager;
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null && Game.Find(ChatRoom) != null, 300), "the chat bar did not open");
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);

        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        UIInput input = room.m_lstGameObj[5].GetComponent<UIInput>();
        // At level 20 the cross-server channel (from level 351) and the two shen yu channels (function 582) are not offered.
        Assert.False(room.m_lstUIButton[9].gameObject.activeInHierarchy, "the cross-server channel shows at level 20");
        Assert.False(room.m_lstUIButton[21].gameObject.activeInHierarchy, "the shen yu channel shows without its function");
        Assert.False(room.m_lstUIButton[22].gameObject.activeInHierarchy, "the shen yu camp channel shows without its function");
        input.value = "hello world";
        Game.Click(room.m_lstUIButton[15].gameObject);
        Assert.Equal("", input.value);

        GameObject lines = room.m_lstGameObj[0];
        Assert.True(Game.FramesUntil(() => lines.GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("hello world")), 300), "the world channel does not show the line");
        Assert.False(HasLine(chat.GetChatInfoCacheLst(EChannalType.GUILD), "hello world"));

        // The position button sends the player's place in the field (scene type 0) to the channel; it comes back as a link.
        int sent = ServerLog.Count("CG_ChatSendMsg");
        Game.Click(room.m_lstUIButton[16].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_ChatSendMsg") == sent + 1, 100), "the position button sent nothing");
        UILabel position = null;
        Assert.True(Game.FramesUntil(() => (position = lines.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("I'm [url=" + (int)EChatUrlType.POSITION + "_"))) != null, 300), "the position line shows no link");
        // Its click asks to go there (ChatTool.GoToPosition reads the link's scene, instance, x and z); OK walks the player,
        // who has walked on meanwhile, back there.
        Vector3 posted = ObjManager.Instance.MainPlayer.ObjTransform.position;
        ObjManager.Instance.MainPlayer.RequestMoveTo(posted + new Vector3(6f, 0f, 0f));
        Assert.True(Game.FramesUntil(() => Vector3.Distance(ObjManager.Instance.MainPlayer.ObjTransform.position, posted) > 5f, 300), "the player did not walk on");
        Game.Click(position.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the position link asked nothing");
        Assert.Equal("Go to " + DataInstance<Tab_SceneClass>.Instance.GetDataById(10).Name + "1?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(GameManager.gameManager.AutoSearch.IsAutoSearching, "the box's OK did not set off for the position");
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.AutoSearch.IsAutoSearching, 300), "the player did not reach the position");
        Assert.InRange(Vector3.Distance(ObjManager.Instance.MainPlayer.ObjTransform.position, posted), 0f, 2.5f);

        // A broadcast (the server's answer to the line "broadcast") shows under the system tab.
        input.value = "broadcast";
        Game.Click(room.m_lstUIButton[15].gameObject);
        Game.Click(room.m_lstUIButton[8].gameObject);
        GameObject system = room.m_lstGameObj[1];
        Assert.True(Game.FramesUntil(() => system.GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("the boss has come")), 300), "the system tab does not show the broadcast");
        // Nobody types in the system channel: its note shows in place of the input and the send button.
        Assert.False(input.gameObject.activeInHierarchy, "the system channel shows the input");
        Assert.False(room.m_lstUIButton[15].gameObject.activeInHierarchy, "the system channel shows the send button");

        // A guild line from another player (the answer to "guildcall") lights the chat bar's guild red point
        // while the window shows another channel; the guild tab, once seen, clears it.
        Game.Click(room.m_lstUIButton[1].gameObject);
        input.value = "guildcall";
        Game.Click(room.m_lstUIButton[15].gameObject);
        GameObject guildRedPoint = Game.Find(ChatBar).transform.Find("MainPanel/MainChat/Btn/ShiLiBtn/GuildBtn/RedPoint").gameObject;
        Assert.True(Game.FramesUntil(() => guildRedPoint.activeSelf, 300), "no guild red point for the guild line");
        Game.Click(room.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !guildRedPoint.activeSelf, 30), "the guild red point stayed with the guild channel shown");
        Assert.True(Game.FramesUntil(() => room.m_lstGameObj[0].GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("guild boss at eight")), 300), "the guild channel does not show the line");

        // On the world channel a line over 50 characters is refused with its tip; the shout panel's send, with nothing typed, asks for a line.
        Game.Click(room.m_lstUIButton[1].gameObject);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        input.value = new string('a', 51);
        Game.Click(room.m_lstUIButton[15].gameObject);
        Assert.Equal("The message is too long", tips.DequeueTips().Message);
        input.value = "";
        Game.Click(room.m_lstUIButton[17].gameObject);
        Game.Click(room.m_lstUIButton[20].gameObject);
        Assert.Equal("Type what to shout first", tips.DequeueTips().Message);
        Game.Click(room.m_lstUIButton[18].gameObject);

        // Without a team the team channel refuses a line (ChatLimit row 4): nothing is sent.
        Game.Click(room.m_lstUIButton[5].gameObject);
        int before = ServerLog.Count("CG_ChatSendMsg");
        input.value = "team hello";
        Game.Click(room.m_lstUIButton[15].gameObject);
        Assert.False(Game.FramesUntil(() => ServerLog.Count("CG_ChatSendMsg") > before, 30), "the team line went out without a team");

        // The emotion button opens the emotion panel, hidden until then (shown, the button does nothing).
        GameObject emotions = room.m_lstGameObj[4];
        Assert.False(emotions.activeSelf, "the emotion panel shows before its button is clicked");
        Game.Click(room.m_lstUIButton[14].gameObject);
        Assert.True(emotions.activeSelf, "the emotion button did not open the emotion panel");
        // It lists the chat emotions (ChatExpression rows 0-3); a click on one puts its code into the input.
        Transform grid = emotions.GetComponent<AttributeList>().m_lstGameObj[2].transform;
        Assert.Equal(4, grid.childCount);
        input.value = "hi";
        Game.Click(grid.Find("1").gameObject);
        Assert.Equal("hi[:1]", input.value);
        input.value = "";

        // The role window's sword slot opens its equipment tip, whose Show button (TipsBtnItem.DisplayOnClick) closes the
        // windows and puts the sword's link into the open chat window's input.
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(80001) != null, 300), "the sword is not worn");
        Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
        const string Weapon = "PopUIRoot/PlayerAttrUI/MainPlayer/MainPlayerShowRoot(Clone)/GameObj4";
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR) && Game.Find(Weapon) != null, 300), "the role window did not open");
        Game.Click(Weapon);
        Game.Click(Job09BagTests.TipButton(1662149, UIInfo.CommonEquipTips));
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.CommonEquipTips) && !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the Show button left the tip or the role window open");
        Assert.Equal("[Sword]", input.value);
        // Sent on the nearby channel (its first line), the line shows the link; its click asks the server for the piece,
        // whose answer opens its tip.
        Game.Click(room.m_lstUIButton[4].gameObject);
        Game.Click(room.m_lstUIButton[15].gameObject);
        UILabel link = null;
        Assert.True(Game.FramesUntil(() => (link = lines.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("[url=" + (int)EChatUrlType.EQUIP + "_80001]"))) != null, 300), "the nearby channel shows no link to the sword");
        Game.Click(link.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonEquipTips), 100), "the link opened no equipment tip");
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        Game.Click(room.m_lstUIButton[1].gameObject);
        Game.Click(room.m_lstUIButton[0].gameObject);
    }

    [Fact]
    public void TheEmotionPanelsCloseButtonClosesIt()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null && Game.Find(ChatRoom) != null, 300), "the chat bar did not open");
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        GameObject emotions = room.m_lstGameObj[4];
        Game.Click(room.m_lstUIButton[14].gameObject);
        Assert.True(emotions.activeSelf, "the emotion button did not open the emotion panel");
        // Its close button hides it, so that the emotion button opens it again.
        Game.Click(emotions.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.False(emotions.activeSelf, "the emotion panel's close button left it open");
        Game.Click(room.m_lstUIButton[14].gameObject);
        Assert.True(emotions.activeSelf, "the emotion button did not open the emotion panel again");
        Game.Click(emotions.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.False(emotions.activeSelf, "the emotion panel's close button left it open");
        Game.Click(room.m_lstUIButton[0].gameObject);
        // The window's close slides it out (a later opening before the slide ends would be shut by its end).
        ChatWindow window = ComponentFactory.Inst.GetComponent<ChatWindow>(room.gameObject);
        Assert.True(Game.FramesUntil(() => !window.TweenCloseUI.enabled, 100), "the chat window did not close");
    }

    [Fact]
    public void WorldLineFromAnotherPlayerBeforeTheFriendListLandsInTheWorldChannel()
    {
        // The friend list is loaded only when the friend panel asks for it; a line that comes in
        // first is still checked against the black list and must land.
        Game.EnterScene();
        ChatManager chat = GameManager.gameManager.ChatManager;
        // It waits in the world channel's cache, or (the chat window having shown the channel, as job 6's line
        // "racing" does) in its shown list.
        ChatInfo line = null;
        Assert.True(Game.FramesUntil(() => (line = chat.GetChatInfoCacheLst(EChannalType.WORLD).Concat(chat.GetChatInfoListByStep(EChannalType.WORLD, 0) ?? new List<ChatInfo>())
            .FirstOrDefault(c => c.Contents == "anyone for the boss?")) != null, 300), "the line from Liu did not arrive");
        Assert.Equal("Liu", line.Name);
        // The line's send time is read as DateTime ticks (the window shows it as HH:mm): today's.
        Assert.Equal(ServerTimeHelper.GetCurDateTime().Date, new System.DateTime(line.SendTime).Date);
    }

    /// <summary>
    /// The head button of Liu's world line in the chat window's world channel (MyChatLabel.OnHeadIconBtnClick) asks the
    /// server for his details (CG_ChatUserInfo_Ask), whose answer opens the other player's profile window (68) on him.
    /// </summary>
    [Fact]
    public void ASendersHeadButtonOpensHisProfile()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(ChatBar) != null && Game.Find(ChatRoom) != null, 300), "the chat bar did not open");
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[Game.WorldChannel].gameObject);
        MyChatLabel line = null;
        Assert.True(Game.FramesUntil(() => (line = ComponentFactory.Inst.GetComponentsInChildren<MyChatLabel>(room.gameObject).Find(l => l.gameObject.activeInHierarchy && l.MyLabel.text.Contains("anyone for the boss?"))) != null, 300), "the world channel shows no line from Liu");
        Game.Click(line.gameObject.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "Liu's head button opened no profile");
        Assert.Equal("Liu", UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(68);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(68), 100), "the profile did not close");
        Game.Click(room.m_lstUIButton[0].gameObject);
        ChatWindow window = ComponentFactory.Inst.GetComponent<ChatWindow>(room.gameObject);
        Assert.True(Game.FramesUntil(() => !window.TweenCloseUI.enabled, 100), "the chat window did not close");
    }

    /// <summary>
    /// A drop broadcast (the server's answer to the line "dropnews": SystemType 14, DicId 2101, which the client shows with
    /// its text 25701) threw in ChatTool.SetUrlStartPosition while that text row was missing, and nothing showed. It shows
    /// under the chat window's system tab: the finder Liu with his name link, and the coloured Sword. A broadcast whose
    /// parameters repeat a text (the answer to "samename": text 12001, "{0} beat {1} (streak {2})", Liu beating another
    /// Liu) threw there too, as its position map took the name twice; it shows, the link on the first Liu.
    /// </summary>
    [Fact]
    public void ADropBroadcastShowsUnderTheSystemTabWithTheFindersNameLink()
    {
        Game.EnterScene();
        Game.ChatLine("dropnews", Game.WorldChannel);
        Game.ChatLine("samename", Game.WorldChannel);
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[8].gameObject);
        GameObject system = room.m_lstGameObj[1];
        UILabel line = null;
        Assert.True(Game.FramesUntil(() => (line = system.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("picked up"))) != null, 300), "the system tab does not show the drop broadcast");
        Assert.Contains("Congratulations! [url=" + (int)EChatUrlType.LookOtherPlayer + "_20001]", line.text);
        Assert.Contains("[Sword]", NGUIText.StripSymbols(line.text));
        Assert.True(Game.FramesUntil(() => (line = system.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("(streak 3)"))) != null, 300), "the system tab does not show the broadcast naming Liu twice");
        Assert.Contains("[url=" + (int)EChatUrlType.LookOtherPlayer + "_20001][u][FFFFFF]Liu[-][/u][/url] beat Liu", line.text);
        Game.Click(room.m_lstUIButton[Game.WorldChannel].gameObject);
        Game.Click(room.m_lstUIButton[0].gameObject);
        ChatWindow window = ComponentFactory.Inst.GetComponent<ChatWindow>(room.gameObject);
        Assert.True(Game.FramesUntil(() => !window.TweenCloseUI.enabled, 100), "the chat window did not close");
    }

    /// <summary>
    /// A red item (quality 6, EItemColor.EM_ITEM_COLOR_RED: the chat line "red" brings a Crimson Jade) threw an
    /// IndexOutOfRangeException in ChatManager.RealAddPersonMessage (ColorManager.ItemQualityColor held six colours), which
    /// the message dispatch swallowed, and its line was lost. The chat bar shows its "You got" line (text 2214) in its quality colour (3738, a placeholder white as the other colour rows).
    /// </summary>
    [Fact]
    public void ARedItemsArrivalShowsItsYouGotLine()
    {
        Game.EnterScene();
        Game.ChatLine("red", Game.WorldChannel);
        Transform bar = Game.Find(ChatBar + "/GameObj14").transform;
        UILabel line = null;
        Assert.True(Game.FramesUntil(() => (line = bar.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("You got ") && l.text.Contains("Crimson Jade"))) != null, 300), "the chat bar shows no line for the red item");
        Assert.Contains("[FFFFFF]Crimson Jade", line.text);
        ChatWindow window = ComponentFactory.Inst.GetComponent<ChatWindow>(Game.Find(ChatRoom));
        Assert.True(Game.FramesUntil(() => !window.TweenCloseUI.enabled, 100), "the chat window did not close");
    }

    /// <summary>
    /// The chat bar's guild call (its button shows from level 95; a guild and VIP 4 needed; the day's first call free)
    /// asks in its box, whose OK sends the call's "I'm [place]" line with its guild position link to the guild channel
    /// (MsgType 3, the channel the call files its own copy under): the server's echo shows in the guild channel.
    /// </summary>
    [Fact]
    public void TheGuildCallSendsItsLineToTheGuildChannel()
    {
        Game.EnterScene();
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        Game.ChatLine("level100");
        Assert.True(Game.FramesUntil(() => pool.AttrData.Level == 100 && pool.GuildId == 5001, 300), "the player in guild Pines is not at level 100");
        int vip = pool.VipLvl;
        pool.VipLvl = 4;
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the guild call asked nothing");
        Assert.Equal("Call your guild mates to your place for 0 bound yuan bao?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => room.m_lstGameObj[0].GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("I'm [url=" + (int)EChatUrlType.GoToPositionByGuild + "_")), 300), "the guild channel does not show the guild call's line");
        Game.Click(room.m_lstUIButton[1].gameObject);
        Game.Click(room.m_lstUIButton[0].gameObject);
        pool.VipLvl = vip;
        Game.ChatLine("level20");
        Assert.True(Game.FramesUntil(() => pool.AttrData.Level == 20, 300), "the player is not back at level 20");
    }

    /// <summary>
    /// A broadcast the server writes out (the answer to the line "slain": SystemType 16, DicInfo "Liu has slain the Demon
    /// King", with Liu's name link) lost the link when the name starts the text: ChatTool.SetUrlStartPosition took its
    /// place 0 for not found, and a click on the line did nothing. Under the system tab the click on it asks for Liu's
    /// details (CG_ChatUserInfo_Ask), whose answer opens his profile (68).
    /// </summary>
    [Fact]
    public void ABroadcastStartingWithAPlayersNameLinksToHisProfile()
    {
        Game.EnterScene();
        Game.ChatLine("slain", Game.WorldChannel);
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[8].gameObject);
        GameObject system = room.m_lstGameObj[1];
        UILabel line = null;
        Assert.True(Game.FramesUntil(() => (line = system.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("has slain the Demon King"))) != null, 300), "the system tab does not show the broadcast");
        int asked = ServerLog.Count("CG_ChatUserInfo_Ask");
        Game.Click(line.gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_ChatUserInfo_Ask") == asked + 1, 100), "the click on Liu's name asked nothing");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "the click on Liu's name opened no profile");
        Assert.Equal("Liu", UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(68);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(68), 100), "the profile did not close");
        Game.Click(room.m_lstUIButton[Game.WorldChannel].gameObject);
        Game.Click(room.m_lstUIButton[0].gameObject);
        ChatWindow window = ComponentFactory.Inst.GetComponent<ChatWindow>(room.gameObject);
        Assert.True(Game.FramesUntil(() => !window.TweenCloseUI.enabled, 100), "the chat window did not close");
    }

    /// <summary>
    /// A revive in place (the answer to the line "revived": GC_Player_ReLive result 3, killed by Liu) on the day's 14th
    /// revive (mission data 40), past RevivePrice 2's last range (the 10th paid revive), threw in
    /// ChatManager.RealAddPersonMessage, which read a range after the last, and its line was lost. The chat window's
    /// personal tab shows it, at the last range's price (100 yuan bao).
    /// </summary>
    [Fact]
    public void ARevivePastTheLastPriceRangeShowsItsLine()
    {
        Game.EnterScene();
        Game.ChatLine("revived", Game.WorldChannel);
        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(ChatRoom).GetComponent<AttributeList>();
        Game.Click(room.m_lstUIButton[7].gameObject);
        GameObject person = room.m_lstGameObj[1];
        UILabel line = null;
        Assert.True(Game.FramesUntil(() => (line = person.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("revived in place"))) != null, 300), "the personal tab does not show the revive");
        Assert.Contains("Killed by Liu, revived in place for 100 Yuan bao", NGUIText.StripSymbols(line.text));
        Game.Click(room.m_lstUIButton[Game.WorldChannel].gameObject);
        Game.Click(room.m_lstUIButton[0].gameObject);
        ChatWindow window = ComponentFactory.Inst.GetComponent<ChatWindow>(room.gameObject);
        Assert.True(Game.FramesUntil(() => !window.TweenCloseUI.enabled, 100), "the chat window did not close");
    }
}
