/// <summary>
/// The copy-scene limit row (1101 or 1131) that the activity list chose last, read by the
/// JuLing enter panel to preselect its page.
/// </summary>
public static class CSJuLingEnterData
{
    public static int CurSelJuLingEnterId;
}
