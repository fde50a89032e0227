namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_ClientDot rows and declares no members of its own.
    /// </summary>
    public class Tab_ClientDotProvider : DataInstance<Tab_ClientDot>
    {
    
    }
}
