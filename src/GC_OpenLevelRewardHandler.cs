/*
 * On a request to show the panel, opens the reward UI at once only when the offline UI is closed
 * and the server did not flag the offline UI. Otherwise it just sets bShowLevelRewardUI. The
 * activity menu refresh fires in every case.
 */
using Garrevex;

using UnityEngine;

public class GC_OpenLevelRewardHandler
{
    public static void Execute(object msg)
    {
        GC_OpenLevelReward serverMsg = msg as GC_OpenLevelReward;
        if (serverMsg == null)
        {
            return;
        }

        if (serverMsg.ShowPanel)
        {
            if(UIManager.GetUIByUIInfo(UIInfo.OfflineIncameUI) == null && !serverMsg.ShowOfflineUI)
            {
                UIManager.ShowUI(UIInfo.ActivityRewardUI);
            }
            else
            {
                GameManager.gameManager.PlayerDataPool.bShowLevelRewardUI = true;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
    }
}
