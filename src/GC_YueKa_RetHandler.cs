/*
 * Handles month card replies. RetType 2 and 1 both branch on IsMergeTouZi: when it is present and
 * true, only the merged events fire. Otherwise the month card stage is stored and the recharge red
 * point is checked. Both codes end by refreshing the month card panel. Code 6 opens the member
 * view, and other codes do nothing.
 */
using Garrevex;

public class GC_YueKa_RetHandler
{
    public static void Execute(object msg)
    {
        GC_YueKa_Ret vMsg = msg as GC_YueKa_Ret;
        if (vMsg == null)
        {
            return;
        }
        switch (vMsg.RetType)
        {
            //领取成功
            case 2:
                // The merged flag must be both present and true; an absent flag takes the stage
                // update path.
                if(vMsg.IsMergeTouZiSpecified && vMsg.IsMergeTouZi)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);

                    MessageTipManager.ShowTips(38100);
                    CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
                }
                else
                {
                    // YueKaStage is stored only on the non-merged path, so a merged reply keeps
                    // the previous stage.
                    GameManager.gameManager.PlayerDataPool.YueKaStage = vMsg.YueKaStage;
                    MessageTipManager.ShowTips(38100);
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
                }
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateYueKaPanel);
                break;
            // This code only opens the member view; no data is stored and the month card panel is
            // not refreshed.
            case 6://钻石已满
                UIManager.ShowUI(EUIID.UI_MemberView);
                break;
            //续费成功
            case 1:
                if (vMsg.IsMergeTouZiSpecified && vMsg.IsMergeTouZi)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
                }
                else
                {
                    GameManager.gameManager.PlayerDataPool.YueKaStage = vMsg.YueKaStage;
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
                }
                // Unlike the claim path above, the renewal path shows no tip.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateYueKaPanel);
                break;
        }
    }
}
