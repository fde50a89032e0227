/// <summary>
/// String ids for the prayer activity window's draw-ten and single-coin-pray labels.
/// </summary>
public enum EWindowActivityPrayStringID
{
    DrawTenTimeBtnTxt = 30211014,
    UseCoinPrayOnceTxt = 30211003,
}
