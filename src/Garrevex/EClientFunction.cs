/*
 * Client-side function ids 0 to 2; IapGift is 0 and so the default.
 */
namespace Garrevex
{
    public enum EClientFunction
    {
        IapGift = 0,
        OfflineOnHookMall = 1,
        EquipColleciton = 2,
    }
}
