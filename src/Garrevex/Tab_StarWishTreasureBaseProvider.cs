using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the treasure event rows.
    /// </summary>
    public class Tab_StarWishTreasureBaseProvider : DataInstance<Tab_StarWishTreasureBase>
    {
    }
}
