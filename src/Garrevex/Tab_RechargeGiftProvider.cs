namespace Garrevex
{
    /// <summary>
    /// Tab_RechargeGiftProvider
    /// </summary>
    public class Tab_RechargeGiftProvider : DataInstance<Tab_RechargeGift>
    {

    }//End Tab_RechargeGiftProvider
}//End namespace
