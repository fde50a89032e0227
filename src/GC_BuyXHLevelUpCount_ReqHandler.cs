/*
 * Handles the BuyXHLevelUpCount reply without changing any stored data. It only fires the same
 * four refresh events the XingHun level-up sync handler fires, so panels and red points re-read
 * current state.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_BuyXHLevelUpCount_ReqHandler
{
    public static void Execute(object msg)
    {
        GC_BuyXHLevelUpCount_Req packet = msg as GC_BuyXHLevelUpCount_Req;

        if (packet == null)
            return;

        CEventManager.Instance.FireEvent(EEventType.Event_CheckPeiYangRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataStarSoulPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckHuanHuaRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulRedPoint);
    }
}
