/// <summary>
/// Dictionary ids of client tips shown with MessageTipManager.ShowTips.
/// </summary>
public static class ClientTipConst
{
    public const int ClientTip_2003114 = 2003114;
    public const int ClientTip_2003115 = 2003115;
}
