namespace Garrevex
{
    /// <summary>
    /// Binds the generic DataInstance base to Tab_HunJiangSkillValue rows and adds no members.
    /// </summary>
    public class Tab_HunJiangSkillValueProvider : DataInstance<Tab_HunJiangSkillValue>
    {
    }
}
