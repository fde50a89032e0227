/*
 * Declares a DataInstance table type for goal-type rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShenQiRenZhuTypeProvider : DataInstance<Tab_ShenQiRenZhuType>
    {
    }
}
