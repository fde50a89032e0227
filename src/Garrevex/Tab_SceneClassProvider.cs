/*
 * Declares a DataInstance for Tab_SceneClass rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_SceneClassProvider : DataInstance<Tab_SceneClass>
    {
        
    }
}
