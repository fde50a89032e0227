/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHFestivalCarnivalMission, adding no
 * members.
 */
namespace Garrevex
{
	public class Tab_SYHFestivalCarnivalMissionProvider : DataInstance<Tab_SYHFestivalCarnivalMission>
	{
	}
}
