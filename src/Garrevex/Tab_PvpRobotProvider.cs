/*
 * Binds the Tab_PvpRobot row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_PvpRobotProvider :DataInstance<Tab_PvpRobot>
	{
	}


}
