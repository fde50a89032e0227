/*
 * Binds the shared DataInstance base to Tab_GuildPermission, adding no members.
 */
namespace Garrevex
{
	public class Tab_GuildPermissionProvider : DataInstance<Tab_GuildPermission>
	{
	}
}
