/// <summary>
/// Tab_ChangeJobBase.Type: what a change-job stage grants.
/// </summary>
public enum CHANGEJOBSTYLE
{
    CHANGEJOBSTYLE_ADDSKILL = 0,
}
