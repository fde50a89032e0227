/*
 * Reports mission section progress by passing the current MissionSectionId and the target's
 * GoalNum as text to the base SetCurRate. The comparison is on the section id itself, not on a
 * count.
 */
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicSection:AnalyzeLogic
{
	public AnalyzeLogicSection()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_Section);
	}
    
    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string strLevel = string.Empty;
		this.CurStrengthenBaseData = vTargetBase;
		int nCurSection = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionId;
		
		strLevel = SetCurRate(nCurSection,CurStrengthenBaseData.GoalNum + "");
		return strLevel;
	}
}
