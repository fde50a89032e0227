/// <summary>
/// Warehouse button kinds, numbered 0 to 5 without gaps.
/// </summary>
public enum WarehouseBtnType
{
    ID_FuDaiWarehouse_GetOut = 0,
    ID_Warehouse_GetOut = 1,
    ID_Warehouse_OnDonation = 2,
    ID_Warehouse_OnExchange = 3,
    ID_Warehouse_OnAdd = 4,
    ID_Warehouse_OnRemove = 5,
}
