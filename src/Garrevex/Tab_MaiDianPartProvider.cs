namespace Garrevex
{
    //Tab-势力等级对应属性（每行数据Provider） 
    public class Tab_MaiDianPartProvider : DataInstance<Tab_MaiDianPart>
    {
    }
}
