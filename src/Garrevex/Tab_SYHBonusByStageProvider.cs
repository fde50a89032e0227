/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHBonusByStage, adding no members.
 */
namespace Garrevex
{
	public class Tab_SYHBonusByStageProvider : DataInstance<Tab_SYHBonusByStage>
	{
	}
}
