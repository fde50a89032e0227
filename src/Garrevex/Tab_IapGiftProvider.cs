namespace Garrevex
{
    /// <summary>
    /// Binds the generic DataInstance base to Tab_IapGift rows and adds no members.
    /// </summary>
    public class Tab_IapGiftProvider : DataInstance<Tab_IapGift>
    {
    }
}
