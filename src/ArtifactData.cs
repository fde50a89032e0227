/*
 * Keeps the player's unlocked artifact units and selected artifact ids, filled from a server
 * message by Init and updated by AddNewArtifact and ArtifactLevelUp. Methods on the instance look
 * up units and decide the red-point flags the artifact UI shows. Per-id checks route by the id's
 * hundreds digit to the god-weapon level-up checks, which read levels, exp and item counts from
 * GameManager's PlayerDataPool. Static helpers evaluate numbered unlock-condition types against
 * live player state and format a "(current/target)" progress label. All static tables are read
 * through DataInstance lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ArtifactData
{
	/// <summary>
	/// Only read and written through IsFirstEnter; CleanUp and Init leave it unchanged.
	/// </summary>
	private bool m_IsFirstEnter;

	/// <summary>
	/// Read by CanShowRedPoint for class-4 artifacts: when true and bArrowRed is false, the combat
	/// comparison against selected artifacts is skipped.
	/// </summary>
	public bool FirstOpenArtifactUI;

	/// <summary>
	/// Public and also handed out by GetArtifactList as the same instance, so outside changes alter
	/// this state directly.
	/// </summary>
	public List<WELTATROArtifactUnit> ArtifactList = new List<WELTATROArtifactUnit>();

	/// <summary>
	/// Ids of selected artifacts; CanShowRedPoint treats fewer than 2 entries as a free slot for
	/// class-4 artifacts.
	/// </summary>
	public List<int> SelectList = new List<int>();

	/// <summary>
	/// -1 means no id; CleanUp does not reset this or the two fields below.
	/// </summary>
	private int m_GetNewArtifactId = -1;

	private int m_GetNewDestinyId = -1;

	private int m_ShowArtifactId = -1;

	public int GetNewArtifactId
	{
		get
		{
			return m_GetNewArtifactId;
		}
		set
		{
			m_GetNewArtifactId = value;
		}
	}

	public int GetNewDestinyId
	{
		get
		{
			return m_GetNewDestinyId;
		}
		set
		{
			m_GetNewDestinyId = value;
		}
	}

	public int ShowArtifactId
	{
		get
		{
			return m_ShowArtifactId;
		}
		set
		{
			m_ShowArtifactId = value;
		}
	}

	public bool IsFirstEnter
	{
		get
		{
			return m_IsFirstEnter;
		}
		set
		{
			m_IsFirstEnter = value;
		}
	}

	public ArtifactData()
	{
		CleanUp();
	}

	/// <summary>
	/// Clears only the two lists; the id fields and flags keep their values.
	/// </summary>
	public void CleanUp()
	{
		ArtifactList.Clear();
		SelectList.Clear();
	}

	/// <summary>
	/// Replaces rather than appends, so calling it twice does not duplicate entries. The units are
	/// the same objects held by vData, so ArtifactLevelUp also changes them there.
	/// </summary>
	public void Init(WELTATROArtifactData vData)
	{
		CleanUp();
		ArtifactList.AddRange(vData.ArtifactList);
		SelectList.AddRange(vData.SelectList);
	}

	/// <summary>
	/// No duplicate check; if an id is added twice, GetArtifactUnitById keeps returning the first
	/// entry.
	/// </summary>
	public void AddNewArtifact(WELTATROArtifactUnit vUnit)
	{
		ArtifactList.Add(vUnit);
	}

	/// <summary>
	/// Copies Level onto the stored unit, and Exp only when the incoming unit marks it as set. An
	/// id not in ArtifactList is ignored, not added.
	/// </summary>
	public void ArtifactLevelUp(WELTATROArtifactUnit unit)
	{
		WELTATROArtifactUnit artifactUnitById = GetArtifactUnitById(unit.Id);
		if (artifactUnitById != null)
		{
			artifactUnitById.Level = unit.Level;
			if (unit.ExpSpecified)
			{
				artifactUnitById.Exp = unit.Exp;
			}
		}
	}

	/// <summary>
	/// Linear scan returning the first match, or null when the id is absent.
	/// </summary>
	public WELTATROArtifactUnit GetArtifactUnitById(int nId)
	{
		for (int i = 0; i < ArtifactList.Count; i++)
		{
			if (ArtifactList[i].Id == nId)
			{
				return ArtifactList[i];
			}
		}
		return null;
	}

	public List<WELTATROArtifactUnit> GetArtifactList()
	{
		return ArtifactList;
	}

	/// <summary>
	/// An artifact counts as activated exactly when a unit with that id is in ArtifactList.
	/// </summary>
	public bool IsArtifactActivated(int artifactId)
	{
		return GetArtifactUnitById(artifactId) != null;
	}

	/// <summary>
	/// OpenConditionType 0 is always open, 1 needs player level of at least OpenConditionParam, 2
	/// needs the artifact with id OpenConditionParam activated; any other type is closed.
	/// </summary>
	public bool IsArtifactTabDataAvailable(Tab_ShenQiRenZhuClass vTab)
	{
		switch (vTab.OpenConditionType)
		{
		case 0:
			return true;
		case 1:
			return GameManager.gameManager.PlayerDataPool.AttrData.Level >= vTab.OpenConditionParam;
		case 2:
			return IsArtifactActivated(vTab.OpenConditionParam);
		default:
			return false;
		}
	}

	/// <summary>
	/// num is the threshold for the numeric types (1, 3, 4, 5, 9), the equip component for type 2,
	/// and unused by the other types. param is the stone id for type 4 and the base item id for
	/// type 7.
	/// </summary>
	public static bool CheckArtifactConditionOK(int type, int num, int param = -1)
	{
		switch (type)
		{
		case 1:
			return GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= num;
		case 2:
		{
			CItem equipedItemByComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(num);
			if (equipedItemByComponent == null)
			{
				return false;
			}
			Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(equipedItemByComponent.ItemId);
			Tab_EquipAttr equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipedItemByComponent.ItemId);
			if (dataById == null || equipAttr == null)
			{
				return false;
			}
			// Needs at least one star plus either quality 3 with JieLvl 5, or quality 4 with
			// JieLvl 4 or more; quality 4 at JieLvl 4 passes, quality 3 at JieLvl 4 fails.
			return (equipedItemByComponent.StartCount >= 1 && dataById.Quality >= 3 && equipAttr.JieLvl >= 5) || (equipedItemByComponent.StartCount >= 1 && dataById.Quality >= 4 && equipAttr.JieLvl >= 4);
		}
		case 3:
			return GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount() >= num;
		case 4:
		{
			// Sums levels of stones whose Id equals param over slots 0 to 9, returning true as
			// soon as the running sum reaches num.
			int stoneLevelSum = 0;
			for (int i = 0; i < 10; i++)
			{
				List<EquipSetStone> equipSuitStone = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(i);
				for (int j = 0; j < equipSuitStone.Count; j++)
				{
					if (equipSuitStone[j].Id == param)
					{
						stoneLevelSum += equipSuitStone[j].Level;
					}
				}
				if (stoneLevelSum >= num)
				{
					return true;
				}
			}
			return false;
		}
		case 5:
			return GameManager.gameManager.PlayerDataPool.AttrData.Level >= num;
		case 6:
			return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0;
		case 7:
			return GetShouHuStage(param);
		case 8:
		{
			// The stored start value is read as a two-digit year, month and day packed as yymmdd:
			// year is value/10000 + 2000, month is value/100 % 100 and day is value % 100.
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);
			DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
			int num2 = curDateTime.Year % 100 * 10000 + (curDateTime.Month * 100 + curDateTime.Day);
			DateTime.DaysInMonth(num2 / 10000 + 2000, num2 / 100 % 100);
			// With no stored start, the year-1 baseline makes the day difference far above 30, so
			// the check fails.
			DateTime dateTime = new DateTime(1, 1, 1);
			if (missionDataById != 0)
			{
				dateTime = new DateTime(missionDataById / 10000 + 2000, missionDataById / 100 % 100, missionDataById % 100);
			}
			// True while no more than 30 days, fractional days included, have passed since the
			// start date.
			return (curDateTime - dateTime).TotalDays <= 30.0;
		}
		case 9:
			return GameManager.gameManager.PlayerDataPool.VipLvl >= num;
		case 10:
			return GameManager.gameManager.PlayerDataPool.VIPInvestData.VIPInvestType != 1 && GameManager.gameManager.PlayerDataPool.VIPInvestData.IsHaveVIPInvest();
		default:
			return false;
		}
	}

	/// <summary>
	/// When param is positive, checks backpack items param, param+10, param+20 and param+30; param
	/// 100 checks 100, 110, 120 and 130. A match needs a positive count and ActiveTime at least
	/// 7200000 ahead of the server time. The equipped item in component 10 and the backpack's
	/// component-10 list are then checked the same way.
	/// </summary>
	public static bool GetShouHuStage(int param)
	{
		if (param > 0)
		{
			for (int i = 0; i < 4; i++)
			{
				int itemId = param + i * 10;
				CItem itemByItemId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(itemId);
				if (itemByItemId != null && itemByItemId.ItemCount > 0 && itemByItemId.ActiveTime - ServerTimeHelper.CurServerTime >= 7200000)
				{
					return true;
				}
			}
		}
		CItem equipedItemByComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
		if (equipedItemByComponent != null && equipedItemByComponent.ActiveTime - ServerTimeHelper.CurServerTime >= 7200000)
		{
			return true;
		}
		List<CItem> equipedListByComponent = GameManager.gameManager.PlayerDataPool.BackPack.GetEquipedListByComponent(10);
		bool flag = false;
		for (int j = 0; j < equipedListByComponent.Count; j++)
		{
			if (equipedListByComponent[j] != null && equipedListByComponent[j].ActiveTime - ServerTimeHelper.CurServerTime >= 7200000)
			{
				flag = true;
				break;
			}
		}
		// The list comes from MyListPool and is returned here, so it must not be read after this
		// line.
		MyListPool<CItem>.Recycle(equipedListByComponent);
		return flag;
	}

	/// <summary>
	/// When complete, the yes/no types (2, 6, 7, 8, 10) show 1/1 and the other types show num/num.
	/// When incomplete, yes/no types show 0/1 and numeric types read the live value against num.
	/// </summary>
	public static string CheckArtifactConditionCountLabel(bool complete, int type, int num, int param = -1)
	{
		long current = num;
		int target = num;
		if (complete)
		{
			switch (type)
			{
			case 2:
			case 6:
			case 7:
			case 8:
			case 10:
				current = 1L;
				target = 1;
				break;
			}
		}
		else
		{
			current = 0L;
			target = 1;
			switch (type)
			{
			case 1:
				current = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
				target = num;
				break;
			case 3:
				current = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount();
				target = num;
				break;
			case 4:
			{
				// Unlike CheckArtifactConditionOK, this totals every slot without an early exit,
				// so the label shows the full stone-level sum before clamping.
				for (int j = 0; j < 10; j++)
				{
					List<EquipSetStone> equipSuitStone = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(j);
					for (int k = 0; k < equipSuitStone.Count; k++)
					{
						if (equipSuitStone[k].Id == param)
						{
							current += equipSuitStone[k].Level;
						}
					}
				}
				target = num;
				break;
			}
			case 5:
				current = GameManager.gameManager.PlayerDataPool.AttrData.Level;
				target = num;
				break;
			case 9:
				current = GameManager.gameManager.PlayerDataPool.VipLvl;
				target = num;
				break;
			}
		}
		// Clamps so the label never exceeds the target: a combat value of 12000 against 10000
		// shows 10000/10000.
		if (current > target)
		{
			current = target;
		}
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("(");
		stringBuilder.Append(Utils.GetShenQiRenZhuTagString(current));
		stringBuilder.Append("/");
		stringBuilder.Append(Utils.GetShenQiRenZhuTagString(target));
		stringBuilder.Append(")");
		string text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		// Picks the first colour tag while current is below target and the second otherwise.
		return ((current < target) ? "[F93F4C]" : "[34BA45]") + text;
	}

	public bool CanShowMainUIArtifactRedPoint()
	{
		return CanShowArtifactRedPoint() || CanShowShenBingRedPoint() || ZhuShenCanLevelUp();
	}

	public bool CanShowArtifactRedPoint()
	{
		for (int i = 0; i < ArtifactList.Count; i++)
		{
			if (CanShowRedPoint(ArtifactList[i]))
			{
				return true;
			}
		}
		return false;
	}

	public bool CanShowShenBingRedPoint()
	{
		return ShenBingCanLevelUp();
	}

	/// <summary>
	/// Returns true if any owned artifact of class nClass shows a red point. If none does, class 3
	/// falls back to the whole-set ShenBing check and class 5 to the ZhuShen check.
	/// </summary>
	public bool CanClassShowRedPoint(int nClass)
	{
		for (int i = 0; i < ArtifactList.Count; i++)
		{
			WELTATROArtifactUnit weltaTroArtifactUnit = ArtifactList[i];
			Tab_ArtifactBase dataById = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(weltaTroArtifactUnit.Id);
			if (dataById != null && dataById.Class == nClass && CanShowRedPoint(weltaTroArtifactUnit.Id))
			{
				return true;
			}
		}
		if (nClass == 3)
		{
			return ShenBingCanLevelUp();
		}
		if (nClass == 5)
		{
			return ZhuShenCanLevelUp();
		}
		return false;
	}

	/// <summary>
	/// Routes by nId / 100: 305 goes to ShenBingCanLevelUp(305), ids in the 200s never show a
	/// point, and ids in the 500s go to ZhuShenCanLevelUp. Any other id must be an owned unit.
	/// </summary>
	public bool CanShowRedPoint(int nId, bool bArrowRed = false)
	{
		if (nId / 100 == 3)
		{
			return ShenBingCanLevelUp(nId);
		}
		if (nId / 100 == 2)
		{
			return false;
		}
		if (nId / 100 == 5)
		{
			return ZhuShenCanLevelUp(nId);
		}
		WELTATROArtifactUnit artifactUnitById = GetArtifactUnitById(nId);
		if (artifactUnitById == null)
		{
			return false;
		}
		return CanShowRedPoint(artifactUnitById, bArrowRed);
	}

	/// <summary>
	/// Class 1 shows a point when it can level up. Class 4 shows one only when not selected, and
	/// then only if a slot is free or its combat beats some selected artifact. Other classes never
	/// do.
	/// </summary>
	public bool CanShowRedPoint(WELTATROArtifactUnit vUnit, bool bArrowRed = false)
	{
		if (vUnit == null)
		{
			return false;
		}
		Tab_ArtifactBase dataById = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.Class == 1)
		{
			return CanLevelUp(vUnit);
		}
		if (dataById.Class == 4)
		{
			if (SelectList.Contains(vUnit.Id))
			{
				return false;
			}
			// A free slot exists when fewer than 2 are selected and more class-4 artifacts are
			// owned than selected; 3 owned with 1 selected returns true.
			if (GetArtifactCountByClass(dataById.Class) > SelectList.Count && SelectList.Count < 2)
			{
				return true;
			}
			if (!bArrowRed && FirstOpenArtifactUI)
			{
				return false;
			}
			for (int i = 0; i < SelectList.Count; i++)
			{
				WELTATROArtifactUnit artifactUnitById = GetArtifactUnitById(SelectList[i]);
				if (artifactUnitById != null && GetArtifactCombat(vUnit.Id, vUnit.Level) > GetArtifactCombat(artifactUnitById.Id, artifactUnitById.Level))
				{
					return true;
				}
			}
		}
		return false;
	}

	private int GetArtifactCountByClass(int nClass)
	{
		int count = 0;
		for (int i = 0; i < ArtifactList.Count; i++)
		{
			Tab_ArtifactBase dataById = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(ArtifactList[i].Id);
			if (dataById != null && dataById.Class == nClass)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Key is Id*1000+Level, so id 12 at level 7 reads row 12007. It also requires row 12008 to
	/// exist, so the top level never shows as upgradable, and enough of the cost item in the
	/// backpack.
	/// </summary>
	public bool CanLevelUp(WELTATROArtifactUnit vUnit)
	{
		Tab_ArtifactBase dataById = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return false;
		}
		if (dataById.Class != 1)
		{
			return false;
		}
		int key = vUnit.Id * 1000 + vUnit.Level;
		Tab_ArtifactBaseLevelUp levelUpTab = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(key);
		if (levelUpTab == null)
		{
			return false;
		}
		if (DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(key + 1) == null)
		{
			return false;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelUpTab.CostItemId) < levelUpTab.CostItemCount)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Gated by function-open bit 67. The level row key is nId*10000 + current level, and Exp == -1
	/// on that row blocks any level-up. Otherwise true when any listed item has at least 10 in the
	/// backpack, or at level 0 when exp*100/Exp of the level-0 row reaches 100.
	/// </summary>
	public bool ShenBingCanLevelUp(int nId)
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 67))
		{
			return false;
		}
		Tab_GodWeaponBase dataById = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return false;
		}
		int level = GameManager.Instance.PlayerDataPool.GodEngineryLvl[dataById.Order];
		Tab_GodWeaponLevel levelTab = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nId * 10000 + level);
		if (levelTab == null)
		{
			return false;
		}
		if (levelTab.Exp == -1)
		{
			return false;
		}
		for (int i = 0; i < dataById.ItemIDList.Count; i++)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.ItemIDList[i]) >= 10)
			{
				return true;
			}
		}
		Tab_GodWeaponLevel levelZeroTab = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nId * 10000);
		if (levelZeroTab != null && GameManager.gameManager.PlayerDataPool.GodEngineryLvl[dataById.Order] == 0 && GameManager.gameManager.PlayerDataPool.GodEngineryExp[dataById.Order] * 100 / levelZeroTab.Exp >= 100)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Scans every GodWeaponBase row whose ID / 100 is 3. At any level it is true when stored exp
	/// reaches the current level row's Exp or a listed item count is at least 10. Rows with an
	/// empty ItemIDList are never checked. Exceptions are logged with the row's Order and
	/// swallowed, so the scan goes on.
	/// </summary>
	public bool ShenBingCanLevelUp()
	{
		bool result = false;
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 67))
		{
			return false;
		}
		PlayerData playerDataPool = GameManager.Instance.PlayerDataPool;
		// With no exp entries the scan is skipped and the result is false.
		if (playerDataPool.m_GodEngineryExp.Count <= 0)
		{
			return false;
		}
		List<Tab_GodWeaponBase> listData = DataInstance<Tab_GodWeaponBase>.Instance.ListData;
		if (listData != null)
		{
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_GodWeaponBase tab_GodWeaponBase = listData[i];
				if (tab_GodWeaponBase == null || tab_GodWeaponBase.ID / 100 != 3)
				{
					continue;
				}
				for (int j = 0; j < tab_GodWeaponBase.ItemIDList.Count; j++)
				{
					try
					{
						int level = playerDataPool.m_GodEngineryLvl[tab_GodWeaponBase.Order];
						Tab_GodWeaponLevel dataById = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(tab_GodWeaponBase.ID * 10000 + level);
						if (dataById == null)
						{
							continue;
						}
						if (dataById.Exp == -1)
						{
							continue;
						}
						if (dataById != null && dataById.Exp <= playerDataPool.m_GodEngineryExp[tab_GodWeaponBase.Order])
						{
							result = true;
							break;
						}
						if (playerDataPool.m_oBackPack.GetItemCountByDataId(tab_GodWeaponBase.ItemIDList[j]) >= 10)
						{
							result = true;
							break;
						}
					}
					catch (Exception ex)
					{
						LogModule.ErrorLog(string.Format("{0}  {1}", tab_GodWeaponBase.Order, ex.ToString()));
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the first Ladder row: odd months return DIdShenQi, even months SIdShenQi.
	/// </summary>
	public int GetLadderBeginArtifactId()
	{
		int month = ServerTimeHelper.GetCurDateTime().Month;
		Tab_Ladder tab_Ladder = DataInstance<Tab_Ladder>.Instance.ListData.First();
		if (tab_Ladder == null)
		{
			return -1;
		}
		if (month % 2 == 1)
		{
			return tab_Ladder.DIdShenQi;
		}
		return tab_Ladder.SIdShenQi;
	}

	public bool IsSelectArtifact(int nId)
	{
		return SelectList.Contains(nId);
	}

	/// <summary>
	/// Sums AttrValue times the attribute's power Ratio over entries with a non-negative attr id,
	/// then truncates. Values 100 at ratio 1.5 and 20 at ratio 10 give 350. Returns 0 when the
	/// level row is missing.
	/// </summary>
	public int GetArtifactCombat(int nId, int nLevel)
	{
		Tab_ArtifactBaseLevelUp dataById = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(nId * 1000 + nLevel);
		if (dataById == null)
		{
			return 0;
		}
		float power = 0f;
		for (int i = 0; i < dataById.AttrIdList.Count; i++)
		{
			int attrId = dataById.AttrIdList[i];
			if (attrId >= 0)
			{
				power += (float)dataById.AttrValueList[i] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId).Ratio;
			}
		}
		return (int)power;
	}

	/// <summary>
	/// Same rules as ShenBingCanLevelUp(int), but gated by function-open bit 579.
	/// </summary>
	public bool ZhuShenCanLevelUp(int nId)
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 579))
		{
			return false;
		}
		Tab_GodWeaponBase dataById = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return false;
		}
		int level = GameManager.Instance.PlayerDataPool.GodEngineryLvl[dataById.Order];
		Tab_GodWeaponLevel levelTab = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nId * 10000 + level);
		if (levelTab == null)
		{
			return false;
		}
		if (levelTab.Exp == -1)
		{
			return false;
		}
		for (int i = 0; i < dataById.ItemIDList.Count; i++)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.ItemIDList[i]) >= 10)
			{
				return true;
			}
		}
		Tab_GodWeaponLevel levelZeroTab = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nId * 10000);
		if (levelZeroTab != null && GameManager.gameManager.PlayerDataPool.GodEngineryLvl[dataById.Order] == 0 && GameManager.gameManager.PlayerDataPool.GodEngineryExp[dataById.Order] * 100 / levelZeroTab.Exp >= 100)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same scan as ShenBingCanLevelUp(), but over rows whose ID / 100 is 5 and gated by
	/// function-open bit 579.
	/// </summary>
	public bool ZhuShenCanLevelUp()
	{
		bool result = false;
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 579))
		{
			return false;
		}
		if (GameManager.gameManager.PlayerDataPool.m_GodEngineryExp.Count <= 0)
		{
			return false;
		}
		PlayerData playerDataPool = GameManager.Instance.PlayerDataPool;
		List<Tab_GodWeaponBase> listData = DataInstance<Tab_GodWeaponBase>.Instance.ListData;
		if (listData != null)
		{
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_GodWeaponBase tab_GodWeaponBase = listData[i];
				if (tab_GodWeaponBase == null || tab_GodWeaponBase.ID / 100 != 5)
				{
					continue;
				}
				for (int j = 0; j < tab_GodWeaponBase.ItemIDList.Count; j++)
				{
					try
					{
						int level = playerDataPool.m_GodEngineryLvl[tab_GodWeaponBase.Order];
						Tab_GodWeaponLevel dataById = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(tab_GodWeaponBase.ID * 10000 + level);
						if (dataById == null)
						{
							continue;
						}
						if (dataById.Exp == -1)
						{
							continue;
						}
						if (dataById != null && dataById.Exp <= playerDataPool.m_GodEngineryExp[tab_GodWeaponBase.Order])
						{
							result = true;
							break;
						}
						if (playerDataPool.m_oBackPack.GetItemCountByDataId(tab_GodWeaponBase.ItemIDList[j]) >= 10)
						{
							result = true;
							break;
						}
					}
					catch (Exception ex)
					{
						LogModule.ErrorLog(string.Format("{0}  {1}", tab_GodWeaponBase.Order, ex.ToString()));
					}
				}
			}
		}
		return result;
	}
}
