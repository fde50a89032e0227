/*
 * One member, SevenType_Novice, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESevenGiftsType
    {
        SevenType_Novice = 0,
    }
}
