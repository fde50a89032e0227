using Garrevex;

/// <summary>
/// A socketed gem's refinement was taken apart: the slot keeps the (unrefined) gem id and its refinement level drops to 0; the equipment red points refresh.
/// </summary>
public class GC_DiamondChaiJie_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondChaiJie_Ret packet = msg as GC_DiamondChaiJie_Ret;
        if (packet == null)
        {
            return;
        }

        InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        if (inlayData.m_Data == null || packet.EquipPoint < 0 || packet.EquipPoint >= inlayData.m_Data.Count)
        {
            return;
        }
        WELTATROEquipInlayUnit unit = inlayData.m_Data[packet.EquipPoint];
        if (unit == null || packet.SlotIndex < 0 || packet.SlotIndex >= unit.SlotArray.Count || packet.SlotIndex >= unit.CuiLianArray.Count)
        {
            return;
        }
        unit.SlotArray[packet.SlotIndex] = packet.DiamondId;
        unit.CuiLianArray[packet.SlotIndex] = 0;
        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        }
    }
}
