/*
 * Declares the DataInstance type for Tab_StarWishBottleBase rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_StarWishBottleBaseProvider : DataInstance<Tab_StarWishBottleBase>
    {
    }
}
