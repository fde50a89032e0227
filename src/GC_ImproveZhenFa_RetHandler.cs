/*
 * Handles the formation upgrade reply by passing the returned formation data to the local
 * ZhenFaData, then firing the upgrade event. Nothing happens when the message or ZhenFaData is
 * missing.
 */
using System;
using Garrevex;

/// <summary>
/// 提升阵法返回
/// </summary>
class GC_ImproveZhenFa_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_ImproveZhenFa_Ret retData = msg as GC_ImproveZhenFa_Ret;
        if (retData == null)
        {
            return;
        }

        ZhenFaData zhenFaData = GameManager.gameManager.PlayerDataPool.ZhenFaData;
        if (zhenFaData == null)
        {
            return;
        }

        zhenFaData.ImproveZhenFa(retData.ZhenFaData);
        CEventManager.Instance.FireEvent(EEventType.Event_ImproveZhenFa);
    }
}
