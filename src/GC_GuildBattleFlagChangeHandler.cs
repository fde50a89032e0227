using Garrevex;

/// <summary>
/// A battlefield flag changed camp; the point panel and the battle map redraw their flags.
/// </summary>
public class GC_GuildBattleFlagChangeHandler
{
    public static void Execute(object msg)
    {
        GC_GuildBattleFlagChange vMsg = msg as GC_GuildBattleFlagChange;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.GuildManager.SetFlagState(vMsg.Index, vMsg.camp);
        CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleFlagStateChange);
    }
}
