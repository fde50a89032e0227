using Garrevex;

/// <summary>
/// LingGang items were broken down into step exp; LingGangStepUpUI animates the bar from the old
/// value.
/// </summary>
public class GC_LingGangDecompose_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingGangDecompose_Ret vMsg = msg as GC_LingGangDecompose_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.LingGangData.LingGangStepExp = vMsg.LingGangStepExp;
        GameManager.gameManager.UpAndRedPointManager.CheckLingGangRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangDecompose);
    }
}
