/*
 * An enum with one member, EWPEC_SKILL, at 0, which is the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum EWarPetEquipComponent
    {
        EWPEC_SKILL = 0,
    }
}
