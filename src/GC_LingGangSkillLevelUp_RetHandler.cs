/*
 * Merges one levelled-up LingGang skill into LingGangData.SkillList by its Id, then rechecks the
 * LingGang red points.
 */
using Garrevex;

/// <summary>
/// A LingGang skill reached a new level; it replaces (or joins) the stored skill list.
/// </summary>
public class GC_LingGangSkillLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingGangSkillLevelUp_Ret vMsg = msg as GC_LingGangSkillLevelUp_Ret;
        if (vMsg == null || vMsg.SkillData == null)
        {
            return;
        }

        LingGangData lingGangData = GameManager.gameManager.PlayerDataPool.LingGangData;
        bool found = false;
        // Linear search by Id; only the first matching entry is replaced, so a later entry with
        // the same Id keeps its old data.
        for (int i = 0; i < lingGangData.SkillList.Count; i++)
        {
            if (lingGangData.SkillList[i].Id == vMsg.SkillData.Id)
            {
                lingGangData.SkillList[i] = vMsg.SkillData;
                found = true;
                break;
            }
        }
        // A skill Id not yet in the list is appended at its end.
        if (!found)
        {
            lingGangData.SkillList.Add(vMsg.SkillData);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckLingGangRedPoint();
    }
}
