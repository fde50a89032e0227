/*
 * Handles the reply to learning a new formation. The returned formation id is added through
 * ZhenFaData and the learn event fires, unless the message or ZhenFaData is missing.
 */
using System;
using Garrevex;

/// <summary>
/// 学习新阵法返回
/// </summary>
class GC_LearnNewZhenFa_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_LearnNewZhenFa_Ret retData = msg as GC_LearnNewZhenFa_Ret;
        if (retData == null)
        {
            return;
        }

        ZhenFaData zhenFaData = GameManager.gameManager.PlayerDataPool.ZhenFaData;
        if (zhenFaData == null)
        {
            return;
        }

        zhenFaData.LearnNewZhenFa(retData.ZhenFaId);
        CEventManager.Instance.FireEvent(EEventType.Event_LearnNewZhenFa);
    }
}
