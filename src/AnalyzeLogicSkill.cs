/*
 * Counts owned skills whose Tab_SkillEx row has IsShenTong set, and reports that count against the
 * target's GoalNum through the base SetCurRate.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;
using Games.SkillModle;

public class AnalyzeLogicSkill:AnalyzeLogic
{
	public AnalyzeLogicSkill()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_Skill);
	}
    
    /// <summary>
    /// 获取当前分析的数值
    /// </summary>
    /// <param name="vTargetBase"></param>
    /// <returns></returns>
    public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
    {
        base.GetCurRate();
        string strSkill = string.Empty;
        this.CurStrengthenBaseData = vTargetBase;
        //解锁的秘金技能个数
        List<Tab_SkillEx> activeSkillExData = MyListPool<Tab_SkillEx>.Get();
        OwnSkillData[] OwnSkillList = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
        for (int i = 0; i < OwnSkillList.Length; i++)
        {
            // Ids with no Tab_SkillEx row are skipped. A skill id that appears twice in
            // OwnSkillInfo is counted twice, since matched rows are appended without a duplicate
            // check.
            Tab_SkillEx tmpData = DataInstance<Tab_SkillEx>.Instance.GetDataById(OwnSkillList[i].SkillId);
            if(tmpData != null)
            {
                if(tmpData.IsShenTong)
                {
                    activeSkillExData.Add(tmpData);
                }
            }
        }
        strSkill = SetCurRate(activeSkillExData.Count,CurStrengthenBaseData.GoalNum + "");
        return strSkill;
    }
}
