/*
 * Reports the number of entries in the player's StarSoulList against a target, through the base
 * SetCurRate. The label is the name of the Tab_StarSoulUnitBase row whose id is the target's
 * GoalNum.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;

/*
 * 星魂
 */
public class AnalyzeLogicSuiCong:AnalyzeLogic
{
	public AnalyzeLogicSuiCong()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_SuiCong);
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
		int nCurLvl = GameManager.gameManager.PlayerDataPool.StarSoulData.StarSoulList.Count;
		string starSoulName = string.Empty;
		Tab_StarSoulUnitBase tabStarSoul = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(vTargetBase.GoalNum);
		// Without a matching row the label passed to SetCurRate is an empty string.
		if (tabStarSoul != null)
		{
			starSoulName = tabStarSoul.Name;
		}
		return SetCurRate(nCurLvl,starSoulName);
	}
	
	/// <summary>
	///  是否完成了
	/// </summary>
	/// <returns></returns>
	public override bool IsDone()
	{
		
		return base.IsDone();
	}
	
	/// <summary>
	/// Counts star-soul units with a positive Id no greater than the target's GoalNum. Ids 3, 7 and
	/// 0 with GoalNum 5 give 1.
	/// </summary>
	private int GetActiveSuiCongNum(Tab_StrengthenBase vData)
	{
		int nCount = 0;
		List<WELTATROStarSoulDataUnit> starSoulList = GameManager.gameManager.PlayerDataPool.StarSoulData.StarSoulList;
		for (int i = 0; i < starSoulList.Count; i++)
		{
			WELTATROStarSoulDataUnit tmpFashionData = starSoulList[i];
			if (tmpFashionData.Id > 0)
			{
				if (vData.GoalNum >= tmpFashionData.Id)
				{
					nCount = nCount + 1;
				}
			}
		}
		
		return nCount;
	}
}
