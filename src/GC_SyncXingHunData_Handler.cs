/*
 * Accepts the XingHun sync message but performs no action, because Execute is empty.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_SyncXingHunData_Handler
{
    public static void Execute(object msg)
    {
    }
}
