/*
 * One member, PetMountMaxLevel, whose value is zero.
 */
namespace Games.GlobeDefine
{
    public enum EPetMountMaxLevel
    {
        PetMountMaxLevel = 0,
    }
}
