namespace Garrevex
{
    /// <summary>
    /// Tab_RebateRuleProvider
    /// </summary>
    public class Tab_RebateRuleProvider : DataInstance<Tab_RebateRule>
    {

    }//End Tab_RebateRuleProvider
}//End namespace
