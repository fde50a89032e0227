/*
 * Declares an empty subclass of DataInstance typed on Tab_StrengthenSubClass, adding no members.
 */
namespace Garrevex
{
	public class Tab_StrengthenSubClassProvider : DataInstance<Tab_StrengthenSubClass>
	{
	}
}
