/*
 * Binds the Tab_RobotRoleName row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_RobotRoleNameProvider :DataInstance<Tab_RobotRoleName>
	{
	}


}
