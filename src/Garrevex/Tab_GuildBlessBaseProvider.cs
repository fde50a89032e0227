/*
 * Table container for Tab_GuildBlessBase rows; no members beyond DataInstance<Tab_GuildBlessBase>.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_GuildBlessBaseProvider : DataInstance<Tab_GuildBlessBase>
    {
    };
}
