using Garrevex;

/// <summary>
/// A LingBao's QiLing went up: the unit replaces the stored one and the LingBao panels play it.
/// </summary>
public class GC_LingBaoQiLing_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingBaoQiLing_Ret vMsg = msg as GC_LingBaoQiLing_Ret;
        if (vMsg == null || vMsg.QiLingUnit == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.LingBaoData.UpdateLingBaoUnit(vMsg.QiLingUnit);
        GameManager.gameManager.UpAndRedPointManager.CheckLingBaoRedPoint();
        CEventManager.Instance.FireEvent<int>(EEventType.Event_LingBaoQiLingSuccess, vMsg.QiLingUnit.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
