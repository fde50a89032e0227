/*
 * One member, EJBT_AchieveOpen, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EJBDataType
    {
        EJBT_AchieveOpen = 0,
    }
}
