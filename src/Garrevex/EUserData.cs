/*
 * User data flags 0 to 11, one number each without gaps, so an unset value reads as
 * EUD_OpenEquipSetting.
 */
namespace Garrevex
{
    public enum EUserData
    {
        EUD_OpenEquipSetting = 0,
        EUD_OpenGodEquipTransfer = 1,
        EUD_OpenInlay = 2,
        EUD_OpenEquipQH = 3,
        EUD_OpenBlood = 4,
        EUD_OpenXingHun = 5,
        EUD_OpenXingJue = 6,
        EUD_OpenCard = 7,
        EUD_OpenKaiFuJiZi = 8,
        EUD_OpenZuoQi = 9,
        EUD_OpenStarSoul = 10,
        EUD_OpenRune = 11,
    }
}
