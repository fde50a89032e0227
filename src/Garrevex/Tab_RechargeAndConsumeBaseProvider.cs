namespace Garrevex
{
    /// <summary>
    /// Tab_RechargeAndConsumeBaseProvider
    /// </summary>
    public class Tab_RechargeAndConsumeBaseProvider : DataInstance<Tab_RechargeAndConsumeBase>
    {

    }//End Tab_RechargeAndConsumeBaseProvider
}//End namespace
