/*
 * Item-tip popup button logic: it defines the numeric button logic ids that item data is matched
 * against, and the click handlers that act on the selected item. Most handlers run the same
 * sequence: CheckFunctionOpen gates the action, ClosePopUI dismisses the tip, then
 * UIManager.ShowUI opens a target panel. Inside the ShowUI callback, an event is fired to pick the
 * panel's tab or pass a parameter. The handlers share m_SelectItem (the item the tip shows), its
 * table row GetCommonItemTab, and m_CommonData, whose Id is compared with the enum values. Two
 * handlers skip the panel and instead send a network request or call the main player directly.
 */
using System.Collections.Generic;
using UnityEngine;

using Garrevex;
using Games.Mission;
using Games.Item;

public partial class TipsBtnItem : ComponentBase
{
    private int m_SkillIndex = -1;
    private int m_ShenTongIndex = -1;
    private int m_StrId = -1;
    private string m_Message = string.Empty;
    /// <summary>
    /// Button logic ids, compared by integer equality with m_CommonData.Id (see HuaShenBtnOnClick).
    /// Values are grouped in blocks by feature (200s, 300s, 1000s and so on) but are not declared
    /// in numeric order, and C# does not reject two names sharing a value. Check that a new entry's
    /// number is not already used anywhere in the list before adding it.
    /// </summary>
    public enum EItemBtnLogidID
    {
        ID_CommonUsed = 1,//使用
        ID_NoUsed = 2,//不可使用
        /// <summary>
        /// Skill 0 does not follow the pattern of skills 1 to 4, where the value is 3 + 3*(skill-1)
        /// + (shentong-1), for example skill 2 shentong 3 gives 3 + 3 + 2 = 8. Skill 0 sits at 32
        /// to 34, so these ids cannot be computed from the indices.
        /// </summary>
        ID_Skill_0_ShenTong_1 = 32,
        ID_Skill_0_ShenTong_2 = 33,
        ID_Skill_0_ShenTong_3 = 34,
        ID_Skill_1_ShenTong_1 = 3,//技能1_神通1
        ID_Skill_1_ShenTong_2 = 4,//技能1_神通2
        ID_Skill_1_ShenTong_3 = 5,//技能1_神通3
        ID_Skill_2_ShenTong_1 = 6,
        ID_Skill_2_ShenTong_2 = 7,
        ID_Skill_2_ShenTong_3 = 8,
        ID_Skill_3_ShenTong_1 = 9,
        ID_Skill_3_ShenTong_2 = 10,
        ID_Skill_3_ShenTong_3 = 11,
        ID_Skill_4_ShenTong_1 = 12,
        ID_Skill_4_ShenTong_2 = 13,
        ID_Skill_4_ShenTong_3 = 14,
        ID_ShoutUsed = 15,//人物一级属性丹
        ID_ShenBingUsed = 16,//神兵道具
        ID_XunZhangUsed = 17,//勋章道具
        ID_XiLian = 18,
        ID_QiLing = 19,
        ID_XiangQian = 20,
        ID_ShiZhuang = 21,
        ID_HuanYi = 22,
        ID_Friend = 23,
        ID_CollectItem = 24,
        ID_GuildBoss = 25,
        ID_TianFu = 26,
        ID_ZongZi = 27,//端午节粽子
        ID_ZhuHun = 28,
        ID_RandShopItem = 29,
        ID_XingShi = 30,
        ID_XingYu = 31,
        ID_CardTreasureHunt = 35,
        ID_CardShop = 36,
        ID_BaoYu = 37,
        ID_ShenShi = 39,
        ID_ShenZhiJing = 40,//神之井使用道具
        ID_CollectUnlockItem = 43,
        ID_ShenZhuangHeCheng = 42,
        ID_OpenFittingUI = 44,
        ID_AutoFindWayUsed_0 = 100,
        ID_OpenUIUsed_0 = 200,
        ID_OpenUIUsed_1 = 201,
        ID_OpenUIUsed_2 = 202,
        ID_OpenUIUsed_3 = 203,
        ID_OpenSevenStar = 204,//七星符
        ID_OpenHuiJiUI = 205,
        ID_OpenLingYu = 206,
        ID_OpenHuanMo = 207,
        ID_OpenUIUsedMax = 299,
        ID_CopySceneUsed_0 = 300,
        ID_CopySceneUsed_1 = 301,
        ID_CopySceneUsed_2 = 302,
        ID_CopySceneUsed_3 = 303,
        ID_CopySceneUsed_4 = 304,//万佛坪副本 黄雄博士身份
        ID_CopySceneUsed_5 = 305,//无边血海副本 左使道具
        ID_CopySceneUsed_6 = 306,//无边血海副本 右使道具
        ID_CopySceneUsed_7 = 307,//神秘堡垒使用道具
        ID_CopySceneUsed_8 = 308,
        ID_CopySceneUsed_9 = 309,
        ID_CopySceneUsed_10 = 310,
        ID_CopySceneUsed_11 = 311,
        ID_CopySceneUsed_12 = 312,
        ID_CopySceneUsed_13 = 313,
        ID_HeCheng_0 = 400,
        ID_HeCheng_1 = 401,
        ID_HeCheng_2 = 402,
        ID_HeCheng_3 = 403,
        ID_HeCheng_4 = 404,//合成仙骨碎片
        ID_StartSoulUsed_0 = 500,
        ID_StartSoulUsed_1 = 501,//星魂升级
        ID_StartSoulUsed_2 = 502,
        ID_StartSoulUsed_3 = 503,
        ID_StartSoulUsed_4 = 504,
        ID_StartSoulUsed_5 = 505,
        ID_StartSoulUsed_6 = 506,//星魂升星
        ID_StartSoulUsed_7 = 507,
        ID_StartSoulUsed_8 = 508,
        ID_StartSoulUsed_9 = 509,
        ID_StartSoulUsed_10 = 510,
        ID_PetUsed_0 = 600,
        ID_PetUsed_1 = 601,
        ID_PetUsed_2 = 602,
        ID_PetUsed_3 = 603,
        ID_PetUsed_4 = 604,
        ID_PetUsed_5 = 605,
        ID_BloodUsed_0 = 700,
        ID_BloodUsed_1 = 701,
        ID_BloodUsed_2 = 702,
        ID_BloodUsed_3 = 703,
        ID_BloodUsed_4 = 704,
        ID_BloodUsed_5 = 705,
        ID_BloodUsed_6 = 706,
        ID_BloodUsed_7 = 707,
        ID_BloodUsed_8 = 708,
        ID_BloodUsed_9 = 709,
        ID_BloodUsed_10 = 710,
        ID_BloodUsed_11 = 711,
        ID_WorldBossUserd_1 = 800,
        ID_WorldBossUserd_2 = 801,
        ID_WorldBossUserd_3 = 802,
        ID_WorldServer_1 = 803,
        ID_XunBao_0 = 900,
        ID_XunBao_1 = 901,
        ID_XunBao_2 = 902,
        ID_XunBao_3 = 903,
        ID_WishStar = 904,
        ID_XunBao4 = 905,
        ID_XunBao5 = 906,
        ID_XunBao6 = 907,
        ID_XunBao7 = 908,
        ID_ShenBing_0 = 1000,
        ID_ShenBing_1 = 1001,
        ID_ShenBing_2 = 1002,
        ID_ShenBing_3 = 1003,
        ID_ShenBing_4 = 1004,
        ID_ShenBing_5 = 1005,
        ID_ShenBing_6 = 1006,
        ID_ShenBing_7 = 1007,
        ID_ShenBing_8 = 1008,
        ID_ShenBing_9 = 1009,
        ID_ShenBing_10 = 1010,
        ID_ShenBing_11 = 1011,
        ID_ShenBing_12 = 1012,
        ID_ShenBing_13 = 1013,
        ID_ShenBing_14 = 1014,
        ID_ShenBing_15 = 1015,
        ID_ShenBing_16 = 1016,
        ID_ShenBing_17 = 1017,
        ID_ShenBing_18 = 1018,
        ID_ShenBing_19 = 1019,
        ID_ShenBing_20 = 1020,
        ID_ShenBing_21 = 1021,
        ID_ShenBing_22 = 1022,
        ID_ShenBing_23 = 1023,
        ID_ShenBing_24 = 1024,
        ID_ShenBing_25 = 1025,
        ID_ShenBing_26 = 1026,
        ID_ShenBing_27 = 1027,
        ID_ShenBing_28 = 1028,
        ID_ShenBing_29 = 1029,
        ID_ShenBing_30 = 1030,
        ID_ShenBing_31 = 1031,
        ID_ShenBing_32 = 1032,
        ID_SuiCong_0 = 1101,
        ID_SuiCong_1 = 1102,
        ID_SuiCong_2 = 1103,
        ID_SuiCong_3 = 1104,
        ID_Vip = 1105,
        ID_Gifts = 1106,
        ID_ChangeMenPai = 1107,
        ID_ShenShouAddSelectCount = 1108,
        ID_ChangeName = 1109,
        ID_ArtifactLevelUp = 1110,//仙器升级
        ID_Artifact = 1111,// 选择仙器涅槃
        ID_SiZhuan = 1200,
        ID_WuZhuan = 1201,
        ID_SixZhuan = 1202,
        /// <summary>
        /// Out of block order: 41 falls among the low single-feature ids, not next to 1200 to 1202.
        /// </summary>
        ID_QiZhuan = 41,
        ID_BenYuanHeCheng = 1300,
        ID_BenYuanStepUp = 1301,
        ID_LingBaoDecompose = 1400,
        ID_LingBaoItemSelect = 1401,
        ID_LingBaoQiLingItemSelect = 1402,
        ID_Firework = 1500,
        ID_MarryXinWuItem = 1501,
        ID_ShengLing_0 = 1600,
        ID_ShengLing_1 = 1601,
        ID_ShengLing_2 = 1602,
        ID_ShengLing_3 = 1603,
        ID_ShengLing_4 = 1604,
        ID_ShengLing_5 = 1605,
        ID_ShengLing_6 = 1606,
        ID_ShengLing_7 = 1607,
        ID_ShengLing_8 = 1608,
        ID_ShengLing_9 = 1609, //圣灵物品项解锁的物品是载体
        ID_ShengLing_10 = 1610, //圣灵物品项解锁的物品是精铁
        ID_ShengLing_11 = 1611, //圣灵物品项解锁的物品是灵石
        ID_PeiShi_00 = 1700,
        ID_JieSoul_0 = 1810,
        ID_JieSoul_1 = 1811,
        ID_JieSoul_2 = 1812,
        ID_JieSoul_3 = 1813,
        ID_JieSoul_4 = 1814,
        ID_JieSoul_5 = 1815,
        ID_JieSoul_6 = 1816,
        ID_JieSoul_7 = 1817,
        ID_JieSoul_8 = 1818,
        ID_JieYuanCompound_0 = 1850,
        ID_JieYuanCompound_1 = 1851,
        ID_JieYuanCompound_2 = 1852,
        ID_JieYuanCompound_3 = 1853,
        ID_Blessing = 1900,
        ID_StarSoulLevelUpItem = 2000,
        ID_StarSoulZhuanJingItem = 2001,
        ID_StarSoulZhuanJingResetItem = 2002,
        ID_KneadFaceItem = 2003,
        ID_ItemXiangQian = 2004,
        ID_LingGangFenJie = 2400,
        ID_LingGangTrain = 2405,

