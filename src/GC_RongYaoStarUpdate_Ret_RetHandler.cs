/*
 * Upserts one RongYao awake entry from the reply: an entry with the same BaseID is replaced,
 * otherwise the data is appended. A level-up event carrying that BaseID is then fired.
 */
using Garrevex;
using UnityEngine;
public class GC_RongYaoStarUpdate_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RongYaoStarUpdate_Ret gc_RongYaoStarUpdate_Ret = msg as Garrevex.GC_RongYaoStarUpdate_Ret;
        if (gc_RongYaoStarUpdate_Ret == null) {
            return;
        }
        bool flag = false;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RongYaoAwakeData.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.RongYaoAwakeData[i].BaseID == gc_RongYaoStarUpdate_Ret.Data.BaseID)
            {
                flag = true;
                GameManager.gameManager.PlayerDataPool.RongYaoAwakeData[i] = gc_RongYaoStarUpdate_Ret.Data;
                break;
            }
        }
        if (!flag)
        {
            GameManager.gameManager.PlayerDataPool.RongYaoAwakeData.Add(gc_RongYaoStarUpdate_Ret.Data);
        }
        // The event fires whether the entry was replaced or added.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RongYaoAwakeLevelUp, gc_RongYaoStarUpdate_Ret.Data.BaseID, null);
    }
}
