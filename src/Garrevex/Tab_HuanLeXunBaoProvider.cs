/*
 * Binds DataInstance to Tab_HuanLeXunBao rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_HuanLeXunBaoProvider : DataInstance<Tab_HuanLeXunBao>
    {
    }
}
