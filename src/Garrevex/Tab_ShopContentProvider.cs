/*
 * Declares the DataInstance type for Tab_ShopContent rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_ShopContentProvider : DataInstance<Tab_ShopContent>
    {
    }
}
