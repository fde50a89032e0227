/// <summary>
/// Panel ids (UI info table rows) of the time-limited flash sale windows.
/// </summary>
public static class systemid
{
    public const int XianShiMiaoSha = 3901;
    public const int XianShiMiaoSha2 = 853;
}
