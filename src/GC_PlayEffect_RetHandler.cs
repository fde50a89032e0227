using Garrevex;

/// <summary>
/// The JiLing tree nodes whose unlock effect has now been played (sent by JiLingTreeUILogic);
/// they join the played list and the tree redraws their icons.
/// </summary>
public class GC_PlayEffect_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PlayEffect vMsg = msg as GC_PlayEffect;
        if (vMsg == null)
        {
            return;
        }

        JiLingData jiLingData = GameManager.gameManager.PlayerDataPool.JiLingData;
        for (int i = 0; i < vMsg.TabId.Count; i++)
        {
            if (!jiLingData.PlayList.Contains(vMsg.TabId[i]))
            {
                jiLingData.PlayList.Add(vMsg.TabId[i]);
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_JLTreeIconState);
    }
}
