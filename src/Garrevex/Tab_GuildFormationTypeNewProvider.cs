/*
 * Table container for Tab_GuildFormationTypeNew rows; adds nothing to
 * DataInstance<Tab_GuildFormationTypeNew>.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_GuildFormationTypeNewProvider : DataInstance<Tab_GuildFormationTypeNew>
    {
    };
}
