/// <summary>
/// Five UI sound ids, numbered 0 to 4 in declaration order.
/// </summary>
public enum EUISoundId
{
    EUISoundId_UI_Util_Click = 0,
    EUISoundId_UI_BingShan_Chuansong = 1,
    EUISoundID_Tap = 2,
    UI_System_ClickBtn = 3,
    UI_GradeUP = 4,
}
