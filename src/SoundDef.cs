/// <summary>
/// Two named constants, valued 0 and 1 in declaration order.
/// </summary>
public enum SoundDef
{
    SE_2D_UI_COMMON_TS_003 = 0,
    SE_2D_UI_COMMON_TS_CLICK = 1,
}