        ID_LingGangSetup = 2406,    //使用后弹出灵岗设置界面
        ID_LingGangResetSkill = 2407,
        ID_LingGangLingXin = 2408,
        ID_LingGangXuLingStar = 2402,
        ID_LingGangXuLingMoon = 2403,
        ID_LingGangXuLingSun = 2404,
        ID_StarSoulKuoZhanKa = 2801,
        ID_StarSoulJiBan = 2802,
        ID_StarSoulQiShen = 2805,
        ID_EquipQuickChangePanel = 3002,
 
        ID_MingHunLevelUp_1 = 3100,
        ID_MingHunLevelUp_2 = 3101,
        ID_MingHunLevelUp_3 = 3102,
        ID_MingHunBreakOut_1 = 3103,
        ID_MingHunBreakOut_2 = 3104,
        ID_MingHunBreakOut_3 = 3105,
        ID_MingYuanChuiLian_1 = 3106,
        ID_MingYuanChuiLian_2 = 3107,
        ID_MingYuanChuiLian_3 = 3108,
        ID_MingYuanPeiYuan_1 = 3109,
        ID_MingYuanPeiYuan_2 = 3110,
        ID_MingYuanPeiYuan_3 = 3111,
        ID_YuanShenTuPo = 3112,

        ID_MingHunQian = 3120,
        ID_MingHunKun = 3121,
        ID_MingHunGen = 3122,
        ID_MingHunXun = 3123,
        ID_MingHunLi = 3124,
        ID_MingHunKan = 3125,
        ID_MingHunDui = 3126,
        ID_MingHunZhen = 3127,

