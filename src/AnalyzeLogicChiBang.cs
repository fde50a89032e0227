/*
 * Reports wing rank progress. GetCurRate reads the player's wing big level, turns the target's
 * GoalNum into a step name with Utils.GetStepName, and passes both to the base SetCurRate, whose
 * return value becomes the result. IsDone only defers to the base.
 */
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicChiBang:AnalyzeLogic
{
	public AnalyzeLogicChiBang()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_ChiBang);
	}
    
    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string strResult = string.Empty;
		this.CurStrengthenBaseData = vTargetBase;
		
		eWingBigLevel nCurRank = GameManager.gameManager.PlayerDataPool.WingData.WingBigLevel;
		string vGoallevelStr = Utils.GetStepName(vTargetBase.GoalNum);
		
		return SetCurRate((int)nCurRank, vGoallevelStr);
	}
	
	/// <summary>
	/// 是否完成了
	/// </summary>
	/// <returns></returns>
	public override bool IsDone()
	{
		
		return base.IsDone();
	}
}
