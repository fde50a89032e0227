namespace Garrevex
{
    /// <summary>
    /// The JiLing exploration map whose tip is open: none, or a JiLingMapBase row id.
    /// </summary>
    public enum JiLing_Tip
    {
        JiLing_None = 0,
    }
}
