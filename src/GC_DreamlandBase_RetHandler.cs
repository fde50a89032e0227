using Garrevex;

/// <summary>
/// Answers a shen wang (dreamland) hero operation: stores the hero's new base data (level, skill
/// level, unlocked equipment slots, equipment), then refreshes the view that the operation
/// (DreamLandOpt, in Type) changed and the shen wang red points. Opt1 carries the equipment id for
/// the equip and unequip operations.
/// </summary>
public class GC_DreamlandBase_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DreamlandBase_Ret packet = msg as GC_DreamlandBase_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Data != null)
        {
            GameManager.gameManager.PlayerDataPool.ShenWangDianData.UpdateDreamlandBaseData(packet.Data);
        }

        switch ((DreamLandOpt)packet.Type)
        {
            case DreamLandOpt.UnEquiped:
                CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_ShenWangEquiped, packet.Opt1, false);
                break;
            case DreamLandOpt.Equiped:
                CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_ShenWangEquiped, packet.Opt1, true);
                break;
            case DreamLandOpt.AddUnlockCount:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangEquipSlot);
                break;
            case DreamLandOpt.EquipActive:
            case DreamLandOpt.EquipLevelUp:
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangEquipActive);
                break;
            case DreamLandOpt.MemberSkillUp:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangLegendSkillInfo);
                break;
        }
        GameManager.gameManager.UpAndRedPointManager.CheckShenWangDianHunt();
    }
}
