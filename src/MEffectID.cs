/// <summary>
/// Five named ids, numbered 0 to 4, from SE_button through SE_Close.
/// </summary>
public enum MEffectID
{
    SE_button = 0,
    SE_UI_Hard = 1,
    SE_UI_Usual = 2,
    SE_ButtonAffirm = 3,
    SE_Close = 4,
}
