/*
 * Binds the Tab_SceneBoss row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_SceneBossProvider :DataInstance<Tab_SceneBoss>
	{
	}


}
