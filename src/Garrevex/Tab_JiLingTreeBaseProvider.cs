/*
 * Binds DataInstance to Tab_JiLingTreeBase rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_JiLingTreeBaseProvider : DataInstance<Tab_JiLingTreeBase>
    {
    }
}
