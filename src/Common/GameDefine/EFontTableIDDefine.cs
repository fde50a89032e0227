/*
 * One font table id, FT_TestforDev, which is zero.
 */
namespace Games.GlobeDefine
{
    public enum EFontTableIDDefine
    {
        FT_TestforDev = 0,
    }
}
