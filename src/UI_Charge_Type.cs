/// <summary>
/// Tabs of the recharge window (UI 881) that UIManager.AddCacheUIInfo queues for it to open on.
/// </summary>
public enum UI_Charge_Type
{
    // The other recharge entries queue the plain value 0 for the recharge tab.
    UI_TYPE_RECHARGE = 0,
}
