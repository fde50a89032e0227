namespace Garrevex
{
    /// <summary>
    /// Provider for scene group point rows; all behaviour is inherited from DataInstance with
    /// Tab_SceneGroupPoint as the row type.
    /// </summary>
    public class Tab_SceneGroupPointProvider : DataInstance<Tab_SceneGroupPoint>
    {
        
    }
}
