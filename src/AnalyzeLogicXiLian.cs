/*
 * Counts how many values in EquipXiLianAttrAndValue are positive and reports that against the
 * target and the DataList tiers. The constructor takes a pooled DataList and, if it has entries,
 * sorts it and takes the first Icon. GetCurRate fills StrProgress, ProgressFull and CurRate from
 * the count and walks DataList to the first unmet tier. It then builds a tagged line from
 * dictionary entry 110002, the count and that tier's goal.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicXiLian:AnalyzeLogic
{
	public AnalyzeLogicXiLian()
	{
		IsFull = false;
		DataList = MyListPool<Tab_StrengthenBase>.Get();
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
			
			List<long> equipXiLianAttrAndValue = GameManager.gameManager.PlayerDataPool.EquipXiLianAttrAndValue;
			int nXiLianExistCount = 0;
			for (int i = 0; i < equipXiLianAttrAndValue.Count; i++)
			{
				long lTmp = equipXiLianAttrAndValue[i];
				// Zero and negative values are not counted, so values 5, 0 and 12 give 2.
				if (lTmp > 0)
				{
					nXiLianExistCount = nXiLianExistCount + 1;
				}
			}
		
			StringBuilder curProgressBuilder = MyStrBuilder.Get();
			curProgressBuilder.Append(nXiLianExistCount);
			curProgressBuilder.Append("/");
			curProgressBuilder.Append(vTargetBase.GoalNum);
			StrProgress = curProgressBuilder.ToString();
			MyStrBuilder.Recycle(curProgressBuilder);
			ProgressFull = nXiLianExistCount >= vTargetBase.GoalNum;
			
			CurRate = nXiLianExistCount;
			
			int nAchieveCount = 0;
			for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
			{
				Tab_StrengthenBase TmpData = DataList[iDatalist];
				this.CurStrengthenBaseData = TmpData;
				// The loop leaves CurStrengthenBaseData on the first tier whose goal exceeds the
				// count, or on the last tier when all are met. That tier's goal is shown below,
				// not vTargetBase's.
				if(TmpData.GoalNum > nXiLianExistCount)
				{
					break;
				}
				nAchieveCount = nAchieveCount + 1;
			}
			
			StringBuilder str = MyStrBuilder.Get();
            str.Append("[43596b]");

            StringBuilder vGoalNumStr = MyStrBuilder.Get();
            vGoalNumStr.Append("[1851a6]");
            vGoalNumStr.Append(CurStrengthenBaseData.GoalNum);
            vGoalNumStr.Append("[43596b]");
            string vGoallevelStr = StrDictionary.GetClientDictionaryString(110002, vGoalNumStr.ToString());
            MyStrBuilder.Recycle(vGoalNumStr);

            str.Append(vGoallevelStr);
			
			
			// The parenthesised count/goal pair differs only in its leading tag, and IsFull is set
			// here when every tier is met.
			if(nAchieveCount == DataList.Count)
			{
				IsFull = true;
				
				str.Append("  [00c200](");
				str.Append(nXiLianExistCount);
				str.Append("/");
				str.Append(CurStrengthenBaseData.GoalNum);
				str.Append(")");
			}
			else
			{
				str.Append("  [43596b](");
				str.Append(nXiLianExistCount);
				str.Append("/");
				str.Append(CurStrengthenBaseData.GoalNum);
				str.Append(")");
			}
			
			string result = str.ToString();
			MyStrBuilder.Recycle(str);
			return result;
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
