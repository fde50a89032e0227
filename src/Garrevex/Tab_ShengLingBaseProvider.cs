/*
 * Declares a DataInstance for Tab_ShengLingBase rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_ShengLingBaseProvider : DataInstance<Tab_ShengLingBase>
    {
        
    }
}
