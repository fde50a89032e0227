/*
 * Builds a formatted progress line from counts kept per quality tier. The constructor takes a
 * pooled DataList and seeds four tier keys with zero. GetCurRate fills the counts through
 * GetQualityAndSortCountDict, then walks DataList with GetSortCount to find the first unmet entry.
 * It assembles a tagged string from dictionary entry 110001 and the current/goal pair, and sets
 * IsFull once every entry is met.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

public class AnalyzeLogicSortcs:AnalyzeLogic
{
	/// <summary>
	/// Tiers are numbered 1 to 4. These values are the keys of QualityAndSortCountDict and the
	/// cases in GetColorName.
	/// </summary>
	private enum ESortQualityType
	{
		//普通
		Type_PuTong = 1,
		//良好
		Type_LiangHao,
		//史诗
		Type_ShiShi,
		//传说
		Type_ChuanShuo
	}

	
	/// <summary>
	/// Maps each tier 1 to 4 to a count. GetSortCount sums the counts of tiers at or above a floor.
	/// </summary>
	private Dictionary<int,int> QualityAndSortCountDict;
    public AnalyzeLogicSortcs()
    {
		IsFull = false;
		DataList = MyListPool<Tab_StrengthenBase>.Get();
		QualityAndSortCountDict = new Dictionary<int, int>();
		QualityAndSortCountDict.Add(1,0);
		QualityAndSortCountDict.Add(2,0);
		QualityAndSortCountDict.Add(3,0);
		QualityAndSortCountDict.Add(4,0);
		// The sort and the Icon from the first entry happen only if the pooled list already holds
		// entries.
		if (DataList.Count > 0)
		{
			AnalyzeSortCompare compare = new AnalyzeSortCompare();
			DataList.Sort(compare);
			Icon = DataList[0].Icon;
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
		
		GetQualityAndSortCountDict();
		
		//达成所有品质的战纹个数
		int nAchieveCount = 0;
		for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
        {
            Tab_StrengthenBase TmpData = DataList[iDatalist];
            int nSortCount = GetSortCount(TmpData);
			// CurRate and CurStrengthenBaseData end on the first entry whose goal exceeds its
			// count, or on the last entry when all are met.
			CurRate = nSortCount;
			this.CurStrengthenBaseData = TmpData;
            if(TmpData.GoalNum > nSortCount)
            {
                break;
            }
			nAchieveCount = nAchieveCount + 1;
        }
		
		StringBuilder str = MyStrBuilder.Get();
		// The result is this tagged prefix, then the dictionary-formatted goal, then the
		// current/goal pair in parentheses. The pair's leading tag depends on whether every entry
		// is met.
		str.Append("[43596b]");
		
		StringBuilder vGoalNumStr = MyStrBuilder.Get();
		vGoalNumStr.Append("[1851a6]");
		vGoalNumStr.Append(CurStrengthenBaseData.GoalNum);
		vGoalNumStr.Append("xx");
		vGoalNumStr.Append(GetColorName(CurStrengthenBaseData.ParamList[0]));
		vGoalNumStr.Append("[43596b]");
		string vGoallevelStr = StrDictionary.GetClientDictionaryString(110001,vGoalNumStr.ToString());
		MyStrBuilder.Recycle(vGoalNumStr);
		
		str.Append(vGoallevelStr);
		
		if (nAchieveCount == DataList.Count)
		{
			IsFull = true;
			
			str.Append("  [00c200](");
			str.Append(CurRate);
			str.Append("/");
			str.Append(CurStrengthenBaseData.GoalNum);
			str.Append(")");
			
		}
		else
		{
			str.Append("  [43596b](");
			str.Append(CurRate);
			str.Append("/");
			str.Append(CurStrengthenBaseData.GoalNum);
			str.Append(")");
		}
		
		string result = str.ToString();
		MyStrBuilder.Recycle(str);
		return result;
    }
	
	/// <summary>
	/// 根据品质等级要求获得战纹达成量
	/// </summary>
	/// <param name="vData"></param>
	/// <returns></returns>
	private int GetSortCount(Tab_StrengthenBase vData)
	{
		int nCount = 0;
		foreach(int key in QualityAndSortCountDict.Keys)
		{
			int nQuality = key;
			int nSortNum = QualityAndSortCountDict[key];
			
			// Tiers at or above ParamList[0] count. With every tier at 2 and a floor of 3, tiers 3
			// and 4 give 4.
			if (nQuality >= vData.ParamList[0])
			{
				nCount = nCount + nSortNum;
			}
		}
		
		return nCount;
	}

	
	/// <summary>
	///  是否完成了
	/// </summary>
	/// <returns></returns>
	public override bool IsDone()
	{
		
		return base.IsDone();
	}

	private void GetQualityAndSortCountDict()
	{
		// Each tier key that is present is set to 2, so GetSortCount's result depends only on the
		// entry's ParamList[0].
		if (QualityAndSortCountDict.ContainsKey((int)ESortQualityType.Type_PuTong))
		{
			QualityAndSortCountDict[(int)ESortQualityType.Type_PuTong] = 2;
		}
		if (QualityAndSortCountDict.ContainsKey((int)ESortQualityType.Type_LiangHao))
		{
			QualityAndSortCountDict[(int)ESortQualityType.Type_LiangHao] = 2;
		}
		if (QualityAndSortCountDict.ContainsKey((int)ESortQualityType.Type_ShiShi))
		{
			QualityAndSortCountDict[(int)ESortQualityType.Type_ShiShi] = 2;
		}
		if (QualityAndSortCountDict.ContainsKey((int)ESortQualityType.Type_ChuanShuo))
		{
			QualityAndSortCountDict[(int)ESortQualityType.Type_ChuanShuo] = 2;
		}
	}
	
	private string GetColorName(int nQuality)
	{
		// Values outside 1 to 4 fall through to an empty string.
		switch (nQuality)
		{
			case (int)ESortQualityType.Type_PuTong:
				return "xx";
			case (int)ESortQualityType.Type_LiangHao:
				return "xx";
			case (int)ESortQualityType.Type_ShiShi:
				return "xx";
			case (int)ESortQualityType.Type_ChuanShuo:
				return "xx";
		}
		return string.Empty;
	}
}
