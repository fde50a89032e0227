using Garrevex;

/// <summary>
/// Reply to a gem resonance (gong zhen) upgrade: the new level of the point that was asked for.
/// The reply does not name the point, so the per-point levels stay as the login data and the
/// resonance sync set them; the inlay views and the gem red point refresh.
/// </summary>
public class GC_EquipGongZhen_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipGongZhen_Ret vMsg = msg as GC_EquipGongZhen_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_EquipGongZhen_Ret: " + vMsg.EquipGongZhenLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondInlayUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondRedPoint);
    }
}
