/*
 * Replaces XingHun data from the server's level-up sync and fires the four panel and red-point
 * refresh events. An optional level-up flag is forwarded as its own event, and an optional unlock
 * Id opens the new-model popup.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_SyncXingHunLevelUpDataHandler
{
    public static void Execute(object msg)
    {
        GC_SyncXingHunLevelUpData vMsg = msg as GC_SyncXingHunLevelUpData;
        if (null == vMsg)
            return;

        GameManager.gameManager.PlayerDataPool.XingHunData.FillXingHunData(vMsg.vData);

        CEventManager.Instance.FireEvent(EEventType.Event_CheckPeiYangRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataStarSoulPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckHuanHuaRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulRedPoint);

        // Forwarded only when present, with its bool value as the event argument.
        if (vMsg.IsLevelUpSpecified)
            CEventManager.Instance.FireEvent(EEventType.Event_UpdataStarSoulLevelUp, vMsg.IsLevelUp);

        // The popup needs a Tab_XingHunUnitBase row for UnLockId and a closed GetNewModelUI;
        // otherwise the unlock shows nothing.
        if (vMsg.UnLockIdSpecified)
        {
            Tab_XingHunUnitBase tabXingHunUnitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(vMsg.UnLockId);
            if (tabXingHunUnitBase != null)
            {
                var goGetNewModelUI = UIManager.GetUIByUIInfo(UIConfig.GetNewModelUI);
                if (goGetNewModelUI == null)
                {
                    UIManager.ShowUI(UIConfig.GetNewModelUI,
                        (bool bSucc, object[] param) => {
                            // The content event fires inside the load callback, and unlike the
                            // StarSoul level-up handler it passes an empty delegate rather than
                            // null.
                            CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, vMsg.UnLockId, GetNewModelType.NewModel_StarSoul, () => {
                            });
                        }
                    );
                }
            }
        }
    }
}
