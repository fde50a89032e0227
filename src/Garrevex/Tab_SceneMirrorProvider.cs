/*
 * Declares a DataInstance for Tab_SceneMirror rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_SceneMirrorProvider : DataInstance<Tab_SceneMirror>
    {
        
    }
}
