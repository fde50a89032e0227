/*
 * Gives Tab_ActivityBonus rows a provider type through DataInstance, adding no members.
 */
namespace Garrevex
{
    using UnityEngine;

    public class Tab_ActivityBonusProvider : DataInstance<Tab_ActivityBonus>
    {
    }
}
