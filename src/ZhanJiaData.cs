/*
 * Keeps the client copy of a season-based equipment system: per-season lists of pieces that are
 * either equipped or in a bag, two integral balances, painting reward state, and progress through
 * a chapter mode. Init takes one WELTATROShenWangZhanJingData snapshot, and most lookups go
 * through GetSeasonDataList, which returns that snapshot's BagList or EquipedList. Equip, unequip,
 * decompose and training calls therefore edit those lists in place. Moving a piece between the two
 * lists goes through UpdateShenWangEquipData, which copies the piece into the other list before
 * removing it from its source. The red-point checks and SortBagItem read the same lists together
 * with static tables from DataInstance, and the painting methods need painting data from Init or
 * SysZhanJiaPaintingData before they run.
 */
using System.Collections.Generic;
using Garrevex;

public class ZhanJiaData
{
	/// <summary>
	/// Which list a piece is in, as the list type of GetSeasonDataList: the equipped slots or the bag
	/// (the values of EShenWangEquipOperationType).
	/// </summary>
	public enum EBagType
	{
		BagType_ShenWang_Bag = (int)EShenWangEquipOperationType.emEquipTrain,
		BagType_ShenWangZhanJia_Bag = (int)EShenWangEquipOperationType.emEquipBag,
	}

	/// <summary>
	/// Filled by Init with the season entries that BagList holds at that moment. It shares those
	/// entry objects, so edits to their EquipList show up here too. Season entries created later by
	/// AddZhanJiaItem go only into the total data's BagList, not into this list. IsInBag and the
	/// bag-full count read this list.
	/// </summary>
	private readonly List<WELTATROSeasonData> m_ZhanJiaBagList = new ();

	/// <summary>
	/// Filled by Init with the season entries from EquipedList; GetIsActivationCount counts
	/// IsActivation over this list.
	/// </summary>
	private readonly List<WELTATROSeasonData> m_ZhanJiaEquipList = new ();

	/// <summary>
	/// The -1 on this field and the three below marks "not yet received"; CleanUp restores it and
	/// Init overwrites it.
	/// </summary>
	private long m_CurrGuid = -1;

	private long m_CurrIntegral = -1;

	private long m_PracticeIntegral = -1;

	private int m_CurrSeasonId = -1;

	private bool m_isPlayedMov;

	private WELTATROZhanJiaPainting m_ZhanJiaPaintingData;

	/// <summary>
	/// The snapshot behind every GetSeasonDataList call; GetWELTATROShenWangZhanJingData creates an
	/// empty one when it is null, so lookups made before Init see empty lists rather than null.
	/// </summary>
	private WELTATROShenWangZhanJingData m_TotalData;

	public int m_CSShopId = -1;
	public List<int> m_CSShopItems;
	private int m_CurCSChapterId;
	public bool m_CanNext;
	private bool m_ShowNextBtn;
	public int m_SelfIndex = -1;
	public List<WELTATROZhanJiaPlayerData> m_RankList;
	public string m_SelfServerName = "";
	public bool m_ShowNextSelect;

	/// <summary>
	/// CleanUp runs first and leaves the chapter fields alone, so the two values read from
	/// PlayerPreferenceData afterwards survive every later CleanUp or Init. m_CanNext keeps its
	/// default false until CurCSChapterId is set or SetCanNext runs.
	/// </summary>
	public ZhanJiaData()
	{
		CleanUp();
		m_CurCSChapterId = PlayerPreferenceData.ShenWangZhanJiaCurId;
		m_ShowNextBtn = PlayerPreferenceData.ShowShenWangZhanJiaCSNextBtn;
	}

	public List<WELTATROSeasonData> ZhanJiaBagList => m_ZhanJiaBagList;

	public List<WELTATROSeasonData> ZhanJiaEquipList => m_ZhanJiaEquipList;

	public bool IsPlayedMov
	{
		get => m_isPlayedMov;
		set => m_isPlayedMov = value;
	}

	public long CurrGuid
	{
		get => m_CurrGuid;
		set => m_CurrGuid = value;
	}

	public long CurrIntegral
	{
		get => m_CurrIntegral;
		set => m_CurrIntegral = value;
	}

	public long PracticeIntegral
	{
		get => m_PracticeIntegral;
		set => m_PracticeIntegral = value;
	}

	public int CurrSeasonId
	{
		get => m_CurrSeasonId;
		set => m_CurrSeasonId = value;
	}

	public WELTATROZhanJiaPainting ZhanJiaPaintingData => m_ZhanJiaPaintingData;

	/// <summary>
	/// Resets only the season, integral and painting state; the chapter, shop and rank fields keep
	/// their values.
	/// </summary>
	public void CleanUp()
	{
		m_TotalData = null;
		m_ZhanJiaBagList.Clear();
		m_ZhanJiaEquipList.Clear();
		m_CurrGuid = -1;
		m_CurrIntegral = -1;
		m_PracticeIntegral = -1;
		m_CurrSeasonId = -1;
		m_isPlayedMov = false;
		m_ZhanJiaPaintingData = null;
	}

	/// <summary>
	/// Returns the live EquipList of the first season entry with that id in the chosen list, so
	/// callers that add or remove pieces change the stored data. Returns null when no entry has
	/// that season id.
	/// </summary>
	public List<WELTATROShenWangEquip> GetWELTATROShenWangEquip(int nSeasonId, int nType)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList(nType);
		for (int i = 0; i < seasonDataList.Count; i++)
			if (seasonDataList[i].SeasonId == nSeasonId)
				return seasonDataList[i].EquipList;

