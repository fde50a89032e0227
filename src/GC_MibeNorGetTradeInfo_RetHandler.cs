/*
 * Logs the result code of a trade-info reply. Only when that code is 0 does it hand the reply's
 * trade info to ChanConnector; other codes are just logged.
 */
using Garrevex;
using UnityEngine;
public class GC_MibeNorGetTradeInfo_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MibeNorGetTradeInfo_Ret gc_MibeNorGetTradeInfo_Ret = msg as Garrevex.GC_MibeNorGetTradeInfo_Ret;
        if (gc_MibeNorGetTradeInfo_Ret == null) {
            return;
        }
        Debug.Log("ixlavo==GC_MibeNorGetTradeInfo_Ret==" + gc_MibeNorGetTradeInfo_Ret.ret.ToString());
        if (gc_MibeNorGetTradeInfo_Ret.ret == 0)
        {
            ChanConnector.SetTradeInfo(gc_MibeNorGetTradeInfo_Ret.tradeInfo);
        }
    }
}
