/*
 * Opens the question panel when the server allows it. Otherwise it shows a refusal tip and stops.
 */
using Garrevex;

public class GC_JugleQuestionActHandler
{
    public static void Execute(object msg)
    {
        GC_JugleQuestionAct vMsg = msg as GC_JugleQuestionAct;
        if (vMsg == null)
        {
            return;
        }
        if (!vMsg.bIsCanOpen)
        {
            MessageTipManager.ShowTips(610000);
            return;
        }
        // 打开测试讨伐妖兽桃答题界面
        UIManager.ShowUI(EUIID.UI_TaoFaDati);
    }
}
