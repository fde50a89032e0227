using Garrevex;

/// <summary>
/// A QiLing spirit (TabId) reached Level: type 1 is its level-up, type 2 its resonance
/// (GongMing), as in the requests of JiLingQiLingUILogic, which redraws that spirit.
/// </summary>
public class GC_JiLingQiLingLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingQiLingLevelUp vMsg = msg as GC_JiLingQiLingLevelUp;
        if (vMsg == null)
        {
            return;
        }

        JiLingData jiLingData = GameManager.gameManager.PlayerDataPool.JiLingData;
        if (vMsg.type == 1)
        {
            jiLingData.SetQLLevelUpLevel(vMsg.TabId, vMsg.Level);
        }
        else if (vMsg.type == 2)
        {
            jiLingData.SetQLGongMingLevel(vMsg.TabId, vMsg.Level);
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLing, vMsg.TabId);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
