using Garrevex;

/// <summary>
/// Reply to CG_SetLevel2Pwd_Ask: the forced-cancel time of the second password goes to PlayerData;
/// ShowPanel asks for the password panel, otherwise the password went through and the unlock window
/// closes and runs its action (Event_Level2PwdRet).
/// </summary>
public class GC_Level2Pwd_RetHandler
{
    public static void Execute(object msg)
    {
        GC_Level2Pwd_Ret vMsg = msg as GC_Level2Pwd_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.ForceCancelTimeSpecified)
        {
            GameManager.gameManager.PlayerDataPool.Level2PwdForceCancelTime = vMsg.ForceCancelTime;
        }
        if (vMsg.ShowPanelSpecified && vMsg.ShowPanel)
        {
            UIManager.ShowUI(UIInfo.Level2PwdUI);
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_Level2PwdRet);
    }
}
