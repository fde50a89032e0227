using Garrevex;

/// <summary>
/// One gem slot of an equipment point (equipPoint, slot indexBase): the gem id and its refine
/// (cui lian) level go into the inlay data the gem panels and the resonance sort read; the inlay
/// views and the gem red point refresh.
/// </summary>
public class GC_DiamondObj_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondObj vMsg = msg as GC_DiamondObj;
        if (vMsg == null)
        {
            return;
        }

        InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        if (inlayData == null || inlayData.m_Data == null
            || vMsg.equipPoint < 0 || vMsg.equipPoint >= inlayData.m_Data.Count
            || inlayData.m_Data[vMsg.equipPoint] == null)
        {
            return;
        }

        WELTATROEquipInlayUnit unit = inlayData.m_Data[vMsg.equipPoint];
        if (vMsg.indexBase >= 0 && vMsg.indexBase < unit.SlotArray.Count)
        {
            unit.SlotArray[vMsg.indexBase] = vMsg.idDamond;
        }
        if (vMsg.indexBase >= 0 && vMsg.indexBase < unit.CuiLianArray.Count)
        {
            unit.CuiLianArray[vMsg.indexBase] = vMsg.level;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondInlayUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondRedPoint);
    }
}
