/*
 * Binds DataInstance to Tab_JiYiCard rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_JiYiCardProvider : DataInstance<Tab_JiYiCard>
    {
    }
}
