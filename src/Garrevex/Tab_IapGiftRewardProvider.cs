namespace Garrevex
{
    /// <summary>
    /// Binds the generic DataInstance base to Tab_IapGiftReward rows and adds no members.
    /// </summary>
    public class Tab_IapGiftRewardProvider : DataInstance<Tab_IapGiftReward>
    {
    }
}