        ID_MingHunGalaxy_1 = 3130,
        ID_MingHunGalaxy_2 = 3131,
        ID_MingHunGalaxy_3 = 3132,
        ID_MingHunGalaxy_4 = 3133,
        ID_MingHunGalaxy_5 = 3134,
        ID_MingHunGalaxy_6 = 3135,
        ID_MingHunGalaxy_7 = 3136,
        ID_MingHunGalaxy_8 = 3137,
        ID_MingHunGalaxy_9 = 3138,

        ID_MingHunSpirit_1 = 3140,
        ID_MingHunSpirit_2 = 3141,
        ID_MingHunSpirit_3 = 3142,
        ID_MingHunSpirit_4 = 3143,
        ID_MingHunSpirit_5 = 3144,
        ID_MingHunSpirit_6 = 3145,
        ID_MingHunSpirit_7 = 3146,
        ID_MingHunSpirit_8 = 3147,
        ID_MingHunSpirit_9 = 3148,

        ID_MingYuanPeiYuan_4 = 3150,
        ID_MingYuanPeiYuan_5 = 3151,
        ID_MingYuanPeiYuan_6 = 3152,
        ID_MingYuanPeiYuan_7 = 3153,
        ID_MingYuanPeiYuan_8 = 3154,
        ID_MingYuanPeiYuan_9 = 3155,
        ID_MingYuanPeiYuan_10 = 3156,
        ID_MingYuanPeiYuan_11 = 3157,

