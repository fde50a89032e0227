/*
 * Routes a MaiDian suit reply by its MaiDian code: 601 updates GuiZeLingYu data, 602 updates the
 * MaiDian star soul panel data, 605 updates LongHun data, and any other code is ignored. For 601
 * and 605, the data is rebuilt from the reply's active suit and suits and the active id is
 * recomputed. The Action code then picks which panel events fire, or for 3 and 4 it swaps the
 * player's suit effect from the old id to the current one. For 602, the Action chooses between a
 * full init, a suit update or an active-list change, and every 602 reply is then forwarded as an
 * event.
 */
using System;
using Garrevex;
using UnityEngine;

public class GC_MaiDianSuit_RetHandler
{
    public static void Execute(object msg)
	{
		GC_MaiDianSuit_Ret gc_MaiDianSuit_Ret = msg as Garrevex.GC_MaiDianSuit_Ret;
        if (gc_MaiDianSuit_Ret == null) {
            return;
        }
        int maiDian = gc_MaiDianSuit_Ret.MaiDian;
        // The nested inequality checks lead to 601 in the final else branch, 602 in the inner
        // else, and 605 on the innermost path.
        if (maiDian != 601)
        {
            if (maiDian != 602)
            {
                if (maiDian != 605)
                {
                    return;
                }
                // 605 path: LongHun data is rebuilt from the reply before any Action-specific
                // work, so every case below reads data derived from this reply.
                LongHunData longHunData = GameManager.gameManager.PlayerDataPool.LongHunData;
                longHunData.Init(gc_MaiDianSuit_Ret.Data.ActiveSuit, gc_MaiDianSuit_Ret.Data.Suits);
                longHunData.SetActiveId();
                switch (gc_MaiDianSuit_Ret.Action)
                {
                    // Action 0 only stores the data and fires no event.
                    case 0:
                        return;
                    case 1:
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLongHunPanel, null);
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLongHunActivate, null);
                        return;
                    // Action 2 fires the same two updates as Action 1, plus the play-effect event.
                    case 2:
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLongHunPanel, null);
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLongHunActivate, null);
                        CEventManager.Instance.FireEvent(EEventType.Event_LongHunPlayEffect, null);
                        return;
                    // Actions 3 and 4 change the active suit. The effect for OldSuitId is hidden
                    // in both branches, and a new effect is shown only when CurSuitId is positive,
                    // so e.g. a CurSuitId of 0 just removes the effect.
                    case 3:
                    case 4:
                        if (longHunData.CurSuitId > 0)
                        {
                            Singleton<ObjManager>.Instance.MainPlayer.HideGZLYEffect(longHunData.OldSuitId);
                            Singleton<ObjManager>.Instance.MainPlayer.ShowGZLYEffect(longHunData.CurSuitId);
                        }
                        else
                        {
                            Singleton<ObjManager>.Instance.MainPlayer.HideGZLYEffect(longHunData.OldSuitId);
                        }
                        // Only the activate event fires here; the panel update event is not fired.
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLongHunActivate, null);
                        return;
                    default:
                        return;
                }
            }
            else
            {
                // 602 path: unlike 601 and 605, nothing is rebuilt before the switch, and each
                // Action decides what changes.
                switch (gc_MaiDianSuit_Ret.Action)
                {
                    case 0:
                        // Action 0 initialises the panel data from both the active suit and all
                        // suits.
                        GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.Init(gc_MaiDianSuit_Ret.Data.ActiveSuit, gc_MaiDianSuit_Ret.Data.Suits);
                        break;
                    case 1:
                    case 2:
                        // Actions 1 and 2 pass only the reply's suits to UpdateData.
                        GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.UpdateData(gc_MaiDianSuit_Ret.Data.Suits);
                        break;
                    case 3:
                    case 4:
                        // Actions 3 and 4 assign the active list directly; while the player is
                        // flying, each star soul slot with a positive id is hidden along with its
                        // name board.
                        GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.ActiveList = gc_MaiDianSuit_Ret.Data.ActiveSuit;
                        if (Singleton<ObjManager>.GetInstance().MainPlayer.IsFlying)
                        {
                            // Only indexes 0 and 1 map to star soul objects; higher indexes in
                            // ShowMaiDianStarSoulId are visited but not acted on.
                            for (int i = 0; i < Singleton<ObjManager>.GetInstance().MainPlayer.ShowMaiDianStarSoulId.Count; i++)
                            {
                                if (Singleton<ObjManager>.GetInstance().MainPlayer.ShowMaiDianStarSoulId[i] > 0)
                                {
                                    if (i == 0)
                                    {
                                        Singleton<ObjManager>.GetInstance().MainPlayer.SetMaiDianStarSoulActiveFalse();
                                        Singleton<ObjManager>.GetInstance().MainPlayer.MaiDianStarSoulObj.HideNameBoard();
                                    }
                                    else if (i == 1)
                                    {
                                        Singleton<ObjManager>.GetInstance().MainPlayer.SetMaiDianStarSoul2ActiveFalse();
                                        Singleton<ObjManager>.GetInstance().MainPlayer.MaiDianStarSoulObj2.HideNameBoard();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Fired for every 602 reply, including unknown Action values, and carries the
                // whole message to listeners.
                CEventManager.Instance.FireEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet, gc_MaiDianSuit_Ret, null);
                return;
            }
        }
        else
        {
            // 601 path: the same flow as 605, but on GuiZeLingYu data with the GZLY events.
            GuiZeLingYuData guiZeLingYuData = GameManager.gameManager.PlayerDataPool.GuiZeLingYuData;
            guiZeLingYuData.Init(gc_MaiDianSuit_Ret.Data.ActiveSuit, gc_MaiDianSuit_Ret.Data.Suits);
            guiZeLingYuData.SetActiveId();
            switch (gc_MaiDianSuit_Ret.Action)
            {
                case 0:
                    return;
                case 1:
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateGZLYPanel, null);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateGZLYActivate, null);
                    return;
                case 2:
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateGZLYPanel, null);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateGZLYActivate, null);
                    CEventManager.Instance.FireEvent(EEventType.Event_GZLYPlayEffect, null);
                    return;
                case 3:
                case 4:
                    // As on the 605 path, the old effect is hidden in both branches, and a new one
                    // is shown only for a positive CurSuitId.
                    if (guiZeLingYuData.CurSuitId > 0)
                    {
                        Singleton<ObjManager>.Instance.MainPlayer.HideGZLYEffect(guiZeLingYuData.OldSuitId);
                        Singleton<ObjManager>.Instance.MainPlayer.ShowGZLYEffect(guiZeLingYuData.CurSuitId);
                    }
                    else
                    {
                        Singleton<ObjManager>.Instance.MainPlayer.HideGZLYEffect(guiZeLingYuData.OldSuitId);
                    }
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateGZLYActivate, null);
                    return;
                default:
                    return;
            }
        }
    }
}
