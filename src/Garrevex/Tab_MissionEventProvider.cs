namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_MissionEvent rows, adding no members.
    /// </summary>
    public class Tab_MissionEventProvider : DataInstance<Tab_MissionEvent>
    {
    }
}
