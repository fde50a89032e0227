namespace Garrevex
{
    /// <summary>
    /// Pairs Tab_SYHXianYuShengHuiBase with the generic DataInstance base, adding no members.
    /// </summary>
    public class Tab_SYHXianYuShengHuiBaseProvider : DataInstance<Tab_SYHXianYuShengHuiBase>
    {
    }
}
