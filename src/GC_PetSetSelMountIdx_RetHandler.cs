using Garrevex;

/// <summary>
/// The mount chosen for riding changed; PetIllusionUILogic redraws its selection.
/// </summary>
public class GC_PetSetSelMountIdx_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PetSetSelMountIdx_Ret vMsg = msg as GC_PetSetSelMountIdx_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.SetSelMountIndex(vMsg.Index);
        CEventManager.Instance.FireEvent(EEventType.Event_PetChangeSelMoutIdx);
    }
}
