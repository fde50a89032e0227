/*
 * Passes the reply's SkillAddtions list unchanged to EquipSetStoneManager.UpdateSkillAttr; nothing
 * else is stored or fired here.
 */
using Garrevex;

/// <summary>
/// 套装宝石带来的技能等级加成（整表）
/// </summary>
public class GC_RefreshSkillAddtionHandler
{
    public static void Execute(object msg)
    {
        GC_RefreshSkillAddtion vMsg = msg as GC_RefreshSkillAddtion;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.EquipSetStoneManager.UpdateSkillAttr(vMsg.SkillAddtions);
    }
}
