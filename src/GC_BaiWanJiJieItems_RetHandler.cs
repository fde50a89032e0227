/*
 * Replaces the first BaiWan item list with the reply's items by clearing and refilling the same
 * list object; no listeners are notified.
 */
using System.Collections.Generic;
using Garrevex;

public class GC_BaiWanJiJieItems_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BaiWanJiJieItems ret = msg as Garrevex.GC_BaiWanJiJieItems;
        if (ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BaiWanGetItemList.Clear();
        GameManager.gameManager.PlayerDataPool.BaiWanGetItemList.AddRange(ret.BaiWanJiJieItems);
    }
}
