using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 八转数据同步：记下各个首领的状态（按首领 id），刷新八转任务面板
/// </summary>
public class GC_SyncChangeJob8Data_RetHandler
{
    /// <summary>
    /// Boss id to the state the server sent last.
    /// </summary>
    public static readonly Dictionary<int, int> BossStates = new Dictionary<int, int>();

    public static void Excute(object msg)
    {
        GC_SyncChangeJob8Data_Ret packet = msg as GC_SyncChangeJob8Data_Ret;
        if (packet == null)
        {
            return;
        }
        // The two lists pair by position; extra ids without a state are skipped.
        for (int i = 0; i < packet.BossIdList.Count && i < packet.BossStateList.Count; i++)
        {
            BossStates[packet.BossIdList[i]] = packet.BossStateList[i];
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob8MissionTipPanel);
    }
}
