namespace Garrevex
{
    public enum StringConstantId
    {
        SCI_NotWash = 0,
        SCI_NotBuyCountHard = 1,
        SCI_MopupBeginTXt = 2,
        SCI_MopupMidOpen = 3,
        SCI_MopupMidMid = 4,
        SCI_MopupEndMid = 5,
        SCI_ByGuDiError = 6,
    }
}
