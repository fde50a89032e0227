/*
 * Stores a world boss's damage list in WorldBossData under its boss id, then fires
 * Event_UpdateWorldBossDamage with that id so listeners know which boss changed.
 */
using Garrevex;

/// <summary>
/// 世界boss伤害榜（最后一项是自己的伤害）
/// </summary>
public class GC_WorldBossDamageListHandler
{
    public static void Execute(object msg)
    {
        GC_WorldBossDamageList vMsg = msg as GC_WorldBossDamageList;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WorldBossData.InitDamageList(vMsg.WorldBossId, vMsg.List);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWorldBossDamage, vMsg.WorldBossId);
    }
}
