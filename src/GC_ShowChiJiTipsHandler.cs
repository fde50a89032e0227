/*
 * Shows a ChiJi tip whose dictionary id arrives as a string, and picks the ShowTips overload that
 * matches which optional parameters are present.
 */
using Garrevex;

/// <summary>
/// 吃鸡提示：字典id加可选参数
/// </summary>
public class GC_ShowChiJiTipsHandler
{
    public static void Execute(object msg)
    {
        GC_ShowChiJiTips vMsg = msg as GC_ShowChiJiTips;
        if (vMsg == null || !vMsg.StrIdSpecified)
        {
            return;
        }
        int nStrId;
        // A StrId that does not parse as an int shows no tip at all.
        if (!int.TryParse(vMsg.StrId, out nStrId))
        {
            return;
        }
        // The optional parameters fill the dictionary string in order: the number, then the text.
        if (vMsg.intParamSpecified && vMsg.StrParamSpecified)
        {
            MessageTipManager.ShowTips(nStrId, vMsg.intParam, vMsg.StrParam);
        }
        else if (vMsg.intParamSpecified)
        {
            MessageTipManager.ShowTips(nStrId, vMsg.intParam);
        }
        else if (vMsg.StrParamSpecified)
        {
            MessageTipManager.ShowTips(nStrId, vMsg.StrParam);
        }
        else
        {
            // With neither parameter present, the dictionary string is shown by its id alone.
            MessageTipManager.ShowTips(nStrId);
        }
    }
}
