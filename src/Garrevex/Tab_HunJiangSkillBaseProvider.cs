/*
 * Binds the generic DataInstance base to Tab_HunJiangSkillBase rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_HunJiangSkillBaseProvider : DataInstance<Tab_HunJiangSkillBase>
    {
    }
}
