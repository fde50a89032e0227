/*
 * Counts equipped items that meet both a quality floor and a step floor, and reports that count
 * against the target's GoalNum. GetCurRate gathers items in equip slots 0 through 9 into a pooled
 * list and sorts it by quality. It counts matches with GetEquipCount, fills CurRate, StrProgress
 * and ProgressFull, then walks DataList for IsFull. The pooled list goes back to MyListPool before
 * the text is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;

public class AnalyzeLogicEquipQualityStep:AnalyzeLogic
{
	public AnalyzeLogicEquipQualityStep()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_EquipQualityStep);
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
		
		List<CItem> equipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
		List<CItem> newList = MyListPool<CItem>.Get();
		for (int i = 0; i < equipList.Count; i++)
		{
			int nPos = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(equipList[i].ItemGuid);
			// Only slots 0 through 9 count, and a negative slot result is skipped.
			if (nPos >= 0 && nPos <= 9)
			{
				newList.Add(equipList[i]);
			}
		}
		
		// The ascending quality sort leaves the count from GetEquipCount unchanged.
		newList.Sort((CItem x, CItem y) =>{
			return AnalyzeEquipCompare(x,y);
			});
		this.CurStrengthenBaseData = vTargetBase;
		int nCurNum = GetEquipCount(newList,vTargetBase);
		
		CurRate = nCurNum;
		
		StringBuilder curProgressBuilder = MyStrBuilder.Get();
		curProgressBuilder.Append(nCurNum);
		curProgressBuilder.Append("/");
		curProgressBuilder.Append(vTargetBase.GoalNum);
		StrProgress = curProgressBuilder.ToString();
		MyStrBuilder.Recycle(curProgressBuilder);
		ProgressFull = nCurNum >= vTargetBase.GoalNum;
		
		int nAchieveCount = 0;
		// Each entry's goal is compared with the count for the target's parameters, not its own.
		// CurStrengthenBaseData stays on vTargetBase here.
		for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
        {
			if(DataList[iDatalist].GoalNum > nCurNum)
            {
                break;
            }
			nAchieveCount = nAchieveCount + 1;
		}
		if (nAchieveCount == DataList.Count)
		{
			IsFull = true;
		}
		
		// ParamList needs at least two values: index 0 is shown as a quality name, and index 1 is
		// the step.
		string str = StrDictionary.GetClientDictionaryString(this.CurStrengthenBaseData.StrDictID, CurStrengthenBaseData.GoalNum,Utils.GetQualityName(CurStrengthenBaseData.ParamList[0]),CurStrengthenBaseData.ParamList[1]);
		MyListPool<CItem>.Recycle(newList);
		return str;
	}
	
	/// <summary>
	///  是否完成了
	/// </summary>
	/// <returns></returns>
	public override bool IsDone()
	{
		
		return base.IsDone();
	}
	
	public int AnalyzeEquipCompare(CItem x,CItem y)
	{
		// The subtraction gives ascending order by quality, and equal qualities compare as 0.
		return x.GetQuality() - y.GetQuality();
	}
	
	private int GetEquipCount(List<CItem> vEquipList,Tab_StrengthenBase vTargetData)
	{
		int nCount = 0;
		for (int i = 0; i < vEquipList.Count; i++)
		{
			CItem tmpItem = vEquipList[i];
			// Both floors must hold. With floors 3 and 5, quality 4 step 5 counts, but quality 4
			// step 4 does not.
			if (vTargetData.ParamList[0] <= tmpItem.GetQuality() && vTargetData.ParamList[1] <= tmpItem.GetEquipStep())
			{
				nCount = nCount + 1;
			}
		}
		return nCount;
	}
}
