namespace Garrevex
{
    /// <summary>
    /// Attaches Tab_SYHXianYuMission rows to the generic DataInstance base, with no members.
    /// </summary>
    public class Tab_SYHXianYuMissionProvider : DataInstance<Tab_SYHXianYuMission>
    {
    }
}
