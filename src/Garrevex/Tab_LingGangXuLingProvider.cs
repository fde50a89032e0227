namespace Garrevex
{
    //Tab-灵纲蓄灵表（每行数据Provider） 
    public class Tab_LingGangXuLingProvider : DataInstance<Tab_LingGangXuLing>
    {
    }
}
