/*
 * Replaces the second BaiWan item list in the player data pool with the reply's items. The list is
 * cleared first so that no stale entries remain, and no event is fired.
 */
using System.Collections.Generic;
using Garrevex;

public class GC_BaiWanJiJieItems2_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BaiWanJiJieItems2 ret = msg as Garrevex.GC_BaiWanJiJieItems2;
        if (ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BaiWanGetItemList2.Clear();
        GameManager.gameManager.PlayerDataPool.BaiWanGetItemList2.AddRange(ret.BaiWanJiJieItems);
    }
}
