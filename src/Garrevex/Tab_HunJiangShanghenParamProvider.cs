/*
 * Binds DataInstance to Tab_HunJiangShanghenParam rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_HunJiangShanghenParamProvider : DataInstance<Tab_HunJiangShanghenParam>
    {
    }
}
