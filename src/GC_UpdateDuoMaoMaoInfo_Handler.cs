/*
 * Overwrites the DuoMaoMao fields in player data with the message's high and low counts, guild
 * points and two times, then fires one update event.
 */
using Garrevex;

/// <summary>
/// 帮会躲猫猫：场景内高低级目标数、帮会积分与刷新时间
/// </summary>
public class GC_UpdateDuoMaoMaoInfo_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateDuoMaoMaoInfo vMsg = msg as GC_UpdateDuoMaoMaoInfo;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // No Specified check guards these assignments, so each message replaces all five values.
        playerData.DuoMaoMaoSceneHighNum = vMsg.HighNum;
        playerData.DuoMaoMaoSceneLowNum = vMsg.LowNum;
        playerData.GuildDuoMaoMaoPoint = vMsg.Point;
        // Milliseconds; GuildDuoMaoMao counts down from them.
        playerData.GuildDuoMaoMaoLowTime = vMsg.LowTime;
        playerData.GuildDuoMaoMaoHighTime = vMsg.HighTime;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDuoMaoMaoInfo);
    }
}
