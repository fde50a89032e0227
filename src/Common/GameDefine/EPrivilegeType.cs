/*
 * One privilege type, Guanghuan, fixed at eighteen.
 */
namespace Games.GlobeDefine
{
    public enum EPrivilegeType
    {
        Guanghuan = 18,
    }
}
