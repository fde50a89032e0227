using Garrevex;

/// <summary>
/// 信物升级返回: the token's level, exp, step and state go to MarryBaseData.XinWuInfo, which the
/// token view and its red point read.
/// </summary>
public class GC_MarryXinWuLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MarryXinWuLevelUp_Ret vMsg = msg as GC_MarryXinWuLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }
        MarryBaseData marryData = GameManager.gameManager.PlayerDataPool.MarryBaseData;
        if (marryData.XinWuInfo == null)
        {
            marryData.XinWuInfo = new WELTATROMarryXinWuInfo();
        }
        marryData.XinWuInfo.XinWuLevel = vMsg.XinWuLevel;
        marryData.XinWuInfo.XinWuExp = vMsg.XinWuExp;
        marryData.XinWuInfo.XinWuStepLevel = vMsg.XinWuStepLevel;
        marryData.XinWuInfo.XinWuStatus = vMsg.XinWuStatus;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
