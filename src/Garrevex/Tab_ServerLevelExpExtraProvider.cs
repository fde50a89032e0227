/*
 * Declares a DataInstance for Tab_ServerLevelExpExtra rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_ServerLevelExpExtraProvider : DataInstance<Tab_ServerLevelExpExtra>
    {
        
    }
}
