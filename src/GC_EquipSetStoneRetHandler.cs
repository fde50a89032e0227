using Garrevex;

/// <summary>
/// Reply to CG_EquipSuitStone_Ask: the stone now in hole Index of equip slot Component.
/// EquipSetStoneManager stores it, shows the tips and refreshes the inlay views.
/// </summary>
public class GC_EquipSetStoneRetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipSetStoneRet vMsg = msg as GC_EquipSetStoneRet;
        if (vMsg == null || vMsg.Stone == null)
        {
            return;
        }

        GameManager.gameManager.m_EquioSetStoneManger.UpdateEquipSetStone(vMsg.Component, vMsg.Index, vMsg.Stone);
    }
}
