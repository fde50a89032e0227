/*
 * Concrete DataInstance subclass for Tab_WorldBoss rows, adding no members of its own.
 */
namespace Garrevex
{
    public class Tab_WorldBossProvider : DataInstance<Tab_WorldBoss>
    {
        public Tab_WorldBossProvider()
        {
        }
    }
}
