/*
 * Reports pet step progress. The pet level is used as a Tab_PetBase id, and that row's Step goes
 * to the base SetCurRate with a step name built from the target's GoalNum.
 */
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicZuoJi:AnalyzeLogic
{
	public AnalyzeLogicZuoJi()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_ZuoJi);
	}
	
	/// <summary>
	/// Opened is true only when the current pet level maps to a Tab_PetBase row.
	/// </summary>
	public override bool Opened
	{
		get
		{
			//坐骑是否开启还未接口 只能通过坐骑Level是否有对应的坐骑数据判断
			return DataInstance<Tab_PetBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.PetData.Level) != null;
		}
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
		int nZuoJiId = GameManager.gameManager.PlayerDataPool.PetData.Level;
		Tab_PetBase zuoJiData = DataInstance<Tab_PetBase>.Instance.GetDataById(nZuoJiId);
		// With no matching row the method returns an empty string without calling SetCurRate.
		if (zuoJiData == null)
		{
			return string.Empty;
		}
		string vGoalStepStr = Utils.GetStepName(vTargetBase.GoalNum,true);
		
        return SetCurRate(zuoJiData.Step,vGoalStepStr);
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
