namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_BottomRightMenuProvider : DataInstance<Garrevex.Tab_BottomRightMenu>
    {
    }
}
