/// <summary>
/// Tab_ActivityBase row ids that the client opens by name (EA_VpBossAppear: the Exp copy scene that a racing task's go button opens the enter window on).
/// </summary>
public enum EActivityID
{
    EA_VpBossAppear = 37,
}
