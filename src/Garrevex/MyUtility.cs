using Games.GlobeDefine;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Small shared helpers: ground distance, combat power of one attribute, the name rule check.
    /// </summary>
    public static class MyUtility
    {
        /// <summary>
        /// Distance between two points on the ground plane (height ignored).
        /// </summary>
        public static float GetDistance2D(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x;
            float dz = a.z - b.z;
            return Mathf.Sqrt(dx * dx + dz * dz);
        }

        /// <summary>
        /// Combat power that nValue of attribute nAttrId adds: the value times the attribute's
        /// ratio in the AttrPowerBase table; an attribute without a row adds nothing.
        /// </summary>
        public static float CalcCombatPowerByAdd(int nValue, int nAttrId)
        {
            Tab_AttrPowerBase tab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nAttrId);
            if (tab == null)
            {
                return 0f;
            }
            return tab.Ratio * nValue;
        }

        /// <summary>
        /// A name may not be empty, and may hold no white space or control characters.
        /// </summary>
        public static EChangeNameResule CanUseName(string strName)
        {
            if (string.IsNullOrEmpty(strName))
            {
                return EChangeNameResule.Empty;
            }
            for (int i = 0; i < strName.Length; i++)
            {
                char c = strName[i];
                if (char.IsWhiteSpace(c) || char.IsControl(c))
                {
                    return EChangeNameResule.InvalidChar;
                }
            }
            return EChangeNameResule.Success;
        }
    }
}
