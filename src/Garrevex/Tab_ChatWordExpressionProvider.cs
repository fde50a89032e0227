namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_ChatWordExpression rows and declares no members of its own.
    /// </summary>
    public class Tab_ChatWordExpressionProvider : DataInstance<Tab_ChatWordExpression>
    {
    
    }
}
