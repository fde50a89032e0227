/*
 * Reports one yes-or-no goal as a 0/1 progress. GetCurRate treats a nonzero natal chart level for
 * the target's GoalNum as done. It then checks each DataList entry through
 * ArtifactData.IsArtifactActivated to set IsFull, and formats the text with the name of the
 * Tab_DestinyBase row whose id is the target's GoalNum.
 */
using Garrevex;
using Games.GlobeDefine;

public class AnalyzeLogicCommonShenQi:AnalyzeLogic
{
	public AnalyzeLogicCommonShenQi()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_CommonShenQi);
	}
	
	
	/// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string strTitle = string.Empty;
		this.CurStrengthenBaseData = vTargetBase;
		bool bIsHaveSatrSoul = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(this.CurStrengthenBaseData.GoalNum) != 0;
		ProgressFull = bIsHaveSatrSoul;
		
		if (ProgressFull)
		{
			StrProgress = "1/1";
		}
		else
		{
			StrProgress = "0/1";
		}
		
		// The row is looked up from the target before the loop moves CurStrengthenBaseData. When
		// no row exists the result stays an empty string.
		Tab_DestinyBase tabAstroLogyBase = DataInstance<Tab_DestinyBase>.Instance.GetDataById(this.CurStrengthenBaseData.GoalNum);
		int nAchieveCount = 0;
		for (int iDatalist = 0;iDatalist < DataList.Count;iDatalist++)
        {
            Tab_StrengthenBase TmpData = DataList[iDatalist];
			this.CurStrengthenBaseData = TmpData;
			// The per-entry check reads ArtifactData, not the destiny manager level used for
			// ProgressFull above.
			bool bHaveStarSoul = GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(TmpData.GoalNum);
			if (bHaveStarSoul == false)
			{
				break;
			}
			nAchieveCount = nAchieveCount + 1;
        }
		if (nAchieveCount == DataList.Count)
		{
			IsFull = true;
			if (tabAstroLogyBase != null)
			{
				strTitle = StrDictionary.GetClientDictionaryString(this.CurStrengthenBaseData.StrDictID, tabAstroLogyBase.Name);
			}
		}
		else
		{
			if (tabAstroLogyBase != null)
			{
				strTitle = StrDictionary.GetClientDictionaryString(vTargetBase.StrDictID, tabAstroLogyBase.Name);
			}
		}
		
		
		return strTitle;
	}
	
}
