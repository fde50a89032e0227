namespace Garrevex
{
    /// <summary>
    /// Values of CG_OpenMingGe_Ask.Type: how the request was started.
    /// </summary>
    public static class Command_OpenMingGe_Ask
    {
        public enum EType
        {
            ChangJob5 = 0,
        }
    }
}
