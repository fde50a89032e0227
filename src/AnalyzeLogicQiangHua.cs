/*
 * Totals the strengthen levels in the player's EquipStrengthenLvl list and passes the sum and the
 * target's goal text to the base SetCurRate.
 */
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using System.Collections.Generic;

public class AnalyzeLogicQiangHua:AnalyzeLogic
{
    
    public AnalyzeLogicQiangHua()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_QiangHua);
	}
    
    public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
    {
        base.GetCurRate();
        string strQiangHua = string.Empty;
        this.CurStrengthenBaseData = vTargetBase;
        List<int> lvList = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl;
        //强化等级小于0的部位不计入总等级
        int nCurLvl = 0;
        for (int i = 0; i < lvList.Count; i++)
        {
            // Negative entries are skipped, so levels 5, -1 and 3 add up to 8, and an empty list
            // gives 0.
            if(lvList[i] >= 0)
            {
                nCurLvl += lvList[i];
            }
        }
        
        return SetCurRate(nCurLvl,CurStrengthenBaseData.GoalNum + "");
    }
    
    public override bool IsDone()
	{
		
		return base.IsDone();
	}
}
