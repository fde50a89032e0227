/*
 * Caches the Dreamland config tables in lookup dictionaries and holds the server's Dreamland
 * state, then answers UI queries about heroes, equips, slots, fetters, combat power and red-dot
 * hints from them. UpdateData must run before the queries are useful: the first call builds the
 * three table caches, and each call stores the server's base and fetter records. Base records are
 * keyed by hero id and hold the unlocked equip list, which is sorted on arrival. Combat power is
 * built by merging level and equip-star attributes into parallel id/value lists and summing their
 * power. The hint checks read configs by composite ids such as heroId * 1000 + level and compare
 * their costs against the backpack.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// 幻境在线数据
/// </summary>
public class ShenWangDianData
{
	//英雄类型与当前类型英雄数据列表字典
	private Dictionary<int, List<Tab_HuanJingBase>> m_ShenWangDianHerosDic;
	//英雄标签与当前英雄标签装备数据列表字典
	private Dictionary<int, List<Tab_HuanJingEquip>> m_ShenWangDianHeroEquipsDic;
	//英雄装配孔类型与当前装配孔类型标签装配孔数据列表字典
	private Dictionary<int, List<Tab_HuanJingEquipSlot>> m_ShenWangHeroEquipSlotDic;

	//幻境系统数据
	private WELTATRODreamland m_DreamlandData;

	/// <summary>
	/// Server base record per hero, keyed by the record's TabId, which the getters below treat as
	/// the hero id; a later record with the same TabId replaces the earlier one.
	/// </summary>
	private Dictionary<int, WELTATRODreamlandBase> m_DreamlandBaseDic;
	/// <summary>
	/// Keyed by the fetter row's Group and holding the config row of the current fetter level, so
	/// the level is read from the row and not stored separately.
	/// </summary>
	private Dictionary<int, Tab_HuanJingJiBan> m_DreamlandFetterDic;

	/// <summary>
	/// Resolves the backpack through GameManager on every access instead of caching it.
	/// </summary>
	private CItemContainer MyBag
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.BackPack;
		}
	}

	/// <summary>
	/// All caches start empty; the three table dictionaries are filled lazily on the first
	/// UpdateData call.
	/// </summary>
	public ShenWangDianData()
	{
		m_DreamlandBaseDic = new Dictionary<int, WELTATRODreamlandBase>();
		m_DreamlandFetterDic = new Dictionary<int, Tab_HuanJingJiBan>();

		m_ShenWangDianHerosDic = new Dictionary<int, List<Tab_HuanJingBase>>();
		m_ShenWangDianHeroEquipsDic = new Dictionary<int, List<Tab_HuanJingEquip>>();
		m_ShenWangHeroEquipSlotDic = new Dictionary<int, List<Tab_HuanJingEquipSlot>>();
	}

	/// <summary>
	/// 根据所有英雄数据信息根据类型进行分类 - 然后在存储在新创建的数据结构Dic中（界面展示时不用重新分类，提升效率）
	/// </summary>
	private void SetShenWangDianHerosTableData()
	{
		// Groups every hero row by Type in table order; two heroes of Type 2 end up in one list
		// under key 2.
		List<Tab_HuanJingBase> heroData = DataInstance<Tab_HuanJingBase>.Instance.ListData;

		for (int i = 0; i < heroData.Count; i++)
		{
			if (m_ShenWangDianHerosDic.ContainsKey(heroData[i].Type))
			{
				m_ShenWangDianHerosDic[heroData[i].Type].Add(heroData[i]);
			}
			else
			{
				List<Tab_HuanJingBase> tempData = new List<Tab_HuanJingBase>();

				tempData.Add(heroData[i]);

				m_ShenWangDianHerosDic.Add(heroData[i].Type, tempData);
			}
		}
	}

	/// <summary>
	/// 按照类型获取所对应的界面展示数据信息
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public List<Tab_HuanJingBase> GetHerosByType(int type)
	{
		// The cached list itself is returned, so a caller that changes it changes the cache for
		// every later caller.
		if (m_ShenWangDianHerosDic.ContainsKey(type))
		{
			return m_ShenWangDianHerosDic[type];
		}

		return null;
	}

	/// <summary>
	/// 根据所有装备数据信息进行分类 - 然后在存储在新创建的数据结构Dic中（界面展示时不用重新分类，提升效率）
	/// </summary>
	private void SetShenWangDianHeroEquipTableData()
	{
		// For each hero row, reads a '|'-separated equip id string; for example "101|102||103"
		// yields three ids, because the empty segment is dropped.
		List<Tab_HuanJingBase> heroData = DataInstance<Tab_HuanJingBase>.Instance.ListData;

		for (int i = 0; i < heroData.Count; i++)
		{
			int heroId = heroData[i].Id;

			string strEquipIds = heroData[i].HuanJingEquip;
			string[] arrEquipIds = strEquipIds.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			for (int j = 0; j < arrEquipIds.Length; j++)
			{
				// Each non-empty segment of HuanJingEquip must parse as an int; empty segments are
				// dropped by the split. Ids with no table row are skipped below.
				int equipId = int.Parse(arrEquipIds[j]);

				Tab_HuanJingEquip huanJingEquip = DataInstance<Tab_HuanJingEquip>.Instance.GetDataById(equipId);

				if (huanJingEquip != null)
				{
					if (m_ShenWangDianHeroEquipsDic.ContainsKey(heroId))
					{
						m_ShenWangDianHeroEquipsDic[heroId].Add(huanJingEquip);
					}
					else
					{
						List<Tab_HuanJingEquip> tempData = new List<Tab_HuanJingEquip>();

						tempData.Add(huanJingEquip);

						m_ShenWangDianHeroEquipsDic.Add(heroId, tempData);
					}
				}
			}

			// A hero row with no valid equip has no entry and is skipped. Sorting happens once per hero
			// after its equips are added, ordered ascending by the summed Modle of linked heroes.
			if (m_ShenWangDianHeroEquipsDic.ContainsKey(heroId))
			{
				m_ShenWangDianHeroEquipsDic[heroId].Sort(ShenWangEquipListSortFunc);
			}
		}
	}

	/// <summary>
	/// 根据英雄标签获取所有的属于此英雄的装备数据信息
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public List<Tab_HuanJingEquip> GetEquipDataList(int heroId)
	{
		if (m_ShenWangDianHeroEquipsDic.ContainsKey(heroId))
		{
			return m_ShenWangDianHeroEquipsDic[heroId];
		}

		return null;
	}

	/// <summary>
	/// 基于英雄装配孔表 根据装配类型进行分类 
	/// 数据结构中会按照装配孔中的装配顺序进行装配孔填充
	/// </summary>
	private void SetEquipSlotTableData()
	{
		// Groups slot rows by HuanJingBaseId, then sorts each group by Slot ascending so list
		// position i is the i-th slot, which GetHeroEquipSlotCfg relies on.
		List<Tab_HuanJingEquipSlot> slotData = DataInstance<Tab_HuanJingEquipSlot>.Instance.ListData;

		Tab_HuanJingEquipSlot huanJingEquipSlot;
		for (int i = 0; i < slotData.Count; i++)
		{
			huanJingEquipSlot = slotData[i];
			if (m_ShenWangHeroEquipSlotDic.ContainsKey(huanJingEquipSlot.HuanJingBaseId))
			{
				m_ShenWangHeroEquipSlotDic[huanJingEquipSlot.HuanJingBaseId].Add(huanJingEquipSlot);
			}
			else
			{
				List<Tab_HuanJingEquipSlot> tempData = new List<Tab_HuanJingEquipSlot>();

				tempData.Add(huanJingEquipSlot);

				m_ShenWangHeroEquipSlotDic.Add(huanJingEquipSlot.HuanJingBaseId, tempData);
			}
		}

		//排序
		foreach (int heroId in m_ShenWangHeroEquipSlotDic.Keys) 
		{
			m_ShenWangHeroEquipSlotDic[heroId].Sort((Tab_HuanJingEquipSlot a, Tab_HuanJingEquipSlot b) => { return a.Slot.CompareTo(b.Slot);});
		}
	}

	/// <summary>
	/// 基于英雄装配孔表 获取当前的数据配置数量（主要用于装配孔UI）
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public int GetHeroEquipSlotTotalCount(int heroId)
	{
		// A hero with no configured slots and a hero with exactly one slot both report 1, so
		// callers cannot tell these cases apart from this value.
		if (m_ShenWangHeroEquipSlotDic.ContainsKey(heroId))
		{
			return m_ShenWangHeroEquipSlotDic[heroId].Count;
		}

		return 1; // 无配置默认设置1个防止数据配置错误导致崩溃
	}

	/// <summary>
	/// 基于英雄装配孔表 获取装配孔配置数据信息（主要用于装配孔UI）
	/// </summary>
	public Tab_HuanJingEquipSlot GetHeroEquipSlotCfg(int heroId, int curCount)
	{
		// curCount is a zero-based index into the slot list sorted by Slot and must be below
		// GetHeroEquipSlotTotalCount; a hero without slot rows returns null.
		if (m_ShenWangHeroEquipSlotDic.ContainsKey(heroId))
		{
			return m_ShenWangHeroEquipSlotDic[heroId][curCount];
		}

		return null;
	}

	/// <summary>
	/// 更新后端下发的幻境数据
	/// </summary>
	/// <param name="datas"></param>
	public void UpdateData(WELTATRODreamland datas)
	{
		// Each cache is built only while it is empty, so later calls reuse it; a table that yields
		// no entries is scanned again on every call.
		if (m_ShenWangDianHerosDic.Count == 0)
		{
			//根据英雄类型进行分类
			SetShenWangDianHerosTableData();
		}

		if (m_ShenWangDianHeroEquipsDic.Count == 0)
		{
			//根据装备类型进行分类
			SetShenWangDianHeroEquipTableData();
		}

		if (m_ShenWangHeroEquipSlotDic.Count == 0)
		{
			//根据装配类型进行分类
			SetEquipSlotTableData();
		}

		// The new snapshot replaces the old reference, but the base and fetter dictionaries are
		// only added to or overwritten and never cleared, so entries missing from this snapshot
		// keep their earlier values.
		m_DreamlandData = datas;

		if (m_DreamlandData != null)
		{
			//基础信息
			if (m_DreamlandData.Base != null)
			{
				for (int i = 0; i < m_DreamlandData.Base.Count; i++)
				{
					UpdateDreamlandBaseData(m_DreamlandData.Base[i]);
				}
			}
			else
			{
				LogModule.ErrorLog("m_DreamlandData.Base Is Null.");
			}

			//羁绊信息
			if (m_DreamlandData.Fetter != null)
			{
				for (int i = 0; i < m_DreamlandData.Fetter.Count; i++)
				{
					UpdateDreamlandFetterData(m_DreamlandData.Fetter[i]);
				}
			}
			else
			{
				LogModule.ErrorLog("m_DreamlandData.Fetter Is Null.");
			}
		}
		else
		{
			LogModule.ErrorLog("m_DreamlandData Is Null.");
		}
	}

	/// <summary>
	/// 更新玩家解锁激活的英雄数据
	/// </summary>
	/// <param name="baseData"></param>
	public void UpdateDreamlandBaseData(WELTATRODreamlandBase baseData)
	{
		//激活的幻境装备数据排序功能
		baseData.LockEquip.Sort((WELTATRODreamlandLockEquip a, WELTATRODreamlandLockEquip b)=> 
		{
            if (a.Level != b.Level)
            {
				return -a.Level.CompareTo(b.Level);
			}

			Tab_HuanJingEquip tabA = DataInstance<Tab_HuanJingEquip>.Instance.GetDataById(a.TabId);
			Tab_HuanJingEquip tabB = DataInstance<Tab_HuanJingEquip>.Instance.GetDataById(b.TabId);

			return ShenWangEquipListSortFunc(tabA, tabB);
		});

		// The indexer assignment alone would also add a missing key; both branches leave exactly
		// one record per TabId.
		if (m_DreamlandBaseDic.ContainsKey(baseData.TabId))
		{
			m_DreamlandBaseDic[baseData.TabId] = baseData;
		}
		else
		{
			m_DreamlandBaseDic.Add(baseData.TabId, baseData);
		}
	}

	/// <summary>
	/// 更新玩家解锁激活的羁绊数据
	/// </summary>
	/// <param name="fetterData"></param>
	public void UpdateDreamlandFetterData(WELTATRODreamlandFetter fetterData)
	{
		// Records whose TabId has no fetter row are ignored. Otherwise the row is stored under its
		// Group, so a higher-level row of the same group replaces the lower one.
		Tab_HuanJingJiBan tabData = DataInstance<Tab_HuanJingJiBan>.Instance.GetDataById(fetterData.TabId);
		if(tabData == null)
		{
			return;
		}

		if (m_DreamlandFetterDic.ContainsKey(tabData.Group))
		{
			m_DreamlandFetterDic[tabData.Group] = tabData;
		}
		else
		{
			m_DreamlandFetterDic.Add(tabData.Group, tabData);
		}
    }

	#region 上半部分 - 英雄种类等级等信息

	/// <summary>
	/// 获取英雄等级数据
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public int GetGroupHeroBaseLevel(int heroId)
	{
		// Heroes with no server record count as level 0, which CheckShenWangHeroIsActive reads as
		// not active.
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return 0;
		}

		return m_DreamlandBaseDic[heroId].Level;
	}

	/// <summary>
	/// 获取英雄传奇技能等级数据
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public int GetGroupHeroBaseSkillLevel(int heroId)
	{
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return 0;
		}

		return m_DreamlandBaseDic[heroId].SkillLevel;
	}

	/// <summary>
	/// 获取英雄解锁装配孔数量
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public int GetGroupHeroBaseSlotCount(int heroId)
	{
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return 0;
		}

		return m_DreamlandBaseDic[heroId].UnLockCount;
	}

	/// <summary>
	/// 检查英雄 - 是否已激活
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public bool CheckShenWangHeroIsActive(int heroId)
	{
		return GetGroupHeroBaseLevel(heroId) > 0;
	}

	/// <summary>
	/// 获取羁绊等级
	/// </summary>
	/// <param name="vGroupId"></param>
	/// <returns></returns>
	public int GetGroupFetterLevel(int vGroupId)
	{
		if (m_DreamlandFetterDic.ContainsKey(vGroupId))
		{
			return m_DreamlandFetterDic[vGroupId].HuanJingJiBanLv;
		}
		
		return 0;
	}

	/// <summary>
	/// 获取羁绊配置
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public Tab_HuanJingJiBan GetGroupFetterLevelCfg(int id)
	{
        // The stored key is the group id times 1000; for example id 3 looks up key 3000, the same
        // key CheckGroupHeroHint builds for the fetter check.
        int groupId = id * 1000;
		if (m_DreamlandFetterDic.ContainsKey(groupId))
		{
			return m_DreamlandFetterDic[groupId];
		}

		return null;
    }

	/// <summary>
	/// 获取类型组战力值
	/// </summary>
	/// <param name="groupId"></param>
	/// <returns></returns>
	public long GetGroupCombatValue(int groupId)
	{
		// Collects level and equip attributes of every hero of this type into one merged pair of
		// lists, so each attribute id is converted to power once for the whole group.
		List<Tab_HuanJingBase> listHeros = GetHerosByType(groupId);

		List<int> tempAttrIdList = MyListPool<int>.Get();
		List<int> tempAttrValueList = MyListPool<int>.Get();

		if (listHeros != null)
		{
			for (int i = 0; i < listHeros.Count; i++)
			{
				GetOneHeroUpAttrList(listHeros[i].Id, ref tempAttrIdList, ref tempAttrValueList);
				GetOneHeroEquipAttrList(listHeros[i].Id, ref tempAttrIdList, ref tempAttrValueList);
			}
		}

		long totalCombat = GetCombat(tempAttrIdList, tempAttrValueList);

		// The pooled lists go back to the pool only after GetCombat has finished reading them.
		MyListPool<int>.Recycle(tempAttrIdList);
		MyListPool<int>.Recycle(tempAttrValueList);

		return totalCombat;
	}

	/// <summary>
	/// 获取神王殿英雄战力信息（升级 + 装备属性 影响）
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public long GetShenWangHeroCombatValue(int heroId)
	{
		// Uses fresh lists rather than the pool; the same merge and power sum as the group
		// version, limited to one hero.
		List<int> attrDataList = new List<int>();
		List<int> attrValueList = new List<int>();

		GetOneHeroUpAttrList(heroId, ref attrDataList, ref attrValueList);

		GetOneHeroEquipAttrList(heroId, ref attrDataList, ref attrValueList);

		return GetCombat(attrDataList,attrValueList);
	}

	/// <summary>
	/// Sums the power of each id/value pair as a float and truncates the total to long; the two
	/// lists must be the same length and aligned by index.
	/// </summary>
	private long GetCombat(List<int> vAttrIdList, List<int> vAttrValueList)
	{
		float totalCombat = 0;
		for (int i = 0; i < vAttrIdList.Count; i++)
		{
			totalCombat += UIManager.GetNewAttrPower(vAttrValueList[i], vAttrIdList[i]);
		}

		return (long)totalCombat;
	}

	/// <summary>
	/// 获取某个英雄解锁坑位的数据
	/// </summary>
	public List<WELTATRODreamlandLockEquip> GetShenWangHeroActiveEquipList(int heroId)
	{
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return null;
		}

		// Returns the server's own list, already sorted by UpdateDreamlandBaseData, not a copy.
		return m_DreamlandBaseDic[heroId].LockEquip;
	}

	/// <summary>
	/// 获取某个英雄当前装备的装备数量
	/// </summary>
	public int GetShenWangHeroEquipedEquipCount(int heroId)
	{
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return 0;
		}

		int count = 0;
		// Counts only entries flagged IsEquip, so unlocked but unequipped equips are excluded.
		for (int i = 0; i < m_DreamlandBaseDic[heroId].LockEquip.Count; i++)
		{
			if (m_DreamlandBaseDic[heroId].LockEquip[i].IsEquip)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// 获取神王殿装备的激活数据
	/// </summary>
	/// <param name="heroId"></param>
	/// <param name="id"></param>
	/// <returns></returns>
	public WELTATRODreamlandLockEquip GetShenWangEquipData(int heroId, int id)
	{
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return null;
		}

		// Linear search by equip table id; the first match is returned and null means the equip is
		// not unlocked for this hero.
		List<WELTATRODreamlandLockEquip> listData = m_DreamlandBaseDic[heroId].LockEquip;

		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].TabId == id)
			{
				return listData[i];
			}
		}

		return null;
	}

	/// <summary>
	/// 检查某个装备信息是否激活
	/// </summary>
	/// <param name="heroId"></param>
	/// <param name="id"></param>
	/// <returns></returns>
	public bool CheckShenWangEquipIsActive(int heroId, int id)
	{
		if (!m_DreamlandBaseDic.ContainsKey(heroId))
		{
			return false;
		}

		List<WELTATRODreamlandLockEquip> listData = m_DreamlandBaseDic[heroId].LockEquip;

		for(int i = 0 ; i < listData.Count ; i++)
		{
			if(listData[i].TabId == id)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 获取英雄装备所有拥有的总体星级数 (主要用于类型羁绊计算装备星级是否满足要求)
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public int GetGroupHeroEquipAllStarCount(int heroId)
	{
		int totalStarCount = 0;

		List<WELTATRODreamlandLockEquip> listData = GetShenWangHeroActiveEquipList(heroId);

		if (listData != null)
		{
			Tab_HuanJingEquipStar starInfo;
			for (int i = 0; i < listData.Count; i++)
			{
				// Level 0 entries add no stars. Star rows use equipId * 100 + level, for example
				// equip 121 at level 3 reads row 12103, and a missing row adds nothing.
				if (listData[i].Level != 0)
				{
					starInfo = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(listData[i].TabId * 100 + listData[i].Level);
					if (starInfo != null)
					{
						totalStarCount += starInfo.HuanJingEquipStar;
					}
				}
			}
		}

		return totalStarCount; 
	}

	#endregion

	#region 公共方法

	/// <summary>
	/// 装备排序方法
	/// </summary>
	/// <param name="vTabA"></param>
	/// <param name="vTabB"></param>
	/// <returns></returns>
	public int ShenWangEquipListSortFunc(Tab_HuanJingEquip vTabA, Tab_HuanJingEquip vTabB)
	{
		// A null table row sorts with value 0, so it sorts before any row whose linked heroes have
		// a positive Modle sum.
		int indexValueA = 0;
		int indexValueB = 0;

		if (vTabA != null)
		{
			indexValueA = GetShenWangEquipSortIndexValue(vTabA);
		}

		if (vTabB != null)
		{
			indexValueB = GetShenWangEquipSortIndexValue(vTabB);
		}

		return indexValueA.CompareTo(indexValueB);
	}

	public int GetShenWangEquipSortIndexValue(Tab_HuanJingEquip vTab)
	{
		int indexValue = 0;

		Tab_HuanJingBase heroInfo;

		int heroId;
		// Adds the Modle of each linked hero that has a table row and skips unknown ids; two
		// linked heroes with Modle 5 and 7 give 12.
		for (int i = 0; i < vTab.HuanJingBaseIdList.Count; i++)
		{
			heroId = vTab.HuanJingBaseIdList[i];
			heroInfo = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(heroId);

			if(heroInfo != null)
			{
				indexValue += heroInfo.Modle;
			}
		}

		return indexValue;
	}

	#endregion

	#region 属性信息相关

	/// <summary>
	/// 获取某个英雄的升级属性总值
	/// </summary>
	/// <param name="heroId"></param>
	/// <param name="vAttrIdList"></param>
	/// <param name="vAttrValueList"></param>
	public void GetOneHeroUpAttrList(int heroId, ref List<int> vAttrIdList, ref List<int> vAttrValueList)
	{
		// Heroes below level 1 contribute no attributes. The level row id is heroId * 1000 +
		// level, for example hero 12 at level 5 reads row 12005.
		int heroLevel = GetGroupHeroBaseLevel(heroId);
		if (heroLevel <= 0)
		{
			return;
		}

		Tab_HuanJingLevel levelInfo = DataInstance<Tab_HuanJingLevel>.Instance.GetDataById(heroId * 1000 + heroLevel);

		if (levelInfo == null)
		{
			return;
		}

		CheckAttrList(levelInfo.AttrIdList, levelInfo.AttrValueList, ref vAttrIdList, ref vAttrValueList);
    }

	/// <summary>
	/// 获取某个英雄的装备属性总值
	/// </summary>
	/// <param name="heroId"></param>
	/// <param name="vAttrIdList"></param>
	/// <param name="vAttrValueList"></param>
	public void GetOneHeroEquipAttrList(int heroId, ref List<int> vAttrIdList, ref List<int> vAttrValueList)
	{
		// Every unlocked equip adds its star-row attributes, including level 0 entries when a row
		// exists for equipId * 100.
		List<WELTATRODreamlandLockEquip> listActiveEquips = GetShenWangHeroActiveEquipList(heroId);
		if(listActiveEquips != null)
		{
			int equipId;
			Tab_HuanJingEquipStar starCfg;
			for(int i = 0; i < listActiveEquips.Count; i++)
			{
				equipId = listActiveEquips[i].TabId;
                starCfg = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(equipId * 100 + listActiveEquips[i].Level);

				if (starCfg != null)
				{
					CheckAttrList(starCfg.AttrIdList, starCfg.AttrValueList, ref vAttrIdList, ref vAttrValueList);
				}
			}
		}
	}

	/// <summary>
	/// 筛选是否是空值 - 若当前属性不为空则进行属性值累加
	/// </summary>
	/// <param name="ids"></param>
	/// <param name="values"></param>
	/// <param name="vAttrIdList"></param>
	/// <param name="vAttrValueList"></param>
	private void CheckAttrList(List<int> ids, List<int> values, ref List<int> vAttrIdList, ref List<int> vAttrValueList)
	{
		// Negative ids are skipped as empty slots, and an id already present has its value added
		// in place. For example, lists [5] and [10] plus ids [5, -1, 7] with values [3, 9, 4]
		// become [5, 7] and [13, 4].
		for (int i = 0; i < ids.Count; i++)
		{
			if (ids[i] >= 0)
			{
				if (vAttrIdList.Contains(ids[i]))
				{
					int vIndex = vAttrIdList.IndexOf(ids[i]);

					vAttrValueList[vIndex] += values[i];
				}
				else
				{
					vAttrIdList.Add(ids[i]);
					vAttrValueList.Add(values[i]);
				}
			}
		}
	}

	#endregion

	#region 红点信息

	/// <summary>
	/// 检查神王殿各个位置是否有红点 - 羁绊 - 升级 - 传说技能 - 装备
	/// </summary>
	/// <returns></returns>
	public bool CheckShenWangDianHint()
	{
        // Stops at the first type whose hint check is true, so later types are not evaluated.
        List<Tab_HuanJingType> groups = DataInstance<Tab_HuanJingType>.Instance.ListData;

        for (int i = 0; i < groups.Count; i++)
		{
			if (CheckGroupHeroHint(groups[i].Id))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 检查类型的节点红点
	/// </summary>
	/// <param name="groupId"></param>
	/// <returns></returns>
	public bool CheckGroupHeroHint(int groupId)
	{
		// Builds the fetter group key as groupId * 1000, matching the keys stored by
		// UpdateDreamlandFetterData; only result 0 (ready to level up) counts as a red dot, and it
		// wins before any hero is checked.
		if (CheckGroupFetterHint(groupId * 1000) == 0)
		{
			return true;
		}

		List<Tab_HuanJingBase> listHeros = GetHerosByType(groupId);

		if (listHeros != null)
		{
			int heroId;
			for (int i = 0; i < listHeros.Count; i++)
			{
				heroId = listHeros[i].Id;
				if (CheckOneHeroRedPoint(heroId))
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// 检查某个英雄是否有红点 - ( 升级 - 传奇 - 装备 )
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public bool CheckOneHeroRedPoint(int heroId)
	{
		// Checks run in order level, legend skill, equips, and the first that is ready stops the
		// rest.
		if (CheckShenWangHeroUpHint(heroId) == 0)
		{
			return true;
		}

		if (CheckShenWangHeroLegendSkillHint(heroId) == 0)
		{
			return true;
		}

		if (CheckShenWangHeroEquipHint(heroId))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// 检查某个英雄的升级节点是否有红点
	/// 返回值 :-1 无配置 0 可升级 1 满级 2 材料不足
	/// </summary>
	public int CheckShenWangHeroUpHint(int heroId)
	{
		int currentLevel = GetGroupHeroBaseLevel(heroId);
		// An inactive hero reads the level 0 row, heroId * 1000, so its activation cost is checked
		// the same way as a level-up cost.
		Tab_HuanJingLevel levelCfg = DataInstance<Tab_HuanJingLevel>.Instance.GetDataById(heroId * 1000 + currentLevel);

		if (levelCfg == null)
		{
			return -1;
		}

		// A BreakThrough of -1 or below marks the top level, which reports full before any cost is
		// checked.
		if (levelCfg.BreakThrough <= -1)
		{
			return 1; // 满级拉 （ 无下一级数据 ）
		}

		int costId;
		for (int i = 0; i < levelCfg.CostItemIdList.Count; i++)
		{
			costId = levelCfg.CostItemIdList[i];
			// Cost lists are parallel; negative item ids are skipped, and any single shortfall
			// reports missing materials.
			if (costId >= 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(costId) < levelCfg.CostItemCountList[i])
			{
				return 2; // 道具数量不足 （ 想升级但是材料不够 ）
			}
		}

		return 0; // 可升级 （ 升级提示 - 条件满足 ）
	}

	/// <summary>
	/// 检查某个英雄的传奇技能升级是否有红点
	/// 返回值 :0 可升级 1 满级 2 无当前等级配置 3 材料不足 4 英雄未激活
	/// </summary>
	public int CheckShenWangHeroLegendSkillHint(int heroId)
	{
		if (!CheckShenWangHeroIsActive(heroId))
		{
			return 4;
		}

		int currentLevel = GetGroupHeroBaseSkillLevel(heroId);

		// Skill rows use heroId * 100 + level. A missing next row means the skill is at its top
		// level, and that check comes before the current row is read.
		Tab_HuanJingSkill skillNextInfo = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(heroId * 100 + currentLevel + 1);
		if (skillNextInfo == null)
		{
			return 1;
		}

		Tab_HuanJingSkill skillCurInfo = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(heroId * 100 + currentLevel);
		if (skillCurInfo == null)
		{
			return 2;
		}

		int costId;
		// The cost to reach the next level is read from the current level's row.
		for (int i = 0; i < skillCurInfo.CostItemIdList.Count; i++)
		{
			costId = skillCurInfo.CostItemIdList[i];
			if (costId >= 0 && MyBag.GetItemCountByDataId(costId) < skillCurInfo.CostItemCountList[i])
			{
				return 3; //道具数量不足
			}
		}

		return 0; // 可升级
	}

	/// <summary>
	/// 检查某个英雄下所有装备的是否有红点（ 激活 - 升级 ）
	/// </summary>
	public bool CheckShenWangHeroEquipHint(int heroId)
	{
		List<Tab_HuanJingEquip> listEquips = GetEquipDataList(heroId);

		if (listEquips != null)
		{
			// Only result 0 from CheckOneEquipHint counts; the other codes mean no red dot.
			for (int i = 0; i < listEquips.Count; i++)
			{
				if (CheckOneEquipHint(listEquips[i]) == 0)
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// 检查某个装备是否有红点 ( 激活 - 升级 )
	/// 返回值 - 0 红点 [ 能激活 - 升级 ]  2 不可升级 3 关联英雄未激活 4 已满星
	/// </summary>
	public int CheckOneEquipHint(Tab_HuanJingEquip vTab)
	{
		// The owning hero is the equip id integer-divided by 10; for example equip 123 belongs to
		// hero 12.
		int heroId = vTab.ID / 10;
		WELTATRODreamlandLockEquip lockEquipData = GetShenWangEquipData(heroId, vTab.ID);
		if (lockEquipData == null)
		{
			// An equip that is not unlocked needs every linked hero with a non-negative id to be
			// active before its level 0 activation cost is checked.
			for (int i = 0; i < vTab.HuanJingBaseIdList.Count; i++)
			{
				if (vTab.HuanJingBaseIdList[i] >= 0 && !CheckShenWangHeroIsActive(vTab.HuanJingBaseIdList[i]))
				{
					return 3;
				}
			}

			if (CheckOneEquipCanUpStar(vTab.ID, 0))
			{
				return 0;
			}
		}
		else
		{
			Tab_HuanJingEquipStar star = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(vTab.ID * 100 + lockEquipData.Level);
			// A first cost id below zero in the current star row marks the equip as fully starred.
			if (star.CostItemIdList[0] < 0)
			{
				return 4;
			}

			if (CheckOneEquipCanUpStar(vTab.ID, lockEquipData.Level))
			{
				return 0;
			}
		}

		return 2; // 不可升级
	}

	/// <summary>
	/// 检查某个装备能否升级（ 在装备可以升级的前提下 ）
	/// </summary>
	public bool CheckOneEquipCanUpStar(int equipId, int currentLevel)
	{
		// The row at the given level holds the cost of the next step, so level 0 gives the
		// activation cost. A missing row means no upgrade.
		Tab_HuanJingEquipStar starNextInfo = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(equipId * 100 + currentLevel);
		if (starNextInfo == null)
		{
			return false; //无配置
		}

		int costId;
		for (int i = 0; i < starNextInfo.CostItemIdList.Count; i++)
		{
			costId = starNextInfo.CostItemIdList[i];
			if (costId >= 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(costId) < starNextInfo.CostItemCountList[i])
			{
				return false; //道具不足
			}
		}

		return true;
	}

	/// <summary>
	/// 检查某个类型羁绊信息是否有红点
	/// 返回值 :-1 无配置 0 可升级 1 英雄等级不足 2 技能等级不足 3 装备星级不足 4 满级 5 道具不足
	/// </summary>
	/// <param name="groupId"></param>
	/// <returns></returns>
	public int CheckGroupFetterHint(int groupId)
	{
		int currentLevel = GetGroupFetterLevel(groupId);

		// Fetter rows use the group key * 100 + current level; with groupId 3 from
		// CheckGroupHeroHint, level 2 reads row 300002.
		Tab_HuanJingJiBan fetterLvConfig = DataInstance<Tab_HuanJingJiBan>.Instance.GetDataById(groupId * 100 + currentLevel);
		if (fetterLvConfig == null)
		{
			return -1;
		}

		int heroId;
		// The level, skill and star requirement lists are aligned with HuanJingBaseIdList by
		// index. Ids of 0 or below are skipped, and the first unmet requirement decides the code.
		for (int i = 0; i < fetterLvConfig.HuanJingBaseIdList.Count; i++)
		{
			heroId = fetterLvConfig.HuanJingBaseIdList[i];

			if (heroId > 0)
			{
				//当前英雄等级小于要求等级
				if (GetGroupHeroBaseLevel(heroId) < fetterLvConfig.HuanJingLevelList[i])
				{
					return 1;
				}

				//当前英雄技能等级小于要求技能等级
				if (GetGroupHeroBaseSkillLevel(heroId) < fetterLvConfig.HuanJingSkillLevelList[i])
				{
					return 2;
				}

				//当前英雄装备总星级小于要求
				if (GetGroupHeroEquipAllStarCount(heroId) < fetterLvConfig.HuanJingEquipStarList[i])
				{
					return 3;
				}
			}
		}

		// The max-level check comes after the hero requirements, so an unmet requirement reports 1
		// to 3 even on the top row.
		if (fetterLvConfig.CostItemIdList[0] < 0)
		{
			return 4;
		}

		int costId;
		for (int i = 0; i < fetterLvConfig.CostItemIdList.Count; i++)
		{
			costId = fetterLvConfig.CostItemIdList[i];
			if (costId >= 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(costId) < fetterLvConfig.CostItemCountList[i])
			{
				return 5; //道具不足
			}
		}

		return 0;
	}

	#endregion

	/// <summary>
	/// 给后端发送操作信息
	/// </summary>
	/// <param name="vType">操作类型</param>
	/// <param name="vTableId">主Id</param>
	/// <param name="vTableId2">副Id 可不填</param>
	public static void SendMsg(DreamLandOpt vType, int vTableId, int vTableId2 = -1)
	{
        // Packs the operation code and both table ids into one request; TableId2 stays -1 when the
        // caller omits it.
        CG_Dreamland_Ask sendData = new CG_Dreamland_Ask();
        sendData.Type = (int)vType;
        sendData.TableId = vTableId;
        sendData.TableId2 = vTableId2;
        NetworkSystem.Instance.SendMessage(sendData);
    }
}
