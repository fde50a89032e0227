using Garrevex;

/// <summary>
/// A look's star level went up: the new level id and small levels are stored on the data of its
/// fitting type, and NewFittingUILogic redraws the star row of that look.
/// </summary>
public class GC_FittingLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_FittingLevelUp_Ret vMsg = msg as GC_FittingLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.succ)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        switch ((EFittingType)vMsg.FittingType)
        {
            case EFittingType.Cloth:
            case EFittingType.Weapon:
            case EFittingType.Hair:
                playerData.AvatarData.SetFittingStarLevelList(vMsg);
                break;
            case EFittingType.Wing:
                playerData.WingData.SetWingStarLevelList(vMsg);
                break;
            case EFittingType.Mount:
                playerData.PetData.SetPetStarLevel(vMsg.AvatarId, vMsg.LevelID, vMsg.SmallLevel, vMsg.SmallTotalLevel);
                break;
        }

        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_FittingLevelUp, vMsg.AvatarId, vMsg.FittingType);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAvatarRedPoint);
    }
}
