/*
 * Declares a DataInstance for Tab_SevenStartBaseLevelUp rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_SevenStartBaseLevelUpProvider : DataInstance<Tab_SevenStartBaseLevelUp>
    {
        
    }
}
