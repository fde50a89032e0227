/*
 * Only Male is named, at one; zero stays unnamed.
 */
namespace Games.GlobeDefine
{
    public enum EGender
    {
        Male = 1,
    }
}
