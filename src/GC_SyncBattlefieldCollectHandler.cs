/*
 * Copies the collect count, senior collect count, submit type and boss kill count from a
 * battlefield block into CSQingXuanData, taking each only when the block marks it specified, then
 * fires the camp data event.
 */
using Garrevex;

/// <summary>
/// 青玄战场：采集与提交进度同步
/// </summary>
public class GC_SyncBattlefieldCollectHandler
{
    public static void Execute(object msg)
    {
        GC_SyncBattlefieldCollect vMsg = msg as GC_SyncBattlefieldCollect;
        // A message without the battlefield block is dropped whole, so no event fires.
        if (vMsg == null || !vMsg.BattlefieldDataSpecified)
        {
            return;
        }
        WELTATROBattlefieldData battlefield = vMsg.BattlefieldData;
        CSQingXuanData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData;
        if (battlefield.CollectNumSpecified)
        {
            data.CollectNum = battlefield.CollectNum;
        }
        if (battlefield.SeniorCollectNumSpecified)
        {
            data.SeniorCollectNum = battlefield.SeniorCollectNum;
        }
        if (battlefield.SubmitTypeSpecified)
        {
            data.SubmitType = battlefield.SubmitType;
        }
        if (battlefield.KillBossNumSpecified)
        {
            data.KillBossNum = battlefield.KillBossNum;
        }
        // Fired even when no field was present, so listeners are told even when nothing changed.
        CEventManager.Instance.FireEvent(EEventType.Event_GC_BattlefieldCampData);
    }
}