        ID_MingYuanGalaxy_1 = 3160,
        ID_MingYuanGalaxy_2 = 3161,
        ID_MingYuanGalaxy_3 = 3162,
        ID_MingYuanGalaxy_4 = 3163,
        ID_MingYuanGalaxy_5 = 3164,
        ID_MingYuanGalaxy_6 = 3165,
        ID_MingYuanGalaxy_7 = 3166,
        ID_MingYuanGalaxy_8 = 3167,
        ID_MingYuanGalaxy_9 = 3168,

        ID_MingYuanSpirit_1 = 3180,
        ID_MingYuanSpirit_2 = 3181,
        ID_MingYuanSpirit_3 = 3182,
        ID_MingYuanSpirit_4 = 3183,
        ID_MingYuanSpirit_5 = 3184,
        ID_MingYuanSpirit_6 = 3185,
        ID_MingYuanSpirit_7 = 3186,
        ID_MingYuanSpirit_8 = 3187,
        ID_MingYuanSpirit_9 = 3188,
        ID_RealmPracticeLevelUp = 3200,
        ID_RealmPracticeSetUp = 3201,
        ID_AcTreasHuntItemUse1 = 3301,
        ID_AcTreasHuntItemUse2 = 3302,
        ID_AcTreasHuntItemUse3 = 3303,
        ID_AcTreasHuntItemUse4 = 3304,
        ID_WarPetSkillLevelUp = 3401,
        ID_WarPetTianFu = 3402,
        ID_WarPetSkill = 3403,
        ID_WarPetDecomposes = 3404,
        ID_WarPetEvolve = 3405,
        ID_WarPetTacticalLevelUp = 3406,
        ID_WarPetTacticalLanWei = 3407,
        ID_WatPetEquipCompoundPanel_0 = 3410,
        ID_WatPetEquipStarUpgrade = 3411,
        ID_WatPetEquipCompoundPanel_1 = 3412,
        ID_WatPetEquipCompoundPanel_2 = 3413,
        ID_WatPetEquipCompoundPanel_3 = 3414,
        ID_WatPetEquipCompoundPanel_4 = 3415,

