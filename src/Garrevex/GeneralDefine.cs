/*
 * One-member enum; SOUNDEFFECTOPENMENU is zero and therefore the default.
 */
namespace Garrevex
{
    public enum GeneralDefine
    {
        SOUNDEFFECTOPENMENU = 0,
    }
}
