/*
 * Holds the ShenZhuang point value and a per-slot level list set by the server through Init and
 * the Add... updaters. It decides whether equipped ShenZhuang items can be upgraded by checking
 * each item's slot level against Tab_ShenZhuangLevelUp rows (Component * 1000 + level) and the
 * player's ShenZhuang money.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;

/// <summary>
/// 神装数据
/// </summary>
public class ShenZhuangData
{
	int m_ShenZhuangPoint;
	List<int> m_lstShenZhuangLevel;

	CItemContainer m_EquipPack { get => GameManager.gameManager.PlayerDataPool.EquipPack; }

	public int ShenZhuangPoint
	{
		get
		{
			return m_ShenZhuangPoint;
		}
		set
		{
			m_ShenZhuangPoint = value;
		}
	}

	/// <summary>
	/// 神装等级
	/// </summary>
	public List<int> ShenZhuangLevel
	{
		get => m_lstShenZhuangLevel;
	}

	public ShenZhuangData()
	{
		m_lstShenZhuangLevel = new List<int>();
		CleanUp();
	}

	public void CleanUp()
	{
		m_ShenZhuangPoint = 0;
		m_lstShenZhuangLevel.Clear();
	}

	/// <summary>
	/// CleanUp runs before the null check, so a null snapshot leaves the data empty.
	/// </summary>
	public void Init(WELTATROShenZhuangData data)
	{
		CleanUp();
		if (data == null) return;
		m_lstShenZhuangLevel.AddRange(data.ShenZhuangLevelList);
		m_ShenZhuangPoint = data.ShenZhuangPoint;
	}

    public void AddPointData(int nPoint)
    {
		// Replaces the point total with nPoint rather than adding to it.
		m_ShenZhuangPoint = nPoint;
    }

	public void AddLevelData(int nEquipPoint, int nLevel)
    {
		// Slots beyond the current list length are ignored, since this only updates entries Init
		// created.
		if(nEquipPoint < m_lstShenZhuangLevel.Count)
			m_lstShenZhuangLevel[nEquipPoint] = nLevel;
	}

	/// <summary>
	/// 显示神装红点
	/// </summary>
	public bool CanShowStrengthenRedPoint()
	{
		List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList;

		for (int i = list.Count, k = 0; k < i; k++)
		{
			if (CanShowStrengthenUnitRedPoint(list[k]))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 传入装备对象显示红点（检查每个装备）
	/// </summary>
	public bool CanShowStrengthenUnitRedPoint(CItem vItem)
	{
		// With less than 1 of this money, no upgrade can be paid for, so later lookups are
		// skipped.
		int nMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_ShenZhuangFenJieMoney();

		if (nMoney < 1)
		{
			return false;
		}

		Tab_EquipAttr equip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vItem.ItemId);
		if (equip == null)
		{
			return false;
		}

		if (equip.IsShenZhuang)
		{
			int point = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItem.ItemGuid);

			// The slot index comes from the equip pack by guid and must fall within the level
			// list.
			if (point < 0 || point >= m_lstShenZhuangLevel.Count)
			{
				return false;
			}

			int curLevel = m_lstShenZhuangLevel[point];

			Tab_ShenZhuangLevelUp prosTab = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(equip.Component * 1000 + curLevel);

			if (prosTab == null)
			{
				return false;
			}

			// 检查下一级经验
			if (DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(equip.Component * 1000 + curLevel + 1) == null)
			{
				return false;
			}

			// Money is compared with the cost in the current level's row; the next row only has to
			// exist.
			if (nMoney >= prosTab.MoneyCost)
			{
				return true;
			}
		}

		return false;
	}
}
