/// <summary>
/// Row ids of the mop-up table (Tab_MopUpBase) that the code looks up directly.
/// </summary>
public enum MopUpType
{
    /// <summary>The sweep of the copy scene info dialog; the first row.</summary>
    E_MT_CopySceneInfoDlg = 1,
}
