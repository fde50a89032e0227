using Garrevex;

/// <summary>
/// Result 0: the component's strengthen level and exp are stored and JieYuanLevelUpUI plays the level-up.
/// </summary>
public class GC_JieYuanLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_JieYuanLevelUp_Ret vMsg = msg as GC_JieYuanLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != 0)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JieYuanData.RefreshLevelUp(vMsg);
        CEventManager.Instance.FireEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, vMsg);
        GameManager.gameManager.UpAndRedPointManager.CheckJieYuanRedPoint();
    }
}
