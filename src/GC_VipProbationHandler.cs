/*
 * Handles the VIP trial card reply. RetType 0 shows a tip and stops. Any other value grants level
 * 1 with zero exp, sets the expiry from a client config row, and opens the level-up panel.
 */
using Garrevex;
using UnityEngine;

public class GC_VipProbationHandler
{
    public static void Execute(object msg)
    {
        GC_VipProbation vMsg = msg as GC_VipProbation;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.RetType == 0)
        {
            //已经领取过VIP体验卡
            MessageTipManager.ShowTips(590008);
            return;
        }

        GameManager.gameManager.PlayerDataPool.VipExp = 0;
        GameManager.gameManager.PlayerDataPool.VipLvl = (int)EVipLvl.Lvl_1;
        GameManager.gameManager.PlayerDataPool.OldVipLvl = (int)EVipLvl.Lvl_1;

        var vConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(99996);
        // Without the config row, VipTime is left unchanged, but the time info event still fires.
        if(vConfig != null)
        {
            // CurServerTime divided by 1000 gives seconds, and the config Param is added to that.
            // For example, 5,000,000 ms with Param 3600 gives 8600.
            GameManager.gameManager.PlayerDataPool.VipTime = (ServerTimeHelper.CurServerTime / 1000) + vConfig.Param;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowVipTimeInfo);

        UIManager.ShowUI(EUIID.UI_VIPLevelUp, delegate (bool bSuccess, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowVIPLevelUp);
        });
    }
}
