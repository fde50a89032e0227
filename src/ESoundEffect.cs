/// <summary>
/// Ten sound effect kinds, numbered 0 to 9 in declaration order.
/// </summary>
public enum ESoundEffect
{
    ShenPi = 0,
    Panel_Open = 1,
    Panel_Close = 2,
    UI_Small_Button = 3,
    UI_Equip_Compose = 4,
    ECommon_ItemShow = 5,
    EEntrustLogin_Sure = 6,
    ECommon_NoChooseLogin = 7,
    ECommon_Close = 8,
    ECommon_Access = 9,
}
