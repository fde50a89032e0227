using Garrevex;

/// <summary>
/// A socketed gem was refined: stores the gem id and its refinement level in the slot of the inlay data and refreshes the equipment red points.
/// </summary>
public class GC_DiamondCuiLian_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondCuiLian_Ret packet = msg as GC_DiamondCuiLian_Ret;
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
        unit.CuiLianArray[packet.SlotIndex] = packet.Level;
        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        }
    }
}
