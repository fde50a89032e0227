/// <summary>
/// Logic of the "CreateGuild" window (guild creation); UIManager attaches it by window name.
/// </summary>
public class CreatGuildPanel : ComponentBase
{
}
