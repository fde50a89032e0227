/*
 * Fills the pet data's ShengLing list from the message, then fires the panel show event and the
 * red point update, both after the data is stored.
 */
using Garrevex;

/// <summary>
/// 圣灵（封印）整表同步
/// </summary>
public class GC_SyncShengLingData_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncShengLingData vMsg = msg as GC_SyncShengLingData;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PetData.FillShengLingData(vMsg.ShengLingDataList);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowShengLingPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShengLingRedPoint);
    }
}
