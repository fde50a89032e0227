/*
 * Binds the Tab_PvpRobotBase row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_PvpRobotBaseProvider :DataInstance<Tab_PvpRobotBase>
	{
	}


}
