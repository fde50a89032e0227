/*
 * Declares a DataInstance table type for purchase-cost rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShenMoJiangYuBuyTimesCostProvider : DataInstance<Tab_ShenMoJiangYuBuyTimesCost>
    {
    }
}
