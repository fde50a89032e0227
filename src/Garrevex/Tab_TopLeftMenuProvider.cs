/*
 * Binds the generic DataInstance base to Tab_TopLeftMenu rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_TopLeftMenuProvider : DataInstance<Tab_TopLeftMenu>
    {
    }
}
