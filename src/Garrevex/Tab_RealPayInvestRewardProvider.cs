namespace Garrevex
{
    /// <summary>
    /// Tab_RealPayInvestRewardProvider
    /// </summary>
    public class Tab_RealPayInvestRewardProvider : DataInstance<Tab_RealPayInvestReward>
    {

    }//End Tab_RealPayInvestRewardProvider
}//End namespace
