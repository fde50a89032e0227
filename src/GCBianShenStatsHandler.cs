using Garrevex;

/// <summary>
/// Applies the main player's transformation state: the transformation id, and when the server
/// sends one, the skill list that replaces the school skills while transformed. The skill bar
/// rebuilds from the refreshed list.
/// </summary>
public class GCBianShenStatsHandler
{
    public static void Execute(object msg)
    {
        GC_BianShenStatus packet = msg as GC_BianShenStatus;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.BianShenId = packet.IdBianShen;
        // Without the flag the previous list is kept, as on player creation.
        if (packet.isUseSkillList)
        {
            playerData.BianShenSkillList.Clear();
            for (int i = 0; i < packet.OwnSkills.Count; i++)
            {
                playerData.BianShenSkillList.Add(packet.OwnSkills[i].ExId);
            }
        }
        playerData.UpdateMenPaiSkills();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateKuaFuSkill);
    }
}
