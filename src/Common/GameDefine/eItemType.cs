/*
 * Two int constants for the compound buttons: the left one is 1 and the right one is 2.
 */
namespace Games.GlobeDefine
{
    public static class eItemType
    {
        public const int EquipCompoundLeftBtn = 1;
        public const int EquipCompoundRightBtn = 2;
    }
}
