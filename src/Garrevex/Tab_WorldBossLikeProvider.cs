/*
 * Concrete DataInstance subclass for Tab_WorldBossLike rows, adding no members of its own.
 */
namespace Garrevex
{
    public class Tab_WorldBossLikeProvider : DataInstance<Tab_WorldBossLike>
    {
        public Tab_WorldBossLikeProvider()
        {
        }
    }
}
