/*
 * Declares a DataInstance table type for level-up rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShengLingLevelUpProvider : DataInstance<Tab_ShengLingLevelUp>
    {
    }
}
