/*
 * Two int constants for show type lists: StarSoul is 1 and StarSoulDecompose is 2.
 */
namespace Games.GlobeDefine
{
    public static class ItemShowTypeList
    {
        public const int ShowTypeList_StarSoul = 1;
        public const int ShowTypeList_StarSoulDecompose = 2;
    }
}
