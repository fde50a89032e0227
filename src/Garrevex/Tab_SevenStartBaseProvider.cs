/*
 * Declares a DataInstance for Tab_SevenStartBase rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_SevenStartBaseProvider : DataInstance<Tab_SevenStartBase>
    {
        
    }
}
