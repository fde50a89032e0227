/*
 * Table container for Tab_GuildBase rows; adds nothing to DataInstance<Tab_GuildBase>.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_GuildBaseProvider : DataInstance<Tab_GuildBase>
    {
    };
}
