/*
 * Keeps the client-side JieYuan state: the bag list, the equip list, and the strengthen level and
 * exp for each component. FillJieYuanData replaces all of it from a WELTATROJieYuanData snapshot.
 * RefreshEquip, RefreshUnEquip, RefreshLevelUp, AddJieYuanItem and DeleteJieYuanUnit then patch it
 * one change at a time. Queries, sort comparers, red-point checks and combat power all read an
 * item's component, quality, suit and attributes by looking up its Id in Tab_JieYuanBase. The suit
 * dictionary is derived from the equip list and is rebuilt by UpdateJieYuanSuitDict whenever the
 * equip list changes, before the suit counts or the suit power read it.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public class JieYuanData
{
	private WELTATROJieYuanData m_Data;

	private List<WELTATROJieYuanItemUnit> m_BagList;

	private List<WELTATROJieYuanItemUnit> m_EquipList;

	/// <summary>
	/// Indexed by component minus one, so component 1 sits at index 0. It is filled only from the
	/// snapshot and patched by RefreshLevelUp.
	/// </summary>
	private List<int> m_StrengthenLevel;

	private List<int> m_StrengthenExp;

	/// <summary>
	/// Maps each SuitId from Tab_JieYuanBase to the equipped units of that suit. It is thrown away
	/// and rebuilt whole, never patched.
	/// </summary>
	private Dictionary<int, List<WELTATROJieYuanItemUnit>> m_JieYuanSuitDict;

	private int m_CurrentItemId = -1;

	public int LevelUpSelectComponent = -1;

	/// <summary>
	/// Entry i is the minimum player level for component i + 1. For example, component 1 needs 450
	/// and components 8 to 10 need 380. CanEquip and FindItemByComponetInBag read it, while
	/// CheckEquipRedPoint uses the UnLockLevel column of Tab_JieYuanBase instead.
	/// </summary>
	public List<int> m_UnLockLevel = new List<int> { 450, 440, 430, 420, 410, 400, 390, 380, 380, 380 };

	public int CurrentItemId
	{
		get
		{
			return this.m_CurrentItemId;
		}
		set
		{
			this.m_CurrentItemId = value;
		}
	}

	/// <summary>
	/// Like the list properties below, this returns the live internal collection itself. Callers
	/// see later rebuilds, and edits made through it skip events and suit rebuilding.
	/// </summary>
	public Dictionary<int, List<WELTATROJieYuanItemUnit>> JieYuanSuitDict
	{
		get
		{
			return this.m_JieYuanSuitDict;
		}
	}

	public List<WELTATROJieYuanItemUnit> BagList
	{
		get
		{
			return this.m_BagList;
		}
	}

	public List<WELTATROJieYuanItemUnit> EquipList
	{
		get
		{
			return this.m_EquipList;
		}
	}

	public List<int> StrengthenLevel
	{
		get
		{
			return this.m_StrengthenLevel;
		}
	}

	public List<int> StrengthenExp
	{
		get
		{
			return this.m_StrengthenExp;
		}
	}

	/// <summary>
	/// Starts every collection empty so queries answer 0, null or false before the first fill.
	/// These instances are only cleared and refilled afterwards, so references handed out by the
	/// properties stay valid.
	/// </summary>
	public JieYuanData()
	{
		this.m_Data = new WELTATROJieYuanData();
		this.m_BagList = new List<WELTATROJieYuanItemUnit>();
		this.m_EquipList = new List<WELTATROJieYuanItemUnit>();
		this.m_StrengthenLevel = new List<int>();
		this.m_StrengthenExp = new List<int>();
		this.m_JieYuanSuitDict = new Dictionary<int, List<WELTATROJieYuanItemUnit>>();
	}

	/// <summary>
	/// Copies the snapshot's entries into the existing lists rather than adopting its lists, so
	/// later local adds and removes leave nData's lists untouched. The suit dictionary is rebuilt
	/// last because it reads the freshly filled equip list.
	/// </summary>
	public void FillJieYuanData(WELTATROJieYuanData nData)
	{
		this.m_Data = nData;
		this.m_BagList.Clear();
		this.m_BagList.AddRange(nData.BagList);
		this.m_EquipList.Clear();
		this.m_EquipList.AddRange(nData.EquipList);
		this.m_StrengthenLevel.Clear();
		this.m_StrengthenLevel.AddRange(nData.JieYuanStrengthenLevel);
		this.m_StrengthenExp.Clear();
		this.m_StrengthenExp.AddRange(nData.JieYuanStrengthenExp);
		this.UpdateJieYuanSuitDict();
	}

	/// <summary>
	/// Clears the IsNew flag on every non-null unit in both the bag and the equip list. No event is
	/// fired.
	/// </summary>
	public void RefreshNewState()
	{
		for (int i = 0; i < this.BagList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.BagList[i];
			if (smdjieYuanItemUnit != null)
			{
				smdjieYuanItemUnit.IsNew = false;
			}
		}
		for (int j = 0; j < this.EquipList.Count; j++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit2 = this.EquipList[j];
			if (smdjieYuanItemUnit2 != null)
			{
				smdjieYuanItemUnit2.IsNew = false;
			}
		}
	}

	/// <summary>
	/// Moves the bag unit with vGuid into the equip list. If an equipped unit already has the same
	/// Component, the first such unit goes back to the end of the bag first. For example, equipping
	/// bag item A of component 3 while B of component 3 is equipped appends B to the bag and A to
	/// the equip list. An unknown guid changes nothing. The loops stop after the match because the
	/// lists were just modified.
	/// </summary>
	public void RefreshEquip(long vGuid)
	{
		for (int i = 0; i < this.BagList.Count; i++)
		{
			WELTATROJieYuanItemUnit vEquip = this.BagList[i];
			if (vEquip.Guid == vGuid)
			{
				this.BagList.RemoveAt(i);
				Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vEquip.Id);
				if (dataById == null)
				{
					return;
				}
				for (int j = 0; j < this.EquipList.Count; j++)
				{
					WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[j];
					Tab_JieYuanBase dataById2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit.Id);
					if (dataById2 == null)
					{
						return;
					}
					if (dataById2.Component == dataById.Component)
					{
						this.EquipList.RemoveAt(j);
						this.BagList.Add(smdjieYuanItemUnit);
						break;
					}
				}
				this.EquipList.Add(vEquip);
				this.UpdateJieYuanSuitDict();
				break;
			}
		}
	}

	/// <summary>
	/// Moves the first equipped unit with vGuid to the end of the bag and rebuilds the suit
	/// dictionary. An unknown guid leaves everything as it was.
	/// </summary>
	public void RefreshUnEquip(long vGuid)
	{
		for (int i = 0; i < this.EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit vEquip = this.EquipList[i];
			if (vEquip != null && vEquip.Guid == vGuid)
			{
				this.EquipList.RemoveAt(i);
				this.BagList.Add(vEquip);
				this.UpdateJieYuanSuitDict();
				break;
			}
		}
	}

	public void RefreshLevelUp(GC_JieYuanLevelUp_Ret vMsg)
	{
		// Components are 1-based, so a message for component 0 gives -1 and is ignored, as is any
		// component past the filled list.
		int nIndex = vMsg.Component - 1;
		if (nIndex < 0 || nIndex >= this.StrengthenLevel.Count)
		{
			return;
		}
		this.StrengthenLevel[nIndex] = vMsg.EquipLevel;
		this.StrengthenExp[nIndex] = vMsg.EquipExp;
	}

	/// <summary>
	/// Linear scan that returns the first unit with the guid, or null when none matches. The Equip
	/// variant below works the same way over the equip list.
	/// </summary>
	public WELTATROJieYuanItemUnit GetJieYuanItemInBagByGuid(long lGuid)
	{
		for (int i = 0; i < this.m_BagList.Count; i++)
		{
			if (this.m_BagList[i].Guid == lGuid)
			{
				return this.m_BagList[i];
			}
		}
		return null;
	}

	public WELTATROJieYuanItemUnit GetJieYuanItemInEquipByGuid(long lGuid)
	{
		for (int i = 0; i < this.m_EquipList.Count; i++)
		{
			if (this.m_EquipList[i].Guid == lGuid)
			{
				return this.m_EquipList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// The CheckEquip pre-scan returns null early when no equipped unit has this component.
	/// Otherwise the first equipped unit with that component is returned.
	/// </summary>
	public WELTATROJieYuanItemUnit GetJieYuanItemInEquipByComponent(EJieYuanComponent nComponent)
	{
		if (this.CheckEquip(nComponent))
		{
			for (int i = 0; i < this.EquipList.Count; i++)
			{
				WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[i];
				if (smdjieYuanItemUnit != null)
				{
					Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit.Id);
					if (dataById != null && dataById.Component == (int)nComponent)
					{
						return smdjieYuanItemUnit;
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns 0 for components outside 1 to 10 and before the lists are filled. Component 3, for
	/// example, reads index 2.
	/// </summary>
	public int GetJieYuanStrengthenLevel(int nComponent)
	{
		if (nComponent < 1 || nComponent > 10)
		{
			return 0;
		}
		if (nComponent - 1 < this.m_StrengthenLevel.Count)
		{
			return this.m_StrengthenLevel[nComponent - 1];
		}
		return 0;
	}

	public int GetJieYuanStrengthenExp(int nComponent)
	{
		if (nComponent < 1 || nComponent > 10)
		{
			return 0;
		}
		if (nComponent - 1 < this.m_StrengthenLevel.Count)
		{
			return this.m_StrengthenExp[nComponent - 1];
		}
		return 0;
	}

	/// <summary>
	/// Whole pairs of equipped pieces, using integer division: 5 pieces give 2 and 1 piece gives 0.
	/// A suit with nothing equipped gives 0.
	/// </summary>
	public int GetActiveSuitCount(int nSuitId)
	{
		int nActiveCount = 0;
		if (this.m_JieYuanSuitDict.ContainsKey(nSuitId))
		{
			nActiveCount = this.m_JieYuanSuitDict[nSuitId].Count / 2;
		}
		return nActiveCount;
	}

	public int GetSuitEquipCount(int nSuitId)
	{
		int result = 0;
		if (this.m_JieYuanSuitDict.ContainsKey(nSuitId))
		{
			result = this.m_JieYuanSuitDict[nSuitId].Count;
		}
		return result;
	}

	/// <summary>
	/// Returns -1 for a null unit or an Id missing from the table, which keeps it apart from the
	/// real component value 0.
	/// </summary>
	public int GetJieYuanComponent(WELTATROJieYuanItemUnit vUnit)
	{
		if (vUnit != null)
		{
			Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
			if (dataById != null)
			{
				return dataById.Component;
			}
		}
		return -1;
	}

	/// <summary>
	/// Maps each named component to its own client dictionary string. Any other value, including 0,
	/// yields an empty string.
	/// </summary>
	public static string GetJieYuanComponentName(EJieYuanComponent nComponent)
	{
		string result = string.Empty;
		switch (nComponent)
		{
		case EJieYuanComponent.JieXin:
			result = StrDictionary.GetClientDictionaryString(25607, new object[0]);
			break;
		case EJieYuanComponent.Yun:
			result = StrDictionary.GetClientDictionaryString(25608, new object[0]);
			break;
		case EJieYuanComponent.Xing:
			result = StrDictionary.GetClientDictionaryString(25609, new object[0]);
			break;
		case EJieYuanComponent.Yue:
			result = StrDictionary.GetClientDictionaryString(25610, new object[0]);
			break;
		case EJieYuanComponent.Feng:
			result = StrDictionary.GetClientDictionaryString(25611, new object[0]);
			break;
		case EJieYuanComponent.Yu:
			result = StrDictionary.GetClientDictionaryString(25612, new object[0]);
			break;
		case EJieYuanComponent.Lei:
			result = StrDictionary.GetClientDictionaryString(25613, new object[0]);
			break;
		case EJieYuanComponent.Dian:
			result = StrDictionary.GetClientDictionaryString(25614, new object[0]);
			break;
		case EJieYuanComponent.Shuang:
			result = StrDictionary.GetClientDictionaryString(25615, new object[0]);
			break;
		case EJieYuanComponent.Xue:
			result = StrDictionary.GetClientDictionaryString(25616, new object[0]);
			break;
		}
		return result;
	}

	/// <summary>
	/// Sorts the components into three display groups: JieXin alone; Yun, Xing and Yue; and the
	/// remaining six. Other values yield an empty string.
	/// </summary>
	public static string GetJieYuanComponentTypeName(EJieYuanComponent nComponent)
	{
		string result = string.Empty;
		switch (nComponent)
		{
		case EJieYuanComponent.JieXin:
			result = StrDictionary.GetClientDictionaryString(25555, new object[0]);
			break;
		case EJieYuanComponent.Yun:
		case EJieYuanComponent.Xing:
		case EJieYuanComponent.Yue:
			result = StrDictionary.GetClientDictionaryString(25554, new object[0]);
			break;
		case EJieYuanComponent.Feng:
		case EJieYuanComponent.Yu:
		case EJieYuanComponent.Lei:
		case EJieYuanComponent.Dian:
		case EJieYuanComponent.Shuang:
		case EJieYuanComponent.Xue:
			result = StrDictionary.GetClientDictionaryString(25553, new object[0]);
			break;
		}
		return result;
	}

	public int GetJieYuanItemCountById(int nId)
	{
		// Counts bag units with the exact Id, skipping nulls. CanCompoundJieYuan uses it to check
		// material counts.
		int nCount = 0;
		for (int i = 0; i < this.BagList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.BagList[i];
			if (smdjieYuanItemUnit != null && smdjieYuanItemUnit.Id == nId)
			{
				nCount++;
			}
		}
		return nCount;
	}

	/// <summary>
	/// Collects guids in bag order, stopping adding once nNeedCount is reached. If fewer units
	/// exist it returns fewer. An nNeedCount of 0 returns an empty list, and a negative one never
	/// matches the count, so every matching guid is collected.
	/// </summary>
	public List<long> GetJieYuanCompoundMaterialsGuidById(int nId, int nNeedCount)
	{
		List<long> list = new List<long>();
		for (int i = 0; i < this.BagList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.BagList[i];
			if (smdjieYuanItemUnit != null && list.Count != nNeedCount && smdjieYuanItemUnit.Id == nId)
			{
				list.Add(smdjieYuanItemUnit.Guid);
			}
		}
		return list;
	}

	public bool FindItemByComponetInBag(EJieYuanComponent vComponent)
	{
		// The range check keeps dataById.Component - 1, which equals vComponent here, inside the
		// ten-entry unlock list. A match also needs the player's level to reach that component's
		// unlock level.
		if ((int)vComponent < 1 || (int)vComponent >= 11)
		{
			return false;
		}
		for (int i = 0; i < this.BagList.Count; i++)
		{
			WELTATROJieYuanItemUnit vEquip = this.BagList[i];
			Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vEquip.Id);
			if (dataById == null)
			{
				return false;
			}
			if (dataById.Component == (int)vComponent && GameManager.gameManager.PlayerDataPool.AttrData.Level >= this.m_UnLockLevel[dataById.Component - 1])
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Both overloads append to the bag and fire Event_UpdateJieYuanBagList so listeners can
	/// redraw.
	/// </summary>
	public void AddJieYuanItem(List<WELTATROJieYuanItemUnit> itemList)
	{
		this.m_BagList.AddRange(itemList);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList, null);
	}

	public void AddJieYuanItem(WELTATROJieYuanItemUnit item)
	{
		this.m_BagList.Add(item);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList, null);
	}

	/// <summary>
	/// Removes one bag unit per guid: the first match found. Guids not in the bag are ignored. The
	/// update event fires once after all removals, and not at all for a null or empty list.
	/// </summary>
	public void DeleteJieYuanUnit(List<long> list)
	{
		if (list == null || list.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < list.Count; i++)
		{
			long item = list[i];
			for (int j = 0; j < this.m_BagList.Count; j++)
			{
				WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.m_BagList[j];
				if (smdjieYuanItemUnit != null && smdjieYuanItemUnit.Guid == item)
				{
					this.m_BagList.RemoveAt(j);
					break;
				}
			}
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList, null);
	}

	/// <summary>
	/// Groups equipped units by SuitId, leaving out units whose Id has no table row. For example,
	/// three equipped pieces of suit 7 and one of suit 9 give {7: three units, 9: one unit}.
	/// </summary>
	public void UpdateJieYuanSuitDict()
	{
		this.m_JieYuanSuitDict.Clear();
		for (int i = 0; i < this.m_EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.m_EquipList[i];
			Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit.Id);
			if (dataById != null)
			{
				if (this.m_JieYuanSuitDict.ContainsKey(dataById.SuitId))
				{
					this.m_JieYuanSuitDict[dataById.SuitId].Add(smdjieYuanItemUnit);
				}
				else
				{
					List<WELTATROJieYuanItemUnit> list = new List<WELTATROJieYuanItemUnit>();
					list.Add(smdjieYuanItemUnit);
					this.m_JieYuanSuitDict.Add(dataById.SuitId, list);
				}
			}
		}
	}

	public bool CanDecomposeUnit(WELTATROJieYuanItemUnit vUnit)
	{
		// Only component 0 units are decomposable. An unknown Id or any other component gives
		// false.
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.Component == 0)
		{
			return true;
		}
		if (dataById.Component < 0 || dataById.Component >= 11)
		{
			return false;
		}
		return false;
	}

	/// <summary>
	/// Comparer for List.Sort where negative puts vUnit1 first. Units without a table row go last.
	/// Next, units the player can equip go before those they cannot, and units whose slot is still
	/// empty go before those whose slot is filled. After that, non-zero components go before
	/// component 0; among non-zero ones higher Quality comes first, then lower Component, then
	/// lower SuitId. Example: two equippable, unfilled units of quality 5 and 3 return -1, so the
	/// quality 5 unit leads.
	/// </summary>
	public int CompareTo(WELTATROJieYuanItemUnit vUnit1, WELTATROJieYuanItemUnit vUnit2)
	{
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit1.Id);
		if (dataById == null)
		{
			return 1;
		}
		Tab_JieYuanBase dataById2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit2.Id);
		if (dataById2 == null)
		{
			return -1;
		}
		bool flag = this.CanEquip(vUnit1);
		bool flag2 = this.CanEquip(vUnit2);
		if (flag != flag2)
		{
			if (!flag)
			{
				return 1;
			}
			return -1;
		}
		else
		{
			flag = this.CheckEquip(vUnit1);
			flag2 = this.CheckEquip(vUnit2);
			if (flag != flag2)
			{
				if (!flag)
				{
					return -1;
				}
				return 1;
			}
			else
			{
				if (dataById.Component != 0 && dataById2.Component != 0)
				{
					if (dataById.Quality != dataById2.Quality)
					{
						if (dataById.Quality <= dataById2.Quality)
						{
							return 1;
						}
						return -1;
					}
					else
					{
						if (dataById.Component != dataById2.Component)
						{
							if (dataById.Component >= dataById2.Component)
							{
								return 1;
							}
							return -1;
						}
						if (dataById.SuitId != dataById2.SuitId)
						{
							if (dataById.SuitId >= dataById2.SuitId)
							{
								return 1;
							}
							return -1;
						}
						return 0;
					}
				}
				else if (dataById.Component == 0 && dataById2.Component != 0)
				{
					return 1;
				}
				else if (dataById.Component != 0 && dataById2.Component == 0)
				{
					return -1;
				}
				else
				{
					// Both units are component 0 here, so only Quality decides: the higher one is
					// placed first.
					if (dataById.Quality <= dataById2.Quality)
					{
						return 1;
					}
					return -1;
				}
			}
		}
	}

	/// <summary>
	/// Orders by ascending Component, with ties returning 0. A unit without a table row sorts after
	/// the other.
	/// </summary>
	public int CompareByComponent(WELTATROJieYuanItemUnit vUnit1, WELTATROJieYuanItemUnit vUnit2)
	{
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit1.Id);
		if (dataById == null)
		{
			return 1;
		}
		Tab_JieYuanBase dataById2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit2.Id);
		if (dataById2 == null)
		{
			return -1;
		}
		if (dataById.Component != dataById2.Component)
		{
			if (dataById.Component >= dataById2.Component)
			{
				return 1;
			}
			return -1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// True when the unit's component slot is already taken in the equip list. Component 0 units
	/// always count as true, and an unknown Id counts as false.
	/// </summary>
	public bool CheckEquip(WELTATROJieYuanItemUnit vUnit)
	{
		if (vUnit == null)
		{
			return false;
		}
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.Component == 0)
		{
			return true;
		}
		for (int i = 0; i < this.EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[i];
			if (smdjieYuanItemUnit == null)
			{
				return false;
			}
			Tab_JieYuanBase dataById2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit.Id);
			if (dataById2 == null)
			{
				return false;
			}
			if (dataById2.Component == dataById.Component)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Null entries and Ids without a table row are skipped rather than ending the scan.
	/// </summary>
	public bool CheckEquip(EJieYuanComponent nComponent)
	{
		for (int i = 0; i < this.EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[i];
			if (smdjieYuanItemUnit != null)
			{
				Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit.Id);
				if (dataById != null && dataById.Component == (int)nComponent)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Requires a non-zero component and a player level at or above m_UnLockLevel[Component - 1].
	/// Component 2, for example, needs level 440, so level 439 gives false.
	/// </summary>
	private bool CanEquip(WELTATROJieYuanItemUnit vUnit)
	{
		if (vUnit == null)
		{
			return false;
		}
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.Component == 0)
		{
			return false;
		}
		return GameManager.gameManager.PlayerDataPool.AttrData.Level >= this.m_UnLockLevel[dataById.Component - 1];
	}

	/// <summary>
	/// The Tab_ItemCompoundBase row's Type must fall in 900 to 999. Requirement 0 and the optional
	/// requirement 2 (only checked when its id is positive) are counted among JieYuan bag units.
	/// Requirement 1 is counted in the player's BackPack by data id. Each shortfall can show tip
	/// 25550, but negative ids in slots 0 or 1 reject without a tip.
	/// </summary>
	public bool CanCompoundJieYuan(int nId, bool bShowTips = false)
	{
		Tab_ItemCompoundBase dataById = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.Type / 100 != 9)
		{
			return false;
		}
		if (dataById.RequireIDList[0] < 0)
		{
			return false;
		}
		if (dataById.RequireIDList[1] < 0)
		{
			return false;
		}
		if (this.GetJieYuanItemCountById(dataById.RequireIDList[0]) < dataById.RequireNumList[0])
		{
			if (bShowTips)
			{
				MessageTipManager.ShowTips(25550, new object[0]);
			}
			return false;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.RequireIDList[1]) < dataById.RequireNumList[1])
		{
			if (bShowTips)
			{
				MessageTipManager.ShowTips(25550, new object[0]);
			}
			return false;
		}
		if (dataById.RequireIDList[2] > 0 && this.GetJieYuanItemCountById(dataById.RequireIDList[2]) < dataById.RequireNumList[2])
		{
			if (bShowTips)
			{
				MessageTipManager.ShowTips(25550, new object[0]);
			}
			return false;
		}
		return true;
	}

	public bool FindEquipItemById(int nId)
	{
		for (int i = 0; i < this.EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[i];
			if (smdjieYuanItemUnit != null && smdjieYuanItemUnit.Id == nId)
			{
				return true;
			}
		}
		return false;
	}

	public bool CheckRedPoint()
	{
		// Short-circuits in this order, so later checks run only when earlier ones find nothing.
		return this.CheckLevelUpBtnRedPoint() || this.CheckEquipRedPoint() || this.CheckDecomposeRedPoint();
	}

	/// <summary>
	/// Returns true as soon as any equipped unit can be levelled up with the points the player
	/// holds.
	/// </summary>
	public bool CheckLevelUpBtnRedPoint()
	{
		for (int i = 0; i < this.EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[i];
			if (smdjieYuanItemUnit != null && this.CheckLevelUpUnitRedPoint(smdjieYuanItemUnit.Id))
			{
				return true;
			}
		}
		return false;
	}

	public bool CheckLevelUpUnitRedPoint(int baseId)
	{
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(baseId);
		if (dataById == null)
		{
			return false;
		}
		int index = dataById.Component - 1;
		// The level-up row id is Component * 1000 + current level. Component 3 at level 12, for
		// example, reads row 3012. This needs the strengthen list filled for that component.
		Tab_JieYuanLevelUp dataById2 = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(dataById.Component * 1000 + this.StrengthenLevel[index]);
		if (dataById2 == null)
		{
			return false;
		}
		long lJieYuanPoint = GameManager.gameManager.PlayerDataPool.Money.GetMoney_JieYuanPoint();
		int expByTime = dataById2.ExpByTime;
		// The points needed are the ExpByTime of the current level's row. The next level must also
		// exist and be within MaxLevelUp.
		bool bPointEnough = lJieYuanPoint >= (long)expByTime;
		bool bCanLevelUpNext = this.CanJieYuanLevelUpNext(baseId);
		return bPointEnough && bCanLevelUpNext;
	}

	/// <summary>
	/// Finds which of slots 1 to 10 have nothing equipped. Returns true when the bag holds a unit
	/// for any empty slot whose table UnLockLevel the player has reached. The pooled lists go back
	/// in finally, so they are also recycled on the early return true and after a logged exception.
	/// </summary>
	public bool CheckEquipRedPoint()
	{
		List<EJieYuanComponent> list = MyListPool<EJieYuanComponent>.Get();
		List<EJieYuanComponent> list2 = MyListPool<EJieYuanComponent>.Get();
		bool result;
		try
		{
			for (int i = 0; i < this.EquipList.Count; i++)
			{
				WELTATROJieYuanItemUnit smdjieYuanItemUnit = this.EquipList[i];
				if (smdjieYuanItemUnit != null)
				{
					Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit.Id);
					if (dataById != null)
					{
						list.Add((EJieYuanComponent)dataById.Component);
					}
				}
			}
			for (int j = 1; j <= 10; j++)
			{
				EJieYuanComponent item = (EJieYuanComponent)j;
				if ((int)item >= 1 && (int)item < 11 && !list.Contains(item))
				{
					list2.Add(item);
				}
			}
			if (list2.Count == 0)
			{
				result = false;
			}
			else
			{
				for (int k = 0; k < list2.Count; k++)
				{
					EJieYuanComponent eJieYuanComponent = list2[k];
					for (int l = 0; l < this.BagList.Count; l++)
					{
						WELTATROJieYuanItemUnit smdjieYuanItemUnit2 = this.BagList[l];
						if (smdjieYuanItemUnit2 != null)
						{
							Tab_JieYuanBase dataById2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(smdjieYuanItemUnit2.Id);
							if (dataById2 != null && dataById2.Component == (int)eJieYuanComponent && GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById2.UnLockLevel)
							{
								return true;
							}
						}
					}
				}
				result = false;
			}
		}
		catch (Exception ex)
		{
			LogModule.ErrorLog(ex.ToString(), new object[0]);
			result = false;
		}
		finally
		{
			MyListPool<EJieYuanComponent>.Recycle(list);
			MyListPool<EJieYuanComponent>.Recycle(list2);
		}
		return result;
	}

	/// <summary>
	/// Looks for any bag unit with component 0, the only kind CanDecomposeUnit accepts.
	/// </summary>
	public bool CheckDecomposeRedPoint()
	{
		for (int i = 0; i < this.m_BagList.Count; i++)
		{
			if (DataInstance<Tab_JieYuanBase>.Instance.GetDataById(this.m_BagList[i].Id).Component == 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Sums base attribute power over the equipped units and suit bonus power over the current suit
	/// groups.
	/// </summary>
	public int GetTotalCombatPowerByEquip()
	{
		return this.GetBasicCombatPowerByAllEquip() + this.GetSuitCombatPowerByAllEquip();
	}

	private int GetBasicCombatPowerByAllEquip()
	{
		int nPower = 0;
		for (int i = 0; i < this.EquipList.Count; i++)
		{
			WELTATROJieYuanItemUnit vUnit = this.EquipList[i];
			if (vUnit != null)
			{
				nPower += this.GetBasicCombatPowerByUnit(vUnit);
			}
		}
		return nPower;
	}

	/// <summary>
	/// Each suit adds bonus entries by piece count: 2 to 3 pieces use SuitIDList[0], 4 to 5 use the
	/// first two, 6 to 7 the first three, 8 to 9 the first four, and 10 the first five. Counts
	/// above ActiveCount * 2 add nothing. With ActiveCount 3, for example, 5 pieces add entries 0
	/// and 1, while 7 pieces add none.
	/// </summary>
	private int GetSuitCombatPowerByAllEquip()
	{
		float fPower = 0f;
		foreach (int nSuitId in this.m_JieYuanSuitDict.Keys)
		{
			Tab_JieYuanSuitInfo dataById = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nSuitId);
			if (dataById != null)
			{
				int nMaxPieceCount = dataById.ActiveCount * 2;
				int count = this.m_JieYuanSuitDict[nSuitId].Count;
				if (count <= nMaxPieceCount)
				{
					if (count >= 2 && count < 4)
					{
						int nSuitAttrId = dataById.SuitIDList[0];
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId);
					}
					else if (count >= 4 && count < 6)
					{
						int nSuitAttrId2 = dataById.SuitIDList[0];
						int nSuitAttrId3 = dataById.SuitIDList[1];
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId2);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId3);
					}
					else if (count >= 6 && count < 8)
					{
						int nSuitAttrId4 = dataById.SuitIDList[0];
						int nSuitAttrId5 = dataById.SuitIDList[1];
						int nSuitAttrId6 = dataById.SuitIDList[2];
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId4);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId5);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId6);
					}
					else if (count >= 8 && count < 10)
					{
						int nSuitAttrId7 = dataById.SuitIDList[0];
						int nSuitAttrId8 = dataById.SuitIDList[1];
						int nSuitAttrId9 = dataById.SuitIDList[2];
						int nSuitAttrId10 = dataById.SuitIDList[3];
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId7);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId8);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId9);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId10);
					}
					else if (count == 10)
					{
						int nSuitAttrId11 = dataById.SuitIDList[0];
						int nSuitAttrId12 = dataById.SuitIDList[1];
						int nSuitAttrId13 = dataById.SuitIDList[2];
						int nSuitAttrId14 = dataById.SuitIDList[3];
						int nSuitAttrId15 = dataById.SuitIDList[4];
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId11);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId12);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId13);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId14);
						fPower += (float)this.GetSuitAttrCombatPower(nSuitAttrId15);
					}
				}
			}
		}
		// Each entry's power is already truncated to int, and the float total is truncated once
		// more here.
		return (int)fPower;
	}

	/// <summary>
	/// BaseAttrIdList and BaseAttrValueList are parallel. Each pair with a non-negative id and
	/// value adds value * Ratio, truncated per attribute. For example, value 150 with ratio 0.5
	/// adds 75.
	/// </summary>
	public int GetBasicCombatPowerByUnit(WELTATROJieYuanItemUnit vUnit)
	{
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return 0;
		}
		int nPower = 0;
		for (int i = 0; i < dataById.BaseAttrIdList.Count; i++)
		{
			int nAttrId = dataById.BaseAttrIdList[i];
			if (nAttrId >= 0)
			{
				int nAttrValue = dataById.BaseAttrValueList[i];
				if (nAttrValue >= 0)
				{
					Tab_AttrPowerBase dataById2 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nAttrId);
					int nAttrPower = (int)((float)nAttrValue * dataById2.Ratio);
					nPower += nAttrPower;
				}
			}
		}
		return nPower;
	}

	/// <summary>
	/// Adds MyUtility.CalcCombatPowerByAdd for each non-negative attribute id of one
	/// Tab_JieYuanSuit row. A missing row gives 0.
	/// </summary>
	private int GetSuitAttrCombatPower(int nSuitAttrId)
	{
		float fPower = 0f;
		Tab_JieYuanSuit dataById = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(nSuitAttrId);
		if (dataById == null)
		{
			return 0;
		}
		for (int i = 0; i < dataById.AttrIdList.Count; i++)
		{
			int nAttrId = dataById.AttrIdList[i];
			int nAttrValue = dataById.AttrValueList[i];
			if (nAttrId >= 0)
			{
				fPower += (float)MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
			}
		}
		return (int)fPower;
	}

	/// <summary>
	/// Full-suit power: every non-negative SuitIDList entry counts, whatever is equipped. It
	/// truncates only once at the end, whereas the equipped total truncates per suit entry, so the
	/// two can differ by rounding.
	/// </summary>
	public int GetCombatPowerBySuit(int nSuitId)
	{
		float fPower = 0f;
		Tab_JieYuanSuitInfo dataById = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nSuitId);
		if (dataById == null)
		{
			return 0;
		}
		for (int i = 0; i < dataById.SuitIDList.Count; i++)
		{
			int nSuitAttrId = dataById.SuitIDList[i];
			if (nSuitAttrId >= 0)
			{
				Tab_JieYuanSuit dataById2 = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(nSuitAttrId);
				if (dataById2 != null)
				{
					for (int j = 0; j < dataById2.AttrIdList.Count; j++)
					{
						if (dataById2.AttrIdList[j] >= 0)
						{
							fPower += (float)MyUtility.CalcCombatPowerByAdd(dataById2.AttrValueList[j], dataById2.AttrIdList[j]);
						}
					}
				}
			}
		}
		return (int)fPower;
	}

	public bool IsBagFull()
	{
		// Counts as full at 240 entries or more.
		return this.m_BagList.Count >= 240;
	}

	/// <summary>
	/// Scales money type 34 by magnitude, using integer division into the Utils format strings. For
	/// example, 2,345,678 is divided by 10000 to 234 and formatted with Wan. Anything below
	/// 1,000,000 is returned as plain digits.
	/// </summary>
	public string SetMoneyCount()
	{
		long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(34);
		if (moneyByType / 10000000000000000L > 0L)
		{
			moneyByType /= 10000000000000000L;
			return string.Format(Utils.YiYi, moneyByType);
		}
		if (moneyByType / 1000000000000L > 0L)
		{
			moneyByType /= 1000000000000L;
			return string.Format(Utils.WanYi, moneyByType);
		}
		if (moneyByType / 100000000L > 0L)
		{
			moneyByType /= 100000000L;
			return string.Format(Utils.Yi, moneyByType);
		}
		if (moneyByType / 1000000L > 0L)
		{
			moneyByType /= 10000L;
			return string.Format(Utils.Wan, moneyByType);
		}
		return moneyByType.ToString();
	}

	/// <summary>
	/// Needs row Component * 1000 + level + 1 to exist, plus a cap check. Component 2 at level 9,
	/// for example, looks up 2010. A MaxLevelUp of 0 or less skips the cap, and a MaxLevelUp of 10
	/// stops levelling at level 10.
	/// </summary>
	public bool CanJieYuanLevelUpNext(int baseId)
	{
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(baseId);
		if (dataById == null)
		{
			return false;
		}
		int nLevel = this.StrengthenLevel[dataById.Component - 1];
		return DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(dataById.Component * 1000 + nLevel + 1) != null && (dataById.MaxLevelUp <= 0 || dataById.MaxLevelUp > nLevel);
	}
}
