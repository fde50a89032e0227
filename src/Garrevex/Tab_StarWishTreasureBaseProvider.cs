/*
 * Declares the DataInstance type for Tab_StarWishTreasureBase rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_StarWishTreasureBaseProvider : DataInstance<Tab_StarWishTreasureBase>
    {
    }
}
