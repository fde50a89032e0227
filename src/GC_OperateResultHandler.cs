/*
 * Shows the tip text configured in Tab_OperateResultTips for the operate-result id, and does
 * nothing when the row or its text is missing.
 */
using Garrevex;

public class GC_OperateResultHandler
{
    public static void Execute(object msg)
    {
        var rMsg = msg as GC_OperateResult;
        if (rMsg == null)
            return;

        // 操作结果提示
        var tab = DataInstance<Tab_OperateResultTips>.Instance.GetDataById(rMsg.OperateResultId);
        if (tab != null && !string.IsNullOrEmpty(tab.Tips))
        {
            MessageTipManager.ShowTips(tab.Tips);
        }
    }
}
