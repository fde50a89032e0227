/// <summary>
/// Log ids of CG_PrintBehaviorLog, the player behaviour steps the server records.
/// </summary>
public enum PlayerBehaviorLog
{
    ShowNpcMissionDialog = 0,
    ClickNpcMissionDialog = 1,
    AutoClickNpcMissionDialog = 2,
}
