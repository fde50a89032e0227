/*
 * A static class with one int constant, FullOpenDetail, equal to one.
 */
namespace Games.GlobeDefine
{
    public static class EUIConfig
    {
        public const int FullOpenDetail = 1;
    }
}
