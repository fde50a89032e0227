/*
 * Six limit states zero to five, with Invalid last at five.
 */
namespace Games.GlobeDefine
{
    public enum ELimitState
    {
        Stun = 0,
        Silence = 1,
        OnSeal = 2,
        Confinement = 3,
        Frozen = 4,
        Invalid = 5,
    }
}
