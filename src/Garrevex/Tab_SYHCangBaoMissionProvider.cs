/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHCangBaoMission, adding no members.
 */
namespace Garrevex
{
	public class Tab_SYHCangBaoMissionProvider : DataInstance<Tab_SYHCangBaoMission>
	{
	}
}
