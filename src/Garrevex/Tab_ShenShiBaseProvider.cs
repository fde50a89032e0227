/*
 * Declares a DataInstance table type for these 32-column rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShenShiBaseProvider : DataInstance<Tab_ShenShiBase>
    {
    }
}
