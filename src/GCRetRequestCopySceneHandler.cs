using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// Reply to a request to enter a copy scene (script IdScript on object IdObj) that did not go
/// through: for each member who fails a check (level, realm, times used up, dead, flying) the
/// copy scene check tip shows with the member's name, the way the team result does it ("you" for
/// the player); the checks without a tip of their own are logged.
/// </summary>
public class GCRetRequestCopySceneHandler
{
    public static void Execute(object msg)
    {
        GC_RetRequestCopyScene vMsg = msg as GC_RetRequestCopyScene;
        if (vMsg == null)
        {
            return;
        }

        ShowTips(vMsg.UserViolateLvl, ECSCheckResult.EResult_LvlLow);
        ShowTips(vMsg.UserViolateJingJie, ECSCheckResult.EResult_JingJieLow);
        ShowTips(vMsg.UserViolateTimes, ECSCheckResult.EResult_Exhaust);
        ShowTips(vMsg.UserDead, ECSCheckResult.EResult_Die);
        ShowTips(vMsg.UserViolateFly, ECSCheckResult.EResult_Flying);

        if (vMsg.UserViolatePos.Count > 0 || vMsg.UserViolateJQ.Count > 0 || vMsg.UserViolateStory.Count > 0
            || vMsg.UserHaveMission || vMsg.TeamLeaderLevel || vMsg.NotTeamLeader)
        {
            LogModule.DebugLog("GC_RetRequestCopyScene: pos " + vMsg.UserViolatePos.Count + ", jq " + vMsg.UserViolateJQ.Count
                + ", story " + vMsg.UserViolateStory.Count + ", mission " + vMsg.UserHaveMission
                + ", leader level " + vMsg.TeamLeaderLevel + ", not leader " + vMsg.NotTeamLeader);
        }
    }

    private static void ShowTips(List<long> guids, ECSCheckResult vResult)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        for (int i = 0; i < guids.Count; i++)
        {
            long lGuid = guids[i];
            if (player != null && lGuid == player.GUID)
            {
                GC_TeamResultHandler.ShowTips(vResult, StrDictionary.GetClientDictionaryString(1662070), lGuid);
                continue;
            }
            TeamMemberUnit member = teamManager != null ? teamManager.GetMemberByGuid(lGuid) : null;
            if (member != null)
            {
                GC_TeamResultHandler.ShowTips(vResult, member.Name, lGuid);
            }
        }
    }
}
