/*
 * Reports the level stored at index 1 of the player's GodEngineryLvl list against the target's
 * GoalNum through the base SetCurRate.
 */
using Garrevex;
using Games.GlobeDefine;
using System.Collections.Generic;


/*
 * 攻击神兵
 */
public class AnalyzeLogicShenBing:AnalyzeLogic
{
	public AnalyzeLogicShenBing()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_GongJiShenBing);
	}
    
    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string str = string.Empty;
		this.CurStrengthenBaseData = vTargetBase;
		List<int> kitList = GameManager.gameManager.PlayerDataPool.GodEngineryLvl;
		// The list needs at least two elements; a shorter list throws here.
		int nCurLvl = kitList[1];
		return SetCurRate(nCurLvl,vTargetBase.GoalNum.ToString());
	}
	
	/// <summary>
	///  是否完成了
	/// </summary>
	/// <returns></returns>
	public override bool IsDone()
	{
		
		return base.IsDone();
	}
}
