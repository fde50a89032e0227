/*
 * Keeps the player's client-side state in one object. The nested MONEY class stores every currency
 * balance in a fixed array indexed by MONEYTYPE. PlayerData holds hundreds of fields for bags,
 * skills, activities, shops, rankings and marriage, most of them exposed through plain
 * pass-through properties. The constructor calls CleanUp, which creates each container and data
 * object and sets the starting defaults; CleanUp can run again on the same instance, but fields it
 * does not assign keep their values. Message handlers bring data in through Fill, Update and Set
 * methods, which either replace an object, copy only the fields a message marks as specified, or
 * upsert list entries by id. A few methods read shared state through
 * GameManager.gameManager.PlayerDataPool and data tables through DataInstance<T>, and a few
 * setters fire CEventManager events so views can refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.SkillModle;
using Games.Mission;
using Games.Fellow;
using Games.ImpactModle;
using Games.Pet;
using Games.Blood;
using Games.Item;

/// <summary>
/// Most members are a backing field with a get/set property. The members with real logic are
/// CleanUp, the Fill and Update methods, the id and index lookups, the experience-rate helpers,
/// UpdateMenPaiSkills, and the few setters that copy lists, check values or raise events.
/// </summary>
public class PlayerData
{
    /// <summary>
    /// Stores every balance in one long array indexed by the integer value of MONEYTYPE. Each named
    /// getter goes through GetMoneyByType, so a type outside the array reads as 0 instead of
    /// throwing.
    /// </summary>
    public class MONEY
    {
        /// <summary>
        /// Allocates the fixed 85-slot array. The literal 85 also appears in the loop below and in
        /// each bounds check of SetMoney and both GetMoneyByType overloads, so all of these must
        /// change together.
        /// </summary>
        public MONEY()
        {
            m_nMoney = new long[85];
            // A new long array is already zero-filled by the runtime; this loop writes 0 into each
            // slot again.
            for (int i = 0; i < 85; i++)
            {
                m_nMoney[i] = 0;
            }
        }

        /// <summary>
        /// 根据金钱类型来进行读取
        /// </summary>
        public long GetMoney_Money()
        {
            // Only this getter and GetMoney_BindMoney return the full long balance; every other
            // balance getter in this class narrows it to int.
            return GetMoneyByType(MONEYTYPE.MONEYTYPE_Money);
        }

        public int GetMoney_Chivalrous()
        {
            // The (int) cast runs unchecked unless the project turns on overflow checking, so a
            // stored balance outside the int range comes back with its high 32 bits dropped rather
            // than raising an error. The same holds for every int getter that follows.
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CHIVALROUS);
        }

        public int GetMoney_TeamMoney()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_TeamMoney);
        }

        /// <summary>
        /// CanDelMoney reads this same MONEYTYPE_YUANBAO slot when it checks whether a
        /// MONEYTYPE_BindYuanBao cost can be paid.
        /// </summary>
        public int GetMoney_YuanBao()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_YUANBAO);
        }

        public int GetMoney_ZaldaRa()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ZaldaRaMoney);
        }

        public int GetMoney_CopySceneScore()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CopySceneScore);
        }

        public long GetMoney_BindMoney()
        {
            // Returns the whole long like GetMoney_Money, with no narrowing.
            return GetMoneyByType(MONEYTYPE.MONEYTYPE_BindMoney);
        }

        public int GetMoney_Sense()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SENSE);
        }

        public int GetMoney_Vitality()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_VITALITY);
        }

        public int GetMoney_CardScore()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CardScore);
        }

        /// <summary>
        /// This value is not kept in the balance array. It is read from the Tab_PlayerLevelAttr
        /// table for the MenPai and Level held in the global PlayerDataPool's AttrData, so it
        /// changes as soon as those attributes change, and SetMoney has no effect on it.
        /// </summary>
        public int GetMoney_MaxVitality()
        {
            // The row id combines the two values as MenPai * 100 + Level. With MenPai 3 and Level
            // 45 the lookup reads row 345.
            int vId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai * 100 + GameManager.gameManager.PlayerDataPool.AttrData.Level;
            Tab_PlayerLevelAttr vTable =  DataInstance<Tab_PlayerLevelAttr>.Instance.GetDataById(vId);
            // A missing table row yields a cap of 0.
            if (vTable != null)
            {
                return vTable.MaxVitality;
            }

            return 0;
        }

        public int GetMoney_Arena()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ARENA);
        }

        public int GetMoney_Pvp()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_PvpMoney);
        }

        public int GetMoney_PetPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_PetPoint);
        }

        public int GetMoney_GuildContribution()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_GuildMoney);
        }

        public int GetMoney_BindYuanBao()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_BindYuanBao);
        }

        public int GetMoney_RuneSpar()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_RuneSpar);
        }

        public int GetMoney_RuneExp()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_RuneExp);
        }

        public int GetMoney_JuHunExp()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JuHunExp);
        }

        public int GetMoney_JuHunStone()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JuHunStone);
        }

        public int GetMoney_JuHunSpar()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JuHunSpar);
        }

        public int GetMoney_WuHunNewPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint);
        }

        public int GetMoney_WorldCupPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_WorldCupPoint);
        }

        public int GetMoney_LingGong()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LingGongPoint);
        }

        public int GetMoney_LingYu()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LingYuPoint);
        }

        public int GetMoney_LingBaoPointPurple()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LingBaoPurple);
        }

        public int GetMoney_LingBaoPointOrange()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LingBaoOrange);
        }

        public int GetMoney_LingBaoPointRed()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LingBaoRed);
        }

        public int GetMoney_LingBaoPointGold()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LingBaoGold);
        }

        public int GetMoney_CangLingJingShi()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CangLingJingShi);
        }

        public int GetMoney_JieYuanPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JieYuanPoint);
        }

        public int GetMoney_GongChengPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_GongChengPoing);
        }

        public int GetMoney_ChiJiPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ChiJiPoint);
        }

        /// <summary>
        /// Reads the MONEYTYPE_ShiLiShop slot.
        /// </summary>
        public int GetMoney_GuildPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ShiLiShop);
        }

        public int GetMoney_ShenKuPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ShenKu);
        }

        /// <summary>
        /// Reads the MONEYTYPE_HomeShop slot.
        /// </summary>
        public int GetMoney_HomeBoss()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_HomeShop);
        }

        public int GetMoney_YiLuoZhanJingPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_YiLuoZhanJingPoint);
        }

        public int GetMoney_ZhanJiaMoney()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ZhanJiaMoney);
        }

        public int GetMoney_BattlefieldMoney()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_Battlefield);
        }

        public int GetMoney_WarPetExp()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_WarPetExp);
        }

        public int GetMoney_SoulPowerGold()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SoulPowerGold);
        }

        public int GetMoney_SoulPowerWood()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SoulPowerWood);
        }

        public int GetMoney_SoulPowerWater()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SoulPowerWater);
        }

        public int GetMoney_SoulPowerFire()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SoulPowerFire);
        }

        public int GetMoney_SoulPowerSoil()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SoulPowerSoil);
        }

        public int GetMoney_ShenZhuangFenJieMoney()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ShenZhuangPoint);
        }

        /// <summary>
        /// The XianYuZhiYi readers, the JL readers and ShenYuMoney below lack the GetMoney_ prefix
        /// but read their balances the same way, including the int narrowing.
        /// </summary>
        public int GetXianYuZhiYi1()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XianYuZhiYi1);
        }
        public int GetXianYuZhiYi2()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XianYuZhiYi2);
        }
        public int GetXianYuZhiYi3()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XianYuZhiYi3);
        }
        public int GetXianYuZhiYi4()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XianYuZhiYi4);
        }
        public int JLWuHunLevelUp()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingWuHunLevelUpPoint);
        }
        public int JLWuHunNingHun()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingWuHunNingHunPoint);
        }
        public int JLQiLingWeapon()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingQiLingWuQi);
        }
        public int JLQiLingArmor()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingQiLingFangJu);
        }
        public int JLQiLingJew()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingQiLingShouShi);
        }
        public int JLJiLingDestiny()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingDestiny);
        }
        public int JLJingJie()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JiLingJingJie);
        }
        public int ShenYuMoney()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ShenYuMoney);
        }
        public int GetMoney_OldGodItemPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_OldGodItemPoint);
        }
        
        public int GetMoney_OldGodDiamondPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_OldGodDiamondPoint);
        }
        
        public int GetMoney_PrayPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_PrayPoint);
        }
        public int GetMoney_VoucherLimit()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_VoucherLimit);
        }

        public int GetMoney_MoYuPoint()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_MoYuPoint);
        }

        /// <summary>
        /// 设置金钱
        /// </summary>
        public void SetMoney(MONEYTYPE nType, long nValue)
        {
            // Types outside 0..84 are dropped silently: nothing is stored and no event fires.
            if ((int)nType > -1 && (int)nType < 85)
            {
                m_nMoney[(int)nType] = nValue;
                
                // Fires on every in-range write, even when the new value equals the old one, so a
                // batch of N writes raises N Event_CheckAllRedPoint events.
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
            }
        }

        /// <summary>
        /// Out-of-range types return 0 rather than throwing, so an unknown type looks the same as
        /// an empty balance.
        /// </summary>
        public long GetMoneyByType(MONEYTYPE nType)
        {
            if ((int)nType > -1 && (int)nType < 85)
            {
                return m_nMoney[(int)nType];
            }
            return 0;
        }

        /// <summary>
        /// Overload for callers that hold a raw type number; it has the same range check and the
        /// same 0 fallback as the enum version.
        /// </summary>
        public long GetMoneyByType(int nType)
        {
            if (nType > -1 && nType < 85)
            {
                return m_nMoney[nType];
            }
            return 0;
        }

        /// <summary>
        /// Tells whether a deduction of nDel can be paid. It only checks balances and never changes
        /// them.
        /// </summary>
        public bool CanDelMoney(MONEYTYPE eType, long nDel)
        {
            // A zero or negative amount is always refused, even when the balance would allow it.
            if (nDel <= 0)
            {
                return false;
            }
            // A MONEYTYPE_BindYuanBao cost is checked against the MONEYTYPE_YUANBAO balance first,
            // and any shortfall is then checked against MONEYTYPE_Money. The BindYuanBao slot
            // itself is not read on this path.
            if (eType == MONEYTYPE.MONEYTYPE_BindYuanBao)
            {
                // nCur is what would be left of the YUANBAO balance after paying; a negative value
                // is the shortfall. Example: YUANBAO 30 and nDel 50 give nCur -20.
                long nCur = GetMoneyByType((int)MONEYTYPE.MONEYTYPE_YUANBAO) - nDel;
                if (nCur >= 0)
                {
                    return true;
                }
                else
                {
                    // Adding the negative shortfall to Money tests whether Money covers the rest.
                    // With nCur -20, a Money balance of 15 gives -5 and the deduction is refused,
                    // while 25 gives 5 and it is allowed.
                    if (GetMoneyByType((int)MONEYTYPE.MONEYTYPE_Money) + nCur < 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                // Every other type only needs its own balance to be at least nDel, so spending the
                // exact balance passes. A type outside the array reads as 0, and because nDel is
                // positive here such a type always fails.
                if (nDel > GetMoneyByType((int)eType))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Indexed by (int)MONEYTYPE. It is allocated once in the constructor and never resized or
        /// replaced.
        /// </summary>
        private long[] m_nMoney;
    };

    /// <summary>
    /// Skill ids for the current MenPai or transformation. UpdateMenPaiSkills clears and rebuilds
    /// it.
    /// </summary>
    public List<int> m_MenPaiSkills;
    /// <summary>
    /// CleanUp creates 50 slots and cleans each one. GetSkillLevel and CleanUpOwnSkillInfo loop
    /// over whatever array is stored here, so an array set through OwnSkillInfo with another length
    /// is followed correctly.
    /// </summary>
    public OwnSkillData[] m_OwnSkillInfo;
    /// <summary>
    /// Starts as an empty dictionary after each CleanUp.
    /// </summary>
    private Dictionary<int, OwnSkillData> m_TmpSkillInfo;
    private List<int> m_PassiveSkillList;
    private List<int> m_realmAddAttributeId;
    private List<int> m_CopySceneParam;
    public bool m_bIsCanPKLegal;
    public bool m_ShenYuGoToShop;
    public int m_nPkModle;
    public int m_nStealthLev;
    private int m_nVipCost;
    /// <summary>
    /// CleanUp seeds this list with one entry built from (11100, -1, true) before anything else is
    /// added. IsHaveTianQianBuff scans it by ImpactId.
    /// </summary>
    private List<ClientImpactInfo> m_ClientImpactInfo;
    public BaseAttr m_MainPlayerBaseAttr;
    public PlayerEnterSceneCache m_EnterSceneCache;
    /// <summary>
    /// CleanUp rebuilds the backpack with TotalBagSize as its size argument, so its size depends on
    /// the unlocked and default bag sizes at that moment.
    /// </summary>
    public CItemContainer m_oBackPack;
    /// <summary>
    /// CleanUp builds it with (int)EPackType.OTHERUSE_END as its size argument.
    /// </summary>
    private CItemContainer m_oTmpBackPack;
    /// <summary>
    /// Backing field for BagSizeYBUnlock. CleanUp sets it to 0 before it builds the backpack.
    /// </summary>
    private int m_oBagSizeYBUnLocked;
    private int m_nWarehouseSizeUnLocked;
    /// <summary>
    /// CleanUp builds it with 8 as its size argument.
    /// </summary>
    public CItemContainer m_oEquipPack;
    private WarehouseData m_WarehouseData;
    private TreasureWarehouseData m_TreasureWarehouseData;
    private CItem m_TipItem;
    private object m_TipAuctionItem;
    private ShowItem m_OtherEquip;
    private UIItemCtrl m_ItemCtrl;
    private CItem m_PopItem;
    private bool m_IsShowGetPath;
    private bool m_TipIsRight;
    private bool m_FriendTip;
    private int m_WarehouseIndex;
    private WELTATROShenShouItem m_TipShenShouEquipItem;
    private WELTATROWarPetEquipData m_TipCombatPetEquipItem;
    private ShenShouItemCtrl m_ShenShouEquipItemCtrl;
    private CombatPetItemCtrl m_CombatPetEquipItemCtrl;
    public int m_ShenShouEquipId;
    public int m_WarPetEquipId;
    private WELTATROShenWangEquip m_TipZhanJiaEquipItem;
    private ZhanJiaItemCtrl m_ZhanJiaEquipItemCtrl;
    public int m_ZhanJiaEquipId;
    private WELTATROBenYuanItemUnit m_TipBenYuanItem;
    private BenYuanItemCtrl m_BenYuanItemCtrl;
    private WELTATROJieYuanItemUnit m_TipJieYuanItem;
    public JieYuanItemCtrl m_JieYuanItenCtrl;
    public int JumpItemLevel;
    private Vector3 m_ChatUrlPosition;
    public int m_MountId;
    private FellowContainer m_FellowContainer;
    private bool m_FellowPlayerEffect;
    private int m_FellowSkillCDTime;
    /// <summary>
    /// Every CleanUp replaces it with a new MONEY, which drops all balances to 0.
    /// </summary>
    public MONEY m_Money;
    public int m_ModelVisualID;
    private int m_StaminaCountDown;
    private float m_fHpItemCDTime;
    private float m_fMpItemCDTime;
    private int m_nCJGSweepCDTime;
    private int m_nCopyeSceneSweepCDTime;
    private float m_fCopySceneChange;
    private List<MissionPriority> m_MissionSortList;
    private int m_ServerFlags;
    public RoleAttrData m_AttrData;
    private bool m_IsShowMonthMultipleTip;
    public bool IsOpenSignInReward;
    public bool IsOpenOldLoginReward;
    private int m_DimensionId;
    private int m_MissionEventId;
    private MiniMapData m_miniMapData;
    public CardGameData m_cardGameData;
    public CardExpandData m_CardExpandData;
    public RealmData m_realmData;
    private SkillLevelUpRedPointManager m_skillRedPointManger;
    public WingData m_wingData;
    private LifeSkillData m_lifeSkillData;
    private AutoEquipItem m_AutoEquip;
    public StarSoulData m_StarSoulData;
    public MaiDianStarSoul m_MaiDianStarSoulData;
    public WarPetData m_WarPetData;
    public TopRightActivityData m_TopRightActivityData;
    private int m_TatoolLvl;
    private int m_CuiTiExp;
    private int m_CuiTiLvl;
    /// <summary>
    /// This list and the equipment progress lists below are filled from outside; CleanUp gives each
    /// of them a new empty list.
    /// </summary>
    private List<WELTATROSmeltBody> m_SmeltBodyList;
    private List<WELTATROSmeltBodyElement> m_SmeltBodyElementList;
    private List<WELTATROGodEquipStr> m_GodEquipStrengthenList;
    private List<int> m_EquipStrengthenLvl;
    private List<int> m_EquipStrengthenExp;
    private List<int> m_EquipShenBingLevel;
    private List<int> m_EquipBaoShiLevel;
    private Transform m_ParentTranform;
    public InlayData m_inlayData;
    public PetData m_PetData;
    public PetSoulStoneData m_PetSoulStoneData;
    public long m_GuildId;
    private int m_GuildSceneId;
    private WELTATROGuildAlert m_GuildAlert;
    private WELTATROOfflineReward m_OffLineReward;
    private bool m_guildAlertType;
    private int m_CurContribute;
    private int m_FrozenContribute;
    private FlyData m_FlyData;
    private AuctionData m_AuctionData;
    private int m_AuctionItemType;
    private int m_AuctionUIControl;
    private int m_SelStarSkyIndex;
    private HonorData m_honorData;
    private PvPContestData m_pvpContestData;
    private int m_PvpCamp;
    private int m_BattleCamp;
    private int m_QXSubmitType;
    private TeamShipData m_TeamShipData;
    private ZhenFaData m_ZhenFaData;
    private int m_ShopRefreshType;
    private int m_ShopRefreshTime;
    private bool m_ShopCanRefreshByHand;
    private int m_ShopRefreshByHandMoneyType;
    private int m_ShopRefreshByHandMoneyNum;
    private int m_CurStorySceneId;
    private long m_CopyScenePass;
    private int m_TotalActivityNum;
    private Tab_ActivityBase m_SelectActivityItem;
    private BloodData m_BloodData;
    /// <summary>
    /// Holds 256 bytes after CleanUp. CleanUp assigns the field directly, so no
    /// Event_OnChangeFunctionOpen fires during a reset; only the FunctionOpen setter raises that
    /// event.
    /// </summary>
    public byte[] m_FunctionOpen;
    public AvatarData m_AvatarData;
    public int m_VipLvl;
    private int m_VipExp;
    private long m_VipTime;
    private int m_OldVipLvl;
    private int m_PkValue;
    private long m_ReducePkValueTime;
    private List<int> m_GuildFormationList;
    private long m_LastDeathTime;
    private string m_KillerName;
    private long m_KillerGuid;
    private int m_CopySceneId;
    private int m_CopySceneStage;
    private int m_CopySceneEvaluetion;
    private int m_CSEvaluetionStage;
    private int m_CopySceneLeftMillSecs;
    private List<int> m_CopySceneUserParam;
    private bool m_bIsInMoneyCopyScene;
    private int m_CurCopySceneReliveTimes;
    private bool m_IsCompareSelf;
    private bool m_IsAuctionTip;
    private bool m_IsGuildWarehouse;
    private int m_ServerLevel;
    private long m_SilenceTime;
    private bool m_bIsCopySceneUI;
    private List<int> m_CacheActivityIds;
    private CopySceneEndData m_copySceneEndData;
    private long m_NextFreeWishTick;
    private long m_NextFreeXHWishTick;
    private int m_WishGlodFreeCount;
    private int m_WishXHFreeCount;
    private int m_WishGoldAllCount;
    private int m_WishExpAllCount;
    private long m_LastReducePkValueTime;
    private long m_CollectActivityEnd;
    public bool m_NoMoreWarningYunaBaoBuyCount;
    private long m_CurCopySceneEndTime;
    public WorldBossData WorldBossData;
    /// <summary>
    /// A flat list that GetXiLianAttr reads as four blocks, each holding EPackType.VALUEEQT_END
    /// values.
    /// </summary>
    private List<long> m_XiLianAttrValue;
    public List<int> m_GodEngineryLvl;
    public List<int> m_GodEngineryExp;
    private SealCSData m_SealCSData;
    private ExpCSData m_ExpCSData;
    private JuHunCSData m_JuHunCSData;
    private QianFaMoKuData m_QianFaMoKuData;
    private BrawlCSData m_BrawlCSData;
    private int m_WorldBossDropId;
    private bool m_IsChangeJobRedPoint;
    public ArtifactData m_ArtifactData;
    private int m_CurGodEngineryItemQuality;
    private int m_CurLingGangItemQuality;
    private int m_CurGodEngineryId;
    private int m_CurSkillIndex;
    private int m_CurShenTongIndex;
    private List<int> m_LvlGiftLimit;
    private int m_SLBossAllTime;
    private List<WELTATRORankActPlayerData> m_RankActData;
    private List<WELTATROSceneBossInfo> m_BossInfo;
    private long m_FreeRunesTreasureTime;
    public RuneData RuneData;
    private long m_MaxExpCS;
    private int m_curTowerId;
    private bool m_isTopRightAutoExitOnShow;
    private int m_ScenePoint;
    private bool m_OpenLevelPanel;
    private int m_FlowerCount;
    private int m_BombCount;
    private long m_LastFlowerUseTime;
    private long m_LastBombUseTime;
    private List<int> m_ShenTongId;
    private long m_YueKaStage;
    private VIPInvestData m_VIPInvestData;
    private RealPayInvestData m_RealPayInvestData;
    private List<RMBGiftCD> m_RMBGiftCDList;
    private int m_CurKaiFuPaiHangIndex;
    private List<WELTATROKaiFuPaiHangRankData> m_KaiFuPaiHang;
    private WELTATROKaiFuPaiHangRankData m_CardRank;
    private long m_CreateTime;
    private long m_levelupTime;
    private long m_RechargeGiftTime;
    private bool m_IsOpenFuLi;
    private bool m_IsOpenRecharge;
    private bool m_IsOpenRecharge2;
    private bool m_IsOpenYuanBaoTouZi;
    private bool m_IsOpenYuanBaoTouZiPlus;
    private bool m_IsOpenZhanJia;
    private bool m_IsOpenRechargeNew;
    private bool m_IsOpenBOSSTouZi;
    private int bShowXingHunZhuanJingId;
    private bool IsGuildBlessTab;
    private bool m_IsSLbossRecomm;
    public bool m_bIsGotoCopySceneShop;
    private bool m_IsOpenKaiFuPaiHang;
    private int m_OldStarCount;
    private List<WELTATROChangeShenTongInfo> m_ChangeShenTongInfo;
    private int m_ActiveChangeShenTongId;
    private TianFuData m_TianFuData;
    private GC_YunGou_Ret m_CacheYunGouData;
    private bool m_GuildWarehouseIsShowMyEquip;
    private long m_TodayConsumption;
    public ShenShouData m_ShenShouData;
    public ZhanJiaData m_ZhanJiaData;
    private ShenWangZhanLingData m_ShenWangZhanLingData;
    private MergeConsumeRankData m_MergeConsumeRankData;
    private ActivityPrayData m_ActivityPrayData;
    private ActivityZaDanData m_ActivityZaDanData;
    private ActivityDaZhiGouData m_ActivityDaZhiGouData;
    private LuckyRollNewData m_LuckyRollNewData;
    private XianShiMiaoShaData m_XianShiMiaoShaData;
    private bool m_IsYueKaRedPoint;
    private bool m_IsEquipTreasurePoint;
    private bool m_IsTowerRedPoint;
    private bool m_IsFromGlobalLuckPacket;
    private bool m_IsShowGuildwarehouse;
    private bool m_IsOfflineRewardRedPoint;
    private bool m_IsFindReward;
    private int m_RechargeAndConsume;
    private ActivityAvatarData m_ActivityAvatarData;
    private bool m_IsGetEquipByGuildWarehouse;
    public long m_LoginTime;
    private bool m_IsAvaterShop;
    private bool m_IsHunLiAdd;
    private EquipGhostData m_EquipGhostData;
    private BenYuanData m_BenYuanData;
    private LingBaoData m_LingBaoData;
    private JieYuanData m_JieYuanData;
    private JieSoulStoneData m_JieSoulStoneData;
    private WELTATROLadderData m_LadderData;
    private ZhongShenDianData m_ZhongShenDianData;
    private PeiShiDatacs m_PeiShiData;
    private ChiJiData m_ChiJiData;
    private LadderData m_LadderMatchData;
    private SoulPowerData m_SoulPowerData;
    private XingYunData m_XingyunData;
    private JiLingData m_JiLingData;
    private ActivityTimeManager m_ActivityTimeManager;
    private bool m_showTodayRechargeRedPoint;
    private long m_GuildWarehouseMoney;
    private long m_buyDailyProductStartTime;
    private bool m_IsFirstChar;
    private GuiZeLingYuData m_GuiZeLingYuData;
    private LongHunData m_LongHunData;
    private WorldCupData m_WorldCupData;
    private int m_WorldCupRank;
    private int m_WorldCupRankPoint;
    private FuLiDaTingData m_FuLiDaTingData;
    private ChatInfo m_CacheChatInfo;
    private OtherWorldData m_OtherWorldData;
    private int m_BlessingLevel;
    private long m_curBlessingExp;
    private long m_BlessingExp;
    private bool m_Seal;
    private int m_WorldSealLevel;
    private List<bool> m_ShenWangYouLeChangList;
    private XingHunData m_XingHunData;
    public KneadFaceData KneadFaceData;
    private ChangeJobData m_ChangeJobData;
    private TeZhiItemCtrl m_TeZhiItemCtrl;
    private WELTATROTeZhiItem m_TeZhiItem;
    private bool m_IsChiJiZhongDu;
    private bool m_IsCanFly;
    private bool m_IsTowerSuccess;
    private bool m_IsBigSkillShow;
    private long m_Level2PwdForceCancelTime;
    private EmotionData m_EmotionData;
    private int m_BagSizeDefault;
    private SuitEquipData m_SuitEquipData;
    private List<WELTATROZheKouShangDianUnit> m_ZheKouShangDianUnit;
    private WELTATROInheritData m_inheritData;
    private CombatUpData m_CombatUpData;
    private bool m_isAreadyGetNightBox;
    private bool m_isAreadyGetMondayBox;
    private int m_JumpToActivityId;
    private int m_SurveyRewardState;
    private PlayerStateData m_StateData;
    private int _mHunJiangXunBaoPage;
    private int m_XunBaoJifenCount;
    private List<int> m_cacheYunGouMyEasterEggsList;
    private GC_YunGou_Ret m_CacheLastYunGouData;
    private List<RelicShopData> m_taiGuRelicData;
    private List<int> m_taiGuRelicNewList;
    private long m_taiGuRelicEndTime;
    private bool m_isShowTaiGuYiBaoRedPoint;
    private bool m_isFirstEnterDestinyCopyScene;
    private bool m_isOverDestinyCopySceneCameraAnim;
    private bool m_isInDailySignPanel;
    private bool m_isInRechargeGiftPanel;
    private GC_QianKunDuoBao m_qianKunDuoBaoData;
    private GC_QianKunDuoBao m_gmhaoliData;
    private bool m_isShowCombatInTipLayer;
    private bool m_canCheckUIClickInfo;
    private MarryBaseData m_MarryBaseData;
    private bool m_isAreadyShowedBindMessageOnEquipCompound;
    /// <summary>
    /// Filled on first use by InitRMBRedDic; the fill runs only while the dictionary is empty.
    /// </summary>
    private Dictionary<int, bool> m_RMBGiftRedPointDic;
    private WELTATROChickenMysteryGift m_chickenLittleGiftData;
    private WELTATROChickenFightReward m_chickenLittleMissionData;
    private GC_ChickenLittlePlayerList m_ChickenLittleEndUIData;
    private bool m_isChickenLittleGaming;
    private KuaFuActivityData m_kuaFuActivityData;
    private List<int> m_bianShenSkillList;
    private FindExpBallData m_FindExpBallData;
    private long m_littleChickenMaxHp;
    private long m_fightChickenMaxHp;
    private long m_eagleMaxHp;
    private List<int> m_chickenLittlePlayerIdentityList;
    private List<int> m_chickenLittleObjIdList;
    private bool m_isUseTwoHoursOffLineCard;
    private int m_mainPlayerChickenLittleIdentity;
    private long m_chickenLittleCurGuardTargetGuid;
    public CombatPetData m_combatPetData;
    private int m_taiGuRelicRefreshState;
    public bool XiLianPanelOpen;
    private int m_warPetEquipCurSelectPetGuid;
    private long m_warPetEquipCurSelectEquipGuid;
    private bool bTianXingBaoGeFirst;
    private int m_ZhuTianBaoLunMoneyNum;
    private int m_ZhuTianBaoLunDrawUseNum;
    private int m_ZhuTianBaoLunLuckyNum;
    private List<BaoLunDrawNotice> m_ZhuTianBaoLunAllNotice;
    private List<BaoLunDrawNotice> m_ZhuTianBaoLunPersonNotice;
    private long m_ZhuTianBaoLunShowMoneyCount;
    private int m_JiLingCurSelectMapTip;
    private bool m_JilLingJingJieLevelUpIsCheck;
    private bool m_JilLingWuHunLevelUpIsCheck;
    private bool m_JilLingQiLingGongMingIsCheck;
    private ShenZhuangData m_ShenZhuangData;
    private ShenYuData m_ShenYuData;
    private TreasureActivityData m_TreasureActivityData;
    /// <summary>
    /// Written only through the write-only LongTimeTickStruct property. The four treasure free-time
    /// getters return -1 while it is null.
    /// </summary>
    private WELTATROLongTimeTickStruct m_LongTimeTickStruct;
    private int m_ChaoFanTreasureId;
    private List<int> m_chengZhangLiBaoStateList;
    private List<int> m_zhanDouLiBaoStateList;
    private int m_chengZhangLiBaoExtraRewardState;
    private ShenWangDianData m_ShenWangDianData;
    private WELTATROTianJiBaoGeData m_TianJiBaoGeData;
    private bool m_TianJiBoxRedPoint;
    /// <summary>
    /// Once this is true, TianJiBaoGeData's setter stops seeding the red point from incoming data.
    /// CleanUp does not reset it, so the seeding happens once per PlayerData instance.
    /// </summary>
    private bool m_TianJiBoxRedPointFirstSet;
    private long m_XingYuCopySceneTotalDamage;
    private List<int> m_XingYuFanPaiItemIDList;
    private List<int> m_XingYuFanPaiItemNumList;
    private int m_XingYuAskRewardID;
    private List<int> m_XingYuCopySceneItemIDList;
    private List<int> m_XingYuCopySceneItemNumList;
    private bool m_IsQuitFromXingYuCopyScene;
    private bool m_isClosingAllUIByGM;
    private bool m_isChatRoomShot;
    private WELTATROChangeJobEightUserData m_ChangeJobEightUserData;
    private GuShenItemCtrl m_GuShenItemCtrl;
    private GuShenDiamondItemCtrl m_GuShenDiamondItemCtrl;
    private GuShenData m_GuShenData;
    private WELTATROOldGodItemUnit m_TipOldGodItem;
    private WELTATROOldGodDiamondUnit m_TipOldGodDiamondItem;
    private MaiDianStarSoulData m_MaiDianStarSoulPanelData;
    private long m_playerCreateTime;
    private NewRechargeData m_NewRechData;
    private RealPayTotalRechargeData m_RealPayTotalRechargeData;
    private int m_ChongJiGiftID;
    private int m_BiChongID;
    private int m_NewFirstID;
    private int m_zeroPurchaseID;
    private int m_RMBRechargeID;
    private int m_BossGaoBaoID;
    private JuBaoData m_jubaoData;
    private List<WELTATROGoldenBadgeData> m_HuiJiDataList;
    private List<int> m_BaiWaiGetItemList;
    private List<int> m_BaiWanGetItemList2;
    private WELTATROArenaUserData m_OfflineCompetionUserData;
    private List<WELTATROArenaRankUnit> m_OfflineCompetionRankList;
    private List<WELTATROArenaRecord> m_OfflineCompetionRecordList;
    private int m_OfflineCompetionCurRank;
    private OfflineCompetionData m_OfflineCompetionData;
    private int m_BossInvertRMBId;
    private int m_YueKaInvertRMBId;
    private KaiFuActivityData m_KaiFuActivityData;
    private List<int> m_BaiWanHaoLiRewardList;
    private List<WELTATROBaiWanHaoLiRewardData> GlobalRewardRecord;
    private int m_BaiWanHaoLiTabID;
    public bool LogInFirstRechargeRedPoint;
    public bool LogInBiMaiRedPoint;
    public bool LogInZhenChongQuanRedPoint;
    private EquipCollectData m_EquipCollectdata;
    private int m_CloseMainUIOnDebugGMModelId;
    private WELTATROBlackCardData m_BlackCardData;
    public bool CheckPhoneBind;
    public bool IsPhoneBinded;
    public AreaCodeInfo AreaCodeList;
    private YuanShenData m_YuanShenData;
    private ShenShiData m_ShenShiData;
    public int GuildPosition;
    public string GuildName;
    public string PartnerName;
    public long PartnerGuid;
    public long DivorceCD;
    public long PartnerDate;
    public int PartnerMenPai;
    public WELTATROKneadFaceFinalData PartnerKneadfaceData;
    public int PartnerHairId;
    public AvatarColorInfo PartnerHairInfo;
    public string MemMarryName;
    public int MemMarryType;
    public int TemporaryMarryType;
    public long MemMarryTime;
    public int MyHunLiId;
    public WELTATROMarryPlayerInfo XinRen_1;
    public WELTATROMarryPlayerInfo XinRen_2;
    public int HunLiId;
    public int GuildLevel;
    public int GuildDinnerQuestionId;
    public string GuildDinnerAnswerPlayerName;
    public int GuildDinnerAnswerPlayerNum;
    public long GuildDinnerQuestionTime;
    public bool GuildDinnerQuestionState;
    public int GuildBossCount;
    public int GuildBossId;
    public int GuildBossItemCount;
    public int GuildBossState;
    public int GuildBossLevel;
    public Obj_OtherPlayer FocusOtherPlayer;
    public List<WELTATROGuildLuckyPacket> GuildLuckyPacketList;
    public List<WELTATROGuildLuckyPacket> GlobalLuckyPacketList;
    public List<WELTATROMarryPlayerInfo> MarryApplyList;
    public List<WELTATROMarryPlayerInfo> MarryBinKeList;
    public int GuildDuoMaoMaoPoint;
    public long GuildDuoMaoMaoHighTime;
    public long GuildDuoMaoMaoLowTime;
    public int DuoMaoMaoSceneHighNum;
    public int DuoMaoMaoSceneLowNum;
    public int HunLiPeopleMaxNum;
    private WELTATROFanLiFuData m_CollectSuitData;
    private List<WELTATROWuShuangSuit> m_RongYaoAwakeData;
    public int ActiveChangeShenTongId;
    public UIEventListener.VoidDelegate DropListItemOnClick;
    /// <summary>
    /// Keyed by equipment component id from 0 up to EPackType.VALUEEQT_END - 1, with two stone
    /// entries per key. ClearEquipSuitStoneData builds it.
    /// </summary>
    public Dictionary<int, List<EquipSetStone>> m_EquipSuitStoneData;
    private List<WELTATROEquipFusionData> m_EquipFusionData;
    private List<WELTATROStarWishBottleData> m_StarWishBottlesData;
    private List<WELTATROGreetingCard> m_GreetingCardList;
    private int m_OCMinutes;
    private bool m_JianBaoGeOption;
    private bool m_DAGDrawOption;
    public List<WELTATROPrivilegeUnit> PrivilegeUnitList;
    public List<WELTATRODirectPurchaseDailyGift> TianZunCardDailyGift;
    public WELTATROVipHaoliData VipHaoliData;
    public int MarryAskGiftBoxTime;
    public int MarryAskFubenTime;
    public bool FinishSpecMission;
    public bool SetCameraDisByMission;
    public long QiYuanBaoGeFreeEndTime;
    public bool QiYuanBaoGeBuyNotice;
    public WELTATROJuBaoPenData JuBaoPenData;
    public long JuBaoPenShowMoneyCount;
    // Answers the server pushes on their own message; each holds the latest one for the panels.
    public string ServerVersion;
    public string RechargeOrderId;
    public int MoneyLimitType;
    public int FlyShoeRetType;
    public int FlyShoeBindId;
    public long GuideCollectionNextTime;
    public int ArtifactCopySceneId;
    public int ChampionRewardType;
    public int KaiFuPaiHangMyRank;
    public Dictionary<int, int> ShopItemLimitNum;
    public List<SameSceneUserInfo> SameSceneUserList;
    public List<WorldServerInfo> WorldServerList;
    public long EquipSopGuid;
    public List<WELTATROEquipExAttr> EquipSopList;
    public List<int> TowerData;
    public List<int> TowerReward;
    public XuLingXianZhenData XuLingXianZhenData;
    public bool ShenWangLibaoTakeAdd;
    public int ShenWangLibaoIndex;
    public bool WuShuangLibaoTakeAdd;
    public int WuShuangLibaoIndex;
    public int ShenWangYouLeChangTagId;
    // 天梯与新锐榜
    public string LadderGuestSession;
    public int LadderRankSeasonId;
    public int LadderCompletedSeasonNum;
    public List<LadderPlayerUnit> LadderRankList;
    public int XinRuiRankSeasonId;
    public List<LadderPlayerUnit> XinRuiRankList;
    // 帮会：仓库、宴会报名、召集、帮会boss
    public WELTATROGuildWarehouse GuildWarehouseData;
    public int GuildWarehouseSize;
    public int GuildDinnerEnrollResult;
    public GC_GuildZhaoJi_Ret GuildZhaoJiInfo;
    public bool IsStartGuildBoss;
    // 结婚：婚礼场景、预约、奖励与各请求的结果
    public bool MarryBaiTang;
    public int MarrySceneValue;
    public long MarryXiTangTime;
    public WELTATROMarryRewardData MarryRewardData;
    public List<WELTATROMarryInfo> MarryYuYueList;
    public int DivorceRetType;
    public int InviteGuestRetType;
    public int MyMarryRetType;
    public int YaoQingBinKeRetType;
    public int OrderWeddingRetType;

    /// <summary>
    /// Field initializers run before the constructor body. CleanUp never assigns m_LoverGUID,
    /// m_nHpDrugGUID, m_nMpDrugGUID or CoolDownData, so they keep their current values across a
    /// CleanUp call.
    /// </summary>
    private long m_LoverGUID = -1L;
    private long m_nHpDrugGUID = -1L;
    private long m_nMpDrugGUID = -1L;
    public CCoolDownData CoolDownData = new CCoolDownData();
    /// <summary>
    /// CleanUp sets this back to -1 as well.
    /// </summary>
    private int tepNewRechargeID = -1;
    /// <summary>
    /// CleanUp does not recreate any list from here down to m_HighRollItem, so their contents
    /// outlive a CleanUp call. Only the matching property setters replace or refill them.
    /// </summary>
    private List<int> m_guildGroupRedPoint = new List<int>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo2 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo3 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo4 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo5 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo6 = new List<FestivalShopItemInfo>();
    private List<long> m_ApplyGuildId = new List<long>();
    private List<long> m_InviteGuildId = new List<long>();
    private List<WELTATROMailData> m_Mails = new List<WELTATROMailData>();
    private bool m_CanPlayDieAnim = true;
    private int m_FreeAndPersonBossFlag = -1;
    private List<FestivalShopItemInfo> m_XingWenShopInfo = new List<FestivalShopItemInfo>();
    private List<WELTATROJingXiXianGouUnit> m_JingXiXianGouData = new List<WELTATROJingXiXianGouUnit>();
    private List<WELTATROTianDaoShengYuanRank> m_TianDaoShengYuanRank = new List<WELTATROTianDaoShengYuanRank>();
    private List<WELTATRORandomShopData> m_RandomShopData = new List<WELTATRORandomShopData>();
    private List<WELTATRORandomShopData> m_PurchaseInfo = new List<WELTATRORandomShopData>();
    private List<WELTATRORandomShopData> m_LimitShopInfo = new List<WELTATRORandomShopData>();
    private List<int> m_CurPur = new List<int>();
    private List<GCWorldCupShopData> m_WorldCupShopData = new List<GCWorldCupShopData>();
    private List<WELTATROWorldCupRankUnit> m_WorldCupRankList = new List<WELTATROWorldCupRankUnit>();
    private List<GCWorldCupRankReward> m_WorldCupRankReward = new List<GCWorldCupRankReward>();
    private List<GCWorldCupRankReward> m_WorldCupItemUseList = new List<GCWorldCupRankReward>();
    private List<LuckyRollItem> m_LowRollItem = new List<LuckyRollItem>();
    private List<LuckyRollItem> m_HighRollItem = new List<LuckyRollItem>();
    /// <summary>
    /// The survey fields, m_IsSurveyFirstOpen and m_isPlayStrengthenEquipTagSound get their
    /// starting values only here; CleanUp leaves them alone.
    /// </summary>
    private int m_SurveyCurId = -1;
    private int m_SurveyAnswerNum = -1;
    private bool m_IsSurveyFirstOpen = true;
    private bool m_isPlayStrengthenEquipTagSound = true;
    private int m_curYunGouPeriod = -1;
    private bool m_isDestinyCopySceneReconnect = true;
    private int m_GMHaoLiIndex = -1;
    private bool m_IsHuanYingPanelEnd = true;
    /// <summary>
    /// These six fields start at -1 and CleanUp resets them to -1. They are reached only through
    /// the private Diamond properties.
    /// </summary>
    private int m_diamondGuid = -1;
    private int m_cuilianLevel = -1;
    private int m_diamondId = -1;
    private int m_equipPoint = -1;
    private int m_slotIndex = -1;
    private int m_curLevel = -1;
    /// <summary>
    /// SendVerifyCodeTime, WorldCupShopRedPoint, CurSceneClassId and m_nCurSceneInstId are set only
    /// by these initializers and their own writers. CleanUp does not reset them, and SetSceneId
    /// writes the two scene ids together.
    /// </summary>
    public float SendVerifyCodeTime = -1f;
    public bool WorldCupShopRedPoint = true;
    public int CurSceneClassId = -1;
    public int m_nCurSceneInstId = -1;
	
	/// <summary>
	/// All working state is built by CleanUp. The field initializers above have already run, and
	/// CleanUp then replaces many of those values.
	/// </summary>
	public PlayerData()
	{
		CleanUp();
	}

    /// <summary>
    /// Rebuilds the object graph. Each data object is replaced with a new instance, so references
    /// taken before the call keep pointing at the old objects. Order matters where a later line
    /// reads an earlier one: the backpack size reads the just-reset unlock count, and the CleanUp
    /// calls on BenYuanData, GuiZeLingYuData, LongHunData and GuShenData go through getters that
    /// need those objects created first.
    /// </summary>
    public void CleanUp()
    {
        m_MainPlayerBaseAttr = new BaseAttr();
        // Must be reset before the backpack is built below, because TotalBagSize adds this value
        // to BagSizeDefault.
        m_oBagSizeYBUnLocked = 0;
        m_nWarehouseSizeUnLocked = 0;
        // The size argument is BagSizeYBUnlock + BagSizeDefault. BagSizeDefault is not reset here.
        // On the first call, from the constructor, m_BagSizeDefault is still 0, so the argument is
        // 0; a later CleanUp reuses whatever default was last stored.
        m_oBackPack = new CItemContainer(TotalBagSize);
        m_oEquipPack = new CItemContainer(8);
        m_TipItem = null;
        m_TipAuctionItem = null;
        m_OtherEquip = null;
        m_oTmpBackPack = new CItemContainer((int)EPackType.OTHERUSE_END);
        m_ItemCtrl = null;
        m_EnterSceneCache = new PlayerEnterSceneCache();
        m_MountId = -1;
        m_FellowContainer = new FellowContainer();
        m_FellowPlayerEffect = false;
        m_FellowSkillCDTime = 0;
        // Every slot gets its own object, so later scans such as GetSkillLevel never meet a null
        // entry.
        m_OwnSkillInfo = new OwnSkillData[50];
        for (int i = 0; i < 50; i++)
        {
            m_OwnSkillInfo[i] = new OwnSkillData();
            m_OwnSkillInfo[i].CleanUp();
        }

        // New empty skill lists. Nothing refills them here; UpdateMenPaiSkills refills
        // m_MenPaiSkills later.
        m_MenPaiSkills = new List<int>();
		m_PassiveSkillList = new List<int>();
        m_realmAddAttributeId = new List<int>();
        m_CopySceneParam = new List<int>();

        // A new empty dictionary, so entries from before the reset are dropped.
        m_TmpSkillInfo = new Dictionary<int, OwnSkillData>();

        m_bIsCanPKLegal = false;
        m_ShenYuGoToShop = false;
        // The new MONEY zeroes all balances without firing SetMoney's red-point event.
        m_Money = new MONEY();
        m_nVipCost = -1;
        m_ClientImpactInfo = new List<ClientImpactInfo>();
        // Puts one client-side impact entry in the new list.
        m_ClientImpactInfo.Add(new ClientImpactInfo(11100, -1, true));
        m_ModelVisualID = -1;
        m_nPkModle = -1;
        m_StaminaCountDown = -1;
        m_nStealthLev = 0;
        m_MissionSortList = new List<Games.Mission.MissionPriority>();
        m_AttrData = new RoleAttrData();
        m_AttrData.CleanUp();
        m_miniMapData = new MiniMapData();
        m_miniMapData.CleanUp();

        m_CardExpandData = new CardExpandData();
        m_CardExpandData.CleanUp();

        m_cardGameData = new CardGameData();
        m_cardGameData.CleanUp();

        m_realmData = new RealmData();
        
        m_skillRedPointManger = new SkillLevelUpRedPointManager();
        m_realmData.CleanUp();

        m_wingData = new WingData();
        m_wingData.CleanUp();

        m_lifeSkillData = new LifeSkillData();
        m_lifeSkillData.CleanUp();

        m_inlayData = new InlayData();
        m_inlayData.CleanUp();

        m_AutoEquip = new AutoEquipItem();
        m_StarSoulData = new StarSoulData();
        m_MaiDianStarSoulData = new MaiDianStarSoul();
        m_WarPetData = new WarPetData();
        // Resets the pickup-request timestamp auto-property to 0.
        LastRequstPickUpTime = 0;

        m_CuiTiExp = 0;
        m_CuiTiLvl = 0;
        m_TatoolLvl = 0;

        tepNewRechargeID = -1;
        m_SmeltBodyList = new List<WELTATROSmeltBody>();
        m_SmeltBodyElementList = new List<WELTATROSmeltBodyElement>();
        m_GodEquipStrengthenList = new List<WELTATROGodEquipStr>();
        m_ChatUrlPosition = Vector3.zero;
        m_ParentTranform = null;
        m_PetData = new PetData();
        m_PetSoulStoneData = new PetSoulStoneData();
        // Goes through the FlyData property setter, which only stores the object.
        FlyData = new FlyData();
        m_AuctionData = new AuctionData();
        m_AuctionItemType = 0;
        m_AuctionUIControl = 0;

        m_SelStarSkyIndex = -1;

        m_honorData = new HonorData();
        m_honorData.CleanUp();

        m_pvpContestData = new PvPContestData();
        m_pvpContestData.CleanUp();

        m_ShopRefreshType = -1;
        m_ShopRefreshTime = -1;
        m_ShopCanRefreshByHand = false;
        m_ShopRefreshByHandMoneyType = -1;
        m_ShopRefreshByHandMoneyNum = 0;

        m_DimensionId = 0;

        m_MissionEventId = -1;
        m_ZhenFaData = new ZhenFaData();
        // Resets the Poses auto-property to 0.
        Poses = 0L;

		m_CopySceneStage = 0;

        m_CurStorySceneId = -1;
        m_TeamShipData = new TeamShipData();

        m_TotalActivityNum = 0;
        m_SelectActivityItem = null;

        m_BloodData = new BloodData();

        m_IsShowGetPath = false;
        m_TipIsRight = false;
        m_WarehouseIndex = -1;

        m_CopyScenePass = 0L;
        // Assigned to the field and not through the FunctionOpen property, so no change event
        // fires during a reset.
        m_FunctionOpen = new byte[256];
        // m_missionSectionData is declared in the mission region further down; it is created and
        // cleared here.
        m_missionSectionData = new MissionSectionData();
        m_missionSectionData.ClearData();
        m_AvatarData = new AvatarData();

        m_VipLvl = 0;
        m_OldVipLvl = 0;
        m_PkValue = 0;
        m_ReducePkValueTime = 0L;
        // Goes through the GuildFormationList property, which stores the new list as it is.
        GuildFormationList = new List<int>();
        // Death tracking starts with a time of -1, a null killer name and a killer guid of 0.
        m_LastDeathTime = -1;
        m_KillerName = null;
        m_KillerGuid = 0;
        m_CopySceneId = 0;
        m_CopySceneLeftMillSecs = 0;
        m_CopySceneEvaluetion = -1;
        m_CopySceneUserParam = new List<int>();
        m_CSEvaluetionStage = 0;
        m_CurCopySceneEndTime = 0L;
        m_CurCopySceneReliveTimes = 0;

        m_IsCompareSelf = false;
        m_IsAuctionTip = false;
        m_IsGuildWarehouse = false;

        m_ServerLevel = 0;

        m_WarehouseData = new WarehouseData();
        m_TreasureWarehouseData = new TreasureWarehouseData();

        // The PvP camp starts at WorldCamp.WorldCampB, not 0.
        m_PvpCamp = (int)WorldCamp.WorldCampB;
        // This flag, m_IsYueKaRedPoint, m_IsFindReward and m_showTodayRechargeRedPoint all start
        // true, so each stays raised until something sets it false.
        m_IsChangeJobRedPoint = true;

        m_FriendTip = false;
        m_SilenceTime = 0L;
        m_bIsCopySceneUI = false;
        m_EquipStrengthenLvl = new List<int>();
        m_EquipStrengthenExp = new List<int>();
        m_EquipShenBingLevel = new List<int>();
        m_EquipBaoShiLevel = new List<int>();

        m_CacheActivityIds = new List<int>();
        m_copySceneEndData = new CopySceneEndData();
        m_copySceneEndData.CleanUp();

        WorldBossData = new WorldBossData();
        m_XiLianAttrValue = new List<long>();
        m_GodEngineryLvl = new List<int>();
        m_GodEngineryExp = new List<int>();

        m_bIsInMoneyCopyScene = false;
        m_ExpCSData = new ExpCSData();
        m_JuHunCSData = new JuHunCSData();
        m_QianFaMoKuData = new QianFaMoKuData();
        m_OpenLevelPanel = false;
        m_BrawlCSData = new BrawlCSData();
        this.ProcessingChangeJobLevel = 0;
        this.ProcessingChangeJobStage = 0;
        m_OCMinutes = 0;

        m_ArtifactData = new ArtifactData();

        // ClearEquipSuitStoneData already stores the new dictionary in m_EquipSuitStoneData; this
        // line stores the same instance again.
        m_EquipSuitStoneData = ClearEquipSuitStoneData();

        m_EquipFusionData = new List<WELTATROEquipFusionData>();
        m_StarWishBottlesData = new List<WELTATROStarWishBottleData>();
        m_GreetingCardList = new List<WELTATROGreetingCard>();

        RuneData = new RuneData();

        m_CurXiLianStrengthenEquip = -1;
        m_CurGodEngineryItemQuality = -1;
        m_CurLingGangItemQuality = -1;
        m_CurGodEngineryId = -1;
        m_CurShenTongIndex = -1;
        m_CurSkillIndex = -1;

        GuildDinnerQuestionId = 0;
        GuildDinnerAnswerPlayerName = null;
        GuildDinnerAnswerPlayerNum = 0;

        m_curTowerId = -1;
        // SLBossAllTime starts at 1, not 0.
        m_SLBossAllTime = 1;
        m_isTopRightAutoExitOnShow = false;
        m_LvlGiftLimit = new List<int>();
        m_RankActData = new List<WELTATRORankActPlayerData>();
        m_BossInfo = new List<WELTATROSceneBossInfo>();

        ScenePoint = 0;
        // FocusOtherPlayer gets a new Obj_OtherPlayer instead of null, so it can be dereferenced
        // before any other player is focused.
        FocusOtherPlayer = new Obj_OtherPlayer();
        GuildLuckyPacketList = new List<WELTATROGuildLuckyPacket>();
        GlobalLuckyPacketList = new List<WELTATROGuildLuckyPacket>();

        m_FlowerCount = 0;
        m_BombCount = 0;
        m_LastFlowerUseTime = 0;
        m_LastBombUseTime = 0;
        m_ShenTongId = new List<int>();
        m_VIPInvestData = new VIPInvestData();

        m_RMBGiftRedPointDic = new Dictionary<int, bool>();
        m_RMBGiftCDList = new List<RMBGiftCD>();
        // m_CreatePlayerRandomId and m_bIsOnTowerGuide are declared in later regions but are reset
        // here.
        m_CreatePlayerRandomId = -1;
        m_YueKaStage = 0;
        m_bIsOnTowerGuide = false;
        m_CurKaiFuPaiHangIndex = -1;
        m_KaiFuPaiHang = new List<WELTATROKaiFuPaiHangRankData>();
        // m_FreeGiftList and m_JuHunData also live in later regions and are created here.
        m_FreeGiftList = new List<WELTATROFreeGiftUnit>();
        m_CardRank = new WELTATROKaiFuPaiHangRankData();
        m_JuHunData = new JuHunData();
        m_CreateTime = 0L;
        m_levelupTime = 0L;
        m_RechargeGiftTime = 0L;
        m_IsOpenFuLi = false;
        m_IsOpenRecharge = false;
        m_IsOpenRecharge2 = false;
        m_IsOpenKaiFuPaiHang = false;
        m_IsOpenYuanBaoTouZi = false;
        m_IsOpenYuanBaoTouZiPlus = false;
        m_IsOpenZhanJia = false;
        m_IsOpenBOSSTouZi = false;
        m_IsOpenRechargeNew = false;
        bShowXingHunZhuanJingId = -1;
        IsGuildBlessTab = false;
        m_IsSLbossRecomm = false;
        m_bIsGotoCopySceneShop = false;
        m_ChangeShenTongInfo = new List<WELTATROChangeShenTongInfo>();
        m_OffLineReward = new WELTATROOfflineReward();
        m_ActiveChangeShenTongId = 0;
        m_CacheYunGouData = null;
        m_CacheLastYunGouData = null;
        m_TianFuData = new TianFuData();
        m_OldStarCount = 0;
        m_NoMoreWarningYunaBaoBuyCount = false;
        m_GuildWarehouseIsShowMyEquip = false;
        m_TodayConsumption = 0;

        // m_LingGangData is a public field declared in its own region below.
        m_LingGangData = new LingGangData();
        m_ShenShouData = new ShenShouData();
        m_ZhanJiaData = new ZhanJiaData();
        m_ShenWangZhanLingData = new ShenWangZhanLingData();
        m_LuckyRollNewData = new LuckyRollNewData();

        m_TipShenShouEquipItem = null;
        m_TipCombatPetEquipItem = null;
        m_ShenShouEquipItemCtrl = null;
        m_CombatPetEquipItemCtrl = null;

        m_TipZhanJiaEquipItem = null;
        m_ZhanJiaEquipItemCtrl = null;

        m_TipBenYuanItem = null;
        m_BenYuanItemCtrl = null;

        m_TipJieYuanItem = null;
        m_JieYuanItenCtrl = null;

        m_IsYueKaRedPoint = true;
        m_IsEquipTreasurePoint = false;
        m_IsTowerRedPoint = false;
        m_IsFromGlobalLuckPacket = false;
        m_FreeAndPersonBossFlag = -1;
        m_IsShowGuildwarehouse = false;
        m_IsOfflineRewardRedPoint = false;
        m_IsFindReward = true;
        // The recharge/consume mode starts at RECHARGTEPYE.RECHARGTEPYE_CHANGE.
        m_RechargeAndConsume = (int)RECHARGTEPYE.RECHARGTEPYE_CHANGE;

        m_ActivityAvatarData = new ActivityAvatarData();
        m_ActivityAvatarData.Clear();
        m_EquipGhostData = new EquipGhostData();
        m_BenYuanData = new BenYuanData();
        m_LoginTime = 0;
        m_IsAvaterShop = false;
        m_IsHunLiAdd = false;
        // Both ladder objects start null. The ladder match object is only filled by
        // FillLadderMatchData.
        m_LadderData = null;
        m_LadderMatchData = null;
        m_showTodayRechargeRedPoint = true;
        m_IsFirstChar = false;
        this.m_GuildWarehouseMoney = 0;

        m_LingBaoData = new LingBaoData();
        m_JieYuanData = new JieYuanData();
        m_JieSoulStoneData = new JieSoulStoneData();

        m_GuiZeLingYuData = new GuiZeLingYuData();
        m_LongHunData = new LongHunData();
        m_CacheChatInfo = null;

        // These three CleanUp calls go through read-only getters, so they rely on the objects
        // having been created a few lines above.
        this.BenYuanData.CleanUp();
        this.GuiZeLingYuData.CleanUp();
        this.LongHunData.CleanUp();

        m_FuLiDaTingData = new FuLiDaTingData();

        m_OtherWorldData = new OtherWorldData();

        // Marriage state uses -1, 0 and empty strings as its starting values, and both newlywed
        // records get Guid -1 and an empty name.
        MemMarryName = "";
        MemMarryTime = -1;
        MemMarryType = -1;
        MyHunLiId = -1;
        HunLiId = -1;
        XinRen_1 = new WELTATROMarryPlayerInfo();
        XinRen_1.Guid = -1;
        XinRen_1.Name = "";
        XinRen_2 = new WELTATROMarryPlayerInfo();
        XinRen_2.Guid = -1;
        XinRen_2.Name = "";
        ActiveChangeShenTongId = 0;
        MarryApplyList = new List<WELTATROMarryPlayerInfo>();
        HunLiPeopleMaxNum = 0;
        MarryBinKeList = new List<WELTATROMarryPlayerInfo>();
        PartnerDate = 0L;
        PartnerGuid = -1;
        PartnerName = "";
        DivorceCD = 0L;
        PartnerMenPai = 0;
        DuoMaoMaoSceneLowNum = 0;
        DuoMaoMaoSceneHighNum = 0;
        GuildDuoMaoMaoPoint = 0;
        GuildDuoMaoMaoLowTime = 0;
        GuildDuoMaoMaoHighTime = 0;
        BlessingExp = 0L;
        BlessingLevel = 0;
        curBlessingExp = 0L;
        Seal = false;
        this.SealCSData = new SealCSData();

        m_buyDailyProductStartTime = 0;
        // WorldSealLevel starts at 1 and Seal starts false.
        WorldSealLevel = 1;
        m_PeiShiData = new PeiShiDatacs();
        m_ShenWangYouLeChangList = new List<bool>();

        m_XingHunData = new XingHunData();
        this.KneadFaceData = new KneadFaceData();
        m_ChangeJobData = new ChangeJobData();
        m_TeZhiItemCtrl = null;
        m_TeZhiItem = null;

        m_ChiJiData = new ChiJiData();
        // Replaces the list built by the field initializer in the ChiJi region with a new empty
        // list.
        m_ChiJiPlayerList = new List<ChiJiPlayerInfo>();

        // The four ChiJi timing and circle ids start at -1. m_ChiJiStageId is not reset here.
        m_ChiJiNextQuanId = -1;
        m_ChiJiNowQuanId = -1;
        m_ChiJiQuanTime = -1;
        m_ChiJiStageTime = -1;

        m_IsChiJiZhongDu = false;
        m_IsCanFly = false;
        m_IsTowerSuccess = false;
        m_IsBigSkillShow = false;

        m_isAreadyGetNightBox = false;
        m_isAreadyGetMondayBox = false;

        m_EmotionData = new EmotionData();
        m_SuitEquipData = new SuitEquipData();

        m_ZhongShenDianData = new ZhongShenDianData();
        m_ZheKouShangDianUnit = new List<WELTATROZheKouShangDianUnit>();
        m_inheritData = null;
        m_TotalOnlineBeforeRecharge = 0L;
        m_FirstRechargeTime = 0L;
        m_CombatUpData = new CombatUpData();
        // firstRechargeData and lingYuanGouData already have field initializers; these lines
        // replace them with new lists on every CleanUp.
        firstRechargeData = new List<WELTATROFirstRechargeData>();
        m_cacheYunGouMyEasterEggsList = new List<int>();
        m_JumpToActivityId = -1;
        lingYuanGouData = new List<WELTATROLingYuanGou>();
        m_StateData = new PlayerStateData();

        _mHunJiangXunBaoPage = -1;

        m_curYunGouPeriod = -1;

        m_taiGuRelicData = new List<RelicShopData>();
        m_taiGuRelicNewList = new List<int>();
        m_taiGuRelicEndTime = -1;
        m_isShowTaiGuYiBaoRedPoint = false;

        m_isFirstEnterDestinyCopyScene = false;
        m_isDestinyCopySceneReconnect = true;
        m_isOverDestinyCopySceneCameraAnim = false;

        m_isInDailySignPanel = false;
        m_isInRechargeGiftPanel = false;
        m_isShowCombatInTipLayer = false;
        m_canCheckUIClickInfo = false;
        m_IsHuanYingPanelEnd = true;
        m_isAreadyShowedBindMessageOnEquipCompound = false;
        m_ActivityTimeManager = new ActivityTimeManager();
        m_qianKunDuoBaoData = null;
        m_gmhaoliData = null;
        m_GMHaoLiIndex = -1;
        m_MarryBaseData = new MarryBaseData();
        // These four auto-properties have private setters, so only code in this class can replace
        // them, and CleanUp is where that happens.
        this.AcTreasureHuntDataList = new AcTreasureHuntDataList();
        this.AcRedBagData = new AcRedBagData();
        this.AcWGQiBaoDataList = new AcWGQiBaoDataList();
        this.CSQingXuanData = new CSQingXuanData();
        MarryAskFubenTime = -1;
        MarryAskGiftBoxTime = -1;
        // The block through OrderWeddingRetType resets the server-answer fields declared above:
        // strings become empty, ids become -1 or 0, lists become new empty lists and message
        // objects become null.
        ServerVersion = string.Empty;
        RechargeOrderId = string.Empty;
        MoneyLimitType = 0;
        FlyShoeRetType = 0;
        FlyShoeBindId = -1;
        GuideCollectionNextTime = 0;
        ArtifactCopySceneId = -1;
        ChampionRewardType = 0;
        KaiFuPaiHangMyRank = -1;
        ShopItemLimitNum = new Dictionary<int, int>();
        SameSceneUserList = new List<SameSceneUserInfo>();
        WorldServerList = new List<WorldServerInfo>();
        EquipSopGuid = -1;
        EquipSopList = new List<WELTATROEquipExAttr>();
        TowerData = new List<int>();
        TowerReward = new List<int>();
        XuLingXianZhenData = new XuLingXianZhenData();
        ShenWangLibaoTakeAdd = false;
        ShenWangLibaoIndex = 0;
        WuShuangLibaoTakeAdd = false;
        WuShuangLibaoIndex = 0;
        ShenWangYouLeChangTagId = 0;
        LadderGuestSession = string.Empty;
        LadderRankSeasonId = 0;
        LadderCompletedSeasonNum = 0;
        LadderRankList = new List<LadderPlayerUnit>();
        XinRuiRankSeasonId = 0;
        XinRuiRankList = new List<LadderPlayerUnit>();
        GuildWarehouseData = null;
        GuildWarehouseSize = 0;
        GuildDinnerEnrollResult = 0;
        GuildZhaoJiInfo = null;
        IsStartGuildBoss = false;
        MarryBaiTang = false;
        MarrySceneValue = 0;
        MarryXiTangTime = 0;
        MarryRewardData = null;
        MarryYuYueList = new List<WELTATROMarryInfo>();
        DivorceRetType = 0;
        InviteGuestRetType = 0;
        MyMarryRetType = 0;
        YaoQingBinKeRetType = 0;
        OrderWeddingRetType = 0;

        m_chickenLittleGiftData = null;
        m_chickenLittleMissionData = null;
        m_ChickenLittleEndUIData = null;
        m_isChickenLittleGaming = false;
        m_kuaFuActivityData = new KuaFuActivityData();
        m_bianShenSkillList = new List<int>();
        m_FindExpBallData = new FindExpBallData();
        m_littleChickenMaxHp = 0;
        m_fightChickenMaxHp = 0;
        m_eagleMaxHp = 0;
        m_chickenLittlePlayerIdentityList = new List<int>();
        m_chickenLittleObjIdList = new List<int>();
        m_isUseTwoHoursOffLineCard = false;
        m_mainPlayerChickenLittleIdentity = -1;
        m_chickenLittleCurGuardTargetGuid = -1;

        m_warPetEquipCurSelectEquipGuid = -1;
        m_combatPetData = new CombatPetData();
        // The relic refresh state starts at RELIC_REFRESH_STATE_DELETE.
        m_taiGuRelicRefreshState = (int)RELIC_REFRESH_STATE.RELIC_REFRESH_STATE_DELETE;
        m_SoulPowerData = new SoulPowerData();
        m_XingyunData = new XingYunData();
        m_JiLingData = new JiLingData();
        m_warPetEquipCurSelectPetGuid = -1;

        bTianXingBaoGeFirst = false;
        m_ZhuTianBaoLunMoneyNum = 0;
        m_ZhuTianBaoLunDrawUseNum = 0;
        m_ZhuTianBaoLunLuckyNum = 0;
        m_ZhuTianBaoLunAllNotice = new List<BaoLunDrawNotice>();
        m_ZhuTianBaoLunPersonNotice = new List<BaoLunDrawNotice>();
        m_ZhuTianBaoLunShowMoneyCount = 0L;
        // m_BagSetUp must exist before BagSetUpData's setter is used, because that setter clears
        // and refills this list instead of replacing it.
        m_BagSetUp = new List<int>();
        m_JiLingCurSelectMapTip = (int)JiLing_Tip.JiLing_None;
        m_JilLingJingJieLevelUpIsCheck = false;
        m_JilLingWuHunLevelUpIsCheck = false;
        m_JilLingQiLingGongMingIsCheck = false;
        m_diamondGuid = -1;
        m_cuilianLevel = -1;
        m_diamondId = -1;
        m_equipPoint = -1;
        m_slotIndex = -1;
        m_curLevel = -1;
        
        m_YuanShenData = new YuanShenData();
        m_ShenShiData = new ShenShiData();
        m_ShenZhuangData = new ShenZhuangData();
        m_ShenYuData = new ShenYuData();
        m_TreasureActivityData = new TreasureActivityData();

        m_chengZhangLiBaoStateList = new List<int>();
        m_zhanDouLiBaoStateList = new List<int>();
        m_chengZhangLiBaoExtraRewardState = 0;
        m_ShenWangDianData = new ShenWangDianData();

        m_XingYuCopySceneTotalDamage = 0;
        m_XingYuFanPaiItemIDList = new List<int>();
        m_XingYuFanPaiItemNumList = new List<int>();
        m_XingYuAskRewardID = -1;
        m_XingYuCopySceneItemIDList = new List<int>();
        m_XingYuCopySceneItemNumList = new List<int>();
        m_IsQuitFromXingYuCopyScene = false;
        m_ChangeJobEightUserData = new WELTATROChangeJobEightUserData();

        m_GuShenData = new GuShenData();
        // Cleaned through the GuShenData getter right after it is created.
        this.GuShenData.CleanUp();
        m_GuShenItemCtrl = null;
        m_GuShenDiamondItemCtrl = null;

        m_ActivityPrayData = new ActivityPrayData();
        m_ActivityDaZhiGouData = new ActivityDaZhiGouData();
        m_XianShiMiaoShaData = new XianShiMiaoShaData();
        m_isClosingAllUIByGM = false;
        m_isChatRoomShot = false;

        m_MaiDianStarSoulPanelData = new MaiDianStarSoulData();
        m_JianBaoGeOption = false;
        m_DAGDrawOption = false;

        m_playerCreateTime = 0L;
        m_NewRechData = new NewRechargeData();
        m_RealPayTotalRechargeData = new RealPayTotalRechargeData();
        // m_NewRechareDataList is declared further down, next to its property.
        m_NewRechareDataList = new List<WELTATRORechargeActivityData>();
        m_MergeConsumeRankData = new MergeConsumeRankData();
         
        m_jubaoData = new JuBaoData();
        m_HuiJiDataList = new List<WELTATROGoldenBadgeData>();

        m_ChongJiGiftID = -1;
        m_BiChongID = -1;
        m_NewFirstID = -1;
        m_zeroPurchaseID = -1;
        m_RMBRechargeID = -1;
        m_BossGaoBaoID = -1;
        m_BaiWaiGetItemList = new List<int>();
        m_ActivityZaDanData = new ActivityZaDanData();
        m_CollectSuitData = new WELTATROFanLiFuData();
        m_RongYaoAwakeData = new List<WELTATROWuShuangSuit>();

        m_OfflineCompetionUserData = new WELTATROArenaUserData();
        m_OfflineCompetionRankList = new List<WELTATROArenaRankUnit>();
        m_OfflineCompetionRecordList = new List<WELTATROArenaRecord>();
        m_OfflineCompetionCurRank = -1;
        m_OfflineCompetionData = null;
        m_BossInvertRMBId = -1;
        m_YueKaInvertRMBId = -1;
        m_BaiWanGetItemList2 = new List<int>();
        m_KaiFuActivityData = new KaiFuActivityData();
        m_XunBaoJifenCount = -1;

        m_EquipCollectdata = new EquipCollectData();
        m_BaiWanHaoLiRewardList = new List<int>();
        GlobalRewardRecord = new List<WELTATROBaiWanHaoLiRewardData>();
        m_BaiWanHaoLiTabID = -1;

        m_CloseMainUIOnDebugGMModelId = -1;

        m_TopRightActivityData = new TopRightActivityData();
        m_TopRightActivityData.CleanUp();
        // Created last. UpdateRealPayInvestData writes into this object without a null check, so
        // it relies on this line having run.
        m_RealPayInvestData = new RealPayInvestData();
    }

    #region 钓鱼迷宫相关

    /// <summary>
    /// Replaces the previous match object with a new LadderData built from the message's target
    /// fields. A panel that still holds the old reference keeps the old values.
    /// </summary>
    public void FillLadderMatchData(LGC_LadderMatchComplete vMsg)
    {
        m_LadderMatchData = new LadderData(vMsg.TargetServerName, vMsg.TargetName, vMsg.TargetProfession, vMsg.TargetHp, vMsg.TargetPlatformName,
                                            vMsg.TargetLvl, vMsg.TargetCombatPower, vMsg.TargetHeadPeiShiId, vMsg.TargetSex);
    }

    /// <summary>
    /// Same replace-on-every-message pattern for the arena opponent; the result is read through
    /// OfflineCompetionData.
    /// </summary>
    public void FillOfflineCompetionData(GC_ArenaMatchTarget vMsg)
    {
        m_OfflineCompetionData = new OfflineCompetionData(vMsg.TargetName, vMsg.TargetProfession, vMsg.TargetHp, vMsg.TargetLvl, 
                                                        vMsg.TargetCombatPower, vMsg.TargetHeadPeiShiId, vMsg.TargetSex);
    }

    /// <summary>
    /// The first message creates the WorldCupData object, and later messages update that same
    /// instance field by field. The reference returned by WorldCupData therefore stays valid across
    /// updates. CleanUp never resets this object.
    /// </summary>
    public void FillWorldCupData(GC_WorldCupData_Ret vMsg)
    {
        if(this.m_WorldCupData == null)
        {
            this.m_WorldCupData = new WorldCupData(vMsg.MatchId, vMsg.Team1Id, vMsg.Team2Id, vMsg.BetTeam1PlayerCount,
                                                vMsg.BetTeam2PlayerCount, vMsg.BetDrawPlayerCount, vMsg.BetTeam1Rate, vMsg.BetTeam2Rate,
                                                vMsg.BetDrawRate, vMsg.BetTeam1WorldCupPoint, vMsg.BetTeam2WorldCupPoint, vMsg.BetDrawWorldCupPoint,
                                                vMsg.MatchBeginTime, vMsg.MaxBetPoint, vMsg.IsCanDraw, vMsg.LastMatchInfo);
        }
        else
        {
            // Message fields map onto differently named properties, such as BetTeam1PlayerCount to
            // Team1PlayerCount and LastMatchInfo to LastMatchData. This mapping must stay in step
            // with the constructor arguments above.
            this.m_WorldCupData.MatchId = vMsg.MatchId;
            this.m_WorldCupData.Team1Id = vMsg.Team1Id;
            this.m_WorldCupData.Team2Id = vMsg.Team2Id;
            this.m_WorldCupData.Team1PlayerCount = vMsg.BetTeam1PlayerCount;
            this.m_WorldCupData.Team2PlayerCount = vMsg.BetTeam2PlayerCount;
            this.m_WorldCupData.DrawPlayerCount = vMsg.BetDrawPlayerCount;
            this.m_WorldCupData.BetTeam1Rate = vMsg.BetTeam1Rate;
            this.m_WorldCupData.BetTeam2Rate = vMsg.BetTeam2Rate;
            this.m_WorldCupData.BetDrawRate = vMsg.BetDrawRate;
            this.m_WorldCupData.BetTeam1WorldCupPoint = vMsg.BetTeam1WorldCupPoint;
            this.m_WorldCupData.BetTeam2WorldCupPoint = vMsg.BetTeam2WorldCupPoint;
            this.m_WorldCupData.BetDrawWorldCupPoint = vMsg.BetDrawWorldCupPoint;
            this.m_WorldCupData.MatchBeginTime = vMsg.MatchBeginTime;
            this.m_WorldCupData.MaxBetPoint = vMsg.MaxBetPoint;
            this.m_WorldCupData.IsCanDraw = vMsg.IsCanDraw;
            this.m_WorldCupData.LastMatchData = vMsg.LastMatchInfo;
        }
        
    }

    #endregion

    #region  怨中怨相关

    /// <summary>
    /// Reached only through IsOnTowerGuide; CleanUp resets it to false.
    /// </summary>
    private bool m_bIsOnTowerGuide;
    public bool IsOnTowerGuide
    {
        get { return m_bIsOnTowerGuide; }
        set { m_bIsOnTowerGuide = value; }
    }
    #endregion

    #region 吃鸡相关

    private List<ChiJiPlayerInfo> m_ChiJiPlayerList = new List<ChiJiPlayerInfo>();
    private int m_ChiJiNextQuanId;
    private int m_ChiJiNowQuanId;
    private long m_ChiJiStageTime;
    private int m_ChiJiStageId;
    private long m_ChiJiQuanTime;

    public List<ChiJiPlayerInfo> ChiJiPlayerList
    {
        get
        {
            return m_ChiJiPlayerList;
        }
        set
        {
            m_ChiJiPlayerList = value;
        }
    }

    public int ChiJiNextQuanId
    {
        get
        {
            return m_ChiJiNextQuanId;
        }
        set
        {
            m_ChiJiNextQuanId = value;
        }
    }

    public int ChiJiNowQuanId
    {
        get
        {
            return m_ChiJiNowQuanId;
        }
        set
        {
            m_ChiJiNowQuanId = value;
        }
    }

    public long ChiJiStageTime
    {
        get
        {
            return m_ChiJiStageTime;
        }
        set
        {
            m_ChiJiStageTime = value;
        }
    }

    public int ChiJiStageId
    {
        get
        {
            return m_ChiJiStageId;
        }
        set
        {
            m_ChiJiStageId = value;
        }
    }

    public long ChiJiQuanTime
    {
        get
        {
            return m_ChiJiQuanTime;
        }
        set
        {
            m_ChiJiQuanTime = value;
        }
    }
    #endregion

    #region 投资相关
    /// <summary>
    /// Copies only the fields the message marks as specified, so a partial message leaves the other
    /// stored values as they were. m_VIPInvestData must already exist, which it does after CleanUp.
    /// </summary>
    public void UpdateVIPInvestData(GC_VIPInvest_Ret vMsg)
    {
        if(vMsg.VIPInvestStartTimeSpecified)
        {
            this.m_VIPInvestData.VIPInvestStartTime = vMsg.VIPInvestStartTime;
        }
        if(vMsg.VIPInvestTypeSpecified)
        {
            this.m_VIPInvestData.VIPInvestType = vMsg.VIPInvestType;
        }
        if(vMsg.InvestTagsSpecified)
        {
            this.m_VIPInvestData.InvestTags = vMsg.InvestTags;
        }
        if(vMsg.RefreshTypeSpecified)
        {
            this.m_VIPInvestData.RefreshType = vMsg.RefreshType;
        }
        if(vMsg.ResidueInvestDaysSpecified)
        {
            this.m_VIPInvestData.ResidueInvestDays = vMsg.ResidueInvestDays;
        }
    }

    /// <summary>
    /// Same specified-only pattern. The message's RealPay-prefixed names map onto the shorter
    /// RealPayInvestData properties, and the invest type is not part of this message.
    /// </summary>
    public void UpdateRealPayInvestData(GC_RealPayInvest_Ret vMsg)
    {
        if (vMsg.RealPayInvestStartTimeSpecified)
        {
            this.m_RealPayInvestData.RealPayInvestStartTime = vMsg.RealPayInvestStartTime;
        }
        if (vMsg.RealPayInvestTagsSpecified)
        {
            this.m_RealPayInvestData.InvestTags = vMsg.RealPayInvestTags;
        }
        if (vMsg.RealPayResidueInvestDaysSpecified)
        {
            this.m_RealPayInvestData.ResidueInvestDays = vMsg.RealPayResidueInvestDays;
        }
    }
    #endregion

    #region 任务实现

    /// <summary>
    /// A public field that is also exposed through the JuHunData property; CleanUp creates it.
    /// </summary>
    public JuHunData m_JuHunData;

    public JuHunData JuHunData
    {
        get { return m_JuHunData; }
        set { m_JuHunData = value; }
    }

    /// <summary>
    /// Read-only. The object is replaced only by CleanUp, which also clears it.
    /// </summary>
    public MissionSectionData MissionSectionData
    {
        get
        {
            return m_missionSectionData;
        }
    }
    MissionSectionData m_missionSectionData;
    #endregion

    #region 强化实现
    /// <summary>
    /// Builds a new dictionary with one key for each component id from 0 up to
    /// EPackType.VALUEEQT_END - 1, each holding two EquipSetStone(0, 0, 0). It stores the
    /// dictionary and also returns it. For a VALUEEQT_END of 10 the keys are 0..9 and the flat
    /// stone indexes used elsewhere run 0..19. Calling it outside CleanUp discards any stones
    /// filled before.
    /// </summary>
    public Dictionary<int, List<EquipSetStone>> ClearEquipSuitStoneData()
    {
        m_EquipSuitStoneData = new Dictionary<int, List<EquipSetStone>>();
        for (int comp = 0; comp < (int)EPackType.VALUEEQT_END; comp++)
        {
            List<EquipSetStone> ss = new List<EquipSetStone>();
            // FillEquipSuiStoneData and UpdateEquipSuitData index into these two entries per
            // component.
            for (int i = 0; i < 2; i++)
            {
                ss.Add(new EquipSetStone(0, 0, 0));
            }
            m_EquipSuitStoneData.Add(comp, ss);
        }

        return m_EquipSuitStoneData;
    }
    #endregion

    #region 技能分类实现
    /// <summary>
    /// 清理技能数据
    /// </summary>
    public void CleanUpOwnSkillInfo()
    {
        // Cleans each existing slot in place instead of making new objects, so references to
        // OwnSkillData entries held elsewhere stay valid.
        for (int i = 0; i < OwnSkillInfo.Length; i++)
        {
            OwnSkillInfo[i].CleanUp();
        }
    }

    #endregion

    #region  小地图实现
    /// <summary>
    /// Passes the per-call update to MiniMapData; how often it runs is up to the caller.
    /// </summary>
    public void UpdateMiniMapAutoPathing()
    {
        m_miniMapData.Update();
    }
    #endregion

    #region 天钱实现

    /// <summary>
    /// Linear scan of the client impact list for ImpactId 9998. The Count &gt; 0 test only skips an
    /// empty loop.
    /// </summary>
    public bool IsHaveTianQianBuff()
    {
        if (m_ClientImpactInfo.Count > 0)
        {
            for (int i = 0; i < m_ClientImpactInfo.Count; i++)
            {
                if (m_ClientImpactInfo[i].ImpactId == 9998)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Finds an extra experience rate from the gap between server level and player level. nRate is
    /// set to 0 first, so it is 0 whenever the method returns false.
    /// </summary>
    public bool GetExtraExpRate(int nLevel, ref int nRate)
    {
        nRate = 0;
        int nSLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        bool bResult = false;
        // Players below GameVars.OpenAffectLevel get no bonus.
        if (nLevel >= (int)GameVars.OpenAffectLevel)
        {
            // The gap is server level minus player level, and it is also used as the table row id.
            // A player at or above the server level gets nothing.
            int err = nSLevel - nLevel;
            if (err > 0)
            {
                Tab_ServerLevelExpExtra vEE =  DataInstance<Tab_ServerLevelExpExtra>.Instance.GetDataById(err);
                if (vEE != null)
                {
                    // Takes the first column pair whose limit is positive and reached by the
                    // server level. Example: server level 80 and player level 70 read row 10; with
                    // limits [90, 75] and rates [20, 10], 90 is skipped, 75 matches and the rate
                    // is 10. The scan stops at the end of the shorter list.
                    for (int i = 0; i < vEE.ServerLevelLimitList.Count; i++)
                    {
                        if (i >= vEE.ExtarRateList.Count)
                        {
                            break;
                        }
                        if (vEE.ServerLevelLimitList[i] > 0 && nSLevel >= vEE.ServerLevelLimitList[i])
                        {
                            nRate = vEE.ExtarRateList[i];
                            bResult = true;
                            break;
                        }
                    }
                }
            }
        }
        return bResult;
    }

    /// <summary>
    /// Same search on the HuaShen columns, using YuanShenData's server level and an opening level
    /// from the ClientConfig table instead of GameVars.
    /// </summary>
    public bool GetYuanShenExtraExpRate(int nLevel, ref int nRate)
    {
        nRate = 0;
        int nSLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenServerLevel;
        bool bResult = false;
        // If the config row is missing, the opening level stays 0 and every non-negative level
        // qualifies.
        int nOpenLevel = 0;

        Tab_ClientConfig tbcc =  DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)ClientConfigID.ClientConfig_YuanShenServerLvlOpen);

        if (tbcc != null)
        {
            nOpenLevel = tbcc.Param;
        }

        if (nLevel >= nOpenLevel)
        {
            int err = nSLevel - nLevel;
            if (err > 0)
            {
                Tab_ServerLevelExpExtra vEE =  DataInstance<Tab_ServerLevelExpExtra>.Instance.GetDataById(err);
                if (vEE != null)
                {
                    for (int i = 0; i < vEE.HuaShenServerLevelLimitList.Count; i++)
                    {
                        if (i >= vEE.HuaShenExtarRateList.Count)
                        {
                            break;
                        }
                        // Here the positive test is on the rate column, not the limit column as in
                        // GetExtraExpRate, so a zero limit paired with a positive rate matches at
                        // once.
                        if (vEE.HuaShenExtarRateList[i] > 0 && nSLevel >= vEE.HuaShenServerLevelLimitList[i])
                        {
                            nRate = vEE.HuaShenExtarRateList[i];
                            bResult = true;
                            break;
                        }
                    }
                }
            }
        }
        return bResult;
    }
    #endregion

    #region YueKaStage
    public long YueKaStage
    {
        set
        {
            m_YueKaStage = value;
        }

        get
        {
            return m_YueKaStage;
        }
    }
    #endregion

    #region 神通实现

    /// <summary>
    /// Appends with no duplicate check.
    /// </summary>
    public void AddShenTongId(int ShenTongId)
    {
        m_ShenTongId.Add(ShenTongId);
    }

    /// <summary>
    /// Returns the active skill list of the plan at the public ActiveChangeShenTongId field, not
    /// m_ActiveChangeShenTongId, or null when that index is past the end. Only the upper bound is
    /// checked, so the index must not be negative.
    /// </summary>
    public List<int> GetShenTongList()
    {
        if (m_ChangeShenTongInfo.Count > ActiveChangeShenTongId)
        {
            return m_ChangeShenTongInfo[ActiveChangeShenTongId].ActiveSkill;
        }
        return null;
    }

    /// <summary>
    /// Same lookup for a given plan index, with the same null result past the end and the same need
    /// for a non-negative index.
    /// </summary>
    public List<int> GetShenTongListByPlanId(int id)
    {
        if (m_ChangeShenTongInfo.Count > id)
        {
            return m_ChangeShenTongInfo[id].ActiveSkill;
        }
        return null;
    }

    /// <summary>
    /// Clears and refills the existing list, so the ChangeShenTong property keeps returning the
    /// same instance.
    /// </summary>
    public void InitChangeShenTongInfo(List<WELTATROChangeShenTongInfo> vList)
    {
        m_ChangeShenTongInfo.Clear();
        m_ChangeShenTongInfo.AddRange(vList);
    }
    #endregion

    #region 装备套装镶嵌实现
    /// <summary>
    /// Uses each entry's position in vData as its component key and skips positions with no
    /// dictionary key. vStones[i] is not range-checked, so each entry may hold at most the two
    /// stones that ClearEquipSuitStoneData prepares.
    /// </summary>
    public void FillEquipSuiStoneData(List<WELTATROSuitData> vData)
    {
        for (int index = 0; index < vData.Count; ++index)
        {
            WELTATROSuitData vCmp = vData[index];

            List<EquipSetStone> vStones;
            if (m_EquipSuitStoneData.TryGetValue(index, out vStones))
            {
                for (int i = 0; i < vCmp.SuitStoneList.Count; ++i)
                {
                    WELTATROSuitStone vStone = vCmp.SuitStoneList[i];
                    // The third argument is a flat stone index: component 3, stone 1 gives 3 * 2 +
                    // 1 = 7.
                    vStones[i].SetStoneData(vStone.ItemId, vStone.Level, index * 2 + i);
                }
            }
        }
    }
    #endregion

    #region 祝福礼物实现
    /// <summary>
    /// Replaces the contents while keeping the list instance that GreetingCardList returns.
    /// </summary>
    public void FillGreetingCardList(List<WELTATROGreetingCard> vData)
    {
        m_GreetingCardList.Clear();
        m_GreetingCardList.AddRange(vData);
    }

    /// <summary>
    /// Removes only the first card with this guid; an unknown guid changes nothing.
    /// </summary>
    public void DeleteGreetingCard(int guid)
    {
        for (int i = 0; i < m_GreetingCardList.Count; i++)
        {
            if (m_GreetingCardList[i].Guid == guid)
            {
                // Stopping here matters: removing an item shifts the later ones down, so a loop
                // that went on would skip the item after it.
                m_GreetingCardList.Remove(m_GreetingCardList[i]);
                break;
            }
        }
    }
    /// <summary>
    /// Marks the first matching card as opened; unknown guids are ignored.
    /// </summary>
    public void OpenGreetingCard(int guid)
    {
        for (int i = 0; i < m_GreetingCardList.Count; i++)
        {
            if (m_GreetingCardList[i].Guid == guid)
            {
                m_GreetingCardList[i].IsOpened = true;
                break;
            }
        }
    }

    #endregion
    #region 星愿瓶实现
    /// <summary>
    /// Replaces the contents in place, keeping the list that StarWishBottlesData returns.
    /// </summary>
    public void FillStarWishBottleData(List<WELTATROStarWishBottleData> vData)
    {
        m_StarWishBottlesData.Clear();
        m_StarWishBottlesData.AddRange(vData);
    }

    /// <summary>
    /// Upsert by bottle id. An unknown id is appended as given; a known one only has its rate
    /// overwritten, and its other fields stay as they were.
    /// </summary>
    public void UpdateStarWishBottleData(WELTATROStarWishBottleData vData)
    {
        WELTATROStarWishBottleData nData = GetWELTATROStarWishBottleData(vData.StarWishBottleId);

        // vData must not be null: its id is read above, before AddWELTATROStarWishBottleData's own
        // null check.
        if (nData == null)
        {
            AddWELTATROStarWishBottleData(vData);
            return;
        }
        nData.StarWishBottleRate = vData.StarWishBottleRate;
    }

    /// <summary>
    /// Linear search by id that returns the stored object itself, so changes made through the
    /// result show up in the list.
    /// </summary>
    public	WELTATROStarWishBottleData GetWELTATROStarWishBottleData(int nBottleId)
    {
        for (int i = 0; i < m_StarWishBottlesData.Count; ++i)
        {
            if (m_StarWishBottlesData[i].StarWishBottleId == nBottleId)
            {
                return m_StarWishBottlesData[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Null entries are silently dropped.
    /// </summary>
    public void AddWELTATROStarWishBottleData(WELTATROStarWishBottleData nData)
    {
        if (nData != null)
        {
            m_StarWishBottlesData.Add(nData);
        }
    }

    #endregion
    #region 装备融合实现

    /// <summary>
    /// Replaces the contents in place, keeping the list that EquipFusionData returns.
    /// </summary>
    public void FillEquipFusionData(List<WELTATROEquipFusionData> vData)
    {
        m_EquipFusionData.Clear();
        m_EquipFusionData.AddRange(vData);
    }

    /// <summary>
    /// Upsert by FustionBaseId. An unknown id appends the incoming object; a known one keeps its
    /// stored object and only has its EquipFusionIdList replaced.
    /// </summary>
    public void UpdateEquipFusionData(WELTATROEquipFusionData vData)
    {
        WELTATROEquipFusionData tData = GetWELTATROEquipFusionData(vData.FustionBaseId);
        if (tData == null)
        {
            AddWELTATROEquipFusionData(vData);
            return;
        }
        // Clearing and refilling keeps the stored id list instance, so references to that list
        // stay valid.
        tData.EquipFusionIdList.Clear();
        tData.EquipFusionIdList.AddRange(vData.EquipFusionIdList);

    }

    /// <summary>
    /// Returns the stored object for the first matching base id, or null.
    /// </summary>
    public WELTATROEquipFusionData GetWELTATROEquipFusionData(int nFusionBaseId)
    {
        for (int i = 0; i < m_EquipFusionData.Count; i++)
        {
            if (m_EquipFusionData[i].FustionBaseId == nFusionBaseId)
            {
                return m_EquipFusionData[i];
            }
        }

        return null;
    }

    public void AddWELTATROEquipFusionData(WELTATROEquipFusionData nData)
    {
        if (nData != null)
        {
            m_EquipFusionData.Add(nData);
        }
    }

    #endregion

    #region 镶嵌套装实现
    /// <summary>
    /// Updates one stone of one component. An unknown component or an index outside that
    /// component's stone list is ignored. The flat index nComponent * 2 + nIndex matches the one
    /// FillEquipSuiStoneData builds.
    /// </summary>
    public void UpdateEquipSuitData(int nComponent, int nIndex, WELTATROSuitStone vStone)
    {
        List<EquipSetStone> ss;
        if (m_EquipSuitStoneData.TryGetValue(nComponent, out ss))
        {
            if (nIndex >= 0 && nIndex < ss.Count)
            {
                ss[nIndex].SetStoneData(vStone.ItemId, vStone.Level, nComponent * 2 + nIndex);
            }
        }
    }

    /// <summary>
    /// Returns the live stone list, or null for an unknown component.
    /// </summary>
    public List<EquipSetStone> GetEquipSuitStone(int nComponent)
    {
        List<EquipSetStone> sec;
        if (m_EquipSuitStoneData.TryGetValue(nComponent, out sec))
        {
            return sec;
        }

        return null;
    }
    #endregion

    #region 洗练实现

    /// <summary>
    /// Collects the four values for one component from a flat list made of four blocks of
    /// EPackType.VALUEEQT_END entries. With VALUEEQT_END 10, component 3 reads indexes 3, 13, 23
    /// and 33.
    /// </summary>
    public List<long> GetXiLianAttr(int nComponent)
    {
        List<long> vAttrList = new List<long>();
        for (int i = 0; i < 4; i++)
        {
            // The list must hold at least 4 * VALUEEQT_END entries, or this indexer throws. After
            // CleanUp it is empty until EquipXiLianAttrAndValue is set.
            long vValue = m_XiLianAttrValue[nComponent + i * (int)EPackType.VALUEEQT_END];
            vAttrList.Add(vValue);
        }
        return vAttrList;
    }
    #endregion

    #region 等级礼包实现
    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<int> GetLvlGiftLimitList()
    {
        return this.m_LvlGiftLimit;
    }

    /// <summary>
    /// Returns -1 for an index outside the list.
    /// </summary>
    public int GetLvlGiftLimit(int nIndex)
    {
        if (nIndex >= 0 && nIndex < this.m_LvlGiftLimit.Count)
        {
            return this.m_LvlGiftLimit[nIndex];
        }
        return -1;
    }

    /// <summary>
    /// Copies into the existing list; a null argument makes AddRange throw.
    /// </summary>
    public void SetLvlGiftLimit(List<int> LvlGiftLimit)
    {
        m_LvlGiftLimit.Clear();
        m_LvlGiftLimit.AddRange(LvlGiftLimit);
    }
    #endregion
    

    #region boss实现
    /// <summary>
    /// Same clear-and-copy pattern; GetSceneBoss returns this same list.
    /// </summary>
    public void SetBossInfo(List<WELTATROSceneBossInfo> SceneBossData)
    {
        m_BossInfo.Clear();
        m_BossInfo.AddRange(SceneBossData);
    }

    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<WELTATROSceneBossInfo> GetSceneBoss()
    {
        return m_BossInfo;
    }
    #endregion

    #region 战力排行实现
    /// <summary>
    /// Clear-and-copy into the existing ranking list.
    /// </summary>
    public void SetActRankData(List<WELTATRORankActPlayerData> RankActData)
    {
        m_RankActData.Clear();
        m_RankActData.AddRange(RankActData);
    }

    /// <summary>
    /// Returns null for an index outside the list.
    /// </summary>
    public WELTATRORankActPlayerData GetActRankData(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_RankActData.Count)
        {
            return m_RankActData[nIndex];
        }

        return null;
    }
    #endregion

    #region 仙家抽奖实现
    /// <summary>
    /// CleanUp does not reset this timestamp.
    /// </summary>
    public long FreeRunesTreasureTime
    {
        get
        {
            return m_FreeRunesTreasureTime;
        }

        set
        {
            m_FreeRunesTreasureTime = value;
        }
    }
    #endregion

    #region 运营活动实现
    /// <summary>
    /// CleanUp resets it to 0 through this setter.
    /// </summary>
    public int ScenePoint
    {
        get
        {
            return m_ScenePoint;
        }

        set
        {
            m_ScenePoint = value;
        }
    }
    #endregion

    #region 开服排行实现

    /// <summary>
    /// Starts at -1 after CleanUp.
    /// </summary>
    public int CurKaiFuPaiHangIndex
    {
        get
        {
            return m_CurKaiFuPaiHangIndex;
        }

        set
        {
            m_CurKaiFuPaiHangIndex = value;
        }
    }

    /// <summary>
    /// Returns the live list that SetKaiFuPaiHangRank refills.
    /// </summary>
    public List<WELTATROKaiFuPaiHangRankData> GetKaiFuPaiHangRank()
    {
        return m_KaiFuPaiHang;
    }

    /// <summary>
    /// Clears and copies, so the list returned by GetKaiFuPaiHangRank stays the same instance.
    /// </summary>
    public void SetKaiFuPaiHangRank(List<WELTATROKaiFuPaiHangRankData> vAllRank)
    {
        m_KaiFuPaiHang.Clear();
        m_KaiFuPaiHang.AddRange(vAllRank);
    }

    /// <summary>
    /// CleanUp sets this to a new empty object rather than null.
    /// </summary>
    public WELTATROKaiFuPaiHangRankData GetCardRank()
    {
        return m_CardRank;
    }

    /// <summary>
    /// Replaces the reference, unlike the list setters above that copy.
    /// </summary>
    public void SetCardRankData(WELTATROKaiFuPaiHangRankData rank)
    {
        m_CardRank = rank;
    }

    /// <summary>
    /// Replaces one entry in place. Out-of-range indexes are ignored, so this never grows the list.
    /// </summary>
    public void UpdateKaiFuPaiHangRank(WELTATROKaiFuPaiHangRankData vRank, int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_KaiFuPaiHang.Count)
        {
            m_KaiFuPaiHang[nIndex] = vRank;
        }
    }
    #endregion

    #region 再来一盘
    private List<WELTATROFreeGiftUnit> m_FreeGiftList;
    /// <summary>
    /// Created by CleanUp; the setter swaps the whole list.
    /// </summary>
    public List<WELTATROFreeGiftUnit> FreeGiftList
    {
        get { return m_FreeGiftList; }
        set { m_FreeGiftList = value; }
    }
    #endregion

    private int m_CreatePlayerRandomId;
    /// <summary>
    /// Backing field declared just above; CleanUp resets it to -1.
    /// </summary>
    public int CreatePlayerRandomId
    {
        get
        {
            return m_CreatePlayerRandomId;
        }
        set
        {
            m_CreatePlayerRandomId = value;
        }
    }

    /// <summary>
    /// Copies only the fields the message marks as specified, as the invest updates do; CleanUp
    /// creates and clears the target object.
    /// </summary>
    public void FillActivityAvatarData(GC_ActivityAvatar_Ret vMsg)
    {
        if (vMsg.LevelSpecified)
        {
            m_ActivityAvatarData.ActivityAvatarLevel = vMsg.Level;
        }
        if (vMsg.ExpSpecified)
        {
            m_ActivityAvatarData.ActivityAvatarExp = vMsg.Exp;
        }
        if (vMsg.CurActiveAvatarIDSpecified)
        {
            m_ActivityAvatarData.CurActiveActivityAvatarId = vMsg.CurActiveAvatarID;
        }
    }

    #region 技能实现

    /// <summary>
    /// Returns the level of the first slot whose id matches, or 0 when nothing matches, so a skill
    /// that is not owned reads as level 0.
    /// </summary>
    public int GetSkillLevel(int skillId)
    {
        for (int i = 0; i < m_OwnSkillInfo.Length; ++i)
        {
            if (m_OwnSkillInfo[i].m_nSkillId == skillId)
            {
                return m_OwnSkillInfo[i].SkillLevel;
            }
        }

        return 0;
    }
    #endregion

    #region vipGiftRedPoint

    private bool m_VipEnjoyGiftRedPoint = true;
    /// <summary>
    /// Starts true at construction and CleanUp does not reset it.
    /// </summary>
    public bool VipEnjoyGiftRedPoint
    {
        get { return m_VipEnjoyGiftRedPoint; }
        set { m_VipEnjoyGiftRedPoint = value; }
    }

    #endregion

    #region 二级密码实现
    public long Level2PwdForceCancelTime
    {
        get { return m_Level2PwdForceCancelTime; }
        set { m_Level2PwdForceCancelTime = value; }
    }
    #endregion

    #region newbageSize
    /// <summary>
    /// TotalBagSize adds this to BagSizeYBUnlock. CleanUp leaves it alone, so a value set here
    /// decides the backpack size argument on the next CleanUp.
    /// </summary>
    public int BagSizeDefault
    {
        get { return m_BagSizeDefault; }
        set { m_BagSizeDefault = value; }
    }

    #endregion

    #region 继承属性
    /// <summary>
    /// Null after CleanUp until something sets it.
    /// </summary>
    public WELTATROInheritData InheritData
    {
        get
        {
            return m_inheritData;
        }

        set
        {
            m_inheritData = value;
        }
    }
    #endregion

    #region 首充回馈实现
    private long m_TotalOnlineBeforeRecharge;
    private long m_FirstRechargeTime;

    /// <summary>
    /// Both first-recharge values are reset to 0 by CleanUp.
    /// </summary>
    public long TotalOnlineBeforeRecharge
    {
        get
        {
            return m_TotalOnlineBeforeRecharge;
        }
        set
        {
            m_TotalOnlineBeforeRecharge = value;
        }
    }
    public long FirstRechargeTime
    {
        get
        {
            return m_FirstRechargeTime;
        }
        set
        {
            m_FirstRechargeTime = value;
        }
    }

    #endregion

    private List<WELTATROFirstRechargeData> firstRechargeData = new List<WELTATROFirstRechargeData>();
    /// <summary>
    /// The setter swaps the whole list; CleanUp also replaces it with a new empty one.
    /// </summary>
    public List<WELTATROFirstRechargeData> FirstRechargeData
    {
        get
        {
            return this.firstRechargeData;
        }

        set
        {
            this.firstRechargeData = value;
        }
    }

    private List<WELTATROLingYuanGou> lingYuanGouData = new List<WELTATROLingYuanGou>();
    public List<WELTATROLingYuanGou> LingYuanGouData
    {
        get
        {
            return this.lingYuanGouData;
        }

        set
        {
            this.lingYuanGouData = value;
        }
    }

    #region 灵钢实现

    public LingGangData m_LingGangData;
    /// <summary>
    /// Read-only view of the public m_LingGangData field, which CleanUp recreates.
    /// </summary>
    public LingGangData LingGangData
    {
        get
        {
            return m_LingGangData;
        }
    }
    #endregion
    #region 升级提示实现
    private bool m_bShowLevelRewardUI = false;
    /// <summary>
    /// Starts false at construction and CleanUp does not reset it.
    /// </summary>
    public bool bShowLevelRewardUI
    {
        get
        {
            return this.m_bShowLevelRewardUI;
        }
        set
        {
            this.m_bShowLevelRewardUI = value;
        }
    }
    #endregion

    #region 乾坤夺宝实现
    /// <summary>
    /// Null after CleanUp.
    /// </summary>
    public GC_QianKunDuoBao QianKunDuoBaoData
    {
        get
        {
            return m_qianKunDuoBaoData;
        }

        set
        {
            m_qianKunDuoBaoData = value;
        }
    }

    #endregion

    #region GM豪礼实现

    /// <summary>
    /// The same message type as QianKunDuoBaoData but a separate field; both are null after
    /// CleanUp.
    /// </summary>
    public GC_QianKunDuoBao GMHaoLiData
    {
        get
        {
            return m_gmhaoliData;
        }

        set
        {
            m_gmhaoliData = value;
        }
    }

    /// <summary>
    /// Starts at -1 after CleanUp.
    /// </summary>
    public int GMHaoLiIndex
    {
        get
        {
            return m_GMHaoLiIndex;
        }

        set
        {
            m_GMHaoLiIndex = value;
        }
    }
    #endregion

    #region widding -- marry
    /// <summary>
    /// CleanUp creates a new MarryBaseData; the setter can replace it.
    /// </summary>
    public MarryBaseData MarryBaseData
    {
        get
        {
            return m_MarryBaseData;
        }

        set
        {
            m_MarryBaseData = value;
        }
    }
    #endregion

    #region 战力延迟更新

    private float m_CombatPowerDelayTime;
    private float m_PropertyShowDelayTime;
    private float m_LevelUpEffectShowDelayTime;

    /// <summary>
    /// The three delay times are not reset by CleanUp and start at 0 only when the object is built.
    /// </summary>
    public float CombatPowerDelayTime
    {
        get
        {
            return m_CombatPowerDelayTime;
        }
        set
        {
            m_CombatPowerDelayTime = value;
        }
    }

    public float PropertyShowDelayTime
    {
        get
        {
            return m_PropertyShowDelayTime;
        }
        set
        {
            m_PropertyShowDelayTime = value;
        }
    }

    public float LevelUpEffectShowDelayTime
    {
        get
        {
            return m_LevelUpEffectShowDelayTime;
        }
        set
        {
            m_LevelUpEffectShowDelayTime = value;
        }
    }
    #endregion

    #region 活动寻宝实现
    /// <summary>
    /// Created by CleanUp; the private setter keeps other classes from replacing it.
    /// </summary>
    public AcTreasureHuntDataList AcTreasureHuntDataList { get; private set; }
    #endregion

    #region 限时红包活动

    /// <summary>
    /// Created by CleanUp; only this class can replace it.
    /// </summary>
    public AcRedBagData AcRedBagData { get; private set; }

    #endregion /*限时红包活动*/

    #region /*晚归奇宝*/

    public AcWGQiBaoDataList AcWGQiBaoDataList
    {
        get; private set;
    }

    #endregion

    #region /*超凡求签*/

    public CSQingXuanData CSQingXuanData { get; private set; }

    #endregion

    #region 圣恩实现

    /// <summary>
    /// CleanUp creates a new FindExpBallData; the setter swaps it.
    /// </summary>
    public FindExpBallData FindExpBallData
    {
        get
        {
            return m_FindExpBallData;
        }

        set
        {
            m_FindExpBallData = value;
        }
    }

    // 判断祝福值够不够激活，有就可以消耗祝福卡激活
    public bool IsShowExpBlessingRedPoint()
    {
        // Three item ids are checked, in a row of consecutive ids starting from this one.
        int nItemId = 103000710;
        // Once BlessingLevel reaches GameDefines.BlessingMax no red point is shown.
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
        {
            // Holding any one of the three items in the backpack is enough to show the red point.
            for (int i = 0; i < 3; i++)//检查背包
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) > 0)
                {
                    return true;
                }
                nItemId++;
            }

            // Otherwise the stored plus current blessing exp is compared with the Exp of the
            // Tab_LevelSealAttr row for the current BlessingLevel. That row must exist, because
            // its Exp is read directly.
            Tab_LevelSealAttr data = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);//经验够不够
            // Example: BlessingExp 300 plus curBlessingExp 250 against a row Exp of 500 gives 550
            // >= 500, so the red point shows.
            if (GameManager.gameManager.PlayerDataPool.BlessingExp + GameManager.gameManager.PlayerDataPool.curBlessingExp >= data.Exp)
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region 活动祈福

    /// <summary>
    /// CleanUp creates a new ActivityPrayData; the setter swaps it.
    /// </summary>
    public ActivityPrayData ActivityPrayData
    {
        get
        {
            return m_ActivityPrayData;
        }
        set
        {
            m_ActivityPrayData = value;
        }
    }

    #endregion

    #region 活动砸蛋

    public ActivityZaDanData ActivityZaDanData
    {
        get
        {
            return m_ActivityZaDanData;
        }
        set
        {
            m_ActivityZaDanData = value;
        }
    }

    #endregion

    #region 活动大直购

    public ActivityDaZhiGouData ActivityDaZhiGouData
    {
        get
        {
            return m_ActivityDaZhiGouData;
        }
        set
        {
            m_ActivityDaZhiGouData = value;
        }
    }

    #endregion

    #region 活动限时秒杀

    public XianShiMiaoShaData XianShiMiaoShaData
    {
        get
        {
            return m_XianShiMiaoShaData;
        }
        set
        {
            m_XianShiMiaoShaData = value;
        }
    }

    #endregion

    #region 开服活动

    public KaiFuActivityData KaiFuActivityData
    {
        get
        {
            return m_KaiFuActivityData;
        }
        set
        {
            m_KaiFuActivityData = value;
        }
    }

    #endregion

    /// <summary>
    /// Reads return the stored unlock count directly, with no clamping.
    /// </summary>
    public int BagSizeYBUnlock
    {
        get { return m_oBagSizeYBUnLocked; }
        set
        {
            // A larger value is stored at once; a smaller one is logged as a warning.
            if (m_oBagSizeYBUnLocked < value)
            {
                m_oBagSizeYBUnLocked = value;
            }else if (m_oBagSizeYBUnLocked > value)
            {
                LogModule.WarningLog("PlayerData.BagSizeYBUnlock is Less than value .");
            }
            // The new value is stored in every case, so a decrease is reported but still applied.
            m_oBagSizeYBUnLocked = value;
        }
    }

    /// <summary>
    /// TotalWarehouseSize adds this to the initial limit; CleanUp resets it to 0.
    /// </summary>
    public int WarehouseSizeUnLocked
    {
        get
        {
            return m_nWarehouseSizeUnLocked;
        }
        set
        {
            m_nWarehouseSizeUnLocked = value;
        }
    }

    /// <summary>
    /// Example: 20 unlocked plus a default of 40 gives 60. CleanUp passes this sum to the backpack
    /// it builds.
    /// </summary>
    public int TotalBagSize
    {
        get { return BagSizeYBUnlock + BagSizeDefault; }
    }

    public long RechargeGiftTime
    {
        get
        {
            return m_RechargeGiftTime;
        }

        set
        {
            m_RechargeGiftTime = value;
        }
    }

    /// <summary>
    /// Unlocked slots plus (int)GameVars.OpenWarKuInitLimit; with nothing unlocked it equals the
    /// initial limit.
    /// </summary>
    public int TotalWarehouseSize
    {
        get
        {
            return WarehouseSizeUnLocked + (int)GameVars.OpenWarKuInitLimit;
        }
    }

    /// <summary>
    /// CleanUp resets this to 0.
    /// </summary>
    public float LastRequstPickUpTime
    {
        get;
        set;
    }

    /// <summary>
    /// A value above 0 makes UpdateMenPaiSkills build the skill list from transformation data
    /// instead of the MenPai list.
    /// </summary>
    public int BianShenId
    {
        get;
        set;
    }

    /// <summary>
    /// Reset to 0 by CleanUp, like CuiTiLvl and TattoolLvl.
    /// </summary>
    public int CuiTiExp
    {
        get
        {
            return m_CuiTiExp;
        }
        set
        {
            m_CuiTiExp = value;
        }
    }

    public int TattoolLvl
    {
        get
        {
            return m_TatoolLvl;
        }
        set
        {
            m_TatoolLvl = value;
        }
    }


    /// <summary>
    /// Lower-case property over tepNewRechargeID, which CleanUp resets to -1.
    /// </summary>
    public int tmpNewRechargeID
    {
        set { tepNewRechargeID = value; }
        get { return tepNewRechargeID; }
    }

    public int CuiTiLvl
    {
        get
        {
            return m_CuiTiLvl;
        }
        set
        {
            m_CuiTiLvl = value;
        }
    }

    /// <summary>
    /// Starts at Vector3.zero after CleanUp.
    /// </summary>
    public Vector3 ChatUrlPosition
    {
        get {
            return m_ChatUrlPosition;
        }
        set {
            m_ChatUrlPosition = value;
        }
    }

    /// <summary>
    /// This and the pop-up position and id auto-properties below are not reset by CleanUp.
    /// </summary>
    public Vector3 StrMsgBoxPos
    {
        get;
        set;
    }

    public string StrMsgToPop
    {
        get;
        set;
    }

    public Vector3 StarPictureBoxPos
    {
        get;
        set;
    }

    public int HandMadeLostItemId
    {
        get;
        set;
    }

    public Vector3 HandMadeLostItemPos
    {
        get;
        set;
    }

    /// <summary>
    /// No initial list is created, so this is null until something sets it.
    /// </summary>
    public List<string> DropListItems
    {
        get;
        set;
    }

    public Vector3 DropListPos
    {
        get;
        set;
    }

    public int StarPictureIdToPop
    {
        get;
        set;
    }

    /// <summary>
    /// 宠物数据
    /// </summary>
    public PetData PetData
    {
        get
        {
            return m_PetData;
        }

        set
        {
            m_PetData = value;
        }
    }

    public PetSoulStoneData PetSoulStoneData
    {
        get { return m_PetSoulStoneData; }
        set { m_PetSoulStoneData = value; }
    }

    /// <summary>
    /// 是否在家族副本中
    /// </summary>
    public bool IsInMoneyCopyScene
    {
        get
        {
            return m_bIsInMoneyCopyScene;
        }
        set
        {
            m_bIsInMoneyCopyScene = value;
        }
    }

    /// <summary>
    /// CleanUp assigns a new FlyData through this setter.
    /// </summary>
    public FlyData FlyData
    {
        get
        {
            return m_FlyData;
        }

        set
        {
            m_FlyData = value;
        }
    }

    /// <summary>
    /// Read-only; CleanUp replaces the AuctionData object.
    /// </summary>
    public AuctionData AuctionData
    {
        get
        {
            return m_AuctionData;
        }
    }

    public int AuctionItemType
    {
        get
        {
            return m_AuctionItemType;
        }

        set
        {
            m_AuctionItemType = value;
        }
    }

    public int AuctionUIControl
    {
        get
        {
            return m_AuctionUIControl;
        }

        set
        {
            m_AuctionUIControl = value;
        }
    }

    /// <summary>
    /// CleanUp creates a new AutoEquipItem; the setter can swap it.
    /// </summary>
    public AutoEquipItem AutoEquip
    {
        get { return m_AutoEquip; }
        set { m_AutoEquip = value; }
    }

    public int SelStarSkyIndex
    {
        get
        {
            return m_SelStarSkyIndex;
        }

        set
        {
            m_SelStarSkyIndex = value;
        }
    }

    public ZhenFaData ZhenFaData
    {
        get
        {
            return m_ZhenFaData;
        }

        set
        {
            m_ZhenFaData = value;
        }
    }

    /// <summary>
    /// Auto-property reset to 0 by CleanUp.
    /// </summary>
    public long Poses
    {
        get;
        set;
    }

    public TeamShipData TeamShipData
    {
        get
        {
            return m_TeamShipData;
        }

        set
        {
            m_TeamShipData = value;
        }
    }

    /// <summary>
    /// CleanUp creates a new BloodData; the setter can swap it.
    /// </summary>
    public BloodData BloodData
    {
        get
        {
            return m_BloodData;
        }

        set
        {
            m_BloodData = value;
        }
    }

    public AvatarData AvatarData
    {
        get { return m_AvatarData; }
        set { m_AvatarData = value; }
    }


    /// <summary>
    /// GetExtraExpRate reads this through the global PlayerDataPool. It starts at 0 after CleanUp,
    /// so the level gap cannot be positive for any non-negative player level until it is set.
    /// </summary>
    public int ServerLevel
    {
        get
        {
            return m_ServerLevel;
        }

        set
        {
            m_ServerLevel = value;
        }
    }

    // 仓库数据相关
    public WarehouseData WarehouseData
    {
        get
        {
            return m_WarehouseData;
        }

        set
        {
            m_WarehouseData = value;
        }
    }

    /// <summary>
    /// CleanUp creates a new TreasureWarehouseData; the setter can swap it.
    /// </summary>
    public TreasureWarehouseData TreasureWarehouseData
    {
        get
        {
            return m_TreasureWarehouseData;
        }

        set
        {
            m_TreasureWarehouseData = value;
        }
    }
        
    /// <summary>
    /// Reset to 0 by CleanUp.
    /// </summary>
    public long SilenceTime
    {
        set
        {
            m_SilenceTime = value;
        }

        get
        {
            return m_SilenceTime;
        }
    }

    #region 经验副本实现

    /// <summary>
    /// This copy-scene object and the three below it are each recreated by CleanUp.
    /// </summary>
    public ExpCSData ExpCSData
    {
        get { return m_ExpCSData; }
        set { m_ExpCSData = value; }
    }
    #endregion

    #region 聚魂副本实现

    public JuHunCSData JuHunCSData
    {
        get { return m_JuHunCSData; }
        set { m_JuHunCSData = value; }
    }
    #endregion

    #region 千法莫口实现

    public QianFaMoKuData QianFaMoKuData
    {
        get { return m_QianFaMoKuData; }
        set { m_QianFaMoKuData = value; }
    }
    #endregion

    #region 乱天副本实现

    public BrawlCSData BrawlCSData
    {
        get { return m_BrawlCSData; }
        set { m_BrawlCSData = value; }
    }
    #endregion

    /// <summary>
    /// Read-only here; SetSceneId writes it together with CurSceneClassId.
    /// </summary>
    public int CurSceneInstId
    {
        get { return m_nCurSceneInstId; }
    }
    /// <summary>
    /// Sets both scene ids together. CleanUp does not touch either, so they keep their last values
    /// across a reset.
    /// </summary>
    public void SetSceneId(int nClassId, int nInstId)
    {
        this.CurSceneClassId = nClassId;
        this.m_nCurSceneInstId = nInstId;
    }

    #region 离线经验实现事件
    public GC_OfflineReward OfflineRewardMsg { get; set; }
    #endregion

    #region 暴击经验时间
    /// <summary>
    /// Stores the minutes and then notifies listeners.
    /// </summary>
    public int OCMinutes
    {
        get
        {
            return m_OCMinutes;
        }
        set
        {
            m_OCMinutes = value;
            // Fires Event_UpdateOCTime on every assignment, even when the value is unchanged.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOCTime);
        }
    }

    /// <summary>
    /// Not reset by CleanUp.
    /// </summary>
    public float ExpRate
    {
        get;
        set;
    }
    #endregion

    #region 变身相关
    /// <summary>
    /// Rebuilds the MenPai skill list from scratch. While transformed (BianShenId &gt; 0) it
    /// prefers BianShenSkillList, falls back to the skill list of the Tab_RoleBaseAttr row linked
    /// from the Tab_Vehicle row, and leaves the list empty if both lookups fail. Otherwise it maps
    /// each Tab_OccupationBase skill through GetChangeJobBaseSkill.
    /// </summary>
    public void UpdateMenPaiSkills()
    {
        m_MenPaiSkills.Clear();

        // BianShenId is read from this instance.
        if (BianShenId > 0)
        {
            // BianShenSkillList is read through the global PlayerDataPool, not from this
            // instance's own field.
            if (GameManager.gameManager.PlayerDataPool.BianShenSkillList.Count > 0)
            {
                for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BianShenSkillList.Count; i++)
                {
                    int nSkillId = GameManager.gameManager.PlayerDataPool.BianShenSkillList[i];
                    // Non-positive ids are skipped in both transformation paths, while the MenPai
                    // path below adds every id.
                    if (nSkillId > 0)
                    {
                        m_MenPaiSkills.Add(nSkillId);
                    }
                }
                return;
            }

            // Only reached when BianShenSkillList is empty.
            Tab_Vehicle tableData = DataInstance<Tab_Vehicle>.Instance.GetDataById(BianShenId);
            if (tableData != null)
            {
                Tab_RoleBaseAttr roleBaseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tableData.RoleBaseId);//角色基础属性表
                if (roleBaseData != null)
                {
                    for (int i = 0; i < roleBaseData.SkillIdList.Count; i++)
                    {
                        int nSkillId = roleBaseData.SkillIdList[i];
                        if (nSkillId > 0)
                        {
                            m_MenPaiSkills.Add(nSkillId);
                        }
                    }
                    return;
                }
            }
        }
        else
        {
            // The MenPai comes from this instance's AttrData.
            Tab_OccupationBase occupationBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(AttrData.MenPai);
            if (occupationBase != null)
            {
                // A second Clear; the list is already empty at this point.
                m_MenPaiSkills.Clear();
                for (int i = 0; i < occupationBase.SkillList.Count; i++)
                {
                    // Each table skill is replaced by its job-change version when one applies, so
                    // the list reflects the current job-change stage.
                    m_MenPaiSkills.Add(GetChangeJobBaseSkill(occupationBase.SkillList[i]));
                }
            }
        }
    }

    /// <summary>
    /// Maps a base skill to its replacement after job changes. The Tab_ChangeJobBase rows from
    /// MenPai + 1 through MenPai + ChangeJobLevel are checked in order, and the first ADDSKILL row
    /// whose first parameter equals the skill returns its second parameter. Example: MenPai 10 with
    /// ChangeJobLevel 2 checks rows 11 and 12. Without a main player, or when nothing matches, the
    /// input id comes back unchanged.
    /// </summary>
    public int GetChangeJobBaseSkill(int nSkillExId)
    {
        Obj_MainPlayer pPlayer = ObjManager.Instance.MainPlayer;
        // With no main player there is no job-change stage to apply.
        if (null == pPlayer)
        {
            return nSkillExId;
        }

        int vStage = pPlayer.BaseAttr.ChangeJobLevel;
        if (null != pPlayer)
        {
            // Row ids start just after the MenPai, so a ChangeJobLevel of 0 checks no rows.
            int nNextSkillId = pPlayer.MenPai + 1;
            for (; nNextSkillId <= pPlayer.MenPai + vStage; nNextSkillId++)
            {
                // Each row in the range must exist, because its Type is read without a null test.
                Tab_ChangeJobBase vChangeJobCsv = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(nNextSkillId);

                // Only ADDSKILL rows are matched; ParamList[0] is the skill being replaced and
                // ParamList[1] its replacement.
                if (vChangeJobCsv.Type == (int)CHANGEJOBSTYLE.CHANGEJOBSTYLE_ADDSKILL)
                {
                    if (vChangeJobCsv.ParamList[0] == nSkillExId)
                    {
                        return vChangeJobCsv.ParamList[1];
                    }
                }
            }
        }
        return nSkillExId;
    }
    #endregion

    #region 法宝
    /// <summary>
    /// Read-only; CleanUp replaces the ArtifactData object.
    /// </summary>
    public ArtifactData ArtifactData
    {
        get
        {
            return m_ArtifactData;
        }
    }
    #endregion

    #region 变化后的人物职业firstJob + changeJob
    /// <summary>
    /// Sum of the job-change level and the MenPai. MenPai 10 at change level 2 gives 12, the last
    /// row GetChangeJobBaseSkill checks for that player.
    /// </summary>
    public int ChangeJobId
    {
        get { return m_MainPlayerBaseAttr.ChangeJobLevel + m_AttrData.m_MenPai; }
    }
    #endregion

    #region 公会仓库实现
    /// <summary>
    /// Reset to 0 by CleanUp.
    /// </summary>
    public long GuildWarehouseMoney
    {
        get
        {
            return m_GuildWarehouseMoney;
        }

        set
        {
            m_GuildWarehouseMoney = value;
        }
    }
    #endregion

    #region 洗练实现

    private int m_CurXiLianStrengthenEquip;

    /// <summary>
    /// Starts at -1 after CleanUp.
    /// </summary>
    public int CurXiLianStrengthenEquip
    {
        get
        {
            return m_CurXiLianStrengthenEquip;
        }
        set
        {
            m_CurXiLianStrengthenEquip = value;
        }
    }

    #endregion

    #region 神源实现

    /// <summary>
    /// This and the quality and index properties below start at -1 after CleanUp.
    /// </summary>
    public int CurGodEngineryId
    {
        get
        {
            return m_CurGodEngineryId;
        }
        set
        {
            m_CurGodEngineryId = value;
        }
    }

    public int CurGodEngineryItemQuality
    {
        get
        {
            return m_CurGodEngineryItemQuality;
        }
        set
        {
            m_CurGodEngineryItemQuality = value;
        }
    }

    public int CurLingGangItemQuality
    {
        get { return m_CurLingGangItemQuality; }
        set { m_CurLingGangItemQuality = value; }
    }

    public int CurShenTongIndex
    {
        get
        {
            return m_CurShenTongIndex;
        }
        set
        {
            m_CurShenTongIndex = value;
        }
    }

    public int CurSkillIndex
    {
        get
        {
            return m_CurSkillIndex;
        }
        set
        {
            m_CurSkillIndex = value;
        }
    }
    #endregion

    /// <summary>
    /// CleanUp creates a new TianFuData; the setter can swap it.
    /// </summary>
    public TianFuData TianFuData
    {
        get
        {
            return m_TianFuData;
        }

        set
        {
            m_TianFuData = value;
        }
    }

    /// <summary>
    /// Reset to 0 by CleanUp.
    /// </summary>
    public long TodayConsumption
    {
        get
        {
            return m_TodayConsumption;
        }

        set
        {
            m_TodayConsumption = value;
        }
    }

    #region 天灵祝福

    /// <summary>
    /// IsShowExpBlessingRedPoint compares this with GameDefines.BlessingMax and uses it as the
    /// Tab_LevelSealAttr row id.
    /// </summary>
    public int BlessingLevel
    {
        get
        {
            return this.m_BlessingLevel;
        }
        set
        {
            this.m_BlessingLevel = value;
        }
    }
    /// <summary>
    /// Added to BlessingExp when IsShowExpBlessingRedPoint compares against a row's Exp.
    /// </summary>
    public long curBlessingExp
    {
        get
        {
            return this.m_curBlessingExp;
        }
        set
        {
            this.m_curBlessingExp = value;
        }
    }
    /// <summary>
    /// Reset to 0 by CleanUp together with curBlessingExp and BlessingLevel.
    /// </summary>
    public long BlessingExp
    {
        get
        {
            return this.m_BlessingExp;
        }
        set
        {
            this.m_BlessingExp = value;
        }
    }
    #endregion

    #region 行囊商店实现

    /// <summary>
    /// CleanUp creates a new ActivityTimeManager.
    /// </summary>
    public ActivityTimeManager ActivityTimeManager
    {
        get
        {
            return m_ActivityTimeManager;
        }

        set
        {
            m_ActivityTimeManager = value;
        }
    }

    /// <summary>
    /// The setter swaps the list reference; CleanUp never recreates this list.
    /// </summary>
    public List<FestivalShopItemInfo> XingWenShopInfo
    {
        get
        {
            return m_XingWenShopInfo;
        }

        set
        {
            m_XingWenShopInfo = value;
        }
    }

    #endregion

    #region 幸运转盘实现

    /// <summary>
    /// Both lucky-roll lists are replaced by reference in their setters and are not recreated by
    /// CleanUp.
    /// </summary>
    public List<LuckyRollItem> LowLuckyRollInfo
    {
        get
        {
            return m_LowRollItem;
        }

        set
        {
            m_LowRollItem = value;
        }
    }

    public List<LuckyRollItem> HighLuckyRollInfo
    {
        get
        {
            return m_HighRollItem;
        }

        set
        {
            m_HighRollItem = value;
        }
    }

    #endregion

    #region 封印实现
    /// <summary>
    /// Starts false after CleanUp.
    /// </summary>
    public bool Seal
    {
        get
        {
            return this.m_Seal;
        }
        set
        {
            this.m_Seal = value;
        }
    }
    public int WorldSealLevel
    {
        get
        {
            return this.m_WorldSealLevel;
        }
        set
        {
            this.m_WorldSealLevel = value;
        }
    }

    /// <summary>
    /// CleanUp creates a new SealCSData through this setter.
    /// </summary>
    public SealCSData SealCSData
    {
        get { return m_SealCSData; }
        set { m_SealCSData = value; }
    }

    public EmotionData EmotionData
    {
        get
        {
            return m_EmotionData;
        }
    }
    #endregion

    #region 套装方案
    public SuitEquipData SuitEquipData
    {
        get { return m_SuitEquipData; }
    }

    #endregion

    #region 折扣商店实现
    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<WELTATROZheKouShangDianUnit> ZheKouShangDianData
    {
        get
        {
            return this.m_ZheKouShangDianUnit;
        }
    }

    /// <summary>
    /// Returns the first unit with this Id, or null when none matches.
    /// </summary>
    public WELTATROZheKouShangDianUnit GetZheKouShangDianUnit(int nId)
    {
        WELTATROZheKouShangDianUnit Unit = null;
        for (int i = 0; i < m_ZheKouShangDianUnit.Count; i++)
        {
            if (m_ZheKouShangDianUnit[i].Id == nId)
            {
                Unit = m_ZheKouShangDianUnit[i];
                break;
            }
        }
        return Unit;
    }
    #endregion

    #region 剑魄阁

    public bool JianBaoGeOption
    {
        get { return m_JianBaoGeOption; }
        set { m_JianBaoGeOption = value; }
    }

    #endregion

    #region 地煞阁实现
    public bool DZGDrawOption
    {
        get { return m_DAGDrawOption; }
        set { m_DAGDrawOption = value; }
    }

    #endregion

    /// <summary>
    /// Read-only access to m_NewRechData, which CleanUp recreates.
    /// </summary>
    public NewRechargeData NewRechargeDate { get { return m_NewRechData; } }

    public RealPayTotalRechargeData RealPayTotalRechargeData
    {
        get { return m_RealPayTotalRechargeData; }
    }

    private List<WELTATRORechargeActivityData> m_NewRechareDataList;
    /// <summary>
    /// CleanUp creates a new empty list; the setter swaps the reference.
    /// </summary>
    public List<WELTATRORechargeActivityData> NewRechareDataList
    {
        get
        {
            return this.m_NewRechareDataList;
        }
        set
        {
            this.m_NewRechareDataList = value;
        }
    }

    #region 背包布局

    List<int> m_BagSetUp;

    /// <summary>
    /// Reads return the live list.
    /// </summary>
    public List<int> BagSetUpData
    {
        get
        {
            return this.m_BagSetUp;
        }
        // Clears and copies, so the list instance created in CleanUp is kept. A null value makes
        // AddRange throw.
        set
        {
            this.m_BagSetUp.Clear();
            this.m_BagSetUp.AddRange(value);
        }
    }

    #endregion

    #region 合服消费排行实现
    /// <summary>
    /// CleanUp creates a new MergeConsumeRankData; the setter can swap it.
    /// </summary>
    public MergeConsumeRankData MergeConsumeRankData
    {
        get
        {
            return this.m_MergeConsumeRankData;
        }
        set
        {
            this.m_MergeConsumeRankData = value;
        }
    }
    #endregion

    #region 百万豪礼实现

    /// <summary>
    /// Starts as an empty list after CleanUp; the setter swaps the reference.
    /// </summary>
    public List<int> BaiWanHaoLiRewardList
    {
        get
        {
            return m_BaiWanHaoLiRewardList;
        }
        set
        {
            m_BaiWanHaoLiRewardList = value;
        }
    }

    /// <summary>
    /// Backed by GlobalRewardRecord, which CleanUp resets to an empty list.
    /// </summary>
    public List<WELTATROBaiWanHaoLiRewardData> BaiWanHaoLiRecordList
    {
        set
        {
            GlobalRewardRecord = value;
        }
        get
        {
            return GlobalRewardRecord;
        }
    }

    public int BaiWanHaoLiTabID
    {
        get
        {
            return m_BaiWanHaoLiTabID;
        }
        set
        {
            m_BaiWanHaoLiTabID = value;
        }
    }
    #endregion
    #region TopRightActivityData
    /// <summary>
    /// CleanUp creates and cleans a new TopRightActivityData.
    /// </summary>
    public TopRightActivityData TopRightActivityData
    {
        get { return m_TopRightActivityData; }
        set { m_TopRightActivityData = value; }
    }
    #endregion

    #region 红点与杂项数据

    /// <summary>
    /// Starts at -1 after CleanUp.
    /// </summary>
    public int CloseMainUIOnDebugGMModelId
    {
        get { return m_CloseMainUIOnDebugGMModelId; }
        set { m_CloseMainUIOnDebugGMModelId = value; }
    }

    public int YueKaInvertRMBId
    {
        get { return m_YueKaInvertRMBId; }
        set { m_YueKaInvertRMBId = value; }
    }

    public int BossInvertRMBId
    {
        get { return m_BossInvertRMBId; }
        set { m_BossInvertRMBId = value; }
    }

    /// <summary>
    /// Null after CleanUp; FillOfflineCompetionData replaces it with each match message.
    /// </summary>
    public OfflineCompetionData OfflineCompetionData
    {
        get { return m_OfflineCompetionData; }
        set { m_OfflineCompetionData = value; }
    }

    public int OfflineCompetionCurRank
    {
        get { return m_OfflineCompetionCurRank; }
        set { m_OfflineCompetionCurRank = value; }
    }

    public List<WELTATROArenaRecord> OfflineCompetionRecordList
    {
        get { return m_OfflineCompetionRecordList; }
        set { m_OfflineCompetionRecordList = value; }
    }

    public List<WELTATROArenaRankUnit> OfflineCompetionRankList
    {
        get { return m_OfflineCompetionRankList; }
        set { m_OfflineCompetionRankList = value; }
    }

    public WELTATROArenaUserData OfflineCompetionUserData
    {
        get { return m_OfflineCompetionUserData; }
        set { m_OfflineCompetionUserData = value; }
    }

    public long PlayerCreateTime
    {
        get { return m_playerCreateTime; }
        set { m_playerCreateTime = value; }
    }

    public MaiDianStarSoulData MaiDianStarSoulPanelData
    {
        get { return m_MaiDianStarSoulPanelData; }
        set { m_MaiDianStarSoulPanelData = value; }
    }

    public WELTATROOldGodItemUnit TipOldGodItem
    {
        get { return m_TipOldGodItem; }
        set { m_TipOldGodItem = value; }
    }

    public WELTATROOldGodDiamondUnit TipOldGodDiamondItem
    {
        get { return m_TipOldGodDiamondItem; }
        set { m_TipOldGodDiamondItem = value; }
    }

    /// <summary>
    /// Read-only; CleanUp creates and cleans the object.
    /// </summary>
    public GuShenData GuShenData
    {
        get { return m_GuShenData; }
    }

    public GuShenItemCtrl GuShenItemCtrl
    {
        get { return m_GuShenItemCtrl; }
        set { m_GuShenItemCtrl = value; }
    }

    public GuShenDiamondItemCtrl GuShenDiamondItemCtrl
    {
        get { return m_GuShenDiamondItemCtrl; }
        set { m_GuShenDiamondItemCtrl = value; }
    }

    /// <summary>
    /// CleanUp creates an empty WELTATROChangeJobEightUserData rather than null.
    /// </summary>
    public WELTATROChangeJobEightUserData ChangeJobEightUserData
    {
        get { return m_ChangeJobEightUserData; }
        set { m_ChangeJobEightUserData = value; }
    }

    public bool IsChatRoomShot
    {
        get { return m_isChatRoomShot; }
        set { m_isChatRoomShot = value; }
    }

    public bool IsClosingAllUIByGM
    {
        get { return m_isClosingAllUIByGM; }
        set { m_isClosingAllUIByGM = value; }
    }

    public bool IsQuitFromXingYuCopyScene
    {
        get { return m_IsQuitFromXingYuCopyScene; }
        set { m_IsQuitFromXingYuCopyScene = value; }
    }

    public List<int> XingYuCopySceneItemNumList
    {
        get { return m_XingYuCopySceneItemNumList; }
        set { m_XingYuCopySceneItemNumList = value; }
    }

    public List<int> XingYuCopySceneItemIDList
    {
        get { return m_XingYuCopySceneItemIDList; }
        set { m_XingYuCopySceneItemIDList = value; }
    }

    public int XingYuAskRewardID
    {
        get { return m_XingYuAskRewardID; }
        set { m_XingYuAskRewardID = value; }
    }

    public List<int> XingYuFanPaiItemNumList
    {
        get { return m_XingYuFanPaiItemNumList; }
        set { m_XingYuFanPaiItemNumList = value; }
    }

    public List<int> XingYuFanPaiItemIDList
    {
        get { return m_XingYuFanPaiItemIDList; }
        set { m_XingYuFanPaiItemIDList = value; }
    }

    public long XingYuCopySceneTotalDamage
    {
        get { return m_XingYuCopySceneTotalDamage; }
        set { m_XingYuCopySceneTotalDamage = value; }
    }

    /// <summary>
    /// Backed by m_BaiWaiGetItemList, which CleanUp resets to an empty list.
    /// </summary>
    public List<int> BaiWanGetItemList
    {
        get { return m_BaiWaiGetItemList; }
        set { m_BaiWaiGetItemList = value; }
    }

    public List<int> BaiWanGetItemList2
    {
        get { return m_BaiWanGetItemList2; }
        set { m_BaiWanGetItemList2 = value; }
    }

    /// <summary>
    /// Reads return whatever was last stored, and it is null until the first assignment.
    /// </summary>
    public WELTATROTianJiBaoGeData TianJiBaoGeData
    {
        get { return m_TianJiBaoGeData; }
        set
        {
            m_TianJiBaoGeData = value;
            // Only the first assignment on this instance seeds the red point; later ones leave
            // TianJiBaoGeRedPoint as it is.
            if (!m_TianJiBoxRedPointFirstSet)
            {
                m_TianJiBoxRedPointFirstSet = true;
                // The first value assigned must not be null, because Confirm is read from it.
                m_TianJiBoxRedPoint = m_TianJiBaoGeData.Confirm > 0;
            }
        }
    }

    /// <summary>
    /// Set directly here, and also seeded once by the first TianJiBaoGeData assignment.
    /// </summary>
    public bool TianJiBaoGeRedPoint
    {
        get { return m_TianJiBoxRedPoint; }
        set { m_TianJiBoxRedPoint = value; }
    }

    public WELTATROBlackCardData BlackCardData
    {
        get { return m_BlackCardData; }
        set { m_BlackCardData = value; }
    }

    public ShenWangDianData ShenWangDianData
    {
        get { return m_ShenWangDianData; }
        set { m_ShenWangDianData = value; }
    }

    public int ChengZhangLiBaoExtraRewardState
    {
        get { return m_chengZhangLiBaoExtraRewardState; }
        set { m_chengZhangLiBaoExtraRewardState = value; }
    }

    public List<int> ZhanDouLiBaoStateList
    {
        get { return m_zhanDouLiBaoStateList; }
        set { m_zhanDouLiBaoStateList = value; }
    }

    public List<int> ChengZhangLiBaoStateList
    {
        get { return m_chengZhangLiBaoStateList; }
        set { m_chengZhangLiBaoStateList = value; }
    }

    /// <summary>
    /// These private properties only wrap the Diamond fields, which start at -1.
    /// </summary>
    private int DiamondGuid
    {
        get { return m_diamondGuid; }
        set { m_diamondGuid = value; }
    }

    private int DiamondCuiLianLevel
    {
        get { return m_cuilianLevel; }
        set { m_cuilianLevel = value; }
    }

    private int DiamondId
    {
        get { return m_diamondId; }
        set { m_diamondId = value; }
    }

    private int DiamondEquippoint
    {
        get { return m_equipPoint; }
        set { m_equipPoint = value; }
    }

    private int DiamondSlotIndex
    {
        get { return m_slotIndex; }
        set { m_slotIndex = value; }
    }

    private int DiamondCurentLevel
    {
        get { return m_curLevel; }
        set { m_curLevel = value; }
    }

    /// <summary>
    /// Read-only; CleanUp creates it, and GetYuanShenExtraExpRate reads its server level through
    /// the global PlayerDataPool.
    /// </summary>
    public YuanShenData YuanShenData
    {
        get { return m_YuanShenData; }
    }

    public ShenShiData ShenShiData
    {
        get { return m_ShenShiData; }
        set { m_ShenShiData = value; }
    }

    public ShenZhuangData ShenZhuangData
    {
        get { return m_ShenZhuangData; }
    }

    /// <summary>
    /// Write-only. The free-time getters below read the struct and return -1 while it is null.
    /// </summary>
    public WELTATROLongTimeTickStruct LongTimeTickStruct
    {
        set { m_LongTimeTickStruct = value; }
    }

    /// <summary>
    /// Returns -1 while no tick struct is stored or the message left this field unspecified.
    /// </summary>
    public long ChaoFanTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureFreeTimeSpecified)
            {
                return m_LongTimeTickStruct.NewTreasureFreeTime;
            }
            return -1;
        }
        // Writes into the stored struct, so a struct must have been set through LongTimeTickStruct
        // first.
        set { m_LongTimeTickStruct.NewTreasureFreeTime = value; }
    }

    /// <summary>
    /// Same -1 fallback and same setter requirement, for the HuaShen free time.
    /// </summary>
    public long HuaShenTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeSpecified)
            {
                return m_LongTimeTickStruct.NewTreasureHuaShenFreeTime;
            }
            return -1;
        }
        set { m_LongTimeTickStruct.NewTreasureHuaShenFreeTime = value; }
    }

    /// <summary>
    /// Same pattern, reading the NewTreasureFreeTimeNew field.
    /// </summary>
    public long LingBaoTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureFreeTimeNewSpecified)
            {
                return m_LongTimeTickStruct.NewTreasureFreeTimeNew;
            }
            return -1;
        }
        set { m_LongTimeTickStruct.NewTreasureFreeTimeNew = value; }
    }

    /// <summary>
    /// Same pattern, reading the NewTreasureHuaShenFreeTimeNew field.
    /// </summary>
    public long ZhanHunTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeNewSpecified)
            {
                return m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeNew;
            }
            return -1;
        }
        set { m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeNew = value; }
    }

    /// <summary>
    /// Not reset by CleanUp.
    /// </summary>
    public int ChaoFanTreasureId
    {
        get { return m_ChaoFanTreasureId; }
        set { m_ChaoFanTreasureId = value; }
    }

    public bool JilLingWuHunLevelUpIsCheck
    {
        get { return m_JilLingWuHunLevelUpIsCheck; }
        set { m_JilLingWuHunLevelUpIsCheck = value; }
    }

    public bool JilLingJingJieLevelUpIsCheck
    {
        get { return m_JilLingJingJieLevelUpIsCheck; }
        set { m_JilLingJingJieLevelUpIsCheck = value; }
    }

    public int JiLingCurSelectMapTip
    {
        get { return m_JiLingCurSelectMapTip; }
        set { m_JiLingCurSelectMapTip = value; }
    }

    public bool JilLingQiLingGongMingIsCheck
    {
        get { return m_JilLingQiLingGongMingIsCheck; }
        set { m_JilLingQiLingGongMingIsCheck = value; }
    }

    public long ZhuTianBaoLunShowMoneyCount
    {
        get { return m_ZhuTianBaoLunShowMoneyCount; }
        set { m_ZhuTianBaoLunShowMoneyCount = value; }
    }

    public List<BaoLunDrawNotice> ZhuTianBaoLunPersonNotice
    {
        get { return m_ZhuTianBaoLunPersonNotice; }
        set { m_ZhuTianBaoLunPersonNotice = value; }
    }

    public List<BaoLunDrawNotice> ZhuTianBaoLunAllNotice
    {
        get { return m_ZhuTianBaoLunAllNotice; }
        set { m_ZhuTianBaoLunAllNotice = value; }
    }

    public int ZhuTianBaoLunLuckyNum
    {
        get { return m_ZhuTianBaoLunLuckyNum; }
        set { m_ZhuTianBaoLunLuckyNum = value; }
    }

    public int ZhuTianBaoLunDrawUseNum
    {
        get { return m_ZhuTianBaoLunDrawUseNum; }
        set { m_ZhuTianBaoLunDrawUseNum = value; }
    }

    public int ZhuTianBaoLunMoneyNum
    {
        get { return m_ZhuTianBaoLunMoneyNum; }
        set { m_ZhuTianBaoLunMoneyNum = value; }
    }

    /// <summary>
    /// Auto-property not reset by CleanUp.
    /// </summary>
    public int ZhuTianBaoTotalDrawNum
    {
        get;
        set;
    }

    public long WarPetEquipCurSelectEquipGuid
    {
        get { return m_warPetEquipCurSelectEquipGuid; }
        set { m_warPetEquipCurSelectEquipGuid = value; }
    }

    public int WarPetEquipCurSelectPetGuid
    {
        get { return m_warPetEquipCurSelectPetGuid; }
        set { m_warPetEquipCurSelectPetGuid = value; }
    }

    public long ChickenLittleCurGuardTargetGuid
    {
        get { return m_chickenLittleCurGuardTargetGuid; }
        set { m_chickenLittleCurGuardTargetGuid = value; }
    }

    public int MainPlayerChickenLittleIdentity
    {
        get { return m_mainPlayerChickenLittleIdentity; }
        set { m_mainPlayerChickenLittleIdentity = value; }
    }

    /// <summary>
    /// A property despite its m_ prefix; it wraps m_isUseTwoHoursOffLineCard, which CleanUp resets
    /// to false.
    /// </summary>
    public bool m_IsUseTwoHoursOffLineCard
    {
        get { return m_isUseTwoHoursOffLineCard; }
        set { m_isUseTwoHoursOffLineCard = value; }
    }

    /// <summary>
    /// Wraps bTianXingBaoGeFirst, which CleanUp resets to false.
    /// </summary>
    public bool bTianXingBaoGeReward
    {
        get { return bTianXingBaoGeFirst; }
        set { bTianXingBaoGeFirst = value; }
    }

    public List<int> ChickenLittleObjIdList
    {
        get { return m_chickenLittleObjIdList; }
        set { m_chickenLittleObjIdList = value; }
    }

    public List<int> ChickenLittlePlayerIdentityList
    {
        get { return m_chickenLittlePlayerIdentityList; }
        set { m_chickenLittlePlayerIdentityList = value; }
    }

    public long LittleChickenMaxHp
    {
        get { return m_littleChickenMaxHp; }
        set { m_littleChickenMaxHp = value; }
    }

    public long FightChickenMaxHp
    {
        get { return m_fightChickenMaxHp; }
        set { m_fightChickenMaxHp = value; }
    }

    public long EagleMaxHp
    {
        get { return m_eagleMaxHp; }
        set { m_eagleMaxHp = value; }
    }

    public List<int> BianShenSkillList
    {
        get { return m_bianShenSkillList; }
        set { m_bianShenSkillList = value; }
    }

    public KuaFuActivityData KuaFuActivityData
    {
        get { return m_kuaFuActivityData; }
        set { m_kuaFuActivityData = value; }
    }

    public bool IsChickenLittleGaming
    {
        get { return m_isChickenLittleGaming; }
        set { m_isChickenLittleGaming = value; }
    }

    public GC_ChickenLittlePlayerList ChickenLittleEndUIData
    {
        get { return m_ChickenLittleEndUIData; }
        set { m_ChickenLittleEndUIData = value; }
    }

    public WELTATROChickenFightReward ChickenLittleMissionData
    {
        get { return m_chickenLittleMissionData; }
        set { m_chickenLittleMissionData = value; }
    }

    public WELTATROChickenMysteryGift ChickenLittleGiftData
    {
        get { return m_chickenLittleGiftData; }
        set { m_chickenLittleGiftData = value; }
    }

    public bool IsAreadyShowedBindMessageOnEquipCompound
    {
        get { return m_isAreadyShowedBindMessageOnEquipCompound; }
        set { m_isAreadyShowedBindMessageOnEquipCompound = value; }
    }

    public bool CanCheckUIClickInfo
    {
        get { return m_canCheckUIClickInfo; }
        set { m_canCheckUIClickInfo = value; }
    }

    /// <summary>
    /// Wraps m_IsHuanYingPanelEnd, which starts true and is reset to true by CleanUp.
    /// </summary>
    public bool IsWelcomePanelClose
    {
        get { return m_IsHuanYingPanelEnd; }
        set { m_IsHuanYingPanelEnd = value; }
    }

    public bool IsShowCombatInTipLayer
    {
        get { return m_isShowCombatInTipLayer; }
        set { m_isShowCombatInTipLayer = value; }
    }

    public bool IsInDailySignPanel
    {
        get { return m_isInDailySignPanel; }
        set { m_isInDailySignPanel = value; }
    }

    public bool IsRechargeGiftPanel
    {
        get { return m_isInRechargeGiftPanel; }
        set { m_isInRechargeGiftPanel = value; }
    }

    public bool IsOverDestinyCopySceneCameraAnim
    {
        get { return m_isOverDestinyCopySceneCameraAnim; }
        set { m_isOverDestinyCopySceneCameraAnim = value; }
    }

    public bool IsDestinyCopySceneReconnect
    {
        get { return m_isDestinyCopySceneReconnect; }
        set { m_isDestinyCopySceneReconnect = value; }
    }

    public bool IsFirstEnterDestinyCopyScene
    {
        get { return m_isFirstEnterDestinyCopyScene; }
        set { m_isFirstEnterDestinyCopyScene = value; }
    }

    public bool IsShowTaiGuYiBaoRedPoint
    {
        get { return m_isShowTaiGuYiBaoRedPoint; }
        set { m_isShowTaiGuYiBaoRedPoint = value; }
    }

    /// <summary>
    /// Starts at -1 after CleanUp.
    /// </summary>
    public long TaiGuRelicEndTime
    {
        get { return m_taiGuRelicEndTime; }
        set { m_taiGuRelicEndTime = value; }
    }

    public List<RelicShopData> TaiGuRelicData
    {
        get { return m_taiGuRelicData; }
        set { m_taiGuRelicData = value; }
    }

    public List<int> TaiGuRelicNewList
    {
        get { return m_taiGuRelicNewList; }
        set { m_taiGuRelicNewList = value; }
    }

    /// <summary>
    /// Starts at RELIC_REFRESH_STATE_DELETE after CleanUp.
    /// </summary>
    public int TaiGuRelicRefreshState
    {
        get { return m_taiGuRelicRefreshState; }
        set { m_taiGuRelicRefreshState = value; }
    }

    /// <summary>
    /// Starts at -1 both from its initializer and after CleanUp.
    /// </summary>
    public int CurYunGouPeriod
    {
        get { return m_curYunGouPeriod; }
        set { m_curYunGouPeriod = value; }
    }

    /// <summary>
    /// Null after CleanUp, like CacheYunGouData.
    /// </summary>
    public GC_YunGou_Ret CacheLastYunGouData
    {
        get { return m_CacheLastYunGouData; }
        set { m_CacheLastYunGouData = value; }
    }

    public List<int> CacheYunGouMyEasterEggsList
    {
        get { return m_cacheYunGouMyEasterEggsList; }
        set { m_cacheYunGouMyEasterEggsList = value; }
    }

    /// <summary>
    /// Read-only; CleanUp creates a new PlayerStateData.
    /// </summary>
    public PlayerStateData StateData
    {
        get { return m_StateData; }
    }

    public bool IsPlayStrengthenEquipTagSound
    {
        get { return m_isPlayStrengthenEquipTagSound; }
        set { m_isPlayStrengthenEquipTagSound = value; }
    }

    /// <summary>
    /// Starts true at construction only; CleanUp does not reset it.
    /// </summary>
    public bool IsSurveyFristOpen
    {
        get { return m_IsSurveyFirstOpen; }
        set { m_IsSurveyFirstOpen = value; }
    }

    public int SurveyRewardState
    {
        get { return m_SurveyRewardState; }
        set { m_SurveyRewardState = value; }
    }

    public int SurveyAnswerNum
    {
        get { return m_SurveyAnswerNum; }
        set { m_SurveyAnswerNum = value; }
    }

    public int SurveyCurId
    {
        get { return m_SurveyCurId; }
        set { m_SurveyCurId = value; }
    }

    public int JumpToActivityId
    {
        get { return m_JumpToActivityId; }
        set { m_JumpToActivityId = value; }
    }

    public bool IsAreadyGetNightBox
    {
        get { return m_isAreadyGetNightBox; }
        set { m_isAreadyGetNightBox = value; }
    }

    public bool IsAreadyGetMondayBox
    {
        get { return m_isAreadyGetMondayBox; }
        set { m_isAreadyGetMondayBox = value; }
    }

    public CombatUpData CombatUpData
    {
        get { return m_CombatUpData; }
        set { m_CombatUpData = value; }
    }

    public WELTATROTeZhiItem TeZhiItem
    {
        get { return m_TeZhiItem; }
        set { m_TeZhiItem = value; }
    }

    public TeZhiItemCtrl TeZhiItemCtrl
    {
        get { return m_TeZhiItemCtrl; }
        set { m_TeZhiItemCtrl = value; }
    }

    public XingHunData XingHunData
    {
        get { return m_XingHunData; }
    }

    public ChangeJobData ChangeJobData
    {
        get { return m_ChangeJobData; }
    }

    public OtherWorldData OtherWorldData
    {
        get { return m_OtherWorldData; }
    }

    public FuLiDaTingData FuLiDaTing
    {
        get { return m_FuLiDaTingData; }
    }

    public ChatInfo CacheChatInfo
    {
        get { return m_CacheChatInfo; }
        set { m_CacheChatInfo = value; }
    }

    /// <summary>
    /// Copy-in setter: it keeps the list instance and replaces its contents, so holders of the list
    /// see the new items. A null value makes AddRange throw.
    /// </summary>
    public List<WELTATROJingXiXianGouUnit> JingXiXianGouData
    {
        get { return m_JingXiXianGouData; }
        set
        {
            m_JingXiXianGouData.Clear();
            m_JingXiXianGouData.AddRange(value);
        }
    }

    /// <summary>
    /// Null until the first FillWorldCupData call, and CleanUp does not reset it.
    /// </summary>
    public WorldCupData WorldCupData
    {
        get { return m_WorldCupData; }
    }

    /// <summary>
    /// Copy-in setter, like JingXiXianGouData.
    /// </summary>
    public List<WELTATROTianDaoShengYuanRank> TianDaoShengYuanRank
    {
        get { return m_TianDaoShengYuanRank; }
        set
        {
            m_TianDaoShengYuanRank.Clear();
            m_TianDaoShengYuanRank.AddRange(value);
        }
    }

    /// <summary>
    /// This setter and the shop and world-cup list setters below all clear and copy into lists that
    /// CleanUp never recreates.
    /// </summary>
    public List<WELTATRORandomShopData> RandomShopData
    {
        get { return m_RandomShopData; }
        set
        {
            m_RandomShopData.Clear();
            m_RandomShopData.AddRange(value);
        }
    }

    public List<WELTATRORandomShopData> LimitShopInfo
    {
        get { return m_LimitShopInfo; }
        set
        {
            m_LimitShopInfo.Clear();
            m_LimitShopInfo.AddRange(value);
        }
    }

    public List<WELTATRORandomShopData> PurchaseInfo
    {
        get { return m_PurchaseInfo; }
        set
        {
            m_PurchaseInfo.Clear();
            m_PurchaseInfo.AddRange(value);
        }
    }

    public List<int> CurPur
    {
        get { return m_CurPur; }
        set
        {
            m_CurPur.Clear();
            m_CurPur.AddRange(value);
        }
    }

    public bool IsCanFly
    {
        get { return m_IsCanFly; }
        set { m_IsCanFly = value; }
    }

    public bool IsTowerSuccess
    {
        get { return m_IsTowerSuccess; }
        set { m_IsTowerSuccess = value; }
    }

    public bool IsBigSkillShow
    {
        get { return m_IsBigSkillShow; }
        set { m_IsBigSkillShow = value; }
    }

    public float BigSkillTime
    {
        get;
        set;
    }

    /// <summary>
    /// Copy-in setter over a list that lives for the whole instance.
    /// </summary>
    public List<GCWorldCupShopData> WorldCupShopData
    {
        get { return m_WorldCupShopData; }
        set
        {
            m_WorldCupShopData.Clear();
            m_WorldCupShopData.AddRange(value);
        }
    }

    public List<GCWorldCupRankReward> WorldCupRankRewardList
    {
        get { return m_WorldCupRankReward; }
        set
        {
            m_WorldCupRankReward.Clear();
            m_WorldCupRankReward.AddRange(value);
        }
    }

    public List<GCWorldCupRankReward> WorldCupItemUseList
    {
        get { return m_WorldCupItemUseList; }
        set
        {
            m_WorldCupItemUseList.Clear();
            m_WorldCupItemUseList.AddRange(value);
        }
    }

    public List<WELTATROWorldCupRankUnit> WorldCupRankList
    {
        get { return m_WorldCupRankList; }
        set
        {
            m_WorldCupRankList.Clear();
            m_WorldCupRankList.AddRange(value);
        }
    }

    public int WorldCupRank
    {
        get { return m_WorldCupRank; }
        set { m_WorldCupRank = value; }
    }

    public int WorldCupRankPoint
    {
        get { return m_WorldCupRankPoint; }
        set { m_WorldCupRankPoint = value; }
    }

    public bool WorldCupHotGameRedPoint
    {
        get;
        set;
    }

    /// <summary>
    /// Read-only; null after CleanUp until FillLadderMatchData runs.
    /// </summary>
    public LadderData LadderMatchData
    {
        get { return m_LadderMatchData; }
    }

    /// <summary>
    /// Null after CleanUp.
    /// </summary>
    public WELTATROLadderData LadderData
    {
        get { return m_LadderData; }
        set { m_LadderData = value; }
    }

    /// <summary>
    /// Read-only; CleanUp creates and cleans it.
    /// </summary>
    public GuiZeLingYuData GuiZeLingYuData
    {
        get { return m_GuiZeLingYuData; }
    }

    public LongHunData LongHunData
    {
        get { return m_LongHunData; }
    }

    public ZhongShenDianData ZhongShenDianData
    {
        get { return m_ZhongShenDianData; }
    }

    public ActivityAvatarData ActivityAvatarData
    {
        get { return m_ActivityAvatarData; }
    }

    public EquipGhostData EquipGhostData
    {
        get { return m_EquipGhostData; }
    }

    public BenYuanData BenYuanData
    {
        get { return m_BenYuanData; }
    }

    public LingBaoData LingBaoData
    {
        get { return m_LingBaoData; }
    }

    public JieYuanData JieYuanData
    {
        get { return m_JieYuanData; }
    }

    public ChiJiData ChiJiData
    {
        get { return m_ChiJiData; }
    }

    public PeiShiDatacs PeiShiData
    {
        get { return m_PeiShiData; }
    }

    public SoulPowerData SoulPowerData
    {
        get { return m_SoulPowerData; }
    }

    public XingYunData XingyunData
    {
        get { return m_XingyunData; }
    }

    public JiLingData JiLingData
    {
        get { return m_JiLingData; }
    }

    public EquipCollectData EquipCollData
    {
        get { return m_EquipCollectdata; }
    }

    public JieSoulStoneData JieSoulStoneData
    {
        get { return m_JieSoulStoneData; }
        set { m_JieSoulStoneData = value; }
    }

    public GC_YunGou_Ret CacheYunGouData
    {
        get { return m_CacheYunGouData; }
        set { m_CacheYunGouData = value; }
    }

    public VIPInvestData VIPInvestData
    {
        get { return m_VIPInvestData; }
    }

    public RealPayInvestData RealPayInvestData
    {
        get { return m_RealPayInvestData; }
    }

    /// <summary>
    /// Fills the red-point map once, putting true for each Tab_RMB row whose ShopId is 2.
    /// </summary>
    public void InitRMBRedDic()
    {
        // A non-empty map means the fill already ran; this is also why an unfilled map can only be
        // filled here.
        if (m_RMBGiftRedPointDic.Count != 0)
        {
            return;
        }
        List<Tab_RMB> vRmbList = DataInstance<Tab_RMB>.Instance.ListData;
        for (int i = 0; i < vRmbList.Count; i++)
        {
            // Only rows of ShopId 2 get a key. A repeated ID among those rows would make Add
            // throw.
            if (vRmbList[i].ShopId == 2)
            {
                m_RMBGiftRedPointDic.Add(vRmbList[i].ID, true);
            }
        }
    }

    /// <summary>
    /// Fills the map on first use and then returns the stored flag; an id not in the map reads
    /// false.
    /// </summary>
    public bool GetRMBRedPoint(int nRmbId)
    {
        // Every read makes sure the map is filled first.
        InitRMBRedDic();
        bool bShow = false;
        if (m_RMBGiftRedPointDic.TryGetValue(nRmbId, out bShow))
        {
            return bShow;
        }
        return false;
    }

    /// <summary>
    /// Only changes ids already in the map and does not fill it first, so before any GetRMBRedPoint
    /// call this has no effect.
    /// </summary>
    public void SetRMBRedPoint(int nRmbId, bool bShow)
    {
        if (m_RMBGiftRedPointDic.ContainsKey(nRmbId))
        {
            m_RMBGiftRedPointDic[nRmbId] = bShow;
        }
    }

    /// <summary>
    /// Turns every known red point off but keeps the keys, so later SetRMBRedPoint calls still
    /// work.
    /// </summary>
    public void ClearAllRMBRedPoint()
    {
        List<int> vKeys = new List<int>();
        // The keys are copied first because writing through the indexer while enumerating Keys
        // would make the enumerator throw.
        vKeys.AddRange(m_RMBGiftRedPointDic.Keys);
        for (int i = 0; i < vKeys.Count; i++)
        {
            m_RMBGiftRedPointDic[vKeys[i]] = false;
        }
    }

    public List<RMBGiftCD> RMBGiftCDList
    {
        get { return m_RMBGiftCDList; }
        set { m_RMBGiftCDList = value; }
    }

    public long LastFlowerUseTime
    {
        get { return m_LastFlowerUseTime; }
        set { m_LastFlowerUseTime = value; }
    }

    public long LastBombUseTime
    {
        get { return m_LastBombUseTime; }
        set { m_LastBombUseTime = value; }
    }

    /// <summary>
    /// FlowerCount and BombCount are reset to 0 by CleanUp, as are their last-use times.
    /// </summary>
    public int FlowerCount
    {
        get { return m_FlowerCount; }
        set { m_FlowerCount = value; }
    }

    public bool IsOpenLevelPanel
    {
        get { return m_OpenLevelPanel; }
        set { m_OpenLevelPanel = value; }
    }

    public bool IsGetEquipByGuildWarehouse
    {
        get { return m_IsGetEquipByGuildWarehouse; }
        set { m_IsGetEquipByGuildWarehouse = value; }
    }

    public int BombCount
    {
        get { return m_BombCount; }
        set { m_BombCount = value; }
    }

    public List<int> CacheActivityIds
    {
        get { return m_CacheActivityIds; }
    }

    public bool IsTopRightAutoExitOnShow
    {
        get { return m_isTopRightAutoExitOnShow; }
        set { m_isTopRightAutoExitOnShow = value; }
    }

    public int CurTowerId
    {
        get { return m_curTowerId; }
        set { m_curTowerId = value; }
    }

    public int SLBossAllTime
    {
        get { return m_SLBossAllTime; }
        set { m_SLBossAllTime = value; }
    }

    public bool IsCopySceneUI
    {
        get { return m_bIsCopySceneUI; }
        set { m_bIsCopySceneUI = value; }
    }

    public bool IsAuctionTip
    {
        get { return m_IsAuctionTip; }
        set { m_IsAuctionTip = value; }
    }

    public bool IsGuildWarehouse
    {
        get { return m_IsGuildWarehouse; }
        set { m_IsGuildWarehouse = value; }
    }

    public bool IsComareSelf
    {
        get { return m_IsCompareSelf; }
        set { m_IsCompareSelf = value; }
    }

    /// <summary>
    /// CleanUp assigns a new empty list through this setter.
    /// </summary>
    public List<int> GuildFormationList
    {
        get { return m_GuildFormationList; }
        set { m_GuildFormationList = value; }
    }

    /// <summary>
    /// Reset to 0 by CleanUp.
    /// </summary>
    public int PkValue
    {
        get { return m_PkValue; }
        set { m_PkValue = value; }
    }

    public long ReducePkValueTime
    {
        get { return m_ReducePkValueTime; }
        set { m_ReducePkValueTime = value; }
    }

    public long CreateTime
    {
        get { return m_CreateTime; }
        set { m_CreateTime = value; }
    }

    public long LevelUpTime
    {
        get { return m_levelupTime; }
        set { m_levelupTime = value; }
    }

    /// <summary>
    /// Also stored in the public m_VipLvl field, which can be written without going through this
    /// property.
    /// </summary>
    public int VipLvl
    {
        get { return m_VipLvl; }
        set { m_VipLvl = value; }
    }

    public int OldVipLvl
    {
        get { return m_OldVipLvl; }
        set { m_OldVipLvl = value; }
    }

    public int VipExp
    {
        get { return m_VipExp; }
        set { m_VipExp = value; }
    }

    public long LoginTime
    {
        get { return m_LoginTime; }
        set { m_LoginTime = value; }
    }

    public long VipTime
    {
        get { return m_VipTime; }
        set { m_VipTime = value; }
    }

    public long MaxExpCS
    {
        get { return m_MaxExpCS; }
        set { m_MaxExpCS = value; }
    }

    /// <summary>
    /// Reads return the live array.
    /// </summary>
    public byte[] FunctionOpen
    {
        get { return m_FunctionOpen; }
        set
        {
            // Fires Event_OnChangeFunctionOpen on each assignment. Writes to the public
            // m_FunctionOpen field, and changes to single bytes of the array, bypass it.
            m_FunctionOpen = value;
            CEventManager.Instance.FireEvent(EEventType.Event_OnChangeFunctionOpen);
        }
    }

    public Tab_ActivityBase SelectActivityItem
    {
        get { return m_SelectActivityItem; }
        set { m_SelectActivityItem = value; }
    }

    /// <summary>
    /// The getter returns the EMD_DailyVitatly value from the mission manager, not
    /// m_TotalActivityNum.
    /// </summary>
    public int TotalActivityNum
    {
        get { return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly); }
        set { m_TotalActivityNum = value; }
    }

    /// <summary>
    /// Starts true after CleanUp.
    /// </summary>
    public bool IsYueKaRedPoint
    {
        get { return m_IsYueKaRedPoint; }
        set { m_IsYueKaRedPoint = value; }
    }

    public bool IsEquipTreasurePoint
    {
        get { return m_IsEquipTreasurePoint; }
        set { m_IsEquipTreasurePoint = value; }
    }

    public bool IsTowerRedPoint
    {
        get { return m_IsTowerRedPoint; }
        set { m_IsTowerRedPoint = value; }
    }

    public bool IsFromGlobalLuckPacket
    {
        get { return m_IsFromGlobalLuckPacket; }
        set { m_IsFromGlobalLuckPacket = value; }
    }

    /// <summary>
    /// Starts at -1 from its initializer and after CleanUp.
    /// </summary>
    public int FreeAndPersonBossFlag
    {
        get { return m_FreeAndPersonBossFlag; }
        set { m_FreeAndPersonBossFlag = value; }
    }

    public bool IsShowGuildwarehouse
    {
        get { return m_IsShowGuildwarehouse; }
        set { m_IsShowGuildwarehouse = value; }
    }

    public bool IsOfflineRewardRedPoint
    {
        get { return m_IsOfflineRewardRedPoint; }
        set { m_IsOfflineRewardRedPoint = value; }
    }

    public bool IsFirstChar
    {
        get { return m_IsFirstChar; }
        set { m_IsFirstChar = value; }
    }

    public int CurStorySceneId
    {
        get { return m_CurStorySceneId; }
        set { m_CurStorySceneId = value; }
    }

    public int OldStarCount
    {
        get { return m_OldStarCount; }
        set { m_OldStarCount = value; }
    }

    public long CopyScenePass
    {
        get { return m_CopyScenePass; }
        set { m_CopyScenePass = value; }
    }

    public PvPContestData PvPContestData
    {
        get { return m_pvpContestData; }
        set { m_pvpContestData = value; }
    }

    public CopySceneEndData CopySceneEndData
    {
        get { return m_copySceneEndData; }
        set { m_copySceneEndData = value; }
    }

    /// <summary>
    /// Starts at WorldCamp.WorldCampB after CleanUp.
    /// </summary>
    public int PvpCamp
    {
        get { return m_PvpCamp; }
        set { m_PvpCamp = value; }
    }

    public int BattleCamp
    {
        get { return m_BattleCamp; }
        set { m_BattleCamp = value; }
    }

    public int QXSubmitType
    {
        get { return m_QXSubmitType; }
        set { m_QXSubmitType = value; }
    }

    /// <summary>
    /// The list comes from the field initializer and CleanUp never recreates it; the setter swaps
    /// the reference.
    /// </summary>
    public List<WELTATROMailData> Mails
    {
        get { return m_Mails; }
        set { m_Mails = value; }
    }

    public bool IsFindReward
    {
        get { return m_IsFindReward; }
        set { m_IsFindReward = value; }
    }

    /// <summary>
    /// Starts at RECHARGTEPYE.RECHARGTEPYE_CHANGE after CleanUp.
    /// </summary>
    public int RechargeAndConsume
    {
        get { return m_RechargeAndConsume; }
        set { m_RechargeAndConsume = value; }
    }

    public HonorData HonorData
    {
        get { return m_honorData; }
        set { m_honorData = value; }
    }

    /// <summary>
    /// The shop refresh type and time start at -1 after CleanUp.
    /// </summary>
    public int ShopRefreshType
    {
        get { return m_ShopRefreshType; }
        set { m_ShopRefreshType = value; }
    }

    public bool GuildWarehouseIsShowMyEquip
    {
        get { return m_GuildWarehouseIsShowMyEquip; }
        set { m_GuildWarehouseIsShowMyEquip = value; }
    }

    public int ShopRefreshTime
    {
        get { return m_ShopRefreshTime; }
        set { m_ShopRefreshTime = value; }
    }

    public bool ShopCanRefreshByHand
    {
        get { return m_ShopCanRefreshByHand; }
        set { m_ShopCanRefreshByHand = value; }
    }

    public bool IsAvaterShop
    {
        get { return m_IsAvaterShop; }
        set { m_IsAvaterShop = value; }
    }

    public bool IsHunLiAdd
    {
        get { return m_IsHunLiAdd; }
        set { m_IsHunLiAdd = value; }
    }

    public int ShopRefreshByHandMoneyType
    {
        get { return m_ShopRefreshByHandMoneyType; }
        set { m_ShopRefreshByHandMoneyType = value; }
    }

    public int ShopRefreshByHandMoneyNum
    {
        get { return m_ShopRefreshByHandMoneyNum; }
        set { m_ShopRefreshByHandMoneyNum = value; }
    }

    public int DimensionId
    {
        get { return m_DimensionId; }
        set { m_DimensionId = value; }
    }

    public int MissionEventId
    {
        get { return m_MissionEventId; }
        set { m_MissionEventId = value; }
    }

    public int CurrentGuildContribute
    {
        get { return m_CurContribute; }
        set { m_CurContribute = value; }
    }

    /// <summary>
    /// Also stored in the public m_GuildId field; CleanUp does not reset it.
    /// </summary>
    public long GuildId
    {
        get { return m_GuildId; }
        set { m_GuildId = value; }
    }

    public bool IsOpenKaiFuPaiHang
    {
        get { return m_IsOpenKaiFuPaiHang; }
        set { m_IsOpenKaiFuPaiHang = value; }
    }

    public bool IsOpenRecharge
    {
        get { return m_IsOpenRecharge; }
        set { m_IsOpenRecharge = value; }
    }

    public bool IsOpenRecharge2
    {
        get { return m_IsOpenRecharge2; }
        set { m_IsOpenRecharge2 = value; }
    }

    public bool IsOpenYuanBaoTouZi
    {
        get { return m_IsOpenYuanBaoTouZi; }
        set { m_IsOpenYuanBaoTouZi = value; }
    }

    public bool IsOpenRechargeNew
    {
        get { return m_IsOpenRechargeNew; }
        set { m_IsOpenRechargeNew = value; }
    }

    public bool IsOpenYuanBaoTouZiPlus
    {
        get { return m_IsOpenYuanBaoTouZiPlus; }
        set { m_IsOpenYuanBaoTouZiPlus = value; }
    }

    public bool IsOpenZhanJia
    {
        get { return m_IsOpenZhanJia; }
        set { m_IsOpenZhanJia = value; }
    }

    public bool IsOpenBOSSTouZi
    {
        get { return m_IsOpenBOSSTouZi; }
        set { m_IsOpenBOSSTouZi = value; }
    }

    /// <summary>
    /// Wraps the int field bShowXingHunZhuanJingId, which starts at -1 after CleanUp.
    /// </summary>
    public int ShowXingHunZhuanJingId
    {
        get { return bShowXingHunZhuanJingId; }
        set { bShowXingHunZhuanJingId = value; }
    }

    /// <summary>
    /// The property has the b prefix and the backing bool is named IsGuildBlessTab; CleanUp resets
    /// it to false.
    /// </summary>
    public bool bIsGuildBlessTab
    {
        get { return IsGuildBlessTab; }
        set { IsGuildBlessTab = value; }
    }

    public bool IsSLbossRecomm
    {
        get { return m_IsSLbossRecomm; }
        set { m_IsSLbossRecomm = value; }
    }

    public bool IsGotoCopySceneShops
    {
        get { return m_bIsGotoCopySceneShop; }
        set { m_bIsGotoCopySceneShop = value; }
    }

    public bool IsOpenFuLi
    {
        get { return m_IsOpenFuLi; }
        set { m_IsOpenFuLi = value; }
    }

    public List<WELTATROWuShuangSuit> RongYaoAwakeData
    {
        get { return m_RongYaoAwakeData; }
        set { m_RongYaoAwakeData = value; }
    }

    public WELTATROFanLiFuData CollectSuitData
    {
        get { return m_CollectSuitData; }
        set { m_CollectSuitData = value; }
    }

    /// <summary>
    /// Wraps m_GuildSceneId; CleanUp does not reset it.
    /// </summary>
    public int GuildSceneInstId
    {
        get { return m_GuildSceneId; }
        set { m_GuildSceneId = value; }
    }

    public WELTATROGuildAlert GuildAlert
    {
        get { return m_GuildAlert; }
        set { m_GuildAlert = value; }
    }

    public WELTATROOfflineReward OffLineReward
    {
        get { return m_OffLineReward; }
        set { m_OffLineReward = value; }
    }

    /// <summary>
    /// These six setters swap the list reference, unlike the copy-in setters. CleanUp never
    /// recreates these lists.
    /// </summary>
    public List<FestivalShopItemInfo> FestivalShopInfo
    {
        get { return m_FestivalShopInfo; }
        set { m_FestivalShopInfo = value; }
    }

    public List<FestivalShopItemInfo> FestivalShopInfo2
    {
        get { return m_FestivalShopInfo2; }
        set { m_FestivalShopInfo2 = value; }
    }

    public List<FestivalShopItemInfo> FestivalShopInfo3
    {
        get { return m_FestivalShopInfo3; }
        set { m_FestivalShopInfo3 = value; }
    }

    public List<FestivalShopItemInfo> FestivalShopInfo4
    {
        get { return m_FestivalShopInfo4; }
        set { m_FestivalShopInfo4 = value; }
    }

    public List<FestivalShopItemInfo> FestivalShopInfo5
    {
        get { return m_FestivalShopInfo5; }
        set { m_FestivalShopInfo5 = value; }
    }

    public List<FestivalShopItemInfo> FestivalShopInfo6
    {
        get { return m_FestivalShopInfo6; }
        set { m_FestivalShopInfo6 = value; }
    }

    public bool GuildAlertType
    {
        get { return m_guildAlertType; }
        set { m_guildAlertType = value; }
    }

    /// <summary>
    /// Starts as the initializer's empty list and is not recreated by CleanUp.
    /// </summary>
    public List<int> GuildGroupRedPoint
    {
        get { return m_guildGroupRedPoint; }
        set { m_guildGroupRedPoint = value; }
    }

    public int FrozenContribute
    {
        get { return m_FrozenContribute; }
        set { m_FrozenContribute = value; }
    }

    /// <summary>
    /// The apply and invite id lists persist across CleanUp; their setters swap the reference.
    /// </summary>
    public List<long> ApplyGuildId
    {
        get { return m_ApplyGuildId; }
        set { m_ApplyGuildId = value; }
    }

    public List<long> InviteGuildId
    {
        get { return m_InviteGuildId; }
        set { m_InviteGuildId = value; }
    }

    public InlayData InlayData
    {
        get { return m_inlayData; }
        set { m_inlayData = value; }
    }

    public WingData WingData
    {
        get { return m_wingData; }
        set { m_wingData = value; }
    }

    /// <summary>
    /// Starts at -1 after CleanUp.
    /// </summary>
    public long LastDeathTime
    {
        get { return m_LastDeathTime; }
        set { m_LastDeathTime = value; }
    }

    /// <summary>
    /// Starts null after CleanUp.
    /// </summary>
    public string KillerName
    {
        get { return m_KillerName; }
        set { m_KillerName = value; }
    }

    public long KillerGuid
    {
        get { return m_KillerGuid; }
        set { m_KillerGuid = value; }
    }

    public int CopySceneId
    {
        get { return m_CopySceneId; }
        set { m_CopySceneId = value; }
    }

    public int CopySceneStage
    {
        get { return m_CopySceneStage; }
        set { m_CopySceneStage = value; }
    }

    public int CopySceneEvaluetion
    {
        get { return m_CopySceneEvaluetion; }
        set { m_CopySceneEvaluetion = value; }
    }

    public int CSEvaluetionStage
    {
        get { return m_CSEvaluetionStage; }
        set { m_CSEvaluetionStage = value; }
    }

    public int CopySceneLeftMillSecs
    {
        get { return m_CopySceneLeftMillSecs; }
        set { m_CopySceneLeftMillSecs = value; }
    }

    /// <summary>
    /// Read-only reference to the list CleanUp creates.
    /// </summary>
    public List<int> CopySceneUserParam
    {
        get { return m_CopySceneUserParam; }
    }

    /// <summary>
    /// The wish counters and ticks are not reset by CleanUp.
    /// </summary>
    public int WishGoldFreeCount
    {
        get { return m_WishGlodFreeCount; }
        set { m_WishGlodFreeCount = value; }
    }

    public long NextFreeWishTick
    {
        get { return m_NextFreeWishTick; }
        set { m_NextFreeWishTick = value; }
    }

    public int WishGoldAllCount
    {
        get { return m_WishGoldAllCount; }
        set { m_WishGoldAllCount = value; }
    }

    public int WishExpAllCount
    {
        get { return m_WishExpAllCount; }
        set { m_WishExpAllCount = value; }
    }

    public int WishXHFreeCount
    {
        get { return m_WishXHFreeCount; }
        set { m_WishXHFreeCount = value; }
    }

    public long NextFreeXHWishTick
    {
        get { return m_NextFreeXHWishTick; }
        set { m_NextFreeXHWishTick = value; }
    }

    public bool NoMoreWarningYunaBaoBuyCount
    {
        get { return m_NoMoreWarningYunaBaoBuyCount; }
        set { m_NoMoreWarningYunaBaoBuyCount = value; }
    }

    public long LastReducePkValueTime
    {
        get { return m_LastReducePkValueTime; }
        set { m_LastReducePkValueTime = value; }
    }

    public long CollectActivityEnd
    {
        get { return m_CollectActivityEnd; }
        set { m_CollectActivityEnd = value; }
    }

    /// <summary>
    /// CleanUp creates a new empty list; the setter swaps it.
    /// </summary>
    public List<int> CopySceneParam
    {
        get { return m_CopySceneParam; }
        set { m_CopySceneParam = value; }
    }

    public List<bool> ShenWangYouLeChangList
    {
        get { return m_ShenWangYouLeChangList; }
        set { m_ShenWangYouLeChangList = value; }
    }

    public long CurCopySceneEndTime
    {
        get { return m_CurCopySceneEndTime; }
        set { m_CurCopySceneEndTime = value; }
    }

    public int CurCopySceneReliveTimes
    {
        get { return m_CurCopySceneReliveTimes; }
        set { m_CurCopySceneReliveTimes = value; }
    }

    /// <summary>
    /// Starts true at construction only; CleanUp does not reset it.
    /// </summary>
    public bool CanPlayDieAnim
    {
        get { return m_CanPlayDieAnim; }
        set { m_CanPlayDieAnim = value; }
    }

    public LifeSkillData LifeSkillData
    {
        get { return m_lifeSkillData; }
        set { m_lifeSkillData = value; }
    }

    public RealmData RealmData
    {
        get { return m_realmData; }
        set { m_realmData = value; }
    }

    public SkillLevelUpRedPointManager SkillRedPointManager
    {
        get { return m_skillRedPointManger; }
        set { m_skillRedPointManger = value; }
    }

    public CardGameData CardGameData
    {
        get { return m_cardGameData; }
        set { m_cardGameData = value; }
    }

    public CardExpandData CardExpandData
    {
        get { return m_CardExpandData; }
        set { m_CardExpandData = value; }
    }

    public MiniMapData MiniMapData
    {
        get { return m_miniMapData; }
        set { m_miniMapData = value; }
    }

    /// <summary>
    /// The setter accepts an array of any length, and GetSkillLevel and CleanUpOwnSkillInfo follow
    /// its Length.
    /// </summary>
    public OwnSkillData[] OwnSkillInfo
    {
        get { return m_OwnSkillInfo; }
        set { m_OwnSkillInfo = value; }
    }

    public List<WELTATROChangeShenTongInfo> ChangeShenTong
    {
        get { return m_ChangeShenTongInfo; }
    }

    /// <summary>
    /// UpdateMenPaiSkills clears and refills whatever list is stored here.
    /// </summary>
    public List<int> MenPaiSkills
    {
        get { return m_MenPaiSkills; }
        set { m_MenPaiSkills = value; }
    }

    public List<int> PassiveSkillList
    {
        get { return m_PassiveSkillList; }
        set { m_PassiveSkillList = value; }
    }

    public List<int> RealmAddAttributeID
    {
        get { return m_realmAddAttributeId; }
        set { m_realmAddAttributeId = value; }
    }

    /// <summary>
    /// Starts as an empty dictionary after CleanUp.
    /// </summary>
    public Dictionary<int, OwnSkillData> TmpSkillInfo
    {
        get { return m_TmpSkillInfo; }
        set { m_TmpSkillInfo = value; }
    }

    public bool IsCanPKLegal
    {
        get { return m_bIsCanPKLegal; }
        set { m_bIsCanPKLegal = value; }
    }

    public bool IsShenYuGoToShop
    {
        get { return m_ShenYuGoToShop; }
        set { m_ShenYuGoToShop = value; }
    }

    public int PkModle
    {
        get { return m_nPkModle; }
        set { m_nPkModle = value; }
    }

    public int StealthLev
    {
        get { return m_nStealthLev; }
        set { m_nStealthLev = value; }
    }

    public int VipCost
    {
        get { return m_nVipCost; }
        set { m_nVipCost = value; }
    }

    /// <summary>
    /// CleanUp creates the list with one seeded entry; IsHaveTianQianBuff scans it.
    /// </summary>
    public List<ClientImpactInfo> ClientImpactInfo
    {
        get { return m_ClientImpactInfo; }
        set { m_ClientImpactInfo = value; }
    }

    /// <summary>
    /// ChangeJobId reads ChangeJobLevel from this object; CleanUp creates a new BaseAttr.
    /// </summary>
    public BaseAttr MainPlayerBaseAttr
    {
        get { return m_MainPlayerBaseAttr; }
        set { m_MainPlayerBaseAttr = value; }
    }

    public PlayerEnterSceneCache EnterSceneCache
    {
        get { return m_EnterSceneCache; }
        set { m_EnterSceneCache = value; }
    }

    /// <summary>
    /// IsShowExpBlessingRedPoint counts items in a backpack like this one through the global
    /// PlayerDataPool.
    /// </summary>
    public CItemContainer BackPack
    {
        get { return m_oBackPack; }
        set { m_oBackPack = value; }
    }

    public CItemContainer EquipPack
    {
        get { return m_oEquipPack; }
        set { m_oEquipPack = value; }
    }

    public CItem PopItem
    {
        get { return m_PopItem; }
        set { m_PopItem = value; }
    }

    /// <summary>
    /// Same field that SetTipItemNoPop writes.
    /// </summary>
    public CItem TipItem
    {
        get { return m_TipItem; }
        set { m_TipItem = value; }
    }

    /// <summary>
    /// Typed as object, so any kind of auction entry can be stored; null after CleanUp.
    /// </summary>
    public object TipAuctionItem
    {
        get { return m_TipAuctionItem; }
        set { m_TipAuctionItem = value; }
    }

    public WELTATROShenShouItem TipShenShouEquipItem
    {
        get { return m_TipShenShouEquipItem; }
        set { m_TipShenShouEquipItem = value; }
    }

    public WELTATROWarPetEquipData TipCombatPetEquipItem
    {
        get { return m_TipCombatPetEquipItem; }
        set { m_TipCombatPetEquipItem = value; }
    }

    public ShenShouItemCtrl ShenShouEquipItemCtrl
    {
        get { return m_ShenShouEquipItemCtrl; }
        set { m_ShenShouEquipItemCtrl = value; }
    }

    public CombatPetItemCtrl CombatPetEquipItemCtrl
    {
        get { return m_CombatPetEquipItemCtrl; }
        set { m_CombatPetEquipItemCtrl = value; }
    }

    public WELTATROShenWangEquip TipZhanJiaEquipItem
    {
        get { return m_TipZhanJiaEquipItem; }
        set { m_TipZhanJiaEquipItem = value; }
    }

    public ZhanJiaItemCtrl ZhanJiaEquipItemCtrl
    {
        get { return m_ZhanJiaEquipItemCtrl; }
        set { m_ZhanJiaEquipItemCtrl = value; }
    }

    public WELTATROBenYuanItemUnit TipBenYuanItem
    {
        get { return m_TipBenYuanItem; }
        set { m_TipBenYuanItem = value; }
    }

    public BenYuanItemCtrl BenYuanItemCtrl
    {
        get { return m_BenYuanItemCtrl; }
        set { m_BenYuanItemCtrl = value; }
    }

    public WELTATROJieYuanItemUnit TipJieYuanItem
    {
        get { return m_TipJieYuanItem; }
        set { m_TipJieYuanItem = value; }
    }

    public JieYuanItemCtrl JieYuanItemCtrl
    {
        get { return m_JieYuanItenCtrl; }
        set { m_JieYuanItenCtrl = value; }
    }

    public ShenYuData ShenYuData
    {
        get { return m_ShenYuData; }
    }

    public TreasureActivityData TreasureActivityData
    {
        get { return m_TreasureActivityData; }
    }

    public ShowItem OtherEquip
    {
        get { return m_OtherEquip; }
        set { m_OtherEquip = value; }
    }

    /// <summary>
    /// Writes the same field as the TipItem setter, with no other side effect.
    /// </summary>
    public void SetTipItemNoPop(CItem item)
    {
        m_TipItem = item;
    }

    /// <summary>
    /// Writes the same field as the OtherEquip setter.
    /// </summary>
    public void SetOtherTipEquip(ShowItem item)
    {
        m_OtherEquip = item;
    }

    /// <summary>
    /// CleanUp builds it with (int)EPackType.OTHERUSE_END as its size argument.
    /// </summary>
    public CItemContainer TmpBackPack
    {
        get { return m_oTmpBackPack; }
        set { m_oTmpBackPack = value; }
    }

    public bool FriendTip
    {
        get { return m_FriendTip; }
        set { m_FriendTip = value; }
    }

    public int WarehouseIndex
    {
        get { return m_WarehouseIndex; }
        set { m_WarehouseIndex = value; }
    }

    public UIItemCtrl ItemCtrl
    {
        get { return m_ItemCtrl; }
        set { m_ItemCtrl = value; }
    }

    public bool IsChiJiZhongDu
    {
        get { return m_IsChiJiZhongDu; }
        set { m_IsChiJiZhongDu = value; }
    }

    /// <summary>
    /// Replacing Money swaps every balance at once; the public m_Money field can be written the
    /// same way.
    /// </summary>
    public MONEY Money
    {
        get { return m_Money; }
        set { m_Money = value; }
    }

    public int ModelVisualID
    {
        get { return m_ModelVisualID; }
        set { m_ModelVisualID = value; }
    }

    /// <summary>
    /// UpdateMenPaiSkills reads MenPai from this object, and ChangeJobId adds m_MenPai to the
    /// change level.
    /// </summary>
    public RoleAttrData AttrData
    {
        get { return m_AttrData; }
        set { m_AttrData = value; }
    }

    public StarSoulData StarSoulData
    {
        get { return m_StarSoulData; }
        set { m_StarSoulData = value; }
    }

    public MaiDianStarSoul MaiDianStarSoulData
    {
        get { return m_MaiDianStarSoulData; }
        set { m_MaiDianStarSoulData = value; }
    }

    public WarPetData WarPetData
    {
        get { return m_WarPetData; }
        set { m_WarPetData = value; }
    }

    public int HunJiangXunBaoPage
    {
        get { return _mHunJiangXunBaoPage; }
        set { _mHunJiangXunBaoPage = value; }
    }

    public int XunBaoJifenCount
    {
        get { return m_XunBaoJifenCount; }
        set { m_XunBaoJifenCount = value; }
    }

    public List<WELTATROGoldenBadgeData> HuiJiData
    {
        get { return m_HuiJiDataList; }
        set { m_HuiJiDataList = value; }
    }

    public int ChongJiGiftTABID
    {
        get { return m_ChongJiGiftID; }
        set { m_ChongJiGiftID = value; }
    }

    public int BiChongTabID
    {
        get { return m_BiChongID; }
        set { m_BiChongID = value; }
    }

    public int NewFirstTabID
    {
        get { return m_NewFirstID; }
        set { m_NewFirstID = value; }
    }

    public int ZeroPurchaseTabID
    {
        get { return m_zeroPurchaseID; }
        set { m_zeroPurchaseID = value; }
    }

    public int RMBRechargeTabID
    {
        get { return m_RMBRechargeID; }
        set { m_RMBRechargeID = value; }
    }

    public int BOSSGaoBaoID
    {
        get { return m_BossGaoBaoID; }
        set { m_BossGaoBaoID = value; }
    }

    public JuBaoData JubaoData
    {
        get { return m_jubaoData; }
    }

    public List<WELTATROSmeltBody> SmeltBodyList
    {
        get { return m_SmeltBodyList; }
        set { m_SmeltBodyList = value; }
    }

    public List<WELTATROSmeltBodyElement> SmeltBodyElementList
    {
        get { return m_SmeltBodyElementList; }
        set { m_SmeltBodyElementList = value; }
    }

    public List<WELTATROGodEquipStr> GodEquipStrengthenList
    {
        get { return m_GodEquipStrengthenList; }
        set { m_GodEquipStrengthenList = value; }
    }

    public List<int> EquipStrengthenLvl
    {
        get { return m_EquipStrengthenLvl; }
        set { m_EquipStrengthenLvl = value; }
    }

    public List<int> EquipStrengthenExp
    {
        get { return m_EquipStrengthenExp; }
        set { m_EquipStrengthenExp = value; }
    }

    public List<int> EquipShenBingLevel
    {
        get { return m_EquipShenBingLevel; }
        set { m_EquipShenBingLevel = value; }
    }

    public List<int> EquipBaoShiLevel
    {
        get { return m_EquipBaoShiLevel; }
        set { m_EquipBaoShiLevel = value; }
    }

    /// <summary>
    /// The setter replaces the flat list that GetXiLianAttr reads in four blocks.
    /// </summary>
    public List<long> EquipXiLianAttrAndValue
    {
        get { return m_XiLianAttrValue; }
        set { m_XiLianAttrValue = value; }
    }

    public List<int> GodEngineryLvl
    {
        get { return m_GodEngineryLvl; }
        set { m_GodEngineryLvl = value; }
    }

    public List<int> GodEngineryExp
    {
        get { return m_GodEngineryExp; }
        set { m_GodEngineryExp = value; }
    }

    /// <summary>
    /// Read-only; ClearEquipSuitStoneData replaces the dictionary.
    /// </summary>
    public Dictionary<int, List<EquipSetStone>> EquipSuitStoneData
    {
        get { return m_EquipSuitStoneData; }
    }

    public List<WELTATROEquipFusionData> EquipFusionData
    {
        get { return m_EquipFusionData; }
    }

    public List<WELTATROStarWishBottleData> StarWishBottlesData
    {
        get { return m_StarWishBottlesData; }
    }

    public List<WELTATROGreetingCard> GreetingCardList
    {
        get { return m_GreetingCardList; }
    }

    /// <summary>
    /// Both processing values are reset to 0 by CleanUp.
    /// </summary>
    public int ProcessingChangeJobLevel
    {
        get;
        set;
    }

    public int ProcessingChangeJobStage
    {
        get;
        set;
    }

    /// <summary>
    /// Wraps m_WorldBossDropId; CleanUp does not reset it.
    /// </summary>
    public int WorldBossDropNPCId
    {
        get { return m_WorldBossDropId; }
        set { m_WorldBossDropId = value; }
    }

    /// <summary>
    /// Starts true after CleanUp.
    /// </summary>
    public bool IsChangeJobRedPoint
    {
        get { return m_IsChangeJobRedPoint; }
        set { m_IsChangeJobRedPoint = value; }
    }

    public long BuyDailyProductStartTime
    {
        get { return m_buyDailyProductStartTime; }
        set { m_buyDailyProductStartTime = value; }
    }

    public bool ShowTodayRechargeRedPoint
    {
        get { return m_showTodayRechargeRedPoint; }
        set { m_showTodayRechargeRedPoint = value; }
    }

    /// <summary>
    /// CleanUp creates new ShenShouData, ZhanJiaData and ShenWangZhanLingData objects; the setters
    /// can swap them.
    /// </summary>
    public ShenShouData ShenShouData
    {
        get { return m_ShenShouData; }
        set { m_ShenShouData = value; }
    }

    public ZhanJiaData ZhanJiaData
    {
        get { return m_ZhanJiaData; }
        set { m_ZhanJiaData = value; }
    }

    public ShenWangZhanLingData ShenWangZhanLingData
    {
        get { return m_ShenWangZhanLingData; }
        set { m_ShenWangZhanLingData = value; }
    }

    /// <summary>
    /// CleanUp creates a new LuckyRollNewData; the setter can swap it.
    /// </summary>
    public LuckyRollNewData LuckyRollNewData
    {
        get { return m_LuckyRollNewData; }
        set { m_LuckyRollNewData = value; }
    }
    #endregion
}
