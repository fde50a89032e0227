/*
 * Applies one suit from a server reply to the player's collected-suit list. The entry with the
 * same BaseID is replaced in place, or the data is appended when none matches, and then listeners
 * are told about the change.
 */
using Garrevex;
using UnityEngine;
public class GC_ActiveSuit_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ActiveSuit_Ret gc_ActiveSuit_Ret = msg as Garrevex.GC_ActiveSuit_Ret;
        if (gc_ActiveSuit_Ret == null) {
            return;
        }
        bool flag = false;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits[i].BaseID == gc_ActiveSuit_Ret.Data.BaseID)
            {
                GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits[i] = gc_ActiveSuit_Ret.Data;
                flag = true;
                break;
            }
        }
        // Reached only when no entry shared the BaseID, so this handler never adds a second entry
        // for an id it already found.
        if (!flag)
        {
            GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits.Add(gc_ActiveSuit_Ret.Data);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CollectSuitJiHuo, null);
    }
}
