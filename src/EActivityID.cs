/// <summary>
/// Tab_ActivityBase row ids that the client opens by name.
/// </summary>
public enum EActivityID
{
    EA_VpBossAppear = 0,
}
