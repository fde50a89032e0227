/*
 * Gives each currency or point pool an int code, with -1 meaning none, plus alias names that share
 * codes with existing members. Codes run 0–12, 20–71 and 80–84, so no member holds 13–19 or 72–79.
 */
namespace Garrevex
{
	public enum MONEYTYPE
	{
		/// <summary>
		/// This sentinel sits below every real code, and Money takes 0 because it follows right
		/// after.
		/// </summary>
		MONEYTYPE_INVALID = -1,
		MONEYTYPE_Money,
		MONEYTYPE_YUANBAO,
		MONEYTYPE_BindMoney,
		MONEYTYPE_SENSE,
		MONEYTYPE_VITALITY,
		MONEYTYPE_ARENA,
		MONEYTYPE_PvpMoney,
		MONEYTYPE_TeamMoney,
		MONEYTYPE_CardScore,
		MONEYTYPE_GuildMoney,
		MONEYTYPE_PetPoint,
		MONEYTYPE_RuneSpar,
		MONEYTYPE_RuneExp,
		/// <summary>
		/// The explicit 20 restarts the numbering and leaves 13 to 19 unassigned, so BindYuanBao
		/// becomes 21.
		/// </summary>
		MONEYTYPE_CHIVALROUS = 20,
		MONEYTYPE_BindYuanBao,
		MONEYTYPE_XunBaoMoney,
		MONEYTYPE_JuHunExp,
		MONEYTYPE_JuHunStone,
		MONEYTYPE_JuHunSpar,
		MONEYTYPE_CopySceneScore,
		MONEYTYPE_WorldCupPoint,
		MONEYTYPE_LingGongPoint,
		MONEYTYPE_LingYuPoint,
		MONEYTYPE_LingBaoPurple,
		MONEYTYPE_LingBaoOrange,
		MONEYTYPE_LingBaoRed,
		MONEYTYPE_LingBaoGold,
		MONEYTYPE_JieYuanPoint,
		MONEYTYPE_ZhuanJingPoint,
		MONEYTYPE_TeZhiPoint,
		MONEYTYPE_GongChengPoing,
		MONEYTYPE_ChiJiPoint,
		MONEYTYPE_YiLuoZhanJingPoint,
		MONEYTYPE_ShiLiShop,
		MONEYTYPE_HomeShop,
		MONEYTYPE_ZhanJiaMoney,
		MONEYTYPE_ZhanJiaMakeIntegral,
		MONEYTYPE_ZhanJiaPracticeIntegral,
		MONEYTYPE_WarPetExp,
		MONEYTYPE_Battlefield,
		MONEYTYPE_SoulPowerGold,
		MONEYTYPE_SoulPowerWood,
		MONEYTYPE_SoulPowerWater,
		MONEYTYPE_SoulPowerFire,
		MONEYTYPE_SoulPowerSoil,
		MONEYTYPE_XianYuZhiYi1,
		MONEYTYPE_XianYuZhiYi2,
		MONEYTYPE_XianYuZhiYi3,
		MONEYTYPE_XianYuZhiYi4,
		MONEYTYPE_JiLingWuHunLevelUpPoint,
		MONEYTYPE_JiLingWuHunNingHunPoint,
		MONEYTYPE_JiLingQiLingWuQi,
		MONEYTYPE_JiLingQiLingFangJu,
		MONEYTYPE_JiLingQiLingShouShi,
		MONEYTYPE_JiLingDestiny,
		MONEYTYPE_JiLingJingJie,
		MONEYTYPE_ShenZhuangPoint,
		MONEYTYPE_ShenKu,
		MONEYTYPE_JiLingWuHunNewPoint,
		MONEYTYPE_ShenYuMoney,
		MONEYTYPE_StarCraftMenPiao,
		MONEYTYPE_CangLingJingShi,
		MONEYTYPE_OldGodItemPoint,
		MONEYTYPE_OldGodDiamondPoint,
		MONEYTYPE_PrayPoint,
		/// <summary>
		/// The explicit 80 skips 72 to 79 after PrayPoint at 71, so Voucher becomes 81.
		/// </summary>
		MONEYTYPE_ZaldaRaMoney = 80,
		MONEYTYPE_Voucher,
		MONEYTYPE_DrawableVoucher,
		MONEYTYPE_VoucherLimit,
		MONEYTYPE_MoYuPoint,
		/// <summary>
		/// This takes 85, one past MoYuPoint at 84; because of the gaps it is an upper bound on the
		/// codes, not the number of currencies.
		/// </summary>
		MONEYTYPE_TYPECOUNT,
		/// <summary>
		/// Other names that callers use for the same currencies: gold is yuanbao, the bound or "safe"
		/// kind is bound yuanbao, the time-limited voucher is VoucherLimit (83).
		/// </summary>
		MONEYTYPE_YuanBao = MONEYTYPE_YUANBAO,
		/// <summary>
		/// The aliases are assigned explicitly, so placing them after TYPECOUNT leaves its value
		/// unchanged; GOLD and CENTTORIT both equal 1.
		/// </summary>
		MONEYTYPE_GOLD = MONEYTYPE_YUANBAO,
		MONEYTYPE_CENTTORIT = MONEYTYPE_YUANBAO,
		MONEYTYPE_BIND_YUANBAO = MONEYTYPE_BindYuanBao,
		MONEYTYPE_BIND_GOLD = MONEYTYPE_BindYuanBao,
		MONEYTYPE_SAFE = MONEYTYPE_BindYuanBao,
		MONEYTYPE_VoucherTimeLimit = MONEYTYPE_VoucherLimit
	}
}
