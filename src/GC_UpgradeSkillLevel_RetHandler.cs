/*
 * Applies the server result of a regular skill upgrade to the owned-skill array. A Ret of -1
 * leaves everything unchanged. A slot with a matching id gets the new level and the method returns
 * early. Otherwise, a new entry is written at the position equal to the count of non-negative ids
 * seen. Both paths fire the level-up item event and recheck red points.
 */
using Garrevex;
using Games.SkillModle;



public class GC_UpgradeSkillLevel_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UpgradeSkillLevel_Ret UpgradeSkillLevel_Ret = msg as GC_UpgradeSkillLevel_Ret;
        if (null == UpgradeSkillLevel_Ret)
        {
            return;
        }

        if (-1 == UpgradeSkillLevel_Ret.Ret)
        {
            return;
        }

        // The index counts slots with SkillId >= 0, which relies on occupied slots being packed at
        // the front. For example, ids [5, 7, -1, -1] with no match give index 2, the first empty
        // slot.
        int index = 0;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.OwnSkillInfo.Length; ++i)
        {
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId >= 0)
            {
                ++index;
            }
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId == UpgradeSkillLevel_Ret.SkillId)
            {
                GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillLevel = UpgradeSkillLevel_Ret.Ret;

                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillLevelUpItem, UpgradeSkillLevel_Ret.SkillId);
                GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                return;
            }
        }


        // A new OwnSkillData replaces the slot object, whereas the update path above edits the
        // existing one in place.
        var ownSkillData = new OwnSkillData();
        ownSkillData.SkillId = UpgradeSkillLevel_Ret.SkillId;
        ownSkillData.SkillLevel = UpgradeSkillLevel_Ret.Ret;
 
        GameManager.gameManager.PlayerDataPool.OwnSkillInfo[index] = ownSkillData;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillLevelUpItem, UpgradeSkillLevel_Ret.SkillId);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();

        // The debug log is written only in the editor or in development builds.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("GC_UpgradeSkillLevel_RetHandlerGC_UpgradeSkillLevel_RetHandler" + UpgradeSkillLevel_Ret.SkillId.ToString());
        }
    }



}
