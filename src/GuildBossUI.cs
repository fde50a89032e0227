/// <summary>
/// Logic of the window "GuildBoss"; UIManager binds it to the window by name
/// when the window opens.
/// </summary>
public class GuildBossUI : ComponentBase
{
}
