using Garrevex;

/// <summary>
/// Reply to CG_EquipGhost_Ask: carries the whole ghost (FuLing) list, one changed unit, or the
/// HuLing levels (OptType 2 upgrades the HuLing tracks that TipHuLing shows).
/// </summary>
public class GC_EquipGhost_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipGhost_Ret vMsg = msg as GC_EquipGhost_Ret;
        if (vMsg == null)
        {
            return;
        }

        EquipGhostData ghostData = GameManager.gameManager.PlayerDataPool.EquipGhostData;
        if (ghostData == null)
        {
            return;
        }

        if (vMsg.GhostList != null && vMsg.GhostList.Count > 0)
        {
            ghostData.SetGhostList(vMsg.GhostList);
        }

        if (vMsg.GhostUnit != null)
        {
            ghostData.UpdateGhostUnit(vMsg.GhostUnit);
            // GhostAttrItem flashes the row whose unlock level the component has just reached.
            CEventManager.Instance.FireEvent(EEventType.Event_OnGhostAttrEffectJieUp);
        }

        // TipHuLing redraws and plays the effect of the track that went up: true for LingGong, false for LingYu.
        bool gongUp = vMsg.HuLingGongLevelSpecified && vMsg.HuLingGongLevel != ghostData.HuLingGongLevel;
        bool yuUp = vMsg.HuLingYuLevelSpecified && vMsg.HuLingYuLevel != ghostData.HuLingYuLevel;
        if (vMsg.HuLingGongLevelSpecified)
        {
            ghostData.HuLingGongLevel = vMsg.HuLingGongLevel;
        }
        if (vMsg.HuLingYuLevelSpecified)
        {
            ghostData.HuLingYuLevel = vMsg.HuLingYuLevel;
        }
        if (gongUp)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnHuLingLevelUp, true);
        }
        if (yuUp)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnHuLingLevelUp, false);
        }

        GameManager.gameManager.UpAndRedPointManager.CheckEquipGhostRedPoint();
    }
}
