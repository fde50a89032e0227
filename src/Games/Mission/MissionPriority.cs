namespace Games.Mission
{
    /// <summary>
    /// One entry of PlayerData's mission sort list; the list is created empty and nothing reads an
    /// entry yet.
    /// </summary>
    public class MissionPriority
    {
    }
}
