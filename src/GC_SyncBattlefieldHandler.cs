/*
 * Stores the player's battlefield camp, the red and blue side counts and the two collect counts in
 * CSQingXuanData, then fires the same camp data event that the collect progress sync fires.
 */
using Garrevex;

/// <summary>
/// 青玄战场：阵营与人数、采集数同步
/// </summary>
public class GC_SyncBattlefieldHandler
{
    public static void Execute(object msg)
    {
        GC_SyncBattlefield vMsg = msg as GC_SyncBattlefield;
        if (vMsg == null)
        {
            return;
        }
        // Every field is optional; only the ones sent replace the stored values.
        CSQingXuanData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData;
        if (vMsg.BattleCampSpecified)
        {
            data.BattleCamp = vMsg.BattleCamp;
        }
        if (vMsg.RedNumSpecified)
        {
            data.RedNum = vMsg.RedNum;
        }
        if (vMsg.BlueNumSpecified)
        {
            data.BlueNum = vMsg.BlueNum;
        }
        if (vMsg.CollectNumSpecified)
        {
            data.CollectNum = vMsg.CollectNum;
        }
        if (vMsg.SeniorCollectNumSpecified)
        {
            data.SeniorCollectNum = vMsg.SeniorCollectNum;
        }
        // Fired even when the message carried no field, so listeners are told even when no value
        // changed.
        CEventManager.Instance.FireEvent(EEventType.Event_GC_BattlefieldCampData);
    }
}
