/*
 * Four UI index constants numbered 1 to 4; none of them equals 0.
 */
namespace Games.GlobeDefine
{
    public static class UI_Index
    {
        public const int PatrolSelectUI = 1;
        public const int NpcDialogUI = 2;
        public const int TeamRootUI = 3;
        public const int TowerSelectUI = 4;
    }
}
