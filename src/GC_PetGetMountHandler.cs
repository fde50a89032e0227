using Garrevex;

/// <summary>
/// A mount was unlocked (with its expiry time, -1 for none); the mount panels show the new mount.
/// </summary>
public class GC_PetGetMountHandler
{
    public static void Execute(object msg)
    {
        GC_PetGetMount vMsg = msg as GC_PetGetMount;
        if (vMsg == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.PetData.SetPetMount(vMsg.Id);
        playerData.PetData.UdpateExpireData(vMsg.Id, vMsg.ExpireTime);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_PetGetNewMount, vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
    }
}
