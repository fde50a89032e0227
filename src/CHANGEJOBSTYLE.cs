/// <summary>
/// Tab_ChangeJobBase.Type: what a change-job stage grants. 1 replaces a skill (ParamList[0] old,
/// ParamList[1] new), as the change-job window's reward panel (NewChangeJob, ChangeJobReward1) reads it.
/// </summary>
public enum CHANGEJOBSTYLE
{
    CHANGEJOBSTYLE_ADDSKILL = 1,
}
