using Garrevex;

/// <summary>
/// Reply to a sophistication (extra attribute reroll, SopType) of one piece of equipment: on
/// success the rerolled lists become that piece's lists on PlayerData, which the sophistication
/// panel shows for the player to pick and save.
/// </summary>
public class GC_EquipExAttrSop_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipExAttrSop_Ret vMsg = msg as GC_EquipExAttrSop_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.Succ)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.EquipSopGuid = vMsg.EquipGuidId;
        playerData.EquipSopList.Clear();
        playerData.EquipSopList.AddRange(vMsg.EquipExAttrList);
    }
}
