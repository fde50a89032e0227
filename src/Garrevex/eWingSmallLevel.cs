/*
 * Small wing levels run from FIRST (1) to Max (5); 0 is INVALID.
 */
namespace Garrevex
{
    public enum eWingSmallLevel
    {
        INVALID = 0,
        FIRST = 1,
        FIFTH = 5,
        /// <summary>
        /// Shares 5 with FIFTH, so naming the value 5 may give either.
        /// </summary>
        Max = 5,
    }
}
