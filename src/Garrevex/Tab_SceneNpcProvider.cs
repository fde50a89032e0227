/*
 * Declares a DataInstance for Tab_SceneNpc rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_SceneNpcProvider : DataInstance<Tab_SceneNpc>
    {
        
    }
}
