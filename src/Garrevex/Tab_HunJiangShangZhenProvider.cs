/*
 * Binds the generic DataInstance base to Tab_HunJiangShangZhen rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_HunJiangShangZhenProvider : DataInstance<Tab_HunJiangShangZhen>
    {
    }
}
