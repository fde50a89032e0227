/*
 * Stores the unlock or level data for one XianYuZhiYi entry. It then fires lock, unlock and item
 * refreshes keyed by that entry's TabId, followed by tab red point, money and panel refreshes.
 */
using Garrevex;

public class GC_XianYuZhiYiUnlockOrLevel_Handler
{
    public static void Execute(object msg)
    {
        GC_XianYuZhiYiUnlockOrLevel serverMsg = msg as GC_XianYuZhiYiUnlockOrLevel;
        if (serverMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CardExpandData.SetWELTATROXianYuZhiYiData(serverMsg.XianYuZhiYiData);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateLockExpandPanel, serverMsg.XianYuZhiYiData.TabId);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateUnLockExpandPanel, serverMsg.XianYuZhiYiData.TabId);
        // The item refresh for this TabId always carries true.
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_UpdateLockExpandItem, serverMsg.XianYuZhiYiData.TabId, true);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardExpanedTabRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardExpanedMoney);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }
}
