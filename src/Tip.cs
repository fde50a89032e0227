/// <summary>
/// Ids of dictionary tips shown through MessageTipManager.ShowTips.
/// </summary>
public enum Tip
{
    // The same blacklist tip FriendManager shows before chatting with a blocked player.
    TipFriendIsBlack = 2726,
}
