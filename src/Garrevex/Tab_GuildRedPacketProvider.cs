/*
 * Binds the shared DataInstance base to Tab_GuildRedPacket, adding no members.
 */
namespace Garrevex
{
	public class Tab_GuildRedPacketProvider : DataInstance<Tab_GuildRedPacket>
	{
	}
}
