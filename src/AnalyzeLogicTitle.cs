/*
 * Reports advancement progress against a target. GetCurRate shows the current advancement id
 * capped at GoalNum and sets ProgressFull. It then walks DataList comparing each entry's
 * ParamList[0] with that id, and formats the Tab_AdvancedBase name of the entry where the walk
 * stops.
 */
using Garrevex;
using System.Text;
using Games.GlobeDefine;
using UnityEngine;

public class AnalyzeLogicTitle:AnalyzeLogic
{
	public AnalyzeLogicTitle()
	{
		
	}
	
	
	/// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		int nCurAdvance = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID;

		StringBuilder builder = MyStrBuilder.Get();
		// The displayed current value is capped, so an id of 12 against goal 10 shows 10/10.
		if (nCurAdvance >= vTargetBase.GoalNum)
		{
			builder.Append(vTargetBase.GoalNum);
			builder.Append("/");
			builder.Append(vTargetBase.GoalNum);
		}
		else
		{
			builder.Append(nCurAdvance);
			builder.Append("/");
			builder.Append(vTargetBase.GoalNum);
		}
		StrProgress = builder.ToString();
		MyStrBuilder.Recycle(builder);
		ProgressFull = nCurAdvance >= vTargetBase.GoalNum;
		
		int nAchieveCount = 0;
		for (int iDatalist = 0; iDatalist < DataList.Count; iDatalist++)
		{
			Tab_StrengthenBase TmpData = DataList[iDatalist];
			this.CurStrengthenBaseData = TmpData;
			// Entries are compared by ParamList[0], not by GoalNum. The loop leaves
			// CurStrengthenBaseData on the first unmet entry, or on the last entry.
			if (TmpData.ParamList[0] > nCurAdvance)
			{
				break;
			}
			nAchieveCount = nAchieveCount + 1;

		}
		// The result is empty when the stopping entry's ParamList[0] has no Tab_AdvancedBase row.
		// By then StrProgress and ProgressFull are already set.
		Tab_AdvancedBase tabAdvance = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(CurStrengthenBaseData.ParamList[0]);
		if (tabAdvance == null)
		{
			return string.Empty;
		}
		string Grade = "[43596b]";
		if (nAchieveCount == DataList.Count)
		{
			// Both branches format with the stopping entry's dictionary id and the row name; only
			// this one sets IsFull.
			IsFull = true;
			Grade = StrDictionary.GetClientDictionaryString(CurStrengthenBaseData.StrDictID, tabAdvance.Name);
		}
		else
		{

			Grade = StrDictionary.GetClientDictionaryString(CurStrengthenBaseData.StrDictID, tabAdvance.Name);
		}

		return Grade;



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
