/*
 * Reports combat-power progress against a strength-analysis target. GetCurRate formats the current
 * and goal power into StrProgress and sets ProgressFull. It then walks DataList to set IsFull and
 * to pick which dictionary entry formats the text.
 */
using Garrevex;
using System.Text;
using Games.GlobeDefine;

public class AnalyzeLogicCombat:AnalyzeLogic
{
	public AnalyzeLogicCombat()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_Combat);
	}

    

    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string strCombat = string.Empty;
		this.CurStrengthenBaseData = vTargetBase;
		//角色战力
		long nCurCombat = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
		//角色战力数值
		string strCurCombat = Utils.GetBigValueStringWithF2(nCurCombat);
		//提升战力所需数值
		string strGoalCombat = Utils.GetBigValueStringWithF2(vTargetBase.GoalNum);
        //进度条的达成
        CurRate = (int)System.Math.Min(nCurCombat, int.MaxValue);
        StringBuilder curProgressBuilder = MyStrBuilder.Get();
        curProgressBuilder.Append(strCurCombat);
        curProgressBuilder.Append("/");
        curProgressBuilder.Append(strGoalCombat);
        StrProgress = curProgressBuilder.ToString();
        MyStrBuilder.Recycle(curProgressBuilder);
        ProgressFull = nCurCombat >= vTargetBase.GoalNum;
        int nAchieveCount = 0;
		for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
        {
            Tab_StrengthenBase TmpData = DataList[iDatalist];
			this.CurStrengthenBaseData = TmpData;
            // Counts the leading DataList entries whose goal is at most the current power. The
            // loop leaves CurStrengthenBaseData on the first unmet entry, or on the last entry.
            if(TmpData.GoalNum > nCurCombat)
            {
                break;
            }
			nAchieveCount = nAchieveCount + 1;
        }
		if (nAchieveCount == DataList.Count)
		{
			IsFull = true;
			// When every entry is met, the last entry's dictionary id is used, still with the
			// target's goal string as argument.
			strCombat = StrDictionary.GetClientDictionaryString(this.CurStrengthenBaseData.StrDictID, strGoalCombat);
		}
		else
		{
			strCombat = StrDictionary.GetClientDictionaryString(vTargetBase.StrDictID, strGoalCombat);
		}
		
		return strCombat;
	}
	
}
