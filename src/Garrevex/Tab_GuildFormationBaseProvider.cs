/*
 * Table container for Tab_GuildFormationBase rows; no members beyond
 * DataInstance<Tab_GuildFormationBase>.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_GuildFormationBaseProvider : DataInstance<Tab_GuildFormationBase>
    {
    };
}
