using Garrevex;

/// <summary>
/// The saved extra-attribute (sophistication) lists of one piece of equipment (EquipGuidId): they
/// go to PlayerData as the lists of that piece, for the sophistication panel to show.
/// </summary>
public class GC_EquipSopListHandler
{
    public static void Execute(object msg)
    {
        GC_EquipSopList vMsg = msg as GC_EquipSopList;
        if (vMsg == null || !vMsg.EquipGuidIdSpecified)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.EquipSopGuid = vMsg.EquipGuidId;
        playerData.EquipSopList.Clear();
        playerData.EquipSopList.AddRange(vMsg.EquipExAttrSopList);
    }
}
