using Garrevex;

/// <summary>
/// Reply to CG_NewCompound_Ask. The flags name the panel that asked: equipment compounding
/// (EquipCompoundPanel, RoleShenZhuangHeChengPanel), accessory compounding, or the gem quick
/// compound of NormalCompoundPanel; each redraws from the backpack and plays its effect when
/// Result is true.
/// </summary>
public class GC_NewCompound_RetHandler
{
    public static void Execute(object msg)
    {
        GC_NewCompound_Ret vMsg = msg as GC_NewCompound_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.IsEquipCompound)
        {
            CEventManager.Instance.FireEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateEquipCompoundResult, vMsg);
        }
        else if (vMsg.IsPeiShiCompound)
        {
            GameManager.gameManager.PlayerDataPool.InlayData.PeiShi_Compound(vMsg);
        }
        else
        {
            GameManager.gameManager.PlayerDataPool.InlayData.Diamond_Compound(vMsg);
        }
    }
}
