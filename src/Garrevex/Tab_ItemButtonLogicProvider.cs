/*
 * Binds DataInstance to Tab_ItemButtonLogic rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_ItemButtonLogicProvider : DataInstance<Tab_ItemButtonLogic>
    {
    }
}
