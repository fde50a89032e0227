/*
 * One member, NBT_Person, set to 110; the default value 0 names no member.
 */
namespace Games.GlobeDefine
{
    public enum NationBoss_Type
    {
        NBT_Person = 110,
    }
}
