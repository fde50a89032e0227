/*
 * Reports change-job progress as one strength-analysis entry. The constructor registers the
 * analysis id through InitAnalyze. GetCurRate turns the player's processing change-job level and
 * stage into a completed count. It writes that count to CurRate, StrProgress and ProgressFull,
 * then walks DataList to set IsFull and to choose the dictionary entry that formats the goal text.
 */
using Garrevex;
using System.Text;
using Games.GlobeDefine;

public class AnalyzeLogicChangeJob:AnalyzeLogic
{
	public AnalyzeLogicChangeJob()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_ChangeJob);
	}
    

    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string strJob = string.Empty;
		this.CurStrengthenBaseData = vTargetBase;
        //当前转职完成到几转
        long nCurJobLevel = -1;
        //最后一转的特殊处理
        if(GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage == int.MaxValue)
        {
            // A stage of int.MaxValue means the last change counts as done. Otherwise the level in
            // progress is not finished, so one is subtracted: level 3 in progress gives 2.
            nCurJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        }
        else
        {
            nCurJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel - 1;
        }
		
		//如果转职是处理中状态，那么当前已达成转职等级要减1
		if (nCurJobLevel < 0)
		{
			// The clamp turns level 0 in progress into 0 rather than -1.
			nCurJobLevel = 0;
		}
		//当前数值
		string strCurJob = Utils.GetBigValueString(nCurJobLevel);
		//转职所需数值
		string strGoalNum = Utils.GetBigValueString(vTargetBase.GoalNum);
        //进度条的达成
        CurRate = (int)nCurJobLevel;
        StringBuilder curProgressBuilder = MyStrBuilder.Get();
        curProgressBuilder.Append(strCurJob);
        curProgressBuilder.Append("/");
        curProgressBuilder.Append(strGoalNum);
        StrProgress = curProgressBuilder.ToString();
        MyStrBuilder.Recycle(curProgressBuilder);
		ProgressFull = nCurJobLevel >= vTargetBase.GoalNum;
		
		int nAchieveCount = 0;
		// Stops at the first entry whose goal exceeds CurRate, so CurStrengthenBaseData is left on
		// that entry, or on the last entry when all are reached.
		for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
        {
            Tab_StrengthenBase TmpData = DataList[iDatalist];
			this.CurStrengthenBaseData = TmpData;
            if(TmpData.GoalNum > CurRate)
            {
                break;
            }
			nAchieveCount = nAchieveCount + 1;
        }
		if (nAchieveCount == DataList.Count)
		{
			IsFull = true;
			// When every entry is reached, the last entry's dictionary id is used, but the
			// argument is still the target's goal string.
			strJob = StrDictionary.GetClientDictionaryString(this.CurStrengthenBaseData.StrDictID, strGoalNum);
		}
		else
		{
			strJob = StrDictionary.GetClientDictionaryString(vTargetBase.StrDictID, strGoalNum);
		}
		
		return strJob;
	}
}
