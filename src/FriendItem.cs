using UnityEngine;

/// <summary>
/// One row of the friend lists. It carries the player it shows; SendMessagePanelLogic receives it
/// with Event_SetBaseInfoToSendMessagePanel and reads the chat target from it. FriendType is the
/// relation: 0 a stranger, 2 a friend (1 is the black list, as CG_AddFriend numbers them).
/// </summary>
public class FriendItem : ComponentBase
{
    public long Guid { get; set; }

    public string Name { get; set; }

    public int MenPai { get; set; }

    public int Level { get; set; }

    public int Sex { get; set; }

    public int FriendType { get; set; }

    public int FriendPoint { get; set; }
}
