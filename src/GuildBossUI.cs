/// <summary>
/// Logic of the window "GuildBoss"; UIManager binds it to the window by name
/// when the window opens.
/// </summary>
public class GuildBossUI : ComponentBase
{
    public static bool CheckGuildDonationAlert()
    {
        // The guild boss data (PlayerData.GuildBoss*) has no state that says a donation is wanted, nor which item is donated.
        return false;
    }
}
