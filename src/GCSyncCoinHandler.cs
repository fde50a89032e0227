/*
 * Applies a server coin-sync message to the local player's stored currencies and related counters.
 * Each value in the message is optional and is applied only when its Specified flag is set. For
 * most currencies Execute first reads the old balance from the shared MONEY object, then writes
 * the new one, then fires UI refresh events, and finally shows a gain tip when the stored balance
 * rose. ShowMoneyGainTips is the common tip path; a few branches inline the same check with their
 * own twists. One local flag collects whether any soul-power-family value arrived, so that their
 * shared refresh runs once at the end, followed by a global red-point check.
 */
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Stateless static handler: everything it changes lives in GameManager's player data pool, the
/// money store and the event manager, and nothing is kept between calls.
/// </summary>
public class GCSyncCoinHandler
{
	/// <summary>
	/// Shows the floating money tip, plus a personal chat line, for a positive change of one
	/// currency. Callers pass the difference between the balance read back after SetMoney and the
	/// balance read before it, and pass bTip as the negation of the message's m_IsNoTip. Example:
	/// old 100, new 150 gives num 50 and a tip for 50. New 80 gives num -20 and nothing is shown.
	/// </summary>
	private static void ShowMoneyGainTips(Games.LogicObj.Obj_MainPlayer pPlayer, MONEYTYPE type, long num, bool bTip)
	{
		// A loss, an unchanged balance or a suppressed tip all fall through silently, so a sync
		// never announces a negative amount.
		if (num > 0L && bTip)
		{
			MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(type), Utils.GetMoneyIcon(type), 7, num);
			// A null player suppresses only the chat line; the floating tip above has already been
			// shown.
			if (pPlayer != null)
			{
				GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, type, num, null);
			}
		}
	}

	/// <summary>
	/// Entry point for one coin-sync message, passed as object. Branches run in a fixed order, each
	/// independent of the others, and every accepted message ends with the global red-point check
	/// and the SDK dot, even when it carries no fields.
	/// </summary>
	public static void Execute(object msg)
	{
		// The as-cast yields null for a null message or one of another type, and such input is
		// ignored without touching any state.
		Garrevex.GC_Sync_Coin gc_Sync_Coin = msg as Garrevex.GC_Sync_Coin;
		if (gc_Sync_Coin == null)
		{
			return;
		}
		// The main player may be null. It is read once here and used only to gate chat lines and
		// the OnSkillChange call, so currency values are still applied without a player.
		Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
		// The single money store that every currency branch reads from and writes to. Balances
		// read back from it after SetMoney are what the tips report, not the raw message values.
		PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
		if (gc_Sync_Coin.m_BindYuanBaoSpecified)
		{
			// The old value must be captured before SetMoney, because afterwards the getter
			// already returns the new balance and the difference would be zero.
			long money_BindYuanBao = money.GetMoney_BindYuanBao();
			money.SetMoney(MONEYTYPE.MONEYTYPE_BindYuanBao, gc_Sync_Coin.m_BindYuanBao);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBindYuanBao, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 21, null);
			// The gain is computed from the store after the write. Example: stored 40, message 100
			// gives num 60.
			long num = money.GetMoney_BindYuanBao() - money_BindYuanBao;
			if (num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				// With the UI under 610 absent, the gain is shown as a floating tip. With it
				// present, no tip is shown and the amount is saved in ZhuTianBaoLunShowMoneyCount
				// instead. In both cases the chat line below is still added when a player exists.
				if (UIManager.GetUIByUIInfo(610) == null)
				{
					MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_BindYuanBao), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BindYuanBao), 7, num);
				}
				else
				{
					GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunShowMoneyCount = num;
				}
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_BindYuanBao, num, null);
				}
			}
		}
		// Yuanbao branch. The four events at its end fire whenever the field is present, while the
		// recharge-time, tip and draw-point steps run only when the stored balance actually
		// increased.
		if (gc_Sync_Coin.m_YuanBaoSpecified)
		{
			long money_YuanBao = money.GetMoney_YuanBao();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, gc_Sync_Coin.m_YuanBao);
			// Difference between the balance read back now and the balance before SetMoney; it is
			// recomputed at each use below instead of being kept in a local.
			if (money.GetMoney_YuanBao() - money_YuanBao > 0L)
			{
				// FirstRechargeTime is written only when the total-recharge mission data is
				// positive and no time has been stored yet (value zero or below). Once set, later
				// syncs leave it unchanged.
				if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0 && GameManager.gameManager.PlayerDataPool.FirstRechargeTime <= 0L)
				{
					// The stored value is the current server time multiplied by 10000L, not the
					// raw server time, so code reading FirstRechargeTime must account for that
					// factor.
					GameManager.gameManager.PlayerDataPool.FirstRechargeTime = ServerTimeHelper.CurServerTime * 10000L;
				}
				if (!gc_Sync_Coin.m_IsNoTip)
				{
					// The polarity here is the reverse of the bound-yuanbao branch. When UI 804 is
					// found, the gain goes into JuBaoPenShowMoneyCount, and neither a floating tip
					// nor a chat line is produced. Only when that UI is absent are both shown.
					if (UIManager.GetUIByUIInfo(804) != null)
					{
						GameManager.gameManager.PlayerDataPool.JuBaoPenShowMoneyCount = money.GetMoney_YuanBao() - money_YuanBao;
					}
					else
					{
						MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_YUANBAO), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YUANBAO), 7, money.GetMoney_YuanBao() - money_YuanBao);
						if (player != null)
						{
							GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_YUANBAO, money.GetMoney_YuanBao() - money_YuanBao, null);
						}
					}
				}
				// The two lookups are combined with || directly, so their results convert
				// implicitly to bool. The flag is true when either UI 883 or UI 884 is returned,
				// and then the draw-point update event fires, but only inside this gain branch.
				bool flag = UIManager.GetUIByUIInfo(883) || UIManager.GetUIByUIInfo(884);
				if (flag)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_DZGDrawPointUpdate, null);
				}
			}
			// These refresh events run on every yuanbao sync, including decreases and unchanged
			// values, so listeners always re-read the store.
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateYuanBao, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 1, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFindMoneyInfo, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		}
		// Unbound gold branch. The auction event receives the raw message value, while the
		// wing-panel event receives the balance read back from the store.
		if (gc_Sync_Coin.m_MoneySpecified)
		{
			long money_Money = money.GetMoney_Money();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_Money, gc_Sync_Coin.m_Money);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateUnBindGold, null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateAuctionUnBindGold, gc_Sync_Coin.m_Money, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 0, null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateWingPanelGoldMoney, money.GetMoney_Money(), null);
			CEventManager.Instance.FireEvent(EEventType.Event_CreateGuildAddMoney, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFindMoneyInfo, null);
			// The gain tip is the last step, after all refresh events have been fired for the new
			// balance.
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_Money, money.GetMoney_Money() - money_Money, !gc_Sync_Coin.m_IsNoTip);
		}
		// Bind money branch. Several panels receive the read-back balance as an event argument, so
		// they do not need to query the store themselves.
		if (gc_Sync_Coin.m_BindMoneySpecified)
		{
			long money_BindMoney = money.GetMoney_BindMoney();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, gc_Sync_Coin.m_BindMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBindGold, null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateWingPanelBindMoney, money.GetMoney_BindMoney(), null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateLifeSkillPanelMoney, money.GetMoney_BindMoney(), null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateQuickCompoundPanelBindMoney, money.GetMoney_BindMoney(), null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillLevelUpPanelMoney, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 2, null);
			CEventManager.Instance.FireEvent(EEventType.Event_SetCuiTiMoneys, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFindMoneyInfo, null);
			// OnSkillChange runs only with a live player, and only after the new bind-money value
			// has been stored, so anything it reads from the store sees the updated amount.
			if (player != null)
			{
				player.OnSkillChange();
			}
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, money.GetMoney_BindMoney() - money_BindMoney, !gc_Sync_Coin.m_IsNoTip);
		}
		// Sense branch. The gain tip is shown between the sense update event and the star-soul
		// red-point event.
		if (gc_Sync_Coin.m_SenseSpecified)
		{
			long money_Sense = money.GetMoney_Sense();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_SENSE, gc_Sync_Coin.m_Sense);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSense, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_SENSE, money.GetMoney_Sense() - money_Sense, !gc_Sync_Coin.m_IsNoTip);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint, null);
		}
		// Vitality branch. Here the tip is shown before both vitality events fire, which is the
		// reverse of most branches.
		if (gc_Sync_Coin.m_VitalitySpecified)
		{
			long money_Vitality = money.GetMoney_Vitality();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_VITALITY, gc_Sync_Coin.m_Vitality);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_VITALITY, money.GetMoney_Vitality() - money_Vitality, !gc_Sync_Coin.m_IsNoTip);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateVitality, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainVitality, null);
		}
		// The card score is not written to the money store. The raw value and the m_IsNoTip flag
		// go to CardGameData, which handles both the update and any tip.
		if (gc_Sync_Coin.m_CardScoreSpecified)
		{
			GameManager.gameManager.PlayerDataPool.CardGameData.UpdateCardScore(gc_Sync_Coin.m_CardScore, gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_ArenaSpecified)
		{
			long money_Arena = money.GetMoney_Arena();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ARENA, gc_Sync_Coin.m_Arena);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_ARENA, money.GetMoney_Arena() - money_Arena, !gc_Sync_Coin.m_IsNoTip);
		}
		// PvP money branch. It inlines the helper's logic: a tip and chat line appear only for a
		// positive difference when tips are not suppressed.
		if (gc_Sync_Coin.m_PvpMoneySpecified)
		{
			long money_Pvp = money.GetMoney_Pvp();
			// BattleScore in the PvP contest data is set to the same message value as the money
			// store, so the two stay equal after each sync. The update event below carries that
			// raw int value.
			GameManager.gameManager.PlayerDataPool.PvPContestData.BattleScore = gc_Sync_Coin.m_PvpMoney;
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_PvpMoney, gc_Sync_Coin.m_PvpMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdatePvpMoney, gc_Sync_Coin.m_PvpMoney, null);
			long num2 = money.GetMoney_Pvp() - money_Pvp;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_PvpMoney), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_PvpMoney), 7, num2);
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_PvpMoney, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_ChivalrousSpecified)
		{
			long money_Chivalrous = money.GetMoney_Chivalrous();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_CHIVALROUS, gc_Sync_Coin.m_Chivalrous);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataChivalrousMoney, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 20, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_CHIVALROUS, money.GetMoney_Chivalrous() - money_Chivalrous, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_TeamMoneySpecified)
		{
			long money_TeamMoney = money.GetMoney_TeamMoney();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_TeamMoney, gc_Sync_Coin.m_TeamMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataTeamMoney, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_TeamMoney, money.GetMoney_TeamMoney() - money_TeamMoney, !gc_Sync_Coin.m_IsNoTip);
		}
		// The PK value is a plain field of the player data pool and is not kept in the money
		// store; no old value is kept and no tip is shown.
		if (gc_Sync_Coin.m_PkValueSpecified)
		{
			GameManager.gameManager.PlayerDataPool.PkValue = gc_Sync_Coin.m_PkValue;
			// A positive value queues function event 2, while zero or below fires the PK state
			// check instead. Event_UpdatePkState fires in both cases.
			if (GameManager.gameManager.PlayerDataPool.PkValue > 0)
			{
				// The containment check keeps entry 2 from being queued again while the current
				// list already holds it, so repeated positive syncs do not stack duplicates.
				if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(2))
				{
					GameManager.gameManager.FuncEventManager.AddCacheEventQueue(2, null);
				}
			}
			else
			{
				CEventManager.Instance.FireEvent(EEventType.Event_CheckPkState, null);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdatePkState, null);
		}
		if (gc_Sync_Coin.m_PetPointSpecified)
		{
			long money_PetPoint = money.GetMoney_PetPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_PetPoint, gc_Sync_Coin.m_PetPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_PetPoint, money.GetMoney_PetPoint() - money_PetPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_GuildMoneySpecified)
		{
			long money_GuildContribution = money.GetMoney_GuildContribution();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_GuildMoney, gc_Sync_Coin.m_GuildMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_GuildMoney, money.GetMoney_GuildContribution() - money_GuildContribution, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_RuneSparSpecified)
		{
			long money_RuneSpar = money.GetMoney_RuneSpar();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_RuneSpar, gc_Sync_Coin.m_RuneSpar);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRuneSpar, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_RuneSpar, money.GetMoney_RuneSpar() - money_RuneSpar, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_RuneExpSpecified)
		{
			long money_RuneExp = money.GetMoney_RuneExp();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_RuneExp, gc_Sync_Coin.m_RuneExp);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRuneExp, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_RuneExp, money.GetMoney_RuneExp() - money_RuneExp, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_JuHunExpSpecified)
		{
			long money_JuHunExp = money.GetMoney_JuHunExp();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JuHunExp, gc_Sync_Coin.m_JuHunExp);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunExp, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JuHunExp, money.GetMoney_JuHunExp() - money_JuHunExp, !gc_Sync_Coin.m_IsNoTip);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint, null);
			GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
		}
		// Copy-scene score branch. Its baseline for the gain differs from the other currencies.
		if (gc_Sync_Coin.m_CopySceneScoreSpecified)
		{
			long num3 = money.GetMoney_CopySceneScore();
			// When the stored score is zero, the baseline is taken from the
			// EMD_JuHunCopySceneScore mission data instead. Example: store 0, mission value 500,
			// message 520 gives a gain of 20 rather than 520. With store 0 and mission value 0,
			// the whole 520 is reported.
			if (num3 == 0L)
			{
				num3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JuHunCopySceneScore);
			}
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_CopySceneScore, gc_Sync_Coin.m_CopySceneScore);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataCopySceneScore, null);
			// Difference between the read-back score and the chosen baseline; only a positive
			// value with tips allowed produces output.
			long num4 = money.GetMoney_CopySceneScore() - num3;
			if (num4 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_CopySceneScore), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_CopySceneScore), 7, num4);
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_CopySceneScore, num4, null);
				}
			}
		}
		if (gc_Sync_Coin.m_JuHunStoneSpecified)
		{
			long money_JuHunStone = money.GetMoney_JuHunStone();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JuHunStone, gc_Sync_Coin.m_JuHunStone);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunStone, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JuHunStone, money.GetMoney_JuHunStone() - money_JuHunStone, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_JuHunSparSpecified)
		{
			long money_JuHunSpar = money.GetMoney_JuHunSpar();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JuHunSpar, gc_Sync_Coin.m_JuHunSpar);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunSpar, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JuHunSpar, money.GetMoney_JuHunSpar() - money_JuHunSpar, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.JiLingWuHunNewPointSpecified)
		{
			long money_WuHunNewPoint = money.GetMoney_WuHunNewPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint, gc_Sync_Coin.JiLingWuHunNewPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateWuHunNewPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint, money.GetMoney_WuHunNewPoint() - money_WuHunNewPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_WorldCupPointSpecified)
		{
			long money_WorldCupPoint = money.GetMoney_WorldCupPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_WorldCupPoint, gc_Sync_Coin.m_WorldCupPoint);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_WorldCupPoint, money.GetMoney_WorldCupPoint() - money_WorldCupPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		// The bottom-money event carries the currency type, so one listener can tell the LingGong
		// update apart from the LingYu update below. Both branches also fire the shared FuLing
		// money event.
		if (gc_Sync_Coin.m_LingGongPointSpecified)
		{
			long money_LingGong = money.GetMoney_LingGong();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_LingGongPoint, gc_Sync_Coin.m_LingGongPoint);
			CEventManager.Instance.FireEvent<Garrevex.MONEYTYPE>(EEventType.Event_UpdateBottomMoney, Garrevex.MONEYTYPE.MONEYTYPE_LingGongPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFuLingMoney, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_LingGongPoint, money.GetMoney_LingGong() - money_LingGong, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_LingYuPointSpecified)
		{
			long money_LingYu = money.GetMoney_LingYu();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_LingYuPoint, gc_Sync_Coin.m_LingYuPoint);
			CEventManager.Instance.FireEvent<Garrevex.MONEYTYPE>(EEventType.Event_UpdateBottomMoney, Garrevex.MONEYTYPE.MONEYTYPE_LingYuPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFuLingMoney, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_LingYuPoint, money.GetMoney_LingYu() - money_LingYu, !gc_Sync_Coin.m_IsNoTip);
		}
		// The four LingBao tiers and CangLingJingShi each fire the same pair of LingBao events. A
		// message carrying several of them fires the pair once per branch.
		if (gc_Sync_Coin.m_LingBaoPointPurpleSpecified)
		{
			long money_LingBaoPointPurple = money.GetMoney_LingBaoPointPurple();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoPurple, gc_Sync_Coin.m_LingBaoPointPurple);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_LingBaoPurple, money.GetMoney_LingBaoPointPurple() - money_LingBaoPointPurple, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_LingBaoPointOrangeSpecified)
		{
			long money_LingBaoPointOrange = money.GetMoney_LingBaoPointOrange();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoOrange, gc_Sync_Coin.m_LingBaoPointOrange);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_LingBaoOrange, money.GetMoney_LingBaoPointOrange() - money_LingBaoPointOrange, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_LingBaoPointRedSpecified)
		{
			long money_LingBaoPointRed = money.GetMoney_LingBaoPointRed();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoRed, gc_Sync_Coin.m_LingBaoPointRed);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_LingBaoRed, money.GetMoney_LingBaoPointRed() - money_LingBaoPointRed, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_LingBaoPointGoldSpecified)
		{
			long money_LingBaoPointGold = money.GetMoney_LingBaoPointGold();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoGold, gc_Sync_Coin.m_LingBaoPointGold);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_LingBaoGold, money.GetMoney_LingBaoPointGold() - money_LingBaoPointGold, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.CangLingJingShiSpecified)
		{
			long money_CangLingJingShi = money.GetMoney_CangLingJingShi();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_CangLingJingShi, gc_Sync_Coin.CangLingJingShi);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_CangLingJingShi, money.GetMoney_CangLingJingShi() - money_CangLingJingShi, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_JieYuanPointSpecified)
		{
			long money_JieYuanPoint = money.GetMoney_JieYuanPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JieYuanPoint, gc_Sync_Coin.m_JieYuanPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JieYuanPoint, money.GetMoney_JieYuanPoint() - money_JieYuanPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		// TeZhiPoint lives in XingHunData, not in the money store. The gain is read back from the
		// property after UpdateTeZhiPoint, so it reflects whatever that method stored, not
		// necessarily the message value.
		if (gc_Sync_Coin.m_TeZhiPointSpecified)
		{
			long teZhiPoint = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint;
			GameManager.gameManager.PlayerDataPool.XingHunData.UpdateTeZhiPoint(gc_Sync_Coin.m_TeZhiPoint);
			long num5 = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint - teZhiPoint;
			if (num5 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_TeZhiPoint), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_TeZhiPoint), 7, num5);
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_TeZhiPoint, num5, null);
				}
			}
		}
		// Same pattern as TeZhiPoint for ZhuanJingPoint: update through XingHunData, then report
		// only a positive read-back difference.
		if (gc_Sync_Coin.m_ZhuanJingPointSpecified)
		{
			long zhuanJingPoint = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanJingPoint;
			GameManager.gameManager.PlayerDataPool.XingHunData.UpdateZhuanJingPoint(gc_Sync_Coin.m_ZhuanJingPoint);
			long num6 = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanJingPoint - zhuanJingPoint;
			if (num6 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ZhuanJingPoint), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ZhuanJingPoint), 7, num6);
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_ZhuanJingPoint, num6, null);
				}
			}
		}
		// Each shop currency from here on fires Event_ChangeTabToShopMoney with its own integer
		// argument, like the gold, bind money and chivalrous branches above.
		if (gc_Sync_Coin.m_GongChengPointSpecified)
		{
			long money_GongChengPoint = money.GetMoney_GongChengPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_GongChengPoing, gc_Sync_Coin.m_GongChengPoint);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 37, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_GongChengPoing, money.GetMoney_GongChengPoint() - money_GongChengPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_ChiJiPointSpecified)
		{
			long money_ChiJiPoint = money.GetMoney_ChiJiPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ChiJiPoint, gc_Sync_Coin.m_ChiJiPoint);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 38, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_ChiJiPoint, money.GetMoney_ChiJiPoint() - money_ChiJiPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_ShiLiShopSpecified)
		{
			long money_GuildPoint = money.GetMoney_GuildPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ShiLiShop, gc_Sync_Coin.m_ShiLiShop);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 40, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_ShiLiShop, money.GetMoney_GuildPoint() - money_GuildPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.ShenKuMoneySpecified)
		{
			long money_ShenKuPoint = money.GetMoney_ShenKuPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ShenKu, gc_Sync_Coin.ShenKuMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 64, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_ShenKu, money.GetMoney_ShenKuPoint() - money_ShenKuPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_BossMoneySpecified)
		{
			long money_HomeBoss = money.GetMoney_HomeBoss();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_HomeShop, gc_Sync_Coin.m_BossMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 41, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_HomeShop, money.GetMoney_HomeBoss() - money_HomeBoss, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_YiLuoZhanJingPointSpecified)
		{
			long money_YiLuoZhanJingPoint = money.GetMoney_YiLuoZhanJingPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_YiLuoZhanJingPoint, gc_Sync_Coin.m_YiLuoZhanJingPoint);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 39, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_YiLuoZhanJingPoint, money.GetMoney_YiLuoZhanJingPoint() - money_YiLuoZhanJingPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_ZhanJiaMoneySpecified)
		{
			long money_ZhanJiaMoney = money.GetMoney_ZhanJiaMoney();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ZhanJiaMoney, gc_Sync_Coin.m_ZhanJiaMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 42, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_ZhanJiaMoney, money.GetMoney_ZhanJiaMoney() - money_ZhanJiaMoney, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_BattlefieldMoneySpecified)
		{
			long money_BattlefieldMoney = money.GetMoney_BattlefieldMoney();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_Battlefield, gc_Sync_Coin.m_BattlefieldMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 46, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_Battlefield, money.GetMoney_BattlefieldMoney() - money_BattlefieldMoney, !gc_Sync_Coin.m_IsNoTip);
		}
		// Set to true by every soul-power, XianYuZhiYi, JiLing and ShenYu branch whenever the
		// field is present, even if the value did not change. The shared refresh at the end of
		// Execute then runs once, however many of those fields arrived.
		bool flag2 = false;
		if (gc_Sync_Coin.m_SoulPowerGoldSpecified)
		{
			long money_SoulPowerGold = money.GetMoney_SoulPowerGold();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerGold, gc_Sync_Coin.m_SoulPowerGold);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerGold, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerGold, money.GetMoney_SoulPowerGold() - money_SoulPowerGold, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerWoodSpecified)
		{
			long money_SoulPowerWood = money.GetMoney_SoulPowerWood();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWood, gc_Sync_Coin.m_SoulPowerWood);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerWood, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWood, money.GetMoney_SoulPowerWood() - money_SoulPowerWood, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerWaterSpecified)
		{
			long money_SoulPowerWater = money.GetMoney_SoulPowerWater();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWater, gc_Sync_Coin.m_SoulPowerWater);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerWater, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWater, money.GetMoney_SoulPowerWater() - money_SoulPowerWater, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerFireSpecified)
		{
			long money_SoulPowerFire = money.GetMoney_SoulPowerFire();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerFire, gc_Sync_Coin.m_SoulPowerFire);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerFire, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerFire, money.GetMoney_SoulPowerFire() - money_SoulPowerFire, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerSoilSpecified)
		{
			long money_SoulPowerSoil = money.GetMoney_SoulPowerSoil();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerSoil, gc_Sync_Coin.m_SoulPowerSoil);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerSoil, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerSoil, money.GetMoney_SoulPowerSoil() - money_SoulPowerSoil, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi1Specified)
		{
			// The comparison and the tip amount both use the stored value from before SetMoney, so
			// the tip must come first. Example: stored 3, message 5 shows tip 1190039 with 2.
			// These four branches call ShowTips directly, so m_IsNoTip is not consulted and no
			// chat line is added.
			if (money.GetXianYuZhiYi1() < gc_Sync_Coin.m_XianYuZhiYi1)
			{
				MessageTipManager.ShowTips(1190039, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi1 - money.GetXianYuZhiYi1()
				});
			}
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi1, gc_Sync_Coin.m_XianYuZhiYi1);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi2Specified)
		{
			if (money.GetXianYuZhiYi2() < gc_Sync_Coin.m_XianYuZhiYi2)
			{
				MessageTipManager.ShowTips(1190040, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi2 - money.GetXianYuZhiYi2()
				});
			}
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi2, gc_Sync_Coin.m_XianYuZhiYi2);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi3Specified)
		{
			if (money.GetXianYuZhiYi3() < gc_Sync_Coin.m_XianYuZhiYi3)
			{
				MessageTipManager.ShowTips(1190041, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi3 - money.GetXianYuZhiYi3()
				});
			}
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi3, gc_Sync_Coin.m_XianYuZhiYi3);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi4Specified)
		{
			if (money.GetXianYuZhiYi4() < gc_Sync_Coin.m_XianYuZhiYi4)
			{
				MessageTipManager.ShowTips(1190042, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi4 - money.GetXianYuZhiYi4()
				});
			}
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi4, gc_Sync_Coin.m_XianYuZhiYi4);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingWuHunLevelUpPointSpecified)
		{
			long wuHunLevelUp = money.JLWuHunLevelUp();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunLevelUpPoint, gc_Sync_Coin.m_JiLingWuHunLevelUpPoint);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunLevelUpPoint, money.JLWuHunLevelUp() - wuHunLevelUp, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingWuHunNingHunPointSpecified)
		{
			long wuHunNingHun = money.JLWuHunNingHun();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunNingHunPoint, gc_Sync_Coin.m_JiLingWuHunNingHunPoint);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunNingHunPoint, money.JLWuHunNingHun() - wuHunNingHun, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingQiLingWuQiSpecified)
		{
			long qiLingWeapon = money.JLQiLingWeapon();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingQiLingWuQi, gc_Sync_Coin.m_JiLingQiLingWuQi);
			// The QiLing branches all fire the decompose event and then the money event with 1, 2
			// or 3, so listeners can tell which of the three branches produced the update.
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLingMoney, 1, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingQiLingWuQi, money.JLQiLingWeapon() - qiLingWeapon, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingQiLingFangJuSpecified)
		{
			long qiLingArmor = money.JLQiLingArmor();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingQiLingFangJu, gc_Sync_Coin.m_JiLingQiLingFangJu);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLingMoney, 2, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingQiLingFangJu, money.JLQiLingArmor() - qiLingArmor, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingQiLingShouShiSpecified)
		{
			long qiLingJew = money.JLQiLingJew();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingQiLingShouShi, gc_Sync_Coin.m_JiLingQiLingShouShi);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLingMoney, 3, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingQiLingShouShi, money.JLQiLingJew() - qiLingJew, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		// Destiny branch. It fires its own pair of decompose and money events, with no integer
		// argument.
		if (gc_Sync_Coin.m_JiLingDestinySpecified)
		{
			long jiLingDestiny = money.JLJiLingDestiny();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingDestiny, gc_Sync_Coin.m_JiLingDestiny);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianMingDecompose, null);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianmingMoney, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingDestiny, money.JLJiLingDestiny() - jiLingDestiny, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingJingJieSpecified)
		{
			long jingJie = money.JLJingJie();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_JiLingJingJie, gc_Sync_Coin.m_JiLingJingJie);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_JiLingJingJie, money.JLJingJie() - jingJie, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		// ShenZhuang branch. The store is updated, and then the full message value, not the
		// difference, is passed to ShenZhuangData.AddPointData.
		if (gc_Sync_Coin.ShenZhuangPointSpecified)
		{
			long money_ShenZhuangFenJieMoney = money.GetMoney_ShenZhuangFenJieMoney();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ShenZhuangPoint, gc_Sync_Coin.ShenZhuangPoint);
			GameManager.gameManager.PlayerDataPool.ShenZhuangData.AddPointData(gc_Sync_Coin.ShenZhuangPoint);
			long num7 = money.GetMoney_ShenZhuangFenJieMoney() - money_ShenZhuangFenJieMoney;
			if (num7 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ShenZhuangPoint), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ShenZhuangPoint), 7, num7);
				// Event_UpdateShenZhuangPoint fires only inside this block, that is, only when
				// there was a gain, tips are allowed and a player exists.
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_ShenZhuangPoint, num7, null);
					CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhuangPoint, null);
				}
			}
		}
		if (gc_Sync_Coin.ShenYuMoneySpecified)
		{
			long shenYuMoney = money.ShenYuMoney();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ShenYuMoney, gc_Sync_Coin.ShenYuMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 66, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_ShenYuMoney, money.ShenYuMoney() - shenYuMoney, !gc_Sync_Coin.m_IsNoTip);
			flag2 = true;
		}
		// Both OldGod branches rerun the GuShen red-point check after the new value is stored and
		// before the update event, so listeners see the refreshed red-point state.
		if (gc_Sync_Coin.OldGodItemPointSpecified)
		{
			long money_OldGodItemPoint = money.GetMoney_OldGodItemPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_OldGodItemPoint, gc_Sync_Coin.OldGodItemPoint);
			GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_OldGodItemPoint, money.GetMoney_OldGodItemPoint() - money_OldGodItemPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.OldGodDiamondPointSpecified)
		{
			long money_OldGodDiamondPoint = money.GetMoney_OldGodDiamondPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_OldGodDiamondPoint, gc_Sync_Coin.OldGodDiamondPoint);
			GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint, null);
			long num8 = money.GetMoney_OldGodDiamondPoint() - money_OldGodDiamondPoint;
			if (num8 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_OldGodDiamondPoint), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_OldGodDiamondPoint), 7, num8);
				if (player != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Money, MONEYTYPE.MONEYTYPE_OldGodDiamondPoint, num8, null);
				}
			}
		}
		// Pray branch. It follows the same order: store, red-point check, update event, tip.
		if (gc_Sync_Coin.PrayPointSpecified)
		{
			long money_PrayPoint = money.GetMoney_PrayPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_PrayPoint, gc_Sync_Coin.PrayPoint);
			GameManager.gameManager.UpAndRedPointManager.CheckActivityPrayRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityPrayPoint, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_PrayPoint, money.GetMoney_PrayPoint() - money_PrayPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		// ZaldaRa money keeps no old value and shows no tip. It only stores the value and fires
		// its update event and the all-red-point check.
		if (gc_Sync_Coin.ZaldaRaMoneySpecified)
		{
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_ZaldaRaMoney, gc_Sync_Coin.ZaldaRaMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateZaldaRa, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		}
		// Voucher limit branch. The real-pay voucher event fires before the gain tip.
		if (gc_Sync_Coin.VoucherLimitSpecified)
		{
			long money_VoucherLimit = money.GetMoney_VoucherLimit();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_VoucherLimit, gc_Sync_Coin.VoucherLimit);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealPayVoucher, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_VoucherLimit, money.GetMoney_VoucherLimit() - money_VoucherLimit, !gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.MoYuPointSpecified)
		{
			long money_MoYuPoint = money.GetMoney_MoYuPoint();
			money.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_MoYuPoint, gc_Sync_Coin.MoYuPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoYuPoint, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 84, null);
			GCSyncCoinHandler.ShowMoneyGainTips(player, Garrevex.MONEYTYPE.MONEYTYPE_MoYuPoint, money.GetMoney_MoYuPoint() - money_MoYuPoint, !gc_Sync_Coin.m_IsNoTip);
		}
		// Runs once per message after all soul-power-family fields have been applied, so the
		// red-point dictionary is rebuilt from the final balances.
		if (flag2)
		{
			GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
			CEventManager.Instance.FireEvent(EEventType.Event_SoulPowerDecomposeSuccess, null);
		}
		// Runs for every accepted message, after every branch, whether or not any field was
		// present. The JuHunExp branch above triggers the same check as well.
		GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
		SdkEvent.Dot("EVENT_SYNC_COIN");
	}
}
