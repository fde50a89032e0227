/*
 * Decides whether red-point hints should show for festival shops, sign-ins, recharge and consume
 * rewards, the ladder, equipment features and job-change stages. Most checks read counters through
 * GameManager.gameManager.MissionManager.Missions.GetMissionDataById, compare them with
 * DataInstance<T> table rows and backpack item counts, and return true at the first entry found
 * claimable. Time-limited checks first require the server time to lie in a half-open [start, end)
 * window from ServerCfg. Several methods do more than report: they call
 * AddUpAndRedPoint/DelUpAndRedPoint or AddOtherRedPoint/DelOtherRedPoint, or fire CEventManager
 * events, so calling them changes shared hint state. IsChangeJobRedPoint routes by
 * ProcessingChangeJobLevel to one helper per level.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public partial class UpAndRedPointManager
{
	/// <summary>
	/// Row 103's RewardMD names a mission-data slot whose value is the id of the reward row in use,
	/// and that row's GoldList holds one threshold per stage. A stage qualifies when the recharge
	/// count reaches its positive threshold and bit i of the stage mask is clear. Example: GoldList
	/// {100, 500}, count 300, mask 0 gives true at stage 0; with mask 1, stage 0 is excluded and
	/// 500 &gt; 300, so the result is false.
	/// </summary>
	public bool CheckTotalRechargeRedPoint()
	{
		Tab_RechargeAndConsumeBase dataById = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(103);
		if (dataById == null)
		{
			LogModule.ErrorLog("Tab_RechargeAndConsumeBase 103為null", Array.Empty<object>());
			return false;
		}
		// Two-step lookup: the mission-data value read through RewardMD becomes the key into the
		// reward table, so a missing row for that value yields no red point.
		Tab_SYHRechargeAndConsumeReward dataById2 = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.RewardMD));
		if (dataById2 == null)
		{
			return false;
		}
		for (int i = 0; i < dataById2.GoldList.Count; i++)
		{
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeActivityStage);
			// The threshold must be positive, so a stage configured as 0 never qualifies even
			// though any count is at least 0.
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeActivityCount) >= dataById2.GoldList[i] && dataById2.GoldList[i] > 0 && !BitOperator.GetBitFlag(missionDataById, i))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same stage logic as CheckTotalRechargeRedPoint, but driven by row 104 and the consume count
	/// and consume stage mask.
	/// </summary>
	public bool CheckTotalConsumeRedPoint()
	{
		Tab_RechargeAndConsumeBase dataById = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(104);
		if (dataById == null)
		{
			LogModule.ErrorLog("表RechargeAndConsumeBase ID 為104的數據不存在", Array.Empty<object>());
			return false;
		}
		Tab_SYHRechargeAndConsumeReward dataById2 = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.RewardMD));
		if (dataById2 == null)
		{
			return false;
		}
		for (int i = 0; i < dataById2.GoldList.Count; i++)
		{
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeActivityStage);
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeActivityCount) >= dataById2.GoldList[i] && dataById2.GoldList[i] > 0 && !BitOperator.GetBitFlag(missionDataById, i))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true at the first free-gift unit in list order that still has Available above zero;
	/// an empty list gives false.
	/// </summary>
	public bool CheckShangChengTab()
	{
		for (int i = 0; i < GameManager.gameManager.PlayerDataPool.FreeGiftList.Count; i++)
		{
			WELTATROFreeGiftUnit smdfreeGiftUnit = GameManager.gameManager.PlayerDataPool.FreeGiftList[i];
			if (smdfreeGiftUnit == null)
			{
				return false;
			}
			if (smdfreeGiftUnit.Available > 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The scan never breaks, so if several units share vItemId the last one in the list decides;
	/// no match leaves the unit null and the result false.
	/// </summary>
	public bool IsShangChengItemCanBuy(int vItemId)
	{
		WELTATROFreeGiftUnit smdfreeGiftUnit = null;
		for (int i = 0; i < GameManager.gameManager.PlayerDataPool.FreeGiftList.Count; i++)
		{
			if (GameManager.gameManager.PlayerDataPool.FreeGiftList[i].ShopItemId == vItemId)
			{
				smdfreeGiftUnit = GameManager.gameManager.PlayerDataPool.FreeGiftList[i];
			}
		}
		return smdfreeGiftUnit != null && smdfreeGiftUnit.Available > 0;
	}

	/// <summary>
	/// Inside the first festival-shop window, an item qualifies when purchases remain and the
	/// backpack holds enough of its cost item. Bought counts sit in consecutive mission-data slots
	/// starting at 612, indexed by the 1-based ItemIndex: ItemIndex 3 reads slot 614. Example:
	/// CanBuyNum 5, slot value 2, ConsumNum 10, backpack 12 gives 3 remaining and 10 &lt;= 12, so
	/// true.
	/// </summary>
	public bool CheckFestivalShop()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.FestivalShopStart && curDateTime < serverCfg.FestivalShopEnd)
		{
			List<FestivalShopItemInfo> festivalShopInfo = GameManager.gameManager.PlayerDataPool.FestivalShopInfo;
			GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityThreeScore);
			for (int i = 0; i < festivalShopInfo.Count; i++)
			{
				int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(festivalShopInfo[i].ConsumItemId);
				if (festivalShopInfo[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(612 + festivalShopInfo[i].ItemIndex - 1)) > 0 && festivalShopInfo[i].ConsumNum <= itemCountByDataId)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same item test as CheckFestivalShop, for the second window and FestivalShopInfo2, with
	/// bought counts starting at slot 1677.
	/// </summary>
	public bool CheckFestivalShop2()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.FestivalShopStart2 && curDateTime < serverCfg.FestivalShopEnd2)
		{
			List<FestivalShopItemInfo> festivalShopInfo = GameManager.gameManager.PlayerDataPool.FestivalShopInfo2;
			GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityThreeScore);
			for (int i = 0; i < festivalShopInfo.Count; i++)
			{
				int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(festivalShopInfo[i].ConsumItemId);
				if (festivalShopInfo[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1677 + festivalShopInfo[i].ItemIndex - 1)) > 0 && festivalShopInfo[i].ConsumNum <= itemCountByDataId)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same item test for the third window and FestivalShopInfo3, with bought counts starting at
	/// slot 1984.
	/// </summary>
	public bool CheckFestivalShop3()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.FestivalShopStart3 && curDateTime < serverCfg.FestivalShopEnd3)
		{
			List<FestivalShopItemInfo> festivalShopInfo = GameManager.gameManager.PlayerDataPool.FestivalShopInfo3;
			for (int i = 0; i < festivalShopInfo.Count; i++)
			{
				int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(festivalShopInfo[i].ConsumItemId);
				if (festivalShopInfo[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1984 + festivalShopInfo[i].ItemIndex - 1)) > 0 && festivalShopInfo[i].ConsumNum <= itemCountByDataId)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Shift binds tighter than &amp;, so this masks bit Index of the sign-in award value and
	/// returns true when that bit is clear. Example: mask 0b0110 gives false for Index 1 and true
	/// for Index 3.
	/// </summary>
	public bool GetSignInRecord(int Index)
	{
		return (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInAward) & 1 << Index) == 0;
	}

	/// <summary>
	/// Inside the sign-in window, checks days 1 through EndId - StartId of row 5. A day qualifies
	/// once the signed-in day count has reached it and its award bit is still clear; bit 0 is never
	/// examined. Example: StartId 10, EndId 17 checks days 1..7; with 3 days signed and only bit 1
	/// set, day 2 qualifies and the result is true.
	/// </summary>
	public bool CheckFestivalSignIn()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.FestivalSignInStart && curDateTime < serverCfg.FestivalSignInEnd)
		{
			Tab_SYHXianYuShengHuiBase dataById = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(5);
			if (dataById == null)
			{
				return false;
			}
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInDay);
			for (int i = 1; i <= dataById.EndId - dataById.StartId; i++)
			{
				if (missionDataById >= i && this.GetSignInRecord(i))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same day loop as CheckFestivalSignIn, but for the second window, with the day range taken
	/// from row 40.
	/// </summary>
	public bool CheckFestivalSignIn2()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.FestivalSignInStart2 && curDateTime < serverCfg.FestivalSignInEnd2)
		{
			Tab_SYHXianYuShengHuiBase dataById = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(40);
			if (dataById == null)
			{
				return false;
			}
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInDay);
			for (int i = 1; i <= dataById.EndId - dataById.StartId; i++)
			{
				if (missionDataById >= i && this.GetSignInRecord(i))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Two passes that return true at the first hit. First, any mission row whose ScoreLimit the
	/// carnival score has reached and for which GetTreasureRecord(ID, 1131) holds. Then, when row
	/// 16 exists, any reward row whose counter is not -1, has reached CountLimit, and whose
	/// WorldLimit equals the world level adapted from the slot named by StartWordLevelMd.
	/// </summary>
	public bool CheckFescarnical()
	{
		List<Tab_SYHFestivalCarnivalMission> listData = DataInstance<Tab_SYHFestivalCarnivalMission>.Instance.ListData;
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FestivalCarnivalScore);
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_SYHFestivalCarnivalMission tab_SYHFestivalCarnivalMission = listData[i];
			if (this.GetTreasureRecord(tab_SYHFestivalCarnivalMission.ID, 1131) && missionDataById >= tab_SYHFestivalCarnivalMission.ScoreLimit)
			{
				return true;
			}
		}
		Tab_SYHXianYuShengHuiBase dataById = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(16);
		if (dataById != null)
		{
			int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.StartWordLevelMd);
			int adaptWorldLvl = this.GetAdaptWorldLvl(missionDataById2);
			List<Tab_SYHFestivalCarnivalReward> listData2 = DataInstance<Tab_SYHFestivalCarnivalReward>.Instance.ListData;
			for (int j = 0; j < listData2.Count; j++)
			{
				Tab_SYHFestivalCarnivalReward tab_SYHFestivalCarnivalReward = listData2[j];
				int missionDataById3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_SYHFestivalCarnivalReward.MDId);
				// A counter of -1 is excluded explicitly, before the CountLimit comparison.
				if (missionDataById3 != -1 && missionDataById3 >= tab_SYHFestivalCarnivalReward.CountLimit && tab_SYHFestivalCarnivalReward.WorldLimit == adaptWorldLvl)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Walks reward rows in list order and keeps the last WorldLimit not above Lvl, stopping at the
	/// first row above it, so the result is meaningful only for rows sorted by ascending
	/// WorldLimit. Example: limits 100, 100, 200, 300 with Lvl 250 gives 200. An empty list, or a
	/// first row already above Lvl, gives -1.
	/// </summary>
	public int GetAdaptWorldLvl(int Lvl)
	{
		int result = -1;
		List<Tab_SYHFestivalCarnivalReward> listData = DataInstance<Tab_SYHFestivalCarnivalReward>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].WorldLimit > Lvl)
			{
				break;
			}
			result = listData[i].WorldLimit;
		}
		return result;
	}

	/// <summary>
	/// Inside the lucky-roll window, and only when row 26 exists, returns true for the first
	/// mission row whose ScoreLimit the mission value has reached and for which
	/// GetTreasureRecord(ID, 1452) holds.
	/// </summary>
	public bool CheckRollMission()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.LuckyRollStartTime && curDateTime < serverCfg.LuckyRollEndTime)
		{
			Tab_SYHXianYuShengHuiBase dataById = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(26);
			if (dataById == null)
			{
				return false;
			}
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopMissionValue);
			List<Tab_LuckyRollMission> listData = DataInstance<Tab_LuckyRollMission>.Instance.ListData;
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_LuckyRollMission tab_LuckyRollMission = listData[i];
				if (tab_LuckyRollMission.ScoreLimit <= missionDataById && this.GetTreasureRecord(tab_LuckyRollMission.ID, 1452))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Two independent reasons give a red point inside the lucky-roll window: a free coin is
	/// available (flag), or the backpack holds at least 8 of either item named by client-config
	/// rows 3400 and 3401 (flag2). Either config row missing gives false before any time check.
	/// </summary>
	public bool CheckLuckyRoll()
	{
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
		Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
		if (dataById == null || dataById2 == null)
		{
			return false;
		}
		bool flag = false;
		bool flag2 = false;
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.LuckyRollStartTime && curDateTime < serverCfg.LuckyRollEndTime)
		{
			int nRefreshStamp = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
			int nVitality = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
			// The daily vitality value packs the refresh stamp times 1000 plus the vitality. When
			// the stamp matches the current daily refresh, the low three digits are the vitality;
			// otherwise the value is left from an earlier day and counts as 0. Example: stored
			// 123045 with stamp 123 gives vitality 45.
			if (nVitality / 1000 == nRefreshStamp)
			{
				nVitality %= 1000;
			}
			else
			{
				nVitality = 0;
			}
			// The free coin counts only while its record is not 1 and vitality has reached 150.
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeLuckyCoinRecord) == 1 || nVitality < 150)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.Param);
			int itemCountByDataId2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById2.Param);
			if (itemCountByDataId >= 8 || itemCountByDataId2 >= 8)
			{
				flag2 = true;
			}
			return flag2 || flag;
		}
		return false;
	}

	/// <summary>
	/// While activity group 33 is open, an item qualifies when purchases remain and the shop score
	/// covers its cost. Bought counts start at slot 1401, indexed by the 1-based ItemIndex. A
	/// negative remainder is clamped to 0, so over-bought items never qualify. The score is
	/// compared as long against the widened ConsumNum.
	/// </summary>
	public bool CheckStarGrain()
	{
		if (GameManager.gameManager.PlayerDataPool.ActivityTimeManager.GetOpenActivityByGroup(33))
		{
			List<FestivalShopItemInfo> xingWenShopInfo = GameManager.gameManager.PlayerDataPool.XingWenShopInfo;
			for (int i = 0; i < xingWenShopInfo.Count; i++)
			{
				long num = (long)GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopScore);
				int num2 = xingWenShopInfo[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1401 + xingWenShopInfo[i].ItemIndex - 1));
				if (num2 < 0)
				{
					num2 = 0;
				}
				if (num2 > 0 && (long)xingWenShopInfo[i].ConsumNum <= num)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool CheckTianXingBaoGe()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		// True only inside the time window, with the big-reward mission flag set and the
		// player-side reward flag still false.
		return curDateTime >= serverCfg.TianXingBaoGeStartTime && curDateTime < serverCfg.TianXingBaoGeEndTime && (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_TianXingBaoGeBigRewardFlag) && !GameManager.gameManager.PlayerDataPool.bTianXingBaoGeReward);
	}

	/// <summary>
	/// The current layer (0 to 3) picks which claim-state mask to read; any other layer leaves
	/// nGetState at -1. An award of the cut layer qualifies when the total points reach its
	/// TargetPoint and neither bit GetIndex nor bit GetIndex + 1 is set. The loop stops at the
	/// first qualifying award.
	/// </summary>
	public bool CheckTreasurePlace()
	{
		bool result = false;
		List<Tab_SYHCangBaoHuiAward> cutLayerGift = ActivityUtils.GetCutLayerGift();
		int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
		int nTotalPoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceTotalPoint);
		int nGetState = -1;
		switch (nLayer)
		{
		case 0:
			nGetState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceGetState_Layer1);
			break;
		case 1:
			nGetState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceGetState_Layer2);
			break;
		case 2:
			nGetState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceGetState_Layer3);
			break;
		case 3:
			nGetState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceGetState_Layer4);
			break;
		}
		for (int i = 0; i < cutLayerGift.Count; i++)
		{
			Tab_SYHCangBaoHuiAward tab_SYHCangBaoHuiAward = cutLayerGift[i];
			if (nTotalPoint >= tab_SYHCangBaoHuiAward.TargetPoint)
			{
				bool bitFlag = BitOperator.GetBitFlag(nGetState, tab_SYHCangBaoHuiAward.GetIndex);
				bool bitFlag2 = BitOperator.GetBitFlag(nGetState, tab_SYHCangBaoHuiAward.GetIndex + 1);
				if (!bitFlag && !bitFlag2)
				{
					result = true;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Both sub-checks are evaluated before combining, and activity menu entry 49 is told the
	/// combined state either way, so its hint is set or cleared on every call.
	/// </summary>
	public bool CheckLadderRedPoint()
	{
		bool missionRed = this.CheckLadderMissionRedPoint();
		bool honorRed = this.CheckLadderHonorRedPoint();
		if (missionRed || honorRed)
		{
			CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_CloseActivityMenuRedPoint, 49, true, null);
		}
		else
		{
			CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_CloseActivityMenuRedPoint, 49, false, null);
		}
		return missionRed || honorRed;
	}

	/// <summary>
	/// A ladder mission qualifies when progress has reached its target and it has not been awarded.
	/// No ladder data gives false.
	/// </summary>
	public bool CheckLadderMissionRedPoint()
	{
		WELTATROLadderData ladderData = GameManager.gameManager.PlayerDataPool.LadderData;
		if (ladderData == null)
		{
			return false;
		}
		List<WELTATROLadderMissionUnit> ladderMission = ladderData.LadderMission;
		for (int i = 0; i < ladderMission.Count; i++)
		{
			WELTATROLadderMissionUnit smdladderMissionUnit = ladderMission[i];
			if (smdladderMissionUnit.CurProgress >= smdladderMissionUnit.MissionTarget && !smdladderMissionUnit.IsAward)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// An honor row qualifies when the player's honor reaches HonorNeed and the bit at the row's ID
	/// in HonorBonusFlag is clear.
	/// </summary>
	public bool CheckLadderHonorRedPoint()
	{
		WELTATROLadderData ladderData = GameManager.gameManager.PlayerDataPool.LadderData;
		if (ladderData == null)
		{
			return false;
		}
		List<Tab_LadderHonor> listData = DataInstance<Tab_LadderHonor>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_LadderHonor tab_LadderHonor = listData[i];
			if (tab_LadderHonor.HonorNeed <= ladderData.Honor && !BitOperator.GetBitFlag(ladderData.HonorBonusFlag, tab_LadderHonor.ID))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Combines two flags kept in the player data pool; this method does not compute them.
	/// </summary>
	public bool CheckWorldCupRedPoint()
	{
		bool worldCupHotGameRedPoint = GameManager.gameManager.PlayerDataPool.WorldCupHotGameRedPoint;
		bool worldCupShopRedPoint = GameManager.gameManager.PlayerDataPool.WorldCupShopRedPoint;
		return worldCupHotGameRedPoint || worldCupShopRedPoint;
	}

	/// <summary>
	/// Returns without touching the artifact hint while function bit 516 is off, so an earlier hint
	/// stays as it was. Otherwise it sets or clears the top-left artifact hint, then fires the
	/// bottom-menu update so the menu redraws from the new state.
	/// </summary>
	public void CheckArtifactRedPoint()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 516))
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.ArtifactData.CanShowMainUIArtifactRedPoint())
		{
			this.AddOtherRedPoint(Games.GlobeDefine.ETopLeftRedPointType.Type_Artifact);
		}
		else
		{
			this.DelOtherRedPoint(Games.GlobeDefine.ETopLeftRedPointType.Type_Artifact);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
	}

	/// <summary>
	/// While function bit 11 is off, returns false and leaves the wing hint unchanged. Otherwise
	/// the hint is added or removed to match the break-button check, and that check's result is
	/// returned.
	/// </summary>
	public bool CheckWingLevelUp()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 11))
		{
			return false;
		}
		bool hasRedPoint = GameManager.gameManager.PlayerDataPool.m_wingData.CheckWingBreakBtnHint();
		if (hasRedPoint)
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_WingLevelUp);
			return hasRedPoint;
		}
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_WingLevelUp);
		return hasRedPoint;
	}

	/// <summary>
	/// Gated by function bit 163, like CheckZhanShouQiangHua. It syncs its own hint type with the
	/// unit check on the ShenShou data and returns that result.
	/// </summary>
	public bool CheckZhanShouZhuZhan()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 163))
		{
			return false;
		}
		bool hasRedPoint = GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowShenShouUnitRedPoint();
		if (hasRedPoint)
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_ZhanShouZhuZhuan);
			return hasRedPoint;
		}
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_ZhanShouZhuZhuan);
		return hasRedPoint;
	}

	/// <summary>
	/// Same gate as CheckZhanShouZhuZhan, but syncs the strengthen hint with the strengthen check.
	/// </summary>
	public bool CheckZhanShouQiangHua()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 163))
		{
			return false;
		}
		bool hasRedPoint = GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowStrengthenRedPoint();
		if (hasRedPoint)
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_ZhanShouQiangHua);
			return hasRedPoint;
		}
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_ZhanShouQiangHua);
		return hasRedPoint;
	}

	/// <summary>
	/// Gated by bit 173 read through FunctionOpen rather than m_FunctionOpen. Both sub-checks run
	/// before the single EquipGhost hint is set or cleared from their combined result.
	/// </summary>
	public bool CheckEquipGhostRedPoint()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 173))
		{
			return false;
		}
		bool canOpen = this.CheckEquipGhostCanOpen();
		bool canLevelUp = this.CheckFuLingLevelUp();
		if (canOpen || canLevelUp)
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_EquipGhost);
		}
		else
		{
			this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_EquipGhost);
		}
		return canOpen || canLevelUp;
	}

	private bool CheckEquipGhostCanOpen()
	{
		// Tests slots 0 through 7 inclusive, eight in all, and stops at the first one that can
		// open.
		for (int i = 0; i <= 7; i++)
		{
			if (EquipGhostData.CheckEquipGhostCanOpen(i))
			{
				return true;
			}
		}
		return false;
	}

	private bool CheckFuLingLevelUp()
	{
		// Both checks are evaluated before combining, so each is called even when the first is
		// already true.
		bool gongLevelUp = EquipGhostData.CheckFuLingLevelUp_Gong();
		bool yuLevelUp = EquipGhostData.CheckFuLingLevelUp_Yu();
		return gongLevelUp || yuLevelUp;
	}

	public bool CheckHuLingLevelUp()
	{
		return EquipGhostData.CheckHuLingLevelUp();
	}

	/// <summary>
	/// Levels 2 and 3 use the stored flag, and levels 4 to 8 each have their own helper. Any level
	/// of 1 or below, or 9 and above, gives false.
	/// </summary>
	public bool IsChangeJobRedPoint()
	{
		if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel <= 3 && GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel > 1)
		{
			return GameManager.gameManager.PlayerDataPool.IsChangeJobRedPoint;
		}
		if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 4)
		{
			return this.Is4ChangeJob();
		}
		if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 5)
		{
			return this.Is5ChangeJob();
		}
		if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 6)
		{
			return this.Is6ChangeJob();
		}
		if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 7)
		{
			return this.Is7ChangeJob();
		}
		return GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 8 && this.Is8ChangeJob();
	}

	private bool Is8ChangeJob()
	{
		return false;
	}

	/// <summary>
	/// An id whose last digit is 7 or more gives false at once. Rows 1 to 5 are tested against bit
	/// i of the stage-7 mask. An unclaimed row with enough items gives true; one without enough
	/// items moves on to the next row, except row 5, which gives false. When no row decides,
	/// YuanShen level 0 gives true, 1 to 49 gives false, and 50 or more gives true.
	/// </summary>
	private bool Is7ChangeJob()
	{
		if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 7)
		{
			return false;
		}
		for (int i = 1; i <= 5; i++)
		{
			Tab_WuXingYuanLi dataById = DataInstance<Tab_WuXingYuanLi>.Instance.GetDataById(i);
			if (dataById != null && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob7Stage), i))
			{
				if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.NeedItemId) >= dataById.NeedItemCount)
				{
					return true;
				}
				if (i == 5)
				{
					return false;
				}
			}
		}
		if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel == 0)
		{
			return true;
		}
		if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel < 50)
		{
			return false;
		}
		return true;
	}

	public bool Is6ChangeJob()
	{
		// Delegates the whole decision to the job-change data object.
		return GameManager.gameManager.PlayerDataPool.ChangeJobData.Is6ChangeJobRedPoint();
	}

	/// <summary>
	/// False when the level is past 5 or the stage equals int.MaxValue. Otherwise the first
	/// existing row among 1 to 9 whose bit i - 1 is clear decides alone, by whether the backpack
	/// holds NeedItemCount of NeedItemId. With every row's bit set, the player needs level 480 or
	/// more.
	/// </summary>
	public bool Is5ChangeJob()
	{
		int processingChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
		int processingChangeJobStage = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage;
		if (processingChangeJobLevel > 5 || processingChangeJobStage == 2147483647)
		{
			return false;
		}
		for (int i = 1; i <= 9; i++)
		{
			Tab_MingGeBase dataById = DataInstance<Tab_MingGeBase>.Instance.GetDataById(i);
			if (dataById != null && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob5Stage), i - 1))
			{
				return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.NeedItemId) >= dataById.NeedItemCount;
			}
		}
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 480)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns true at once when all twelve stage bits 0 to 11 are set and the level is at least
	/// 350. Otherwise the first existing row j whose bit j - 1 is clear decides: enough items or
	/// enough current exp gives true. Example: bits 0 to 4 set means row 6 decides. With all twelve
	/// bits set but level below 350, no row qualifies and the result is false.
	/// </summary>
	public bool Is4ChangeJob()
	{
		bool result = true;
		int nStageBits = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob4Stage);
		int nDoneStages = 0;
		for (int i = 0; i < 12; i++)
		{
			if (BitOperator.GetBitFlag(nStageBits, i))
			{
				nDoneStages++;
			}
		}
		if (nDoneStages < 12)
		{
			result = false;
		}
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 350)
		{
			result = false;
		}
		if (result)
		{
			return result;
		}
		for (int j = 1; j <= 12; j++)
		{
			Tab_HunGeBase dataById = DataInstance<Tab_HunGeBase>.Instance.GetDataById(j);
			if (dataById != null && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob4Stage), j - 1))
			{
				return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.NeedItemId) >= dataById.NeedItemCount || GameManager.gameManager.PlayerDataPool.AttrData.CurExp >= dataById.NeedExp;
			}
		}
		return false;
	}

	/// <summary>
	/// The join reward is ready when not yet taken and at least one find has been made. The round
	/// reward needs it not taken, the round past 3 and a positive done count. Activity menu entry
	/// 55 gets the combined state on every call.
	/// </summary>
	public void CheckMemoryChallengeRedPoint()
	{
		bool joinRewardReady = false;
		bool roundRewardReady = false;
		if (!ActivityUtils.IsJoinRewareDone() && ActivityUtils.GetMemoryChallengeFindCount() >= 1)
		{
			joinRewardReady = true;
		}
		int doneRounCout = ActivityUtils.GetDoneRounCout();
		if (!ActivityUtils.IsRoundRewardDone() && ActivityUtils.GetMemoryChallengeRound() > 3 && doneRounCout > 0)
		{
			roundRewardReady = true;
		}
		CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_CloseActivityMenuRedPoint, 55, joinRewardReady || roundRewardReady, null);
	}

	/// <summary>
	/// Stops when there is no BenYuan data. Otherwise the top-left hint is synced and the bottom
	/// menu told to redraw, then the equip, level-up and step-up hints are each set or cleared on
	/// their own.
	/// </summary>
	public void CheckBenYuanRedPoint()
	{
		if (GameManager.gameManager.PlayerDataPool.BenYuanData == null)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.BenYuanData.CheckRedPoint())
		{
			this.AddOtherRedPoint(Games.GlobeDefine.ETopLeftRedPointType.Type_BenYuan);
		}
		else
		{
			this.DelOtherRedPoint(Games.GlobeDefine.ETopLeftRedPointType.Type_BenYuan);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
		if (GameManager.gameManager.PlayerDataPool.BenYuanData.CheckEquipRedPoint())
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_BenYuanEquip);
		}
		else
		{
			this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_BenYuanEquip);
		}
		if (GameManager.gameManager.PlayerDataPool.BenYuanData.CheckLevelUpByItemCount())
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_BenYuanLevelUp);
		}
		else
		{
			this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_BenYuanLevelUp);
		}
		if (GameManager.gameManager.PlayerDataPool.BenYuanData.CheckStepUpRedPoint())
		{
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_BenYuanStepUp);
		}
		else
		{
			this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_BenYuanStepUp);
		}
	}

	/// <summary>
	/// All ten destiny hint types are cleared first, so after the call only hints found this time
	/// remain. At most one natal-chart or galaxy hint is added, and at most one blood hint.
	/// </summary>
	private void CheckDestinyUpRedPoint()
	{
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Total);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_LvUp);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_CuiLian);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_CuiYuan);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_Total);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_LvUp);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_CuiLian);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_CuiYuan);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_BloodMix);
		this.DelUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_BloodUp);
		int nChartKind;
		// A value of zero or more means the natal chart has something to act on, and nChartKind
		// picks the hint; kinds outside 1 to 4 add nothing.
		int num2 = DestinyUI_NatalChart.IsMeetCondition(out nChartKind);
		if (num2 >= 0)
		{
			switch (nChartKind)
			{
			case 1:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Total);
				break;
			case 2:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_LvUp);
				break;
			case 3:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_CuiLian);
				break;
			case 4:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_CuiYuan);
				break;
			}
		}
		int nGalaxyKind;
		// Short-circuit: the galaxy check is not called at all when the natal chart already
		// produced a result, so the galaxy hints stay cleared in that case.
		if (num2 < 0 && DestinyUI_Galaxy.IsMeetCondition(out nGalaxyKind) >= 0)
		{
			switch (nGalaxyKind)
			{
			case 1:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_Total);
				break;
			case 2:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_LvUp);
				break;
			case 3:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_CuiLian);
				break;
			case 4:
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_Galaxy_CuiYuan);
				break;
			}
		}
		int nBloodKind;
		// num2 is reused for the blood check, which runs whatever the chart and galaxy results
		// were. Kind 1 adds the mix hint and kind 2 the upgrade hint; any other kind adds nothing.
		num2 = DestinyUI_Blood.IsMeetCondition(out nBloodKind);
		if (num2 >= 0)
		{
			int nKind = nBloodKind;
			if (nKind == 1)
			{
				this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_BloodMix);
				return;
			}
			if (nKind != 2)
			{
				return;
			}
			this.AddUpAndRedPoint(Games.GlobeDefine.EUpAndRedPointType.Type_Destiny_BloodUp);
		}
	}
}
