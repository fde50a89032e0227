namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_MissionLevelUp rows, adding no members.
    /// </summary>
    public class Tab_MissionLevelUpProvider : DataInstance<Tab_MissionLevelUp>
    {
    }
}
