using Garrevex;

/// <summary>
/// 解锁坐骑返回：解锁位与星级数据
/// </summary>
public class GC_UnlockPetMount_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UnlockPetMount_Ret vMsg = msg as GC_UnlockPetMount_Ret;
        if (vMsg == null)
        {
            return;
        }
        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        // SetPetMount also marks the mount as the new one, which the illusion panel shows.
        petData.SetPetMount(vMsg.Id);
        petData.SetPetStarLevel(vMsg.Id, vMsg.LevelID, vMsg.SmallLevel, vMsg.SmallTotalLevel);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_PetGetNewMount, vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
