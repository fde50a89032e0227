namespace Garrevex
{
    /// <summary>
    /// How an auto search changes scene on its way (AutoSearchPoint.ChangeSenceType, an int).
    /// </summary>
    public static class EChangeSceneType
    {
        public const int TELEPORT = 0;
        public const int OnlyFind = 1;
    }
}
