/*
 * Declares a DataInstance for Tab_ShengLingCopyScene rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_ShengLingCopySceneProvider : DataInstance<Tab_ShengLingCopyScene>
    {
        
    }
}
