/*
 * Fires Event_ChangeToBindMoney with the reply's Succ value as its only argument.
 */
using Garrevex;

internal class GC_MoneyChange_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MoneyChange_Ret ret = msg as GC_MoneyChange_Ret;
        if (ret == null) return;
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeToBindMoney, ret.Succ);
    }
}
