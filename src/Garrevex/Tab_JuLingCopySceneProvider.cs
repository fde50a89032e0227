/*
 * Specializes DataInstance for Tab_JuLingCopyScene rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_JuLingCopySceneProvider : DataInstance<Tab_JuLingCopyScene>
    {
        public Tab_JuLingCopySceneProvider()
        {
        }
    }
}
