/*
 * Binds the Tab_RobotShenyuPath row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_RobotShenyuPathProvider :DataInstance<Tab_RobotShenyuPath>
	{
	}
}