        /// <summary>
        /// These two sit in the 1100 block but are declared here; 1112 is not used by any name.
        /// </summary>
        ID_ChangeGuildName = 1113,  //修改帮派---使用道具
        ID_CreateGuildItem = 1114,  //创建帮派---使用道具
        
        /// <summary>
        /// Value 38 fills a gap in the low range, between ID_BaoYu (37) and ID_ShenShi (39).
        /// </summary>
        Type_AcWGQiBaoItemUse = 38,//师门任务旧飞升道具

        ID_SoulPowerPanel = 3500,
        ID_ShowSoulPowerLevelUpPanel = 3501,
        ID_ShowSoulPowerJieUpPanel = 3502,
        ID_ShowSoulPowerLevelUpPanel2 = 3503,
        ID_SoulPowerCompound = 3504,
        ID_CardExpandItem0 = 3600,
        ID_CardExpandItem1 = 3601,
        ID_CardExpandItem2 = 3602,
        ID_CardExpandItem3 = 3603,
        ID_CardExpandItem4 = 3604,
        ID_CardExpandItem5 = 3605,
        ID_CardExpandItem6 = 3606,
        ID_CardExpandItem7 = 3607,
        ID_CardExpandItem8 = 3608,
        ID_CardExpandItem9 = 3609,
        ID_CardExpandItem10 = 3610,
        ID_CardExpandItem11 = 3611,
        ID_CardExpandItem12 = 3612,
        ID_CardExpandItem13 = 3613,
        ID_CardExpandItem14 = 3614,
        ID_CardExpandItem15 = 3615,
        ID_CardExpandItem16 = 3616,
        ID_CardExpandItem17 = 3617,
        ID_CardExpandItem18 = 3618,
        ID_CardExpandItem19 = 3619,
        ID_CardExpandItem20 = 3620,
        ID_CardExpandItem21 = 3621,
        ID_CardExpandItem22 = 3622,
        ID_CardExpandItem23 = 3623,

		//基灵精魄属性加成
		ID_JiLingAddAttr = 3700,
		//收皇玺
		ID_ShouHuangXi = 4000,
		//淬炼铃
		ID_DiaCuiLian = 4100,

		//巩真
		ID_DiaGongZhen = 4101,

		//神王殿
		ID_ShenWangDian = 5000,
        ID_ShenWangDianAttr = 5001,
        ID_ShenWangDianLegend = 5002,
        ID_ShenWangDianEquip = 5003,
        ID_ShenWangDianFetter = 5004,

		//秘卷6001
		ID_MiJuan = 6001,
		//秘宝6002
		ID_MiBao = 6002,
		//奇玉宝阁
		ID_QiYuanBaoGe = 6003,
		//心屋兑换
		ID_XinWuDuiHuan = 6004,
		//解锁龙魂
		ID_OpenLongHun = 6005,
		//解锁芸药套装
		ID_OpenRongYaoSuit = 6006,
	}

