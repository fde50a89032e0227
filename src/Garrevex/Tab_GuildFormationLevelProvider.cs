/*
 * Table container for Tab_GuildFormationLevel rows; inherits everything from
 * DataInstance<Tab_GuildFormationLevel>.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_GuildFormationLevelProvider : DataInstance<Tab_GuildFormationLevel>
    {
    };
}
