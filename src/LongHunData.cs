/*
 * Holds one player's suit state: the active suit ids, the suit list and an id lookup built from
 * that list, plus the current and previous suit ids. Init replaces the state, and the lookup
 * methods then read it. The show and red-point checks combine it with table rows from DataInstance
 * and with backpack item counts, all reached through GameManager. Part and level ids are derived
 * arithmetically, by dividing by 10 or 1000 and adding a level, so table ids must follow that
 * layout.
 */
using System.Collections.Generic;
using Garrevex;
public class LongHunData
{
	private int m_CurSuitId;

	public int OldSuitId { get; set; }

	private List<int> m_ActiveList;

	private List<WELTATROMaiDianSuit> m_SuitList;

	private Dictionary<int, WELTATROMaiDianSuit> m_SuitDict;

	public List<WELTATROMaiDianSuit> GetSuitList()
	{
		return m_SuitList;
	}

	/// <summary>
	/// Every assignment through this setter copies the old value into OldSuitId first; CleanUp
	/// writes the field directly, so it leaves OldSuitId unchanged.
	/// </summary>
	public int CurSuitId
	{
		get
		{
			return m_CurSuitId;
		}
		set
		{
			OldSuitId = m_CurSuitId;
			m_CurSuitId = value;
		}
	}

	public LongHunData()
	{
		m_ActiveList = new List<int>();
		m_SuitList = new List<WELTATROMaiDianSuit>();
		m_SuitDict = new Dictionary<int, WELTATROMaiDianSuit>();
		CleanUp();
	}

	public void CleanUp()
	{
		m_CurSuitId = -1;
		m_ActiveList.Clear();
		m_SuitList.Clear();
		m_SuitDict.Clear();
	}

	/// <summary>
	/// If either argument is null, nothing changes. Suit ids must be distinct, because
	/// Dictionary.Add throws on a repeated key.
	/// </summary>
	public void Init(List<int> vActiveList, List<WELTATROMaiDianSuit> vSuitList)
	{
		if (vActiveList == null || vSuitList == null)
		{
			return;
		}
		m_ActiveList.Clear();
		m_SuitList.Clear();
		m_ActiveList.AddRange(vActiveList);
		m_SuitList.AddRange(vSuitList);
		m_SuitDict.Clear();
		for (int i = 0; i < m_SuitList.Count; i++)
		{
			m_SuitDict.Add(m_SuitList[i].Id, m_SuitList[i]);
		}
	}

	/// <summary>
	/// Ends with CurSuitId equal to the last active id. For example, with current -1 and list [3,
	/// 5], the result is CurSuitId 5 and OldSuitId 3.
	/// </summary>
	public void SetActiveId()
	{
		if (m_ActiveList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < m_ActiveList.Count; i++)
		{
			if (CurSuitId != m_ActiveList[i])
			{
				CurSuitId = m_ActiveList[i];
			}
		}
	}

