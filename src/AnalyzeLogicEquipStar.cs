/*
 * Sums the star counts of items in equip slots 0 through 9 and passes the total, with the target's
 * GoalNum as text, to the base SetCurRate. The filtered list is borrowed from MyListPool and
 * recycled once it has been summed.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;

public class AnalyzeLogicEquipStar:AnalyzeLogic
{
	public AnalyzeLogicEquipStar()
	{
		InitAnalyze( EAnalyzeLogiceId.ID_EquipStar);
	}
    
    /// <summary>
	/// 获取当前分析的数值
	/// </summary>
	/// <param name="vTargetBase"></param>
	/// <returns></returns>
	public override string GetCurRate(Tab_StrengthenBase vTargetBase = null)
	{
        base.GetCurRate();
		string content = string.Empty;
		List<CItem> equipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
		List<CItem> newList = MyListPool<CItem>.Get();
		for (int i = 0; i < equipList.Count; i++)
		{
			int nPos = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(equipList[i].ItemGuid);
			if (nPos >= 0 && nPos <= 9)
			{
				newList.Add(equipList[i]);
			}
		}
		
		int nCurStarCount = 0;
		for (int i = 0; i < newList.Count; i++)
		{
			// Each item's StartCount is added, so items with 2, 0 and 5 stars give 7.
			nCurStarCount = nCurStarCount + newList[i].StartCount;
		}
		MyListPool<CItem>.Recycle(newList);
		this.CurStrengthenBaseData = vTargetBase;
		return SetCurRate(nCurStarCount,vTargetBase.GoalNum + "");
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
