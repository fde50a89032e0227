/*
 * Declares a DataInstance table type for class rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShenQiRenZhuClassProvider : DataInstance<Tab_ShenQiRenZhuClass>
    {
    }
}
