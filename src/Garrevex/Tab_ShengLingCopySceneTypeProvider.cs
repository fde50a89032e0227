/*
 * Declares a DataInstance table type for scene-type rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShengLingCopySceneTypeProvider : DataInstance<Tab_ShengLingCopySceneType>
    {
    }
}
