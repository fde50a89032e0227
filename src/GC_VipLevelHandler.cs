/*
 * Applies a VIP update from the server. It stores exp, level and time, adjusts chat timers for the
 * level change, and refreshes the VIP views. The previous level is read first so the handler can
 * detect a first entry into VIP and any level-up.
 */
using Garrevex;
using UnityEngine;
using Games.LogicManager;
using Games.GlobeDefine;

public class GC_VipLevelHandler
{
    public static void Execute(object msg)
    {
        GC_VipLevel vMsg = msg as GC_VipLevel;
        if (vMsg == null)
        {
            return;
        }
        // This is read before the level is overwritten, and every comparison below uses this old
        // level.
        int vOldLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        GameManager.gameManager.PlayerDataPool.VipExp = vMsg.VipInfo.VIPExp;
        GameManager.gameManager.PlayerDataPool.VipLvl = vMsg.VipInfo.VIPLvl;

        // Going from 0 to any level opens the trial VIP panel. For example, 0 to 3 shows it and
        // also the level-up panel below.
        if(vOldLvl == 0 && vMsg.VipInfo.VIPLvl > 0)
        {
            UIManager.ShowUI(EUIID.UI_TryVIP);
        }
        GameManager.gameManager.PlayerDataPool.VipTime = vMsg.VipInfo.VIPTime;

        // Both the old and new levels are passed, so the chat manager can react to the change.
        GameManager.gameManager.ChatManager.CleanUpChatTimer(Time.time, vOldLvl, vMsg.VipInfo.VIPLvl);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipPanel);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel);
        
        CEventManager.Instance.FireEvent(EEventType.Event_VipDayGiftRedPoint, false);

        // Only an increase shows the level-up panel and sends the SDK events. An equal or lower
        // level skips them.
        if (vOldLvl < vMsg.VipInfo.VIPLvl)
        {
            UIManager.ShowUI(EUIID.UI_VIPLevelUp, delegate (bool bSuccess, object[] param)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowVIPLevelUp);
            });
            ChanConnector.GameVIPLevelEvent(vMsg.VipInfo.VIPLvl.ToString());
            SdkEvent.Dot("EVENT_USER_VIP_LEVELUP");
        }

        //气运之晶
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage);
    }
}
