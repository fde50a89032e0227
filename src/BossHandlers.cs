/*
 * Three static handlers each take an untyped message and return when it is of the wrong type. One
 * fires Event_CleanQianFaStage; the other two pass the message's fields to the world boss data.
 */
using Garrevex;
using UnityEngine;

public class GC_GongChengMonsterDeleHander
{
    public static void Execute(object msg)
    {
        if (!(msg is GC_GongChengMonsterDele))
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CleanQianFaStage);
    }
}

public class CG_RefreshShenShiTuTengTimeHandler
{
    public static void Execute(object msg)
    {
        // The as operator yields null for any other type, and the next check returns on that.
        CG_RefreshShenShiTuTengTime mMsg = msg as CG_RefreshShenShiTuTengTime;
        if (mMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.WorldBossData.SetShenShiTuTengTimeById(mMsg.Index, mMsg.Time);
    }

}

public class GC_RefreshShenShiBossHandler
{
    public static void Execute(object msg)
    {
        GC_RefreshShenShiBoss mMsg = msg as GC_RefreshShenShiBoss;
        if (mMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.WorldBossData.SetShenShiBossTime(mMsg.Type, mMsg.RoleBaseId);

    }

}
