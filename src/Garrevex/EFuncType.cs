/*
 * Function ids declared out of order: MapDestiny 1, OfflineReward 155, EC_EquipCollect 631.
 */
namespace Garrevex
{
    public enum EFuncType
    {
        EC_EquipCollect = 631,
        MapDestiny = 1,
        OfflineReward = 155,
    }
}
