/// <summary>
/// Page kinds of the mission screen, as MissionLogic_Round.Init takes them.
/// </summary>
public enum MissionType
{
    Other = 0,
    Main = 1,
    Group = 2,
    Daily = 3,
}
