/*
 * Three name-change results: zero success, one empty, two invalid character.
 */
namespace Games.GlobeDefine
{
    public enum EChangeNameResule
    {
        Success = 0,
        Empty = 1,
        InvalidChar = 2,
    }
}