    /// <summary>
    /// Opens the soul camera UI and passes the item table's UseParam unchanged as the panel
    /// parameter. The true flag matches the other level-up handler, while the JieUp handler passes
    /// false.
    /// </summary>
    void OnBtnSoulLevelUpPanelClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.ShowUI((int)EUIID.UI_SoulWorkCamera, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, m_SelectItem.GetCommonItemTab.UseParam, true);
        });
    }

    /// <summary>
    /// Picks the first level-up entry the player does not yet have for the item's soul power type.
    /// Ids are built as (type+1)*10 + step. For example, with UseParam 2 the candidates are 31 to
    /// 35, and if the player's units include 31 and 32, the result is 33.
    /// </summary>
    void OnBtnSoulLevelUpPanelClick2(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        int currentSoulPowerType = m_SelectItem.GetCommonItemTab.UseParam;
        // Fallback used when every candidate step is already present: step 1 of the type, for
        // example 31 when the type is 2.
        int nParam = (currentSoulPowerType + 1) * 10 + 1;
        int itemId = m_SelectItem.ItemId;
        int stepId = 1;
        int stepCount = 6;
        List<SoulPowerDataUnit> dataUnit = GameManager.gameManager.PlayerDataPool.SoulPowerData.m_WELTATROSoulPowerData.PowerDataUnit;
        // For these item ids the search covers steps 6 and 7 (candidates 36 and 37 for type 2)
        // instead of steps 1 to 5.
        if(itemId == 109250006 || itemId == 109250007 || itemId == 109250008 || itemId == 109250008)
        {
            stepId = 6;
            stepCount = 8;
        }
        // The loop's upper bound is exclusive, so stepCount 6 checks steps 1 to 5 and stepCount 8
        // checks steps 6 to 7. Because the id is type*10 + step, a step of 10 or more would run
        // into the next type's ids.
        for (int i = stepId; i < stepCount; i++)
        {
            int currentSoulLevelUpId = (currentSoulPowerType + 1) * 10 + i;
            bool isLevelUpComplete = true;
            // Linear scan of the player's units. A candidate counts as complete only when no unit
            // carries its id.
            for (int cc = 0; cc < dataUnit.Count; cc++)
            {
                if (currentSoulLevelUpId == dataUnit[cc].Id)
                {
                    isLevelUpComplete = false;
                    break;
                }
            }
            if (isLevelUpComplete)
            {
                nParam = currentSoulLevelUpId;
                break;
            }
        }
        UIManager.ShowUI((int)EUIID.UI_SoulWorkCamera, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, nParam, true);
        });
    }

    /// <summary>
    /// Chooses which soul power to show on the JieUp tab. It first looks for an entry flagged with
    /// a JieUp or All red point, then for any unit whose next step exists in the JieUp table. If
    /// neither pass finds one, it falls back to 11.
    /// </summary>
    void OnBtnSoulJieUpPanelClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        int nParam = 11;
        List<int> redPointIdList = new List<int>();
        bool havRedPointSoul = false;
        List<SoulPowerDataUnit> dataUnit = GameManager.gameManager.PlayerDataPool.SoulPowerData.m_WELTATROSoulPowerData.PowerDataUnit;
        // The keys are copied into a list so they can be walked by index. Dictionary key order is
        // not defined, so when several keys qualify, which one is picked depends on that order.
        redPointIdList.AddRange(GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic.Keys);
        for (int i = 0; i < redPointIdList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic[redPointIdList[i]] == SoulPowerRedPointType.JieUp ||
            GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic[redPointIdList[i]] == SoulPowerRedPointType.All)
            {
                nParam = redPointIdList[i];
                havRedPointSoul = true;
                break;
            }
        }
        if (!havRedPointSoul)
        {
            for (int i = 0; i < dataUnit.Count; i++)
            {
                // Row id = Id*1000 + next step. For example, unit 21 at step 3 looks up row 21004.
                // There is no break, so the last qualifying unit in the list wins.
                if (DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(dataUnit[i].Id * 1000 + dataUnit[i].Step + 1) != null)
                {
                    nParam = dataUnit[i].Id;
                }
            }
        }
        UIManager.ShowUI((int)EUIID.UI_SoulWorkCamera, (bool bSync, object[] vParam) =>
        {
            // false here, unlike the two level-up handlers, which pass true for the same event.
            CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, nParam, false);
        });
    }
    /// <summary>
    /// Opens the compound sheet on its soul tab. The item's UseParam is written to
    /// SoulPowerData.CurrentItemId before ShowUI, so the value is already stored when the callback
    /// fires the tab event.
    /// </summary>
    public void SoulPowerCompoundBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.SoulPowerData.CurrentItemId = m_SelectItem.GetCommonItemTab.UseParam;
        UIManager.ShowUI((int)EUIID.UI_DiamondCompoundSheet, (bool bSync, object[] vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, DiamondCompoundPanel.SoulTabIndex);
        });
    }
    /// <summary>
    /// Opens the card expansion UI and hands the used item id to CardsExpandPanel through its
    /// static UseItemId field.
    /// </summary>
    public void CardExpandItemBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;
        ClosePopUI();
        UIManager.ShowUI((int)EUIID.UI_SworldSoulLevelUp, (bool bSync, object[] vPavam) =>
        {
            // The callback is passed after ClosePopUI has run, so m_SelectItem is checked for null
            // before it is read. If it is null, UseItemId keeps whatever value it held before.
            if (m_SelectItem != null)
            {
                CardsExpandPanel.UseItemId = m_SelectItem.ItemId;
            }
        });
    }

    /// <summary>
    /// Opens window 625 on tab 1. Unlike most handlers, it returns early while the player is in
    /// another world, and it calls ClosePopUI only after ShowUI. If an early return happens, the
    /// tip popup stays open.
    /// </summary>
    public void DianCuiLian(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;
        if (Utils.IsInOtherWorld(true, 0))
            return;
        //依据物品id获取对应的页签（如果不是本系统的使用道具则不关闭当前鉴宝面板）
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId) == null)
            return;
        UIManager.ShowUI(625, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 1);
        });
        ClosePopUI();
    }
	/// <summary>
	/// Same flow as DianCuiLian, but selects tab 3 of window 625.
	/// </summary>
	public void DiaGongZhen(GameObject go)
	{
		if (!CheckFunctionOpen())
			return;
		if (Utils.IsInOtherWorld(true, 0))
			return;
		//依据物品id获取对应的页签（如果不是本系统的使用道具则不关闭当前鉴宝面板）
		if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId) == null)
			return;
		UIManager.ShowUI(625, (bool bSucc, object[] param) =>
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 3);
		});
		ClosePopUI();
	}

    /// <summary>
    /// Opens the diamond UI, fires the JiLing attribute display event, and then also shows the
    /// item-handler sub-window from inside the same callback. The popup stays open if the item has
    /// no CommonItem row.
    /// </summary>
    public void JiLingAddAttr(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;
        //依据物品id获取对应的页签（如果不是本系统的使用道具则不关闭当前鉴宝面板）
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId) == null)
            return;

        UIManager.ShowUI((int)EUIID.UI_Diamond, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_JiLingAttrShowType);

			//不关闭使用道具子窗体
			UIManager.ShowUI((int)EUIID.UI_Diamond_ItemHandler);
		});
        ClosePopUI();
    }
    /// <summary>
    /// Opens the Shenshoujingcui UI on a tab chosen from the logic id. ID_ShenShi (39) gives tab 3,
    /// ID_ShenZhiJing (40) gives tab 1, and any other id gives tab 0.
    /// </summary>
    void HuaShenBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        int index = 0;

        if (m_CommonData.Id == (int)EItemBtnLogidID.ID_ShenShi)
        {
            index = 3;
        }
        else if (m_CommonData.Id == (int)EItemBtnLogidID.ID_ShenZhiJing)
        {
            index = 1;
        }

        UIManager.ShowUI((int)EUIID.UI_Shenshoujingcui, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, index);
        });
    }
    /// <summary>
    /// Same pattern as DianCuiLian without the other-world check: it opens window 873 on tab 1 and
    /// closes the popup afterwards.
    /// </summary>
    public void OnBtnShouHuangXi(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;
        //依据物品id获取对应的页签（如果不是本系统的使用道具则不关闭当前鉴宝面板）
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId) == null)
            return;
        UIManager.ShowUI(873, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 1);
        });
        ClosePopUI();
    }
    /// <summary>
    /// Starts a second-level password check for the ChaiJieGongChen operation. There is no
    /// CheckFunctionOpen gate here.
    /// </summary>
    void EquipStepUpChaiJieBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        // The selected item is stored on the bag window's UIBagCtrl, obtained through
        // CheckAndAddComp, only when the bag window is found. Otherwise the request below is still
        // sent but no item is recorded.
        GameObject mainUI = UIManager.GetUIByUIInfo(EUIID.UI_Bag);
        if (mainUI != null)
        {
            var mainUiCtrl = this.CheckAndAddComp<UIBagCtrl>(mainUI);
            mainUiCtrl.m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }

        // Asks the server to show the password prompt. The operation type tells it which action
        // the password is for.
        CG_Level2PwdShow reqMsg = new CG_Level2PwdShow();
        reqMsg.type = (int)Level2PwdOperatType.OperatType_ChaiJieGongChen;
        NetworkSystem.Instance.SendMessage(reqMsg);
    }

    /// <summary>
    /// Closes the tip and asks the main player object to collect the selected item into the
    /// backpack. No function-open check is made first.
    /// </summary>
    void EquipCollectBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        ObjManager.Instance.MainPlayer.CollectionItemInBackPack(m_SelectItem);
    }
}
