namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_ChatRobotContent rows and declares no members of its own.
    /// </summary>
    public class Tab_ChatRobotContentProvider : DataInstance<Tab_ChatRobotContent>
    {
    
    }
}
