/*
 * One member, MusicBuy, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESoundEffectsId
    {
        MusicBuy = 0,
    }
}
