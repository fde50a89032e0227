using Games.LogicObj;
using Games.SkillModle;
using Garrevex;

/// <summary>
/// Replaces the main player's learned skills (id and level each) with the server's list, packed
/// from the first slot, then rebuilds the school skills and refreshes the skill bar and the skill
/// red points.
/// </summary>
public class GCRefreshSkillListHandler
{
    public static void Execute(object msg)
    {
        GC_RefreshSkillList packet = msg as GC_RefreshSkillList;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (packet.MenPaiIdSpecified && packet.MenPaiId > 0)
        {
            playerData.AttrData.MenPai = packet.MenPaiId;
        }

        playerData.CleanUpOwnSkillInfo();
        int count = packet.OwnSkills.Count;
        if (count > playerData.OwnSkillInfo.Length)
        {
            LogModule.WarningLog("GCRefreshSkillListHandler: more skills than slots, " + count);
            count = playerData.OwnSkillInfo.Length;
        }
        for (int i = 0; i < count; i++)
        {
            OwnSkillData skillData = new OwnSkillData();
            skillData.CleanUp();
            skillData.SkillId = packet.OwnSkills[i].ExId;
            skillData.SkillLevel = packet.OwnSkills[i].Level;
            playerData.OwnSkillInfo[i] = skillData;
        }

        playerData.UpdateMenPaiSkills();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateSkillInfo, false);

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OnSkillChange();
        }
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
