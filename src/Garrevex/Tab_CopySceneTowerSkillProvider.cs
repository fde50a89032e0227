/*
 * Table provider for Tab_CopySceneTowerSkill rows, with all behaviour inherited from DataInstance.
 */
namespace Garrevex
{
public class Tab_CopySceneTowerSkillProvider : DataInstance<Tab_CopySceneTowerSkill> {
}
}
