using Garrevex;

/// <summary>
/// The guild gas-refining activity is on (its countdown runs): NeedOpenUI asks the mini map to switch to its panel.
/// </summary>
public class GC_GuildGasRefiningStateHandler
{
    public static void Execute(object msg)
    {
        GC_GuildGasRefiningState vMsg = msg as GC_GuildGasRefiningState;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.GuildManager.GuildRefineForce.IsOpen = true;

        if (vMsg.NeedOpenUI)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenGuildGasRefiningUI);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage);
    }
}
