namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_MissionOperationNum rows, adding no members.
    /// </summary>
    public class Tab_MissionOperationNumProvider : DataInstance<Tab_MissionOperationNum>
    {
    }
}
