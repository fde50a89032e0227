using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the refresh price rows.
    /// </summary>
    public class Tab_ShopManualRefreshPriceProvider : DataInstance<Tab_ShopManualRefreshPrice>
    {
    }
}
