namespace Garrevex
{
    /// <summary>Int constants that callers switch on and pass as ints.</summary>
    public static class StringConstantId
    {
        public const int SCI_NotWash = 0;
        public const int SCI_NotBuyCountHard = 1;
        public const int SCI_MopupBeginTXt = 2;
        public const int SCI_MopupMidOpen = 3;
        public const int SCI_MopupMidMid = 4;
        public const int SCI_MopupEndMid = 5;
        public const int SCI_ByGuDiError = 6;
    }
}
