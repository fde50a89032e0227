/*
 * Nine operation kinds numbered 0 to 8 without gaps; WELTATRO_SWORN, at 0, is what
 * default(WELTATROOperateType) gives.
 */
namespace Games.GlobeDefine
{
    public enum WELTATROOperateType
    {
        WELTATRO_SWORN = 0,
        WELTATRO_SHENJI_DAMAGE = 1,
        WELTATRO_GUANGSHEN_DAMAGE = 2,
        WELTATRO_BLOOD = 3,
        WELTATRO_TIANFU = 4,
        WELTATRO_Shenling = 5,
        WELTATRO_SHIELD = 6,
        WELTATRO_SPECIAL_SKILL_NUMERIC = 7,
        WELTATRO_PET_CHAT = 8,
    }
}
