namespace Garrevex
{
    /// <summary>
    /// Tab_RechargeNewProvider
    /// </summary>
    public class Tab_RechargeNewProvider : DataInstance<Tab_RechargeNew>
    {

    }//End Tab_RechargeNewProvider
}//End namespace
