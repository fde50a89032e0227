/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHFestivalMonster, adding no members.
 */
namespace Garrevex
{
	public class Tab_SYHFestivalMonsterProvider : DataInstance<Tab_SYHFestivalMonster>
	{
	}
}
