public enum EWindowActivityPrayStringID
{
    DrawTenTimeBtnTxt = 0,
    UseCoinPrayOnceTxt = 1,
}
