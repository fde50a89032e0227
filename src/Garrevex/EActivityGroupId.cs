/*
 * Activity group ids; EAGId_LifeShop, at 0, is also default(EActivityGroupId).
 */
namespace Garrevex
{
    public enum EActivityGroupId
    {
        EAGId_LifeShop = 0,
    }
}
