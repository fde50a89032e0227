/*
 * Handles the server result of a ShenTong upgrade and mirrors the new level into the player's
 * owned-skill array. The message id is looked up in Tab_SkillEx and mapped to the id the array
 * stores. A slot with that id gets the new level; otherwise the first slot whose id is -1 is
 * claimed. Afterwards, UI and red-point refresh events fire and an analytics event is sent through
 * SdkEvent.
 */
using Garrevex;
using Games.SkillModle;


public class GC_UpgradeShenTongLevel_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UpgradeShenTongLevel_Ret UpgradeShenTongLevel_Ret = msg as GC_UpgradeShenTongLevel_Ret;

        // A negative Ret means the upgrade failed. Otherwise Ret is the new level.
        if (null == UpgradeShenTongLevel_Ret || UpgradeShenTongLevel_Ret.Ret < 0)
        {
            return;
        }

        var tabSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(UpgradeShenTongLevel_Ret.ShenTongId);

        int shenttongId = UpgradeShenTongLevel_Ret.ShenTongId;

        // Ids not flagged as ShenTong are shifted: PuGong entries subtract 3 and others add 1. For
        // example, a non-PuGong id 1005 is stored as 1006.
        if (!tabSkillEx.IsShenTong)
        {
            if (tabSkillEx.IsPuGong)
            {
                shenttongId -= 3;
            } else
            {
                shenttongId++;
            }
        }
        bool bHaveSkill = false;
        OwnSkillData[] ownSkillInfo = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
        for (int i = 0; i < ownSkillInfo.Length; ++i)
        {
            if (ownSkillInfo[i].SkillId == shenttongId)
            {
                ownSkillInfo[i].SkillLevel = UpgradeShenTongLevel_Ret.Ret;
                bHaveSkill = true;
                break;
            }
        }

        // If no slot has id -1, the level is not stored, but the events below still fire.
        if (!bHaveSkill)
        {
            for (int i = 0; i < ownSkillInfo.Length; ++i)
            {
                if (-1 == ownSkillInfo[i].SkillId)
                {
                    ownSkillInfo[i].SkillId = shenttongId;
                    ownSkillInfo[i].SkillLevel = UpgradeShenTongLevel_Ret.Ret;

                    break;
                }
            }
        }

        // This event carries the message's original id, while the array and the analytics use the
        // mapped id.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSTLevelUpItem, UpgradeShenTongLevel_Ret.ShenTongId);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSky);
        CEventManager.Instance.FireEvent(EEventType.Event_ShenTongRed);

        LitJson.JsonData skillID = ChanConnector.GetJsonData();
        skillID["event_type"] = "EventSkillUp";
        // For example, a mapped id of 1006 gives "shentong_1006".
        skillID["SkillID"] = "shentong_" + shenttongId.ToString();
        skillID["SkillLevel"] = UpgradeShenTongLevel_Ret.Ret.ToString() ?? "";
        SdkEvent.Dot(skillID);
    }
}
