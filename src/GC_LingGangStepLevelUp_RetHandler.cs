using Garrevex;

/// <summary>
/// LingGang step-up result: the new step and step exp; LingGangStepUpUI plays the step-up.
/// </summary>
public class GC_LingGangStepLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingGangStepLevelUp_Ret vMsg = msg as GC_LingGangStepLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }

        LingGangData lingGangData = GameManager.gameManager.PlayerDataPool.LingGangData;
        lingGangData.LingGangStepLevel = vMsg.LingGangStepLevel;
        lingGangData.LingGangStepExp = vMsg.LingGangStepExp;

        GameManager.gameManager.UpAndRedPointManager.CheckLingGangRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangStepLevelUp);
    }
}
