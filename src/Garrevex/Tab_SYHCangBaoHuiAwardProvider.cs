/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHCangBaoHuiAward, adding no members.
 */
namespace Garrevex
{
	public class Tab_SYHCangBaoHuiAwardProvider : DataInstance<Tab_SYHCangBaoHuiAward>
	{
	}
}