		return null;
	}

	/// <summary>
	/// Looks only in the equipped list and returns the first piece whose Component matches, or null
	/// if the season or slot is empty. The red-point checks and SortBagItem use this to test
	/// whether a slot is free.
	/// </summary>
	public WELTATROShenWangEquip GetEquipedZhanJiaByComponent(int seasonid, int component)
	{
		List<WELTATROShenWangEquip> weltaTroShenWangEquip = GetWELTATROShenWangEquip(seasonid, (int)EShenWangEquipOperationType.emEquipTrain);
		if (weltaTroShenWangEquip == null)
		{
			return null;
		}

		for (int i = 0; i < weltaTroShenWangEquip.Count; i++)
			if (weltaTroShenWangEquip[i].Component == component)
				return weltaTroShenWangEquip[i];

		return null;
	}

	/// <summary>
	/// Unlike GetWELTATROShenWangEquip, keeps scanning later entries with the same season id until
	/// a piece with the component is found.
	/// </summary>
	public WELTATROShenWangEquip GetZhanJiaByComponent(int nSeasonId, int nType, int component)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList(nType);
		for (int i = 0; i < seasonDataList.Count; i++)
			if (seasonDataList[i].SeasonId == nSeasonId)
				for (int j = 0; j < seasonDataList[i].EquipList.Count; j++)
					if (seasonDataList[i].EquipList[j].Component == component)
						return seasonDataList[i].EquipList[j];

		return null;
	}

	public WELTATROShenWangEquip GetZhanJiaByGuid(int nSeasonId, int nType, long lGuid)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList(nType);
		for (int i = 0; i < seasonDataList.Count; i++)
			if (seasonDataList[i].SeasonId == nSeasonId)
				for (int j = 0; j < seasonDataList[i].EquipList.Count; j++)
					if (seasonDataList[i].EquipList[j].Guid == lGuid)
						return seasonDataList[i].EquipList[j];

		return null;
	}

	/// <summary>
	/// Returns the season entry itself, and only when it holds a piece with that component.
	/// Training and level lookups rely on this, so a slot with nothing equipped has no level data.
	/// </summary>
	private WELTATROSeasonData GetWELTATROSeasonDataByComponent(int nSeasonId, int nType, int nComponent)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList(nType);
		for (int i = 0; i < seasonDataList.Count; i++)
			if (seasonDataList[i].SeasonId == nSeasonId)
				for (int j = 0; j < seasonDataList[i].EquipList.Count; j++)
					if (seasonDataList[i].EquipList[j].Component == nComponent)
						return seasonDataList[i];

		return null;
	}

	public WELTATROSeasonData GetWELTATROSeasonDataBySeasonId(int nSeasonId, int nType)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList(nType);
		for (int i = 0; i < seasonDataList.Count; i++)
			if (seasonDataList[i].SeasonId == nSeasonId)
				return seasonDataList[i];

		return null;
	}

	/// <summary>
	/// Searches the bag first and falls back to the equipped list, so a guid present in both
	/// resolves to its bag season.
	/// </summary>
	public WELTATROSeasonData GetWELTATROSeasonDataByGuid(long lGuid)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList((int)EShenWangEquipOperationType.emEquipBag);
		for (int i = 0; i < seasonDataList.Count; i++)
			for (int j = 0; j < seasonDataList[i].EquipList.Count; j++)
				if (seasonDataList[i].EquipList[j].Guid == lGuid)
					return seasonDataList[i];

		seasonDataList = GetSeasonDataList((int)EShenWangEquipOperationType.emEquipTrain);
		for (int k = 0; k < seasonDataList.Count; k++)
			for (int i = 0; i < seasonDataList[k].EquipList.Count; i++)
				if (seasonDataList[k].EquipList[i].Guid == lGuid)
					return seasonDataList[k];

		return null;
	}

	public WELTATROSeasonData GetWELTATROSeasonDataByGuid(int nType, long lGuid)
	{
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList(nType);
		for (int i = 0; i < seasonDataList.Count; i++)
			for (int j = 0; j < seasonDataList[i].EquipList.Count; j++)
				if (seasonDataList[i].EquipList[j].Guid == lGuid)
					return seasonDataList[i];

		return null;
	}

	public WELTATROShenWangZhanJingData GetWELTATROShenWangZhanJingData()
	{
		m_TotalData ??= new WELTATROShenWangZhanJingData();
		return m_TotalData;
	}

	/// <summary>
	/// Any nType other than emEquipBag, including emEquipTrain, selects EquipedList.
	/// </summary>
	public List<WELTATROSeasonData> GetSeasonDataList(int nType)
	{
		WELTATROShenWangZhanJingData weltaTroShenWangZhanJingData = GetWELTATROShenWangZhanJingData();
		if (nType != (int)EShenWangEquipOperationType.emEquipBag)
		{
			return weltaTroShenWangZhanJingData.EquipedList;
		}
		else
		{
			return weltaTroShenWangZhanJingData.BagList;
		}
	}

	/// <summary>
	/// Checks only the season entries captured in m_ZhanJiaBagList.
	/// </summary>
	public bool IsInBag(long lGuid)
	{
		for (int i = 0; i < m_ZhanJiaBagList.Count; i++)
			for (int j = 0; j < m_ZhanJiaBagList[i].EquipList.Count; j++)
				if (m_ZhanJiaBagList[i].EquipList[j].Guid == lGuid)
					return true;

		return false;
	}

	/// <summary>
	/// CleanUp runs first so the two lists are emptied before AddRange; without it, a second Init
	/// would append duplicates.
	/// </summary>
	public void Init(WELTATROShenWangZhanJingData vData)
	{
		CleanUp();

		m_TotalData = vData;
		m_ZhanJiaBagList.AddRange(vData.BagList);
		m_ZhanJiaEquipList.AddRange(vData.EquipedList);
		m_CurrGuid = vData.CurrGuid;
		m_CurrIntegral = vData.CurrIntegral;
		m_PracticeIntegral = vData.PracticeIntegral;
		m_CurrSeasonId = vData.CurrSeasonId;
		m_isPlayedMov = vData.IsMov;
		m_ZhanJiaPaintingData = vData.ZhanJiaPaintingData;
	}

	/// <summary>
	/// Merges newly gained pieces into the current season's bag entry and creates that entry when
	/// it is missing.
	/// </summary>
	public void AddZhanJiaItem(List<WELTATROShenWangEquip> list)
	{
		WELTATROSeasonData weltaTroSeasonData = null;
		List<WELTATROSeasonData> seasonDataList = GetSeasonDataList((int)EShenWangEquipOperationType.emEquipBag);
		weltaTroSeasonData = GetWELTATROSeasonDataBySeasonId(m_CurrSeasonId, (int)EShenWangEquipOperationType.emEquipBag);
		if (weltaTroSeasonData == null)
		{
			weltaTroSeasonData = new WELTATROSeasonData();
			weltaTroSeasonData.SeasonId = m_CurrSeasonId;
			seasonDataList.Add(weltaTroSeasonData);
		}

		// Holds the existing practice piece, if any, so incoming practice pieces update its Num
		// instead of adding a second stack. For example, a stored Num of 3 and an incoming Num of
		// 8 leaves one piece with Num 8.
		WELTATROShenWangEquip item = null;
		for (int j = 0; j < weltaTroSeasonData.EquipList.Count; j++)
		{
			if (weltaTroSeasonData.EquipList[j].Component == (int)EShenWangEquipComponent.emPractice)
			{
				item = weltaTroSeasonData.EquipList[j];
				break;
			}
		}

		// Non-practice pieces are always appended; every practice piece in the input overwrites
		// the Num of the same existing stack, so the last one wins.
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].Component == (int)EShenWangEquipComponent.emPractice)
			{
				if (item != null)
				{
					item.Num = list[i].Num;
				}
				else
				{
					weltaTroSeasonData.EquipList.Add(list[i]);
				}
			}
			else
			{
				weltaTroSeasonData.EquipList.Add(list[i]);
			}
		}
		
	}

	/// <summary>
	/// Adds nCount to the current count and compares it with 500. With 499 pieces and nCount 1, 500
	/// is not above 500, so the bag is not full. With 500 pieces, 501 is above the limit, so it is
	/// full.
	/// </summary>
	public bool IsShenWangZhanJiaBagFull(int nCount = 0)
	{
		return GetShenWangBagCount() + nCount > 500;
	}

	/// <summary>
	/// Totals the pieces across every season entry in m_ZhanJiaBagList.
	/// </summary>
	public int GetShenWangBagCount()
	{
		var count = 0;
		for (int i = 0; i <m_ZhanJiaBagList.Count;i++)
		{
			count += m_ZhanJiaBagList[i].EquipList.Count;
		}

		return count;
	}

	/// <summary>
	/// Moves a piece out of the nType list into the other list for the same season. If the
	/// destination has no entry for the season, the method returns before touching either list.
	/// </summary>
	public void UpdateShenWangEquipData(int nSeasonId, int nType, WELTATROShenWangEquip nEquipData)
	{
		// The destination is the opposite of nType: emEquipBag goes to emEquipTrain, and any other
		// type goes to emEquipBag.
		List<WELTATROShenWangEquip> sequipsDataList = GetWELTATROShenWangEquip(nSeasonId,nType == (int)EShenWangEquipOperationType.emEquipBag ? (int)EShenWangEquipOperationType.emEquipTrain: (int)EShenWangEquipOperationType.emEquipBag);
		if (sequipsDataList == null)
		{
			return;
		}

		// Only Guid, TabId and Component are copied into the new piece; other fields such as Num
		// start at their defaults.
		WELTATROShenWangEquip data = new WELTATROShenWangEquip();
		data.Guid = nEquipData.Guid;
		data.TabId = nEquipData.TabId;
		data.Component = nEquipData.Component;
		sequipsDataList.Add(data);
		List<WELTATROShenWangEquip> equipsData = GetWELTATROShenWangEquip(nSeasonId,nType);
		// From the equipped list the piece is removed by Component, meaning the first piece
		// filling that slot. From the bag it is removed by Guid. Both loops return after the first
		// removal.
		if (nType == (int)EShenWangEquipOperationType.emEquipTrain)
		{
			if (equipsData!=null)
			{
				for (int i = 0; i < equipsData.Count; i++)
				{
					if (equipsData[i].Component == nEquipData.Component)
					{
						equipsData.RemoveAt(i);
						return;
					}
				}
			}
			
		}else if (nType == (int)EShenWangEquipOperationType.emEquipBag)
		{
			if (equipsData != null)
			{
				for (int i = 0; i < equipsData.Count; i++)
				{
					if (equipsData[i].Guid == nEquipData.Guid)
					{
						equipsData.RemoveAt(i);
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Equips a bag piece into the equipped slot named by its table row, sending any current
	/// occupant of that slot back to the bag first.
	/// </summary>
	public void EquipZhanJiaItem(int nSeasonId, long lGuid)
	{
		WELTATROShenWangEquip vItem = GetZhanJiaByGuid(nSeasonId, (int)EShenWangEquipOperationType.emEquipBag, lGuid);
		if (vItem == null)
			return;

		Tab_ShenWangZhanJiaEquip occupationTable =
			DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
		if (occupationTable == null)
			return;

		WELTATROShenWangEquip oldItem = GetZhanJiaByComponent(nSeasonId, (int)EShenWangEquipOperationType.emEquipTrain,
			occupationTable.Component);
		// Swapping needs room for one more bag piece; when the bag is full the whole equip is
		// cancelled before anything moves.
		if (oldItem != null)
		{
			if (IsShenWangZhanJiaBagFull(1))
				return;

			// The old occupant leaves first, so the equipped removal-by-component step only meets
			// that piece and not the one about to be added.
			UpdateShenWangEquipData(nSeasonId, (int)EShenWangEquipOperationType.emEquipTrain, oldItem);
		}

		// The slot comes from the table row's Component, which overwrites whatever Component the
		// bag piece carried, before the move copies it.
		vItem.Component = occupationTable.Component;
		UpdateShenWangEquipData(nSeasonId, (int)EShenWangEquipOperationType.emEquipBag, vItem);
		GameManager.gameManager.SoundManager.PlaySoundEffect(23020, 1);
	}
	
	/// <summary>
	/// Sends an equipped piece back to the bag, provided its table row exists and the bag has room
	/// for one more.
	/// </summary>
	public void UnEquipZhanJiaItem(int nSeasonId,long lGuid)
	{
		WELTATROShenWangEquip vItem = GetZhanJiaByGuid(nSeasonId, (int)EShenWangEquipOperationType.emEquipTrain, lGuid);
		if (vItem == null)
			return;

		Tab_ShenWangZhanJiaEquip occupationTable =
			DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
		if (occupationTable == null)
			return;

		if (IsShenWangZhanJiaBagFull(1))
			return;

		// The equipped side is removed by Component, so the piece removed is the first one in that
		// slot of the season.
		UpdateShenWangEquipData(nSeasonId, (int)EShenWangEquipOperationType.emEquipTrain, vItem);

		// For a past season that has become empty, IsActivation is cleared so GetIsActivationCount
		// no longer counts it.
		if (nSeasonId != m_CurrSeasonId)
		{
			WELTATROSeasonData equipData = GetWELTATROSeasonDataBySeasonId(nSeasonId,(int)EShenWangEquipOperationType.emEquipTrain);
			if (equipData!=null && equipData.EquipList.Count<=0)
			{
				equipData.IsActivation = false;
			}
		}
	}

	/// <summary>
	/// Looks in the current season's equipped entry that holds the component. It reads
	/// MakeLevelData when nType is emEquipMake and PracticeLevelData otherwise, and returns the
	/// first row whose EquipPosition equals nComponent, or null.
	/// </summary>
	public WELTATROLevelData GetLevelData(int nType, int nComponent)
	{
		WELTATROSeasonData vDataLst = GetWELTATROSeasonDataByComponent(m_CurrSeasonId,(int)EShenWangEquipOperationType.emEquipTrain,nComponent);
		if (vDataLst == null)
		{
			return null;
		}

		List<WELTATROLevelData> data;
		if (nType == (int)EShenWangEquipTrainType.emEquipMake)
		{
			data = vDataLst.MakeLevelData;
		}
		else
		{
			data = vDataLst.PracticeLevelData;
		}

		WELTATROLevelData levelData = null;
		for (int i = 0; i < data.Count; i++)
		{
			if (data[i].EquipPosition == nComponent)
			{
				levelData = data[i];
				break;
			}
			
		}
		return levelData;
	}

	/// <summary>
	/// Stores a level result and the remaining integral for the current season's equipped entry
	/// holding levelData.EquipPosition. If no such entry exists, neither the level nor the integral
	/// changes.
	/// </summary>
	public void ZhanJiaMakeOrPractice(int nType, int leftIntegral, WELTATROLevelData levelData)
	{
		WELTATROSeasonData vDataLst = GetWELTATROSeasonDataByComponent(m_CurrSeasonId,(int)EShenWangEquipOperationType.emEquipTrain,levelData.EquipPosition);
		if (vDataLst == null)
		{
			return;
		}
	
		List<WELTATROLevelData> data;
		if (nType == (int)EShenWangEquipTrainType.emEquipMake)
		{
			data = vDataLst.MakeLevelData;
			// Making spends m_CurrIntegral and practice spends m_PracticeIntegral; the remaining
			// balance replaces the stored one.
			m_CurrIntegral = leftIntegral;
		}
		else
		{
			data = vDataLst.PracticeLevelData;
			m_PracticeIntegral = leftIntegral;
		}

		// The row for the position is replaced in place when found and appended otherwise, so each
		// position keeps one row.
		bool bUpdate = false;
		for (int i = 0; i < data.Count; i++)
		{
			if (data[i].EquipPosition == levelData.EquipPosition)
			{
				data[i] = levelData;
				bUpdate = true;
				break;
			}
		}

		if (bUpdate == false)
		{
			data.Add(levelData);
		}
		
	}

	/// <summary>
	/// Removes decomposed pieces from one bag season and then stores both new integral balances.
	/// The season is found from decomposeList[0], so the list must hold at least one guid (an empty
	/// list throws there), and only pieces of that season are removed.
	/// </summary>
	public void DeleteZhanJiaItem(List<long> decomposeList, long lCurrIntegral, long lPracticeIntegral)
	{
		WELTATROSeasonData seasonData = GetWELTATROSeasonDataByGuid((int)EShenWangEquipOperationType.emEquipBag, decomposeList[0]);
		if (seasonData == null)
		{
			return;
		}

		// Walks backwards so Remove does not shift indices still to visit. It covers indices
		// Count-1 down to 1 and keeps any piece whose table row is missing.
		for (var index = seasonData.EquipList.Count - 1; index > 0; index--)
		{
			var equip = seasonData.EquipList[index];
			if (equip == null || DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(equip.TabId) == null)
			{
				continue;
			}
			
			if (decomposeList.Contains(equip.Guid))
			{
				seasonData.EquipList.Remove(equip);
			}
		}
		// Any listed guid still in that season's bag with a table row, such as one left at index 0
		// by the walk above, is removed through DelShenWangEquipData.
		for (int i = 0; i < decomposeList.Count; i++)
		{
			WELTATROShenWangEquip vItem = GetZhanJiaByGuid(seasonData.SeasonId, (int)EShenWangEquipOperationType.emEquipBag, decomposeList[i]);
			if (vItem == null)
				continue;

			Tab_ShenWangZhanJiaEquip occupationTable =
				DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
			if (occupationTable == null)
				continue;

			DelShenWangEquipData(seasonData.SeasonId, (int)EShenWangEquipOperationType.emEquipBag, decomposeList[i]);
		}

		// Reached only when the season was found; the integrals are then set even if no piece was
		// removed.
		m_CurrIntegral = lCurrIntegral;
		m_PracticeIntegral = lPracticeIntegral;
	}

	/// <summary>
	/// Removes the first piece with that guid in any entry of the season and returns List.Remove's
	/// result, true; returns false when no piece matches.
	/// </summary>
	public bool DelShenWangEquipData(int nSeasonId, int nType, long nGuid)
	{
		List<WELTATROSeasonData> sequipsDataList = GetSeasonDataList(nType);
		for (int i = 0; i < sequipsDataList.Count; i++)
		{
			if (sequipsDataList[i].SeasonId == nSeasonId)
			{
				for (int j = 0; j < sequipsDataList[i].EquipList.Count; j++)
				{
					if (sequipsDataList[i].EquipList[j].Guid==nGuid)
					{
						 
						return sequipsDataList[i].EquipList.Remove(sequipsDataList[i].EquipList[j]);
					}
				}
			}
		}

		return false;
	}
	/// <summary>
	/// Estimates a piece's combat value from its table attributes, scaled by the season's AttrRatio
	/// and by each attribute's power ratio.
	/// </summary>
	public int GetEquipCombat(WELTATROShenWangEquip vItem)
	{
		// The season comes from the guid (bag first, then equipped), not from the piece; a piece
		// in neither list scores 0.
		WELTATROSeasonData seasonData = GetWELTATROSeasonDataByGuid(vItem.Guid);
		if (seasonData == null) {
			return 0;
		}

		Tab_ShenWangZhanJiaBase tabShenWangZhanJiaBase = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(seasonData.SeasonId);
		if (tabShenWangZhanJiaBase == null)
		{
			return 0;
		}

		// AttrRatio is stored in ten-thousandths: 15000 gives 1.5.
		float attrRatio = tabShenWangZhanJiaBase.AttrRatio / 10000.0f;
		Tab_ShenWangZhanJiaEquip tab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
		if (tab == null) {
			return 0;
		}
		
		float nVaule = 0;
		for (var i = 0; i < tab.AttrIdList.Count; i++)
		{
			var nId = tab.AttrIdList[i];
			// Negative ids are skipped. AttrValueList is read with the same index, so it must be
			// at least as long as AttrIdList.
			if (nId < 0) 
				continue;
				
			// Without a Tab_AttrPowerBase row the multiplier stays 1. A value of 100 with ratio
			// 1.5 and power 2 adds 300.
			var power = 1.0f;
			if (DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nId) != null) 
				power = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nId).Ratio;
			nVaule += tab.AttrValueList[i] * attrRatio * power;
		}

		// Convert.ToInt32 rounds to the nearest integer, with halves going to the even one, so 2.5
		// becomes 2.
		return System.Convert.ToInt32(nVaule);
	}

	/// <summary>
	/// Returns 0 unless the season's equipped entry holds the component. For both list types it
	/// returns the MakeLevel field of the first row at that position.
	/// </summary>
	public int GetLevelByComponent(int seasonId, int type, int nComponent)
	{
		var levelCount = 0;
		WELTATROSeasonData data = GetWELTATROSeasonDataByComponent(seasonId, (int)EShenWangEquipOperationType.emEquipTrain, nComponent);
		if (data == null)
		{
			return levelCount;
		}

		List<WELTATROLevelData> vDataLst;
		if (type == (int)EShenWangEquipTrainType.emEquipMake)
		{
			vDataLst = data.MakeLevelData;
		}
		else
		{
			vDataLst = data.PracticeLevelData;
		}

		if (vDataLst == null || vDataLst.Count == 0)
		{
			return levelCount;
		}
		
		for (int i = 0; i < vDataLst.Count; i++)
		{
			if (vDataLst[i].EquipPosition == nComponent)
			{
				levelCount = vDataLst[i].MakeLevel;
				break;
			}
		}

		return levelCount;
	}

	/// <summary>
	/// Same lookup over a list the caller already holds; null, empty or no match gives 0.
	/// </summary>
	public int GetLevelByComponent(List<WELTATROLevelData> LevelDataLst, int nComponent)
	{
		var levelCount = 0;
		if (LevelDataLst == null || LevelDataLst.Count <= 0)
		{
			return levelCount;
		}

		for (int i = 0; i < LevelDataLst.Count; i++)
		{
			if (LevelDataLst[i].EquipPosition == nComponent)
			{
				return LevelDataLst[i].MakeLevel;
			}
		}

		return levelCount;
	}
	public int GetPracticeItemCount()
	{
		int nCount = 0;
		var seasonData = GetWELTATROSeasonDataBySeasonId(m_CurrSeasonId, (int)EShenWangEquipOperationType.emEquipBag);
		if (seasonData!=null &&	seasonData.EquipList.Count>0)
		{
			// The loop does not stop at a match, so if several practice pieces exist, the Num of
			// the last one is returned.
			for (var i = 0; i < seasonData.EquipList.Count; i++)
			{
				var vItem = seasonData.EquipList[i];
				if (vItem != null && vItem.Component == (int)EShenWangEquipComponent.emPractice)
					nCount = vItem.Num;
			}
		}

		return nCount;
	}

	/// <summary>
	/// Counts only the entries captured in m_ZhanJiaEquipList at Init.
	/// </summary>
	public int GetIsActivationCount()
	{
		int nCount = 0;
		for (int i = 0; i < m_ZhanJiaEquipList.Count; i++)
		{
			if (m_ZhanJiaEquipList[i].IsActivation)
			{
				nCount = nCount + 1;
			}
		}

		return nCount;
	}

	/// <summary>
	/// Turns the activation flag of a past season on or off.
	/// </summary>
	public void OnActivation(int nSeasonId, int nType)
	{
		// Only seasons earlier than the current one can change; the current season and later ones
		// return here.
		if (CurrSeasonId <= nSeasonId)
		{
			return;
		}
		var seasonData = GetWELTATROSeasonDataBySeasonId(nSeasonId, (int)EShenWangEquipOperationType.emEquipTrain);
		if (seasonData == null || seasonData.EquipList.Count <= 0)
		{
			return;
		}
		// Opening is refused once PresetNum.Num2 or more entries are active; closing has no such
		// limit.
		if (nType == (int)EFlagButtonType.emOpen)
		{
			if (GetIsActivationCount() >= PresetNum.Num2)
			{
				return;
			}
		}

		// Any nType other than emOpen clears the flag.
		seasonData.IsActivation = nType == (int)EFlagButtonType.emOpen ? true : false;
	}

	/// <summary>
	/// Counts current-season bag pieces that are neither practice nor ShenBing; ten or more lights
	/// the decompose dot.
	/// </summary>
	public bool IsShowDecomposeRedPoint()
	{
		List<WELTATROShenWangEquip> equipList = GetWELTATROShenWangEquip(CurrSeasonId,(int)EShenWangEquipOperationType.emEquipBag);
		if (equipList==null)
		{
			return false;
		}

		int nCount = 0;
		for (int i = 0; i < equipList.Count; i++)
		{
			if (equipList[i].Component != (int)EShenWangEquipComponent.emPractice && equipList[i].Component != (int)EShenWangEquipComponent.emShenBing)
			{
				nCount = nCount + 1;
			}
		}

		return nCount>= 10 ? true : false;
	}

	/// <summary>
	/// Lights the dot when some slot from 1 to PresetNum.NumberSeven is empty in the current season
	/// and the current-season bag holds a piece for that slot.
	/// </summary>
	public bool IsShowBagRedPoint()
	{
		var bReturn = false;
		List<WELTATROShenWangEquip> equipList = GetWELTATROShenWangEquip(CurrSeasonId,(int)EShenWangEquipOperationType.emEquipBag);
		if (equipList == null)
		{
			return  false;
		}
		
		for (int i = 1; i <= PresetNum.NumberSeven; i++)
		{
			if (GetEquipedZhanJiaByComponent(CurrSeasonId, i)==null)
			{
				for (int j = 0; j < equipList.Count; j++)
				{
					if (equipList[j].Component == i)
					{
						return true;
					}
				}
			}
		
		}
		return bReturn;
	}

	/// <summary>
	/// For each equipped piece of the current season, checks whether the next level of the
	/// requested train type is affordable. A missing table row for the next level, for example past
	/// the last level, never lights the dot.
	/// </summary>
	public bool IsShowTrainRedPointByType(int tabId)
	{
		List<WELTATROShenWangEquip> EquipList = GetWELTATROShenWangEquip(CurrSeasonId, (int)EShenWangEquipOperationType.emEquipTrain);
		if (EquipList == null)
		{
			return false;
		}
		
		for (int i = 0; i < EquipList.Count; i++)
		{
			// The make id is Component * 1000 + level + 1, without the season: component 3 at
			// level 4 looks up 3005.
			var nMakeLevelId = EquipList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, (int)EShenWangEquipTrainType.emEquipMake, EquipList[i].Component) + 1;
			// The practice id adds the season in front: season 2, component 3, level 4 gives
			// 200000 + 3000 + 4 + 1 = 203005.
			var nPracticeLevelId = CurrSeasonId * 100000 + EquipList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, (int)EShenWangEquipTrainType.emEquipPractice, EquipList[i].Component) + 1;
			
			if (tabId == (int)EShenWangEquipTrainType.emEquipMake)
			{
				var vLevelTable = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(nMakeLevelId);
				if (vLevelTable != null)
				{
					if (vLevelTable.CostMakeExp <= CurrIntegral)
						return true;
				}
			}
				

			if (tabId == (int)EShenWangEquipTrainType.emEquipPractice)
			{
				var vLevelTable = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(nPracticeLevelId);
				if (vLevelTable != null)
				{
					// Integral-cost rows compare CostPractice with PracticeIntegral; item-cost
					// rows compare the current season's practice item Num with Exp; other cost
					// types never light the dot.
					if (vLevelTable.CostType == (int)EShenWangEquipConditionType.emEquipConditionIntegral)
					{
						if (vLevelTable.CostPractice <= PracticeIntegral)
							return true;
					}
					else if (vLevelTable.CostType == (int)EShenWangEquipConditionType.emEquipConditionItem)
					{
						if (GetPracticeItemCount() >= vLevelTable.Exp)
							return true;
					}
				}
			}
		}

		return false;
	}
	
	/// <summary>
	/// The same next-level test as IsShowTrainRedPointByType, applied to one piece and one train
	/// type; a null piece returns false.
	/// </summary>
	public bool IsShowTrainItemRedPoint(int tabId, WELTATROShenWangEquip vItem)
	{
		if (vItem == null)
			return false;
		
		if (tabId == (int)EShenWangEquipTrainType.emEquipMake)
		{
			var nMakeLevelId = vItem.Component * 1000 + GetLevelByComponent(CurrSeasonId, (int)EShenWangEquipTrainType.emEquipMake, vItem.Component) + 1;
			var vLevelTable = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(nMakeLevelId);
			if (vLevelTable != null)
			{
				if (vLevelTable.CostMakeExp <= CurrIntegral)
					return true;
			}
		}
		else if (tabId == (int)EShenWangEquipTrainType.emEquipPractice)
		{
			var nPracticeLevelId = CurrSeasonId * 100000 + vItem.Component * 1000 + GetLevelByComponent(CurrSeasonId, (int)EShenWangEquipTrainType.emEquipPractice, vItem.Component) + 1;
			var vLevelTable = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(nPracticeLevelId);
			if (vLevelTable != null)
			{
				if (vLevelTable.CostType == (int)EShenWangEquipConditionType.emEquipConditionIntegral)
				{
					if (vLevelTable.CostPractice <= PracticeIntegral)
						return true;
				}
				else if (vLevelTable.CostType == (int)EShenWangEquipConditionType.emEquipConditionItem)
				{
					if (GetPracticeItemCount() >= vLevelTable.Exp)
						return true;
				}
			}
		}

		return false;
	}
	
	/// <summary>
	/// Runs both the make and the practice test for each equipped piece of the current season and
	/// returns true on the first affordable one.
	/// </summary>
	public bool IsShowTrainRedPoint()
	{
		List<WELTATROShenWangEquip> EquipList = GetWELTATROShenWangEquip(CurrSeasonId, (int)EShenWangEquipOperationType.emEquipTrain);
		if (EquipList==null)
		{
			return false;
		}
		
		for (int i = 0; i < EquipList.Count; i++)
		{
			var nMakeLevelId = EquipList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, (int)EShenWangEquipTrainType.emEquipMake, EquipList[i].Component) + 1;
			Tab_ShenWangZhanJiaMakeLevelUp MakeLevelDataId = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(nMakeLevelId);
			if (MakeLevelDataId != null)
			{
				if (MakeLevelDataId.CostMakeExp <= CurrIntegral)
				{
					return true;
				}
			}
				
			var nPracticeLevelId = CurrSeasonId * 100000 + EquipList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, (int)EShenWangEquipTrainType.emEquipPractice, EquipList[i].Component) + 1;
			Tab_ShenWangZhanJiaPracticeLevelUp PracticelevelDataId = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(nPracticeLevelId);
			if (PracticelevelDataId != null)
			{
				if (PracticelevelDataId.CostType == (int)EShenWangEquipConditionType.emEquipConditionIntegral)
				{
					if (PracticelevelDataId.CostPractice <= PracticeIntegral)
					{
						return true;
					}
				}
				else if (PracticelevelDataId.CostType == (int)EShenWangEquipConditionType.emEquipConditionItem)
				{
					if (GetPracticeItemCount() >= PracticelevelDataId.Exp)
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Applies the bag red-point slot test to every season before the current one.
	/// </summary>
	public bool IsShowAllHistoryTabRedPoint()
	{
		var vList = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
		for (int i = 0; i < vList.Count; i++)
		{
			// Stops at the first row whose Id reaches CurrSeasonId, so it relies on ListData being
			// in ascending Id order.
			if (vList[i].Id >= CurrSeasonId)
			{
				break;
			}
			List<WELTATROShenWangEquip> EquipList = GetWELTATROShenWangEquip(vList[i].Id, (int)EShenWangEquipOperationType.emEquipBag);
			if (EquipList != null)
			{
				for (int j = 1; j <= PresetNum.NumberSeven; j++)
				{
					if (GetEquipedZhanJiaByComponent(vList[i].Id, j) == null)
					{
						for (int k = 0; k < EquipList.Count; k++)
						{
							if (EquipList[k].Component == j)
							{
								return true;
							}
						}
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// The same slot test as IsShowBagRedPoint for one season; the current season always returns
	/// false.
	/// </summary>
	public bool IsShowHistoryTabRedPoint(int seasonId)
	{
		if (seasonId == CurrSeasonId)
		{
			return false;
		}
		
		List<WELTATROShenWangEquip> EquipList = GetWELTATROShenWangEquip(seasonId, (int)EShenWangEquipOperationType.emEquipBag);
		if (EquipList != null)
		{
			for (int j = 1; j <= PresetNum.NumberSeven; j++)
			{
				if (GetEquipedZhanJiaByComponent(seasonId, j) == null)
				{
					for (int k = 0; k < EquipList.Count; k++)
					{
						if (EquipList[k].Component == j)
						{
							return true;
						}
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// A Comparison for List.Sort, where a negative result puts vItem1 first. Pieces without a
	/// table row or a bag season sort after the others.
	/// </summary>
	public int SortBagItem(WELTATROShenWangEquip vItem1, WELTATROShenWangEquip vItem2)
	{
		Tab_ShenWangZhanJiaEquip prop1 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem1.TabId);
		if (prop1 == null)
			return 1;

		Tab_ShenWangZhanJiaEquip prop2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem2.TabId);
		if (prop2 == null)
			return -1;

		WELTATROSeasonData seasonData1 = GetWELTATROSeasonDataByGuid((int)EShenWangEquipOperationType.emEquipBag, vItem1.Guid);
		if (seasonData1 == null)
			return 1;

		WELTATROSeasonData seasonData2 = GetWELTATROSeasonDataByGuid((int)EShenWangEquipOperationType.emEquipBag, vItem2.Guid);
		if (seasonData2 == null)
			return -1;

		// The slot is taken from each table row's Component and checked in the current season, not
		// the piece's own season.
		WELTATROShenWangEquip isEquipedEqui1 = GetEquipedZhanJiaByComponent(CurrSeasonId, prop1.Component);
		WELTATROShenWangEquip isEquipedEqui2 = GetEquipedZhanJiaByComponent(CurrSeasonId, prop2.Component);
		// Current-season pieces whose slot is empty come before all others.
		if (isEquipedEqui1 == null && seasonData1.SeasonId == CurrSeasonId)
		{
			if (isEquipedEqui2 == null && seasonData2.SeasonId == CurrSeasonId)
			{
				// Inside that group, when exactly one of the two pieces is book or practice, it
				// goes after the other. A book against a practice piece falls through to quality.
				if (prop1.Component != prop2.Component)
				{
					if (prop1.Component == (int)EShenWangEquipComponent.emBook && prop2.Component != (int)EShenWangEquipComponent.emPractice)
					{
						return 1;
					}
					else if (prop1.Component == (int)EShenWangEquipComponent.emPractice && prop2.Component != (int)EShenWangEquipComponent.emBook)
					{
						return 1;
					}
					else if (prop2.Component == (int)EShenWangEquipComponent.emBook && prop1.Component != (int)EShenWangEquipComponent.emPractice)
					{
						return -1;
					}
					else if (prop2.Component == (int)EShenWangEquipComponent.emPractice && prop1.Component != (int)EShenWangEquipComponent.emBook)
					{
						return -1;
					}
				}

				// Ties then go by higher Quality first, then lower Component, then higher Stage.
				if (prop1.Quality != prop2.Quality)
				{
					if (prop1.Quality > prop2.Quality)
					{
						return -1;
					}
					else
					{
						return 1;
					}
				}
				else if (prop1.Component != prop2.Component)
				{
					if (prop1.Component > prop2.Component)
					{
						return 1;
					}
					else
					{
						return -1;
					}
				}
				else if (prop1.Stage != prop2.Stage)
				{
					if (prop1.Stage > prop2.Stage)
					{
						return -1;
					}
					else
					{
						return 1;
					}
				}

				return 0;
			}
			else
			{
				return -1;
			}
		}

		// Only vItem2 is in the empty-slot group, so it goes first.
		if (isEquipedEqui2 == null && seasonData2.SeasonId == CurrSeasonId)
		{
			return 1;
		}

		// Outside the group, pieces from newer seasons come first.
		if (seasonData1.SeasonId != seasonData2.SeasonId)
		{
			if (seasonData1.SeasonId > seasonData2.SeasonId)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		else if (prop1.Component != prop2.Component)
		{
			// Within one season, practice pieces come first and book pieces last; the other
			// components then go by higher Quality, lower Component and higher Stage.
			if (prop1.Component == (int)EShenWangEquipComponent.emPractice)
			{
				return -1;
			}
			else if (prop1.Component == (int)EShenWangEquipComponent.emBook)
			{
				return 1;
			}
			else if (prop2.Component == (int)EShenWangEquipComponent.emPractice)
			{
				return 1;
			}
			else if (prop2.Component == (int)EShenWangEquipComponent.emBook)
			{
				return -1;
			}
		}

		if (prop1.Quality != prop2.Quality)
		{
			if (prop1.Quality > prop2.Quality)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		else if (prop1.Component != prop2.Component)
		{
			if (prop1.Component < prop2.Component)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		else if (prop1.Stage != prop2.Stage)
		{
			if (prop1.Stage > prop2.Stage)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}

		return 0;
	}

	/// <summary>
	/// Deducts nCount from the first current-season practice piece that holds at least that many.
	/// With Num 5, nCount 3 leaves 2; nCount 6 changes nothing unless a later practice piece has 6
	/// or more.
	/// </summary>
	public void DelPracticeItem(int nCount)
	{
		var seasonData = GetWELTATROSeasonDataBySeasonId(CurrSeasonId, (int)EShenWangEquipOperationType.emEquipBag);
		if (seasonData!=null && seasonData.EquipList.Count > 0)
		{
			for (int i = 0; i < seasonData.EquipList.Count; i++)
			{
				if (seasonData.EquipList[i].Component==(int)EShenWangEquipComponent.emPractice && nCount<=seasonData.EquipList[i].Num)
				{
					seasonData.EquipList[i].Num -= nCount;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Overwrites both balances with the values passed in.
	/// </summary>
	public void SynchronizeIntegral(long curIntegral, long practiceIntegral)
	{
		m_CurrIntegral = curIntegral;
		m_PracticeIntegral = practiceIntegral;
	}
	
	
	/// <summary>
	/// The setter saves the id to PlayerPreferenceData and recomputes m_CanNext. m_CanNext is true
	/// when the id is at least the mission value under EMD_ZhanJiaCSId.
	/// </summary>
	public int CurCSChapterId {
		get => m_CurCSChapterId;
		set {
			PlayerPreferenceData.ShenWangZhanJiaCurId = value;
			m_CurCSChapterId = value;
			if (m_CurCSChapterId >= GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId))
			{
				m_CanNext = true;
			}
			else
			{
				m_CanNext = false;
			}
		}
	}

	public bool ShowNextBtn {
		get => m_ShowNextBtn;
		set {
			PlayerPreferenceData.ShowShenWangZhanJiaCSNextBtn = value;
			m_ShowNextBtn = value;
		}
	}

	/// <summary>
	/// True only for ids that exist in Tab_ShenWangZhanJiaCsBase and are at or below
	/// GetMaxChapterId.
	/// </summary>
	public bool GetChapterLockState(int nId)
	{
		if (DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(nId) == null)
			return false;
		var nMaxChapterId = GetMaxChapterId();
		
		if (nId <= nMaxChapterId)
			return true;

		return false;
	}
	
	/// <summary>
	/// Reads the current chapter id from mission data and works out the highest chapter reachable
	/// from it.
	/// </summary>
	public int GetMaxChapterId()
	{
		var nResult = 0;
		var nCurMissionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId);
		// An id with no table row falls back to 101001, the same id GetSelectChapterId falls back
		// to.
		if (DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(nCurMissionId) == null)
			return 101001;
		if (nCurMissionId == 109360)
		{
			return 109360;
		}
		// Returns the first row with an ID above the current one, so ListData is expected to be in
		// ascending order; 0 when no later row exists.
		var vList = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.ListData;
		for (int i = 0; i < vList.Count; i++)
		{
			if (vList[i].ID > nCurMissionId)
			{
				return vList[i].ID;
			}
		}
		return nResult;
	}

	/// <summary>
	/// Picks the highest chapter at or below nId whose ZhanJiaAttack and ZhanJiaDefence
	/// requirements are both met by the player's current values.
	/// </summary>
	public int GetSelectChapterId(int nId)
	{
		if (nId == 101001)
		{
			return 101001;
		}
		int nZhanJiaAttack = GameManager.gameManager.PlayerDataPool.AttrData.m_ShenWangZhanJiaAttack;
		int nZhanJiaDefence = GameManager.gameManager.PlayerDataPool.AttrData.m_ShenWangZhanJiaDefence;
		var vList = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.ListData;
		// Walks from the end of the list, so the first match is the highest qualifying row when
		// ListData is ascending; if none qualifies, it returns 101001.
		for (int i = vList.Count - 1; i >= 0; i--)
		{
			if (vList[i].ID <= nId)
			{
				if (vList[i].ZhanJiaAttack <= nZhanJiaAttack && vList[i].ZhanJiaDefence <= nZhanJiaDefence)
				{
					return vList[i].ID;
				}
			}
		}
		return 101001;
	}
	

	/// <summary>
	/// Sends a CG_LookZhanJiaRankAsk request through NetworkSystem.
	/// </summary>
	public void SendLookRankMessage() {
		CG_LookZhanJiaRankAsk mymessage = new CG_LookZhanJiaRankAsk();
		NetworkSystem.Instance.SendMessage(mymessage);
	}

	/// <summary>
	/// Recomputes m_CanNext with the same test as the CurCSChapterId setter, without saving
	/// anything.
	/// </summary>
	public void SetCanNext()
	{
		if (m_CurCSChapterId >= GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId))
		{
			m_CanNext = true;
		}
		else
		{
			m_CanNext = false;
		}
	}
	
	/// <summary>
	/// Needs m_ZhanJiaPaintingData, which CleanUp sets to null, so this and the painting methods
	/// below assume Init or SysZhanJiaPaintingData has already run.
	/// </summary>
	public WELTATROPaintingRewData GetWELTATROPaintingRewData(int nPaintingId)
	{
		
		for (int i = 0; i < m_ZhanJiaPaintingData.PaintingRewDataList.Count; i++)
		{
			if (nPaintingId == m_ZhanJiaPaintingData.PaintingRewDataList[i].TabId)
			{
				return m_ZhanJiaPaintingData.PaintingRewDataList[i];
			}
		}
		// With no stored entry, a new one with num 0 and RewStatus 0 is returned; it is not added
		// to the list, so changes to it are not kept.
		return new WELTATROPaintingRewData(){TabId = nPaintingId,num = 0,RewStatus = 0};
	}

	public void SetPaintingExp(int exp)
	{
		m_ZhanJiaPaintingData.PaintingExp = exp;
	}

	public void SetPaintingLevel(int level)
	{
		m_ZhanJiaPaintingData.PaintingLevel = level;
	}

	/// <summary>
	/// Replaces every stored entry with the same TabId; an unknown TabId is ignored, unlike
	/// SysPaintingMission, which appends it.
	/// </summary>
	public void SetPaintRewData(WELTATROPaintingRewData data)
	{
		for (int i = 0; i < m_ZhanJiaPaintingData.PaintingRewDataList.Count; i++)
		{
			if (data.TabId == m_ZhanJiaPaintingData.PaintingRewDataList[i].TabId)
			{
				m_ZhanJiaPaintingData.PaintingRewDataList[i] = data;
			}
		}
	}

	/// <summary>
	/// For each incoming entry, replaces stored entries with the same TabId, or appends the entry
	/// when none exists.
	/// </summary>
	public void SysPaintingMission(List<WELTATROPaintingRewData> vList)
	{
		for (int i = 0; i < vList.Count; i++)
		{
			bool Temp = false;
			for (int j = 0; j < m_ZhanJiaPaintingData.PaintingRewDataList.Count; j++)
			{
				if (m_ZhanJiaPaintingData.PaintingRewDataList[j].TabId == vList[i].TabId)
				{
					Temp = true;
					m_ZhanJiaPaintingData.PaintingRewDataList[j] = vList[i];
				}
			}

			if (!Temp)
			{
				m_ZhanJiaPaintingData.PaintingRewDataList.Add(vList[i]);
			}
		}
	}
	/// <summary>
	/// Clears and refills the existing lists in place, so references to them held elsewhere stay
	/// valid.
	/// </summary>
	public void SysRewardLevelList(List<int> rewardLevelList, List<int> payRewardLevelList)
	{
		m_ZhanJiaPaintingData.RewardLevelList.Clear();
		m_ZhanJiaPaintingData.RewardLevelList.AddRange(rewardLevelList);

		m_ZhanJiaPaintingData.PayRewardLevelList.Clear();
		m_ZhanJiaPaintingData.PayRewardLevelList.AddRange(payRewardLevelList);
	}

	public void SysPaintingPayId(int RMBid)
	{
		m_ZhanJiaPaintingData.PaintingPayId = RMBid;
	}
	
	public void SysZhanJiaPaintingData(WELTATROZhanJiaPainting vData)
	{
		m_ZhanJiaPaintingData = vData;
	}
	
	/// <summary>
	/// Lights the dot when some unlocked painting level still has an unclaimed reward. Seasons
	/// below 2 never light it.
	/// </summary>
	public bool CheckZhanJiaPaintingRewardRedPoint()
	{
		var bRedPoint = false;
		if (m_CurrSeasonId < 2)
		{
			return bRedPoint;
		}
		
		// Odd seasons use level ids 1 to PaintingLevel and even seasons use 1001 to 1000 +
		// PaintingLevel. Season 3 at level 4 checks 1 to 4; season 4 at level 4 checks 1001 to
		// 1004.
		int SeasonDataType = m_CurrSeasonId % 2 == 1 ? 0 : 1000;
		int maxLevel = m_ZhanJiaPaintingData.PaintingLevel;
		
		var TempLevel = SeasonDataType + 1;
		var MaxLevel = SeasonDataType + maxLevel;
		
		// A PaintingLevel of 0 or less leaves the range empty, so no dot.
		for (int i = TempLevel; i <= MaxLevel; i++)
		{
			if (!m_ZhanJiaPaintingData.RewardLevelList.Contains(i))
			{
				bRedPoint = true;
				break;
			}
			else
			{
				// The paid reward list is checked only when PaintingPayId is positive.
				if (m_ZhanJiaPaintingData.PaintingPayId > 0)
				{
					if (!m_ZhanJiaPaintingData.PayRewardLevelList.Contains(i))
					{
						bRedPoint = true;
						break;
					}
				}
			}
		}
		
		return bRedPoint;
	}

	/// <summary>
	/// Lights the dot when a painting mission has reached its MissNum and its RewStatus is not 1.
	/// </summary>
	public bool CheckZhanJiaPaintingMissionRedPoint(int missType = -1)
	{
		var isTrue = false;
		var vTabList = new List<Tab_ShenWangZhanJiaPaintingMiss>();
		var vTempTabList = DataInstance<Tab_ShenWangZhanJiaPaintingMiss>.Instance.ListData;
		for (int i = 0; i < vTempTabList.Count; i++)
		{
			var vTab = vTempTabList[i];
			// A missType of -1 keeps every row; any other value keeps only rows with that
			// MissTimeType.
			if (vTab.MissTimeType == missType || missType == -1)
			{
				vTabList.Add(vTab);
			}
		}
		// Missions with no stored entry count as num 0, so they can only light the dot when their
		// MissNum is 0 or less.
		for (int i = 0; i < vTabList.Count; i++)
		{
			var temp = GetWELTATROPaintingRewData(vTabList[i].ID);
			var isReward = temp.RewStatus == 1;
			var isCanReward = temp.num >= vTabList[i].MissNum;
			if (!isReward && isCanReward)
			{
				isTrue = true;
				break;
			}
		}

		return isTrue;
	}
}
