/// <summary>
/// Title ids (UICommonTitle.Init) of systems named by type.
/// </summary>
public enum SystemType
{
    SystemType_SHENGLINGCOPYSCENE = 0,
}
