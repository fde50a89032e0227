/*
 * Binds the shared DataInstance base to Tab_GuildPresent, adding no members.
 */
namespace Garrevex
{
	public class Tab_GuildPresentProvider : DataInstance<Tab_GuildPresent>
	{
	}
}
