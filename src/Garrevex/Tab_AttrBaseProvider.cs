/*
 * Exposes Tab_AttrBase rows through the generic DataInstance base, adding no members.
 */
using UnityEngine;

namespace Garrevex
{
    public class Tab_AttrBaseProvider : DataInstance<Tab_AttrBase>
    {
    }
}
