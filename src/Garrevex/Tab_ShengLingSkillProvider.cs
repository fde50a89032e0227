/*
 * Declares a DataInstance table type for skill rows, adding no members.
 */
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShengLingSkillProvider : DataInstance<Tab_ShengLingSkill>
    {
    }
}
