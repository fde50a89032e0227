namespace Garrevex
{
    /// <summary>
    /// Values of CG_OpenImperialPower_Ask.Type: how the request was started.
    /// </summary>
    public static class Command_OpenImperialPower_Ask
    {
        public enum EType
        {
            ChangJob4 = 0,
        }
    }
}
