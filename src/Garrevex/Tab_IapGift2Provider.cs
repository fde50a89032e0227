namespace Garrevex
{
    /// <summary>
    /// Binds the generic DataInstance base to Tab_IapGift2 rows and adds no members.
    /// </summary>
    public class Tab_IapGift2Provider : DataInstance<Tab_IapGift2>
    {
    }
}
