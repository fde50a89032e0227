/*
 * Declared 3 then 2; no member is 0, so the default matches none.
 */
namespace Garrevex
{
    public enum EDestinyType
    {
        Old_Spirit = 3,
        Old_Part = 2,
    }
}
