/*
 * Two int constants, UILingBaoReturn at 1270 and UIPrivilege at 824; both are usable as case
 * labels.
 */
namespace Games.GlobeDefine
{
    public static class UIS
    {
        public const int UILingBaoReturn = 1270;
        public const int UIPrivilege = 824;
    }
}
