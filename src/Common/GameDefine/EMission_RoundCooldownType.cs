/*
 * Two cooldown types: daily at zero, weekly at one.
 */
namespace Games.GlobeDefine
{
    public enum EMission_RoundCooldownType
    {
        CooldownDialy = 0,
        CooldownWeek = 1,
    }
}
