/*
 * Binds the Tab_PvpBouns row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_PvpBounsProvider :DataInstance<Tab_PvpBouns>
	{
	}


}
