/*
 * Names the DataInstance container for Tab_YiLuoZhanJingMonster rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_YiLuoZhanJingMonsterProvider : DataInstance<Tab_YiLuoZhanJingMonster>
	{
	}
}
