using Garrevex;

/// <summary>
/// A reward of a function (FunctionType) met a full backpack: the player is told the backpack is
/// full (notice 11659, the one the bag shows when no slot is free).
/// </summary>
public class GC_BackPackFullRetHandler
{
    public static void Execute(object msg)
    {
        GC_BackPackFullRet vMsg = msg as GC_BackPackFullRet;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_BackPackFullRet: " + vMsg.FunctionType + " " + vMsg.AwardStatus);
        MessageTipManager.ShowTips(11659);
    }
}
