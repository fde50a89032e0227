/*
 * Declares a DataInstance for Tab_ShengLingCopySceneLimit rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_ShengLingCopySceneLimitProvider : DataInstance<Tab_ShengLingCopySceneLimit>
    {
        
    }
}
