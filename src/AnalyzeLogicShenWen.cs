/*
 * Counts equipped runes of at least a given quality and reports that count against a
 * strength-analysis target. GetCurRate copies EquipedRuneList, appends the two special rune slots,
 * and counts with GetRuneCount. It fills CurRate, StrProgress and ProgressFull, then re-counts for
 * each DataList entry to decide IsFull and which entry formats the dictionary text.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicShenWen:AnalyzeLogic
{
	public AnalyzeLogicShenWen()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_ShenWen);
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
		RuneData runeData = GameManager.gameManager.PlayerDataPool.RuneData;
		// Because a new list is built, appending the special runes leaves the player data's
		// EquipedRuneList as it was.
		List<WELTATRORuneDataUnit> equipFunDataList = new List<WELTATRORuneDataUnit>(runeData.EquipedRuneList);
		// The special runes are added to a copy of EquipedRuneList when present. The Contains
		// check keeps them from being counted twice.
		if(!equipFunDataList.Contains(runeData.SpecialRune1) && null != runeData.SpecialRune1 ){
			equipFunDataList.Add(runeData.SpecialRune1);
		}
		if(!equipFunDataList.Contains(runeData.SpecialRune2) && null != runeData.SpecialRune2 ){
			equipFunDataList.Add(runeData.SpecialRune2);
		}
		
		CurRate = GetRuneCount(equipFunDataList,vTargetBase);
		
		StringBuilder curProgressBuilder = MyStrBuilder.Get();
		curProgressBuilder.Append(CurRate);
		curProgressBuilder.Append("/");
		curProgressBuilder.Append(vTargetBase.GoalNum);
		StrProgress = curProgressBuilder.ToString();
		MyStrBuilder.Recycle(curProgressBuilder);
		ProgressFull = CurRate >= vTargetBase.GoalNum;
		int nAchieveCount = 0;
		for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
        {
			Tab_StrengthenBase TmpData = DataList[iDatalist];
			// Each entry is counted with its own ParamList[0] quality floor, so a later entry can
			// ask for fewer but better runes.
			int nRuneCount = GetRuneCount(equipFunDataList,TmpData);
			if(TmpData.GoalNum > nRuneCount)
            {
                break;
            }
			nAchieveCount = nAchieveCount + 1;
        }
		if (nAchieveCount == DataList.Count)
		{
			IsFull = true;
			// When every entry is met, CurStrengthenBaseData is the last DataList entry, and its
			// goal and quality name are shown instead of the target's.
			str = StrDictionary.GetClientDictionaryString(this.CurStrengthenBaseData.StrDictID, CurStrengthenBaseData.GoalNum,Utils.GetQualityName(CurStrengthenBaseData.ParamList[0]));
		}
		else
		{
			str = StrDictionary.GetClientDictionaryString(vTargetBase.StrDictID, vTargetBase.GoalNum,Utils.GetQualityName(vTargetBase.ParamList[0]));
		}
		
		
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

    private int GetRuneCount(List<WELTATRORuneDataUnit> vRuneList,Tab_StrengthenBase vData)
    {
        int nCount = 0;
        for (int i = 0; i < vRuneList.Count; i++)
        {
            WELTATRORuneDataUnit tmpFashionData = vRuneList[i];
            // Ids of 0 or below are skipped, and so are ids with no Tab_CommonItem row. With a
            // floor of 4, runes of quality 2, 4 and 5 count 2.
            if (tmpFashionData.Id > 0)
            {
				Tab_CommonItem tabData = DataInstance<Tab_CommonItem>.Instance.GetDataById(tmpFashionData.Id);
				if (tabData != null && tabData.Quality >= vData.ParamList[0])
				{
					nCount = nCount + 1;
				}
            }
        }
		
		return nCount;
    }

}
