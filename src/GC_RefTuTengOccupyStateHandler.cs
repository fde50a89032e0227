using Garrevex;

/// <summary>
/// 图腾占领状态刷新
/// </summary>
public class GC_RefTuTengOccupyStateHandler
{
    public static void Execute(object msg)
    {
        GC_RefTuTengOccupyState vMsg = msg as GC_RefTuTengOccupyState;
        if (vMsg == null)
        {
            return;
        }
        WorldBossData bossData = GameManager.gameManager.PlayerDataPool.WorldBossData;
        bossData.SetTuTengList(vMsg.TuTengDataList);
        // The minimap shows or hides each totem's effect from the stored State, one object id at
        // a time.
        for (int i = 0; i < vMsg.TuTengDataList.Count; i++)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeMiniMapTuTengEffect, vMsg.TuTengDataList[i].ObjId);
        }
    }
}
