/*
 * Writes the realm levels, exp and added exp into RealmData, casting the raw ints to the level
 * enums, then has the main player, if present, refresh its team info and react to the level
 * change.
 */
using Games.Mission;
using Garrevex;
using UnityEngine;

public class GC_UpdateRealmDataHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateRealmData ret = msg as GC_UpdateRealmData;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.RealmData.UpdateData(false, (eBigLevel)ret.bigLevel, (eSmallLevel)ret.smallLevel, ret.exp, ret.addExp);
        if (ObjManager.Instance.MainPlayer != null)
        {
            ObjManager.Instance.MainPlayer.UpdatePlayerTeamInfo(false);
            ObjManager.Instance.MainPlayer.OnRealmLevelChange();
        }
    }
}
