/*
 * Three effect quality levels, running from High at 0 down to Low at 2.
 */
namespace Games.GlobeDefine
{
    public enum EffectMode
    {
        EffectMode_High = 0,
        EffectMode_Middle = 1,
        EffectMode_Low = 2,
    }
}
