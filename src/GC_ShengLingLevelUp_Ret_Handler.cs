/*
 * Replaces a ShengLing unit in PetData with the levelled-up unit from the reply, then refreshes
 * the ShengLing panel and red point; a reply without a unit is ignored.
 */
using Garrevex;

/// <summary>
/// 圣灵（封印）升级返回
/// </summary>
public class GC_ShengLingLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ShengLingLevelUp_Ret vMsg = msg as GC_ShengLingLevelUp_Ret;
        if (vMsg == null || vMsg.Unit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PetData.UpdateShengLing(vMsg.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowShengLingPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShengLingRedPoint);
    }
}
