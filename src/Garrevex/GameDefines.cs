namespace Garrevex
{
    /// <summary>
    /// Limits read at run time: BlessingMax is set from the level-seal table when the blessing panel loads.
    /// </summary>
    public static class GameDefines
    {
        public static int BlessingMax;

        public static int BagMaxUnlock;
    }
}
