using Garrevex;

/// <summary>
/// Reply to a mount exp feed: the new level, small levels and exp are stored on PetData, and
/// PetTrainUILogic plays the exp bar with the critical hits and shows the cost.
/// </summary>
public class GC_PetAddExp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PetAddExp_Ret vMsg = msg as GC_PetAddExp_Ret;
        if (vMsg == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.PetData.SetLevel(vMsg.Level, vMsg.SmallLevel, vMsg.SmallTotalLevel);
        playerData.PetData.SetCurExp(vMsg.CurExp);

        CEventManager.Instance.FireEvent<System.Collections.Generic.List<int>, bool, int>(EEventType.Event_UpdatePetAttr, vMsg.CriticalCount, vMsg.IsQuick, vMsg.MoneyCost);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
    }
}
