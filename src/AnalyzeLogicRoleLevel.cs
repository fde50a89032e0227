/*
 * Reports character level progress. GetCurRate reads the player's level and passes it, with the
 * target's GoalNum as text, to the base SetCurRate, and returns what that call returns.
 */
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicRoleLevel:AnalyzeLogic
{
	public AnalyzeLogicRoleLevel()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_RoleLevel);
	}
    
    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		this.CurStrengthenBaseData = vTargetBase;
		string strLevel = string.Empty;
		int nCurLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		strLevel = SetCurRate(nCurLevel,CurStrengthenBaseData.GoalNum + "");
		return strLevel;
	}
}
