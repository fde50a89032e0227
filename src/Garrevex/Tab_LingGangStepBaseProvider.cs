namespace Garrevex
{
    //Tab-灵纲阶级数据表（每行数据Provider） 
    public class Tab_LingGangStepBaseProvider : DataInstance<Tab_LingGangStepBase>
    {
    }
}
