/// <summary>
/// Logic of the window "GuildLuckyPacket"; UIManager binds it to the window by name
/// when the window opens.
/// </summary>
public class GuildLuckyPacketUI : ComponentBase
{
}
