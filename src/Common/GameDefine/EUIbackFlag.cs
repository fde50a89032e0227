/*
 * One back flag, EUIbackF_BingShanMoYu, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum EUIbackFlag
    {
        EUIbackF_BingShanMoYu = 0,
    }
}
