using Garrevex;

/// <summary>
/// 神装强化返回: the part's strengthen level and blessing (hope) exp go to GodEquipStrengthenList,
/// which is kept by equipment part as at login; the strengthen view and the red points refresh.
/// </summary>
public class GC_GodEquipStrengthen_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GodEquipStrengthen_Ret vMsg = msg as GC_GodEquipStrengthen_Ret;
        if (vMsg == null || vMsg.EquipPart < 0)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        while (playerData.GodEquipStrengthenList.Count <= vMsg.EquipPart)
        {
            playerData.GodEquipStrengthenList.Add(new WELTATROGodEquipStr());
        }
        WELTATROGodEquipStr part = playerData.GodEquipStrengthenList[vMsg.EquipPart];
        part.m_LevelID = vMsg.Level;
        part.m_HopeExp = vMsg.CurHopeExp;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhuangStrengthenInfo);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
