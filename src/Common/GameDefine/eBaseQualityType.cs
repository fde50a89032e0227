/*
 * One member, Colorful, valued 0 and therefore the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum eBaseQualityType
    {
        Colorful = 0,
    }
}
