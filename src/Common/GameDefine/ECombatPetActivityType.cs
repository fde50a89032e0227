/*
 * A single combat-pet activity type, COMBATPETACTIVITY_COPYSCENE, numbered zero.
 */
namespace Games.GlobeDefine
{
    public enum ECombatPetActivityType
    {
        COMBATPETACTIVITY_COPYSCENE = 0,
    }
}
