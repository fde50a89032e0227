namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_CloseUpShot rows and declares no members of its own.
    /// </summary>
    public class Tab_CloseUpShotProvider : DataInstance<Tab_CloseUpShot>
    {
    
    }
}
