/*
 * Binds the generic DataInstance base to Tab_TopRightMenu rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_TopRightMenuProvider : DataInstance<Tab_TopRightMenu>
    {
    }
}
