/*
 * Binds the generic DataInstance base to Tab_UIInfo rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_UIInfoProvider : DataInstance<Tab_UIInfo>
    {
    }
}
