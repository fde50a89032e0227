/*
 * Declares the DataInstance type for Tab_ShopManualRefreshPrice rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_ShopManualRefreshPriceProvider : DataInstance<Tab_ShopManualRefreshPrice>
    {
    }
}
