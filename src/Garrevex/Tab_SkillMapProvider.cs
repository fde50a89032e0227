using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the skill set rows.
    /// </summary>
    public class Tab_SkillMapProvider : DataInstance<Tab_SkillMap>
    {
    }
}
