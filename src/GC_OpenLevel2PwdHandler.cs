using Garrevex;

/// <summary>
/// The server asks for the second password panel (no fields).
/// </summary>
public class GC_OpenLevel2PwdHandler
{
    public static void Execute(object msg)
    {
        GC_OpenLevel2Pwd vMsg = msg as GC_OpenLevel2Pwd;
        if (vMsg == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.Level2PwdUI);
    }
}
