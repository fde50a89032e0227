namespace Garrevex
{
    public enum EFuncType
    {
        EC_EquipCollect = 0,
        MapDestiny = 1,
        OfflineReward = 2,
    }
}
