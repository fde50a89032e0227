/*
 * Handles incoming join applications. With auto-accept enabled in player preferences, each
 * applicant is answered through ReturnRequestJoin while MemberCount is below 3, and the list is
 * not stored. Otherwise the whole list goes to TeamManager and the applicant marker event fires.
 */
using Garrevex;
using Games.LogicObj;
using UnityEngine;
class GC_TeamApplicantHandler
{
    public static void Execute(object msg)
    {
        GC_TeamApplicant applicant = msg as GC_TeamApplicant;
        if (applicant == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        if (PlayerPreferenceData.AutoAcceptTeamApplicant)
        {
            //自动同意申请
            for (int i = 0; i < applicant.RequestList.Count; i++)
            {
                // MemberCount is rechecked for each applicant. Applicants reached once it is 3 or
                // more are skipped: they are neither answered nor stored.
                if (teamManager.MemberCount < 3)
                {
                    teamManager.ReturnRequestJoin(applicant.RequestList[i].UserGuid, false);
                }
            }
            return;
        }

        teamManager.AddApplicant(applicant.RequestList);

        //消息栏标记
        CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
    }
}
