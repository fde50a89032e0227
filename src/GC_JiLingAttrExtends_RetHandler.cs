using Garrevex;

/// <summary>
/// The JiLing attribute-percent level went up; JiLingTreeUILogic redraws its percent row.
/// </summary>
public class GC_JiLingAttrExtends_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingAttrExtends vMsg = msg as GC_JiLingAttrExtends;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JiLingData.Attrper = vMsg.JiLingAttrPercentLevel;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJLAttrPer);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
