/*
 * Two quick change types: equip is 0 and fav is 1.
 */
namespace Garrevex
{
    public enum EQuickChangeType
    {
        Type_Equip = 0,
        Type_Fav = 1,
    }
}
