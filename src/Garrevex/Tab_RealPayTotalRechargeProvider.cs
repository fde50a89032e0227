namespace Garrevex
{
    /// <summary>
    /// Tab_RealPayTotalRechargeProvider
    /// </summary>
    public class Tab_RealPayTotalRechargeProvider : DataInstance<Tab_RealPayTotalRecharge>
    {

    }//End Tab_RealPayTotalRechargeProvider
}//End namespace
