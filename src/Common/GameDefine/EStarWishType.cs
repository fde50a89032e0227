/*
 * Four wish types zero to three: One, Ten, FiveNormal, Fifty.
 */
namespace Games.GlobeDefine
{
    public enum EStarWishType
    {
        One = 0,
        Ten = 1,
        FiveNormal = 2,
        Fifty = 3,
    }
}
