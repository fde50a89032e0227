/*
 * Binds the shared DataInstance base to Tab_GuildWelfareBase, adding no members.
 */
namespace Garrevex
{
	public class Tab_GuildWelfareBaseProvider : DataInstance<Tab_GuildWelfareBase>
	{
	}
}
