using Garrevex;

/// <summary>
/// 战盟晚宴报名返回: the result is kept in PlayerData beside the other guild dinner data, and a
/// successful enrolment (status 0) redraws the dinner stage panel.
/// </summary>
public class GC_GuildDinnerEnroll_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GuildDinnerEnroll_Ret vMsg = msg as GC_GuildDinnerEnroll_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuildDinnerEnrollResult = vMsg.Result;
        if (vMsg.Result == (int)OpResultType.OPRESULT_SUCC)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildDinnerStagePanel);
        }
    }
}
