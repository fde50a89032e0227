/*
 * Declares the DataInstance type for Tab_SkillMap rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_SkillMapProvider : DataInstance<Tab_SkillMap>
    {
    }
}
