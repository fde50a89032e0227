/*
 * Int constants 1 and 2 rather than an enum; ItemPart11800 is 2.
 */
namespace Garrevex
{
    public static class EShowItemType
    {
        public const int EquipTips = 1;
        public const int ItemPart11800 = 2;
    }
}
