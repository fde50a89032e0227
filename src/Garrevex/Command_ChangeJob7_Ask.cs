namespace Garrevex
{
    /// <summary>
    /// Values of CG_ChangeJob7_Ask.Type: how the request was started.
    /// </summary>
    public static class Command_ChangeJob7_Ask
    {
        public enum EType
        {
            Hunt = 0,
        }
    }
}
