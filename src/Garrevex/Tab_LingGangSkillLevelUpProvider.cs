namespace Garrevex
{
    //Tab-灵纲技能升级消耗表（每行数据Provider） 
    public class Tab_LingGangSkillLevelUpProvider : DataInstance<Tab_LingGangSkillLevelUp>
    {
    }
}