	/// <summary>
	/// A suit is shown only if its table row exists with System 605. It is then shown if the
	/// backpack holds the pay item of any part's level-0 row. Otherwise the Switch value decides,
	/// and any value other than 1 or 2 gives false.
	/// </summary>
	public bool IsSuitCanShow(int vSuitId)
	{
		Tab_MaiDianSuit dataById = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(vSuitId);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.System != 605)
		{
			return false;
		}
		bool flag = false;
		for (int i = 0; i < dataById.ItemList.Count; i++)
		{
			Tab_MaiDianPart dataById2 = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(GetSuitPartIdByLevel(dataById.ItemList[i], 0));
			if (dataById2 != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById2.PayItemID) > 0)
			{
				flag = true;
				break;
			}
		}
		if (flag)
		{
			return true;
		}
		bool result = false;
		switch (dataById.Switch)
		{
		case 1:
			// The open date is rebuilt from year, month and day only, so its time of day is
			// dropped before the day check.
			if (TimeCheckHelp.IsAfterDays(new System.DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day), dataById.OpenServerDay))
			{
				result = GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById.Conditon;
			}
			// With Switch 1, a suit that fails the date or level gate is still shown once any of
			// its parts has a level above 0.
			if (!result)
			{
				for (int i = 0; i < dataById.ItemList.Count; i++)
				{
					WELTATROMaiDianPart partUnit = GetPartUnit(dataById.ID, dataById.ItemList[i]);
					if (partUnit != null && partUnit.Level > 0)
					{
						result = true;
						break;
					}
				}
			}
			break;
		case 2:
			result = TimeCheck.IsAfterDays(GameManager.gameManager.ServerCfg.ServerOpenDate, dataById.Conditon);
			break;
		}
		return result;
	}

	/// <summary>
	/// Replaces the last digit with the level. For example, part 1234 at level 5 gives 1235, and at
	/// level 0 gives 1230.
	/// </summary>
	public int GetSuitPartIdByLevel(int vPartId, int vLevel)
	{
		return vPartId / 10 * 10 + vLevel;
	}

	/// <summary>
	/// Matches the part by its id divided by 1000 and returns that base plus the stored level. For
	/// example, stored part 12003 at level 4 with vPartId 12000 gives 12004. Returns -1 if there is
	/// no suit or no match.
	/// </summary>
	public int GetSuitPartLevelId(int vSuitId, int vPartId)
	{
		int result = -1;
		WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
		if (suitUnit == null)
		{
			return result;
		}
		for (int i = 0; i < suitUnit.Parts.Count; i++)
		{
			if (suitUnit.Parts[i].Id / 1000 == vPartId / 1000)
			{
				result = vPartId / 1000 * 1000 + suitUnit.Parts[i].Level;
				break;
			}
		}
		return result;
	}

	public WELTATROMaiDianSuit GetSuitUnit(int vSuitId)
	{
		if (m_SuitDict.TryGetValue(vSuitId, out var value))
		{
			return value;
		}
		return null;
	}

	/// <summary>
	/// Matches by id divided by 10, so any level variant of the same part id finds the stored part.
	/// </summary>
	public WELTATROMaiDianPart GetPartUnit(int vSuitId, int vPartId)
	{
		WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
		if (suitUnit == null || suitUnit.Parts == null)
		{
			return null;
		}
		for (int i = 0; i < suitUnit.Parts.Count; i++)
		{
			if (suitUnit.Parts[i].Id / 10 == vPartId / 10)
			{
				return suitUnit.Parts[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Reads the suit list held by GameManager's player data, not this instance's fields.
	/// </summary>
	public bool CanShowLongHunRedPoint()
	{
		List<WELTATROMaiDianSuit> suitList = GameManager.gameManager.PlayerDataPool.LongHunData.GetSuitList();
		for (int i = 0; i < suitList.Count; i++)
		{
			Tab_MaiDianSuit dataById = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitList[i].Id);
			if (dataById.System == 605 && CanShowSuitUnitRedPoint(dataById.ID))
			{
				return true;
			}
		}
		return false;
	}

	public bool CanShowSuitUnitRedPoint(int vSuitId)
	{
		if (GetSuitUnit(vSuitId) == null)
		{
			return false;
		}
		if (CanShowSuitUnitLvUpRedPoint(vSuitId) || CanShowSuitUnitActiveRedPoint(vSuitId) || CanLevelUp(vSuitId))
		{
			return true;
		}
		return false;
	}

	public bool CanShowSuitUnitLvUpRedPoint(int vSuitId)
	{
		WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
		if (suitUnit == null)
		{
			return false;
		}
		for (int i = 0; i < suitUnit.Parts.Count; i++)
		{
			if (CanShowPartUnitLvUpRedPoint(vSuitId, suitUnit.Parts[i].Id))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Compares the backpack count of the pay item with the cost on the row for the part's current
	/// level. A negative cost means no red point.
	/// </summary>
	public bool CanShowPartUnitLvUpRedPoint(int vSuitId, int vPartId)
	{
		if (GetPartUnit(vSuitId, vPartId) == null)
		{
			return false;
		}
		int suitPartLevelId = GetSuitPartLevelId(vSuitId, vPartId);
		Tab_MaiDianPart dataById = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitPartLevelId);
		if (dataById == null || dataById.PayItem < 0)
		{
			return false;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.PayItemID) >= dataById.PayItem)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True only while the suit level is 0 and every part has reached level 1. A suit with no parts
	/// passes the part check.
	/// </summary>
	public bool CanShowSuitUnitActiveRedPoint(int vSuitId)
	{
		WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
		if (suitUnit == null)
		{
			return false;
		}
		bool flag = true;
		for (int i = 0; i < suitUnit.Parts.Count; i++)
		{
			if (suitUnit.Parts[i].Level < 1)
			{
				flag = false;
				break;
			}
		}
		return (suitUnit.Level == 0) & flag;
	}

	/// <summary>
	/// The next level's row is id + 1. The red point shows when its cost is no more than the
	/// backpack count of that row's pay item.
	/// </summary>
	public bool CanLevelUp(int vSuitId)
	{
		WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
		if (suitUnit == null)
		{
			return false;
		}
		for (int i = 0; i < suitUnit.Parts.Count; i++)
		{
			// A part with no next-level row is skipped; the remaining parts are still checked.
			if (GetNextCount(suitUnit.Parts[i].Id) < 0)
			{
				continue;
			}
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitUnit.Parts[i].Id + 1).PayItemID);
			if (GetNextCount(suitUnit.Parts[i].Id) <= itemCountByDataId)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns -1 when the next-level row is missing. A negative PayItem on the row is also skipped
	/// by CanLevelUp.
	/// </summary>
	private int GetNextCount(int currid)
	{
		Tab_MaiDianPart dataById = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(currid + 1);
		if (dataById == null)
		{
			return -1;
		}
		return dataById.PayItem;
	}
}
