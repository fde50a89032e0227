/*
 * Declares the data container for Tab_HuanJingSkill rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuanJingSkillProvider : DataInstance<Tab_HuanJingSkill>
	{
	}
}
