/*
 * One auto-combat type, AutomationSettings_Superhuman, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum EAutoCombatType
    {
        AutomationSettings_Superhuman = 0,
    }
}
