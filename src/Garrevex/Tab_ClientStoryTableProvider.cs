namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_ClientStoryTable rows and declares no members of its own.
    /// </summary>
    public class Tab_ClientStoryTableProvider : DataInstance<Tab_ClientStoryTable>
    {
    
    }
}
