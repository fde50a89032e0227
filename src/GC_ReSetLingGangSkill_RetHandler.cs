using Garrevex;

/// <summary>
/// 重置灵纲技能返回：剩余点数
/// </summary>
public class GC_ReSetLingGangSkill_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ReSetLingGangSkill_Ret vMsg = msg as GC_ReSetLingGangSkill_Ret;
        if (vMsg == null)
        {
            return;
        }
        // After a reset every skill point is back in the unspent pool (UnUsePoint, as in the
        // login data) and the skills drop back to their base level.
        GameManager.gameManager.PlayerDataPool.LingGangData.ResetSkill(vMsg.UnusePoint);
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangAccPageRefresh);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
