using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the wish bottle rows.
    /// </summary>
    public class Tab_StarWishBottleBaseProvider : DataInstance<Tab_StarWishBottleBase>
    {
    }
}
