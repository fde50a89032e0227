/*
 * Ties DataInstance to Tab_ChatExpression rows and declares no members of its own.
 */
namespace Garrevex
{
    public class Tab_ChatExpressionProvider : DataInstance<Tab_ChatExpression>
    {
    
    }
}
