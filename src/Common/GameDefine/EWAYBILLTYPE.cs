/*
 * A static class holding one int constant, kGainItemAlert, equal to 1.
 */
namespace Games.GlobeDefine
{
    public static class EWAYBILLTYPE
    {
        public const int kGainItemAlert = 1;
    }
}
