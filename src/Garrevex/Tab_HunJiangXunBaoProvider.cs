namespace Garrevex
{
    /// <summary>
    /// Binds the generic DataInstance base to Tab_HunJiangXunBao rows and adds no members.
    /// </summary>
    public class Tab_HunJiangXunBaoProvider : DataInstance<Tab_HunJiangXunBao>
    {
    }
}
