namespace Garrevex
{
    /// <summary>
    /// State of a reward (the Status of a WELTATROBonusStatus): 0, the unset value, is not reached
    /// yet; Obtain_Can is ready to be claimed.
    /// </summary>
    public enum ObtainStatus
    {
        Obtain_Can = 1,
    }
}
