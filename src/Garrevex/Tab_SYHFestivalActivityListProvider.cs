/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHFestivalActivityList, adding no
 * members.
 */
namespace Garrevex
{
	public class Tab_SYHFestivalActivityListProvider : DataInstance<Tab_SYHFestivalActivityList>
	{
	}
}
