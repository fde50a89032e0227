/*
 * Table container for Tab_GuildBoss rows; inherits everything from DataInstance<Tab_GuildBoss>.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_GuildBossProvider : DataInstance<Tab_GuildBoss>
    {
    };
}
