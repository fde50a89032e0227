/*
 * Drives an in-game GM debug panel that turns text typed into input labels into CG_GMCommand
 * messages sent through NetworkSystem. Awake binds the prefab's buttons and labels by list
 * position. It registers one parameterless handler per EGMCommand in m_dicHandler and copies the
 * three name arrays, plus the scene table's names, into selection lists. Choosing a category opens
 * a pop-up list of those names, and clicking an entry stores that name and shows it on a label.
 * Pressing the matching execute button turns the stored name back into its list index, maps the
 * index to a command in a switch, and runs the handler through ProcessGMCommand; most handlers
 * read the labels they need, parse numbers and send one message, while a few act only on the
 * client. Static helpers send add-item, bind-money and card commands without an open panel.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;


/// <summary>
/// Component whose Awake and OnDestroy override ComponentBase's. Its state is the widget
/// references, the selected names, the selection lists and the handler table, all per instance
/// apart from the static Instance.
/// </summary>
public class GMPanelLogic : ComponentBase
{
    /// <summary>
    /// Assigned in Awake only after label slot 0 is found non-null. It stays unset if that check
    /// fails, and nothing in this class clears it.
    /// </summary>
    public static GMPanelLogic Instance;
    /// <summary>
    /// Free-text inputs read as strings at the moment a command runs. m_ItemID and m_ItemCount
    /// supply the id/count pair for item-list commands, m_MoneyCount supplies the single value for
    /// money-list commands, and m_ExpCount supplies it for most exp-list commands. Some handlers
    /// read a label outside their own list's group, so check the handler before changing what a
    /// label is used for.
    /// </summary>
    public UILabel m_ItemID;                       //物品ID
    public UILabel m_ItemCount;                    //物品数
    public UILabel m_MoneyCount;                   //货币数值
    public UILabel m_ExpCount;                     //经验
    public UILabel m_NpcID;
    public UILabel NpcCpunt;
    /// <summary>
    /// Read by GMSetMission, which SetMissionSchedule calls only when this text is non-empty.
    /// </summary>
    public UILabel m_MissionInput;                 //任务务ID
    /// <summary>
    /// Read by GMSetAchievement, which SetAchievement calls only when this text is non-empty.
    /// </summary>
    public UILabel m_AchievementId;                //成⼩小ID

    /// <summary>
    /// Display labels that echo the current pick in each list. The GMBtnOnClcik_* callbacks write
    /// them, and nothing reads them back; the execute buttons use the matching m_GM*Str field
    /// instead.
    /// </summary>
    public UILabel m_GMItemLabel;
    public UILabel m_GMExpLabel;
    public UILabel m_GMMoneyLabel;
    public UILabel m_GMChangeSceneLabel;

    /// <summary>
    /// The pop-up list. m_SubPanel is toggled by ShowSubPanel and CloseSubPanel, m_SubGrid holds
    /// one GMItem row per name, m_GMItemObj is the row template passed to NGUITools.GetChild, and
    /// the scroll view is reset after each refill.
    /// </summary>
    public GameObject m_SubPanel;
    public UIScrollView m_SubScrollView;
    public UIGrid m_SubGrid;
    public GameObject m_GMItemObj;
    /// <summary>
    /// Node created under this object in Awake while still null. It is then passed, together with
    /// m_SubGrid, to NGUITools.HideChildren and GetChild on every list refill.
    /// </summary>
    private GameObject itemRoot01 = null;


    private Dictionary<int, Tab_SceneClass> m_AllSceneInfos;
    /// <summary>
    /// Target for GMChangeScene, which sends its id and entry coordinates and then resets it to
    /// null. Each scene change through that method therefore needs it assigned again.
    /// </summary>
    private Tab_SceneClass m_TargetSceneInfo;
    
    /// <summary>
    /// Filled from the attribute list's button slots 0 to 11 in InitInspector, and each button
    /// receives its one onClick delegate there.
    /// </summary>
    private UIButton m_BtnClose;
    private UIButton m_BtnExpType;
    private UIButton m_BtnItemType;
    private UIButton m_BtnMission;
    private UIButton m_BtnMission2;
    private UIButton m_BtnMoneyType;
    private UIButton m_BtnNPC;
    private UIButton m_BtnContainer;

    /// <summary>
    /// The four *Select buttons open the pop-up list. Slot 9 (m_BtnItemTypeSelect) opens the scene
    /// list and slot 10 (m_BtnItemTypeSelect2) opens the item list.
    /// </summary>
    private UIButton m_BtnExpTypeSelect;
    private UIButton m_BtnItemTypeSelect;
    private UIButton m_BtnItemTypeSelect2;
    private UIButton m_BtnMonetTypeSelect;

    /// <summary>
    /// Selection lists built in Awake. Their order is the index space that FindIndex returns and
    /// that the switch statements in the *TypeBtnOnClick methods decode. Inserting a name in the
    /// middle shifts every later case, so new names belong at the end with a new case.
    /// </summary>
    private List<string> m_ItemTypeList = new List<string>();
    private List<string> m_MoneyTypeList = new List<string>();
    private List<string> m_ExpTypeList = new List<string>();
    private List<string> m_ChangScenList = new List<string>();

    /// <summary>
    /// Item category names. Index 0 is a prompt that no switch case handles, and positions 1 to 19
    /// map to ItemTypeBtnOnClick's cases; for example, 3 (卡牌) runs GM_AddCard and 18 (掉落) runs
    /// GM_Drop.
    /// </summary>
    private string[] m_ItemTypeNames =
        { "請選擇","裝備", "道具", "卡牌", "Buff", "Npc", "增加被動技能", "刪除被動技能", "添加神器", "添加系統公告", "本源物品", "界元物品", "星魂特质裝備", "天命碎片", "Tips彈出測試", "Tips熱更測試", "增加貨幣", "屬性", "掉落", "加星域積分"};
    /// <summary>
    /// Money category names, 58 entries. Positions 1 to 57 map one-to-one to MoneyTypeBtnOnClick's
    /// cases; for example, 17 (绑定元寶) runs GM_AddBindYuanBao and 57 (加星域門票) runs
    /// GM_AddStarCraftMenPiao. The prompt at index 0 falls to the default branch.
    /// </summary>
    private string[] m_MoneyTypeNames =
        { "請選擇","非綁銀", "綁銀", "元寶", "星魂感悟", "活力", "天符寶閣點", "VIP等級", "補簽次數", "抽獎次數", "妖獸高級洗煉積分", "卡牌積分", "俠義值", "勢力資金", "勢力分紅", "鬥戰貨幣"
       , "勢力貢獻", "绑定元寶", "通天塔", "神紋精華", "神紋精魄", "勢力戰連勝次數", "清除雲購數據", "武魂魔塵", "凝魂珠", "天魂珠", "開啟限時活動", "跨服積分", "跨服榮譽", "世界杯積分"
       , "靈攻副本", "靈禦副本", "靈攻點", "靈禦點", "靈寶點紫色", "靈寶點橙色", "靈寶點紅色", "靈寶點金色", "神紋真意", "特質點", "專精點", "Boss攻城點數", "須彌仙意", "勢力貨幣", "完美情人熱戀點", "充值總金額"
       , "秘境boss貨幣", "神紋拓印", "戰甲強化貨幣", "戰甲精煉貨幣", "戰寵靈力", "戰場建設度", "戰場功勛", "靈罡悟靈點數", "神裝精華", "增加神域積分", "增加神域貨幣", "加星域門票"};

    /// <summary>
    /// Exp category names, 51 entries. Positions 1 to 50 drive ExpTypeBtnOnClick; for example, 49
    /// (收起所有UI) runs GM_CloseMainUI, and 17 (支付) restarts the app instead of sending a command.
    /// </summary>
    private string[] m_ExpTypeNames =
        { "請選擇","玩家經驗", "日常活躍度", "境界物品", "淬體等級", "功能全開", "指定功能", "殺意值", "天譴BUFF", "開啟勢力戰", "清空轉盤數", "重置祈福次數"
        , "重置免費祈福", "重置Boss疲勞", "玩家血量", "AP","轉職","支付","轉門派","清空背包"
        , "重置無盡","重置祭壇","重置試煉","重置日常.勢力任務","自殺","重置洗練","重置學時寶庫","重置星獸臺"
        ,"神王傳承","周一狂歡門票","全服紅包","重置BOSS首殺","重置靈攻次數","重置靈禦次數","重置情緣副本次數","重置二級密碼"
        ,"添加小雞大作戰任務","變身","重置戰寵副本次數","重置戰寵副本數據","重置戰甲副本次數","跳過等級封印","戰甲副本跳關","戰寵經驗"
        ,"戰寵跳階","重置奇緣數據","重置蓄靈仙陣","化神經驗","重置記次數據","收起所有UI","收起基础UI" };


    /// <summary>
    /// Name of the last entry picked in each list, empty until the first pick; each execute button
    /// returns silently while its string is empty. Only the item, exp and money strings are matched
    /// later, because a scene pick acts at once.
    /// </summary>
    private string m_GMItemStr="";
    private string m_GMExpStr="";
    private string m_GMMoneyStr="";
    private string m_GMChangeSceneStr = "";

    /// <summary>
    /// Command-to-handler table filled once by Init. ProcessGMCommand looks commands up here, so a
    /// command without an entry does nothing when chosen.
    /// </summary>
    private Dictionary<EGMCommand, GMHandler> m_dicHandler = new Dictionary<EGMCommand, GMHandler>();
    /// <summary>
    /// Handlers take no arguments and read the input labels themselves. The values sent are
    /// therefore whatever the labels show at the moment of the click.
    /// </summary>
    delegate void GMHandler();

    /// <summary>
    /// Tells UpdateGMItemList which pick callback to attach to the rows it builds.
    /// </summary>
    private enum EGMType
    {
        Type_Item,
        Type_Exp,
        Type_Money,
        Type_ChangeScene
    }
    

    /// <summary>
    /// Binds widgets by fixed position in this component's attribute list. The prefab must keep
    /// this order, with at least 4 game objects, 12 labels and 12 buttons; a shorter list throws on
    /// indexing before Awake reaches its null check.
    /// </summary>
    private void InitInspector()
    {
        AttributeList AL = this.GetAttrList();

        m_SubPanel = AL.m_lstGameObj[0];
        // GetComponent returns null when the object lacks the component. The pop-up methods then
        // fail only when first used, not here.
        m_SubScrollView = AL.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_SubGrid = AL.m_lstGameObj[2].GetComponent<UIGrid>();
        m_GMItemObj = AL.m_lstGameObj[3];

        m_ItemID = AL.m_lstLabel[0];
        m_ItemCount = AL.m_lstLabel[1];
        m_MoneyCount = AL.m_lstLabel[2];
        m_ExpCount = AL.m_lstLabel[3];
        m_NpcID = AL.m_lstLabel[4];
        NpcCpunt = AL.m_lstLabel[5];
        m_MissionInput = AL.m_lstLabel[6];
        m_AchievementId = AL.m_lstLabel[7];

        m_GMItemLabel = AL.m_lstLabel[8];
        m_GMExpLabel = AL.m_lstLabel[9];
        m_GMMoneyLabel = AL.m_lstLabel[10];
        m_GMChangeSceneLabel = AL.m_lstLabel[11];
 

        // onClick.Add appends a delegate. InitInspector runs only from Awake, so each button gets
        // exactly one delegate per component instance.
        m_BtnClose = AL.m_lstUIButton[0];
        m_BtnClose.onClick.Add(new EventDelegate(CloseBtnOnClick));

        m_BtnExpType = AL.m_lstUIButton[1];
        m_BtnExpType.onClick.Add(new EventDelegate(ExpTypeBtnOnClick));

        m_BtnItemType = AL.m_lstUIButton[2];
        m_BtnItemType.onClick.Add(new EventDelegate(ItemTypeBtnOnClick));
        

        // Both mission buttons bypass m_dicHandler. Slot 3 sets a mission through
        // SetMissionSchedule, and slot 4 sends GM_CoerceCompleteCurMissionList with no parameters.
        m_BtnMission = AL.m_lstUIButton[3];
        m_BtnMission.onClick.Add(new EventDelegate(SetMissionSchedule));
       

        m_BtnMission2 = AL.m_lstUIButton[4];
        m_BtnMission2.onClick.Add(new EventDelegate(GM_CoerceCompleteCurMissionList));
        

        m_BtnMoneyType = AL.m_lstUIButton[5];
        m_BtnMoneyType.onClick.Add(new EventDelegate(MoneyTypeBtnOnClick));
       
        // Slot 6 is stored as m_BtnNPC but runs SetAchievement.
        m_BtnNPC = AL.m_lstUIButton[6];
        m_BtnNPC.onClick.Add(new EventDelegate(SetAchievement));

        // Slot 7 only hides the pop-up list, letting the user dismiss it without picking an entry.
        m_BtnContainer = AL.m_lstUIButton[7];
        m_BtnContainer.onClick.Add(new EventDelegate(CloseSubPanel));

        // Slots 8 to 11 are the list openers. Each opener shows the pop-up and refills it with one
        // category's names.
        m_BtnExpTypeSelect = AL.m_lstUIButton[8];
        m_BtnExpTypeSelect.onClick.Add(new EventDelegate(ExpGMeBtnOnClick));

        m_BtnItemTypeSelect = AL.m_lstUIButton[9];
        m_BtnItemTypeSelect.onClick.Add(new EventDelegate(ChangeSceneGMBtnOnClcik));

        m_BtnItemTypeSelect2 = AL.m_lstUIButton[10];
        m_BtnItemTypeSelect2.onClick.Add(new EventDelegate(ItemGMeBtnOnClick));

        m_BtnMonetTypeSelect = AL.m_lstUIButton[11];
        m_BtnMonetTypeSelect.onClick.Add(new EventDelegate(MoneyGMeBtnOnClick));
        
    }
   


    /// <summary>
    /// Order matters here. InitInspector must fill the fields before the m_ItemID check, and Init
    /// must run before any button can dispatch through ProcessGMCommand.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        // Created only once, so a repeated Awake on the same instance adds no second node.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // If label slot 0 is empty, the panel stays half set up: buttons are wired, but Instance
        // is not assigned, no handlers are registered and the lists stay empty. Every execute
        // button then finds either an empty selection or a missing handler and does nothing.
        if (m_ItemID == null)
        {
            return;
        }
        // Instance is set before Init. If Init throws, Instance still points at this partly built
        // panel.
        Instance = this;
        // Init uses Dictionary.Add, which throws ArgumentException on a repeated key, so it must
        // not run twice on the same instance.
        Init();

        // Copies the fixed name arrays into lists in the same order, keeping each name's list
        // index equal to its array position and so to its switch case.
        for (var i = 0; i < m_ItemTypeNames.Length; i++)
        {
            m_ItemTypeList.Add(m_ItemTypeNames[i]);
        }

        for (var i = 0; i < m_MoneyTypeNames.Length; i++)
        {
            m_MoneyTypeList.Add(m_MoneyTypeNames[i]);
        }

        for (var i = 0; i < m_ExpTypeNames.Length; i++)
        {
            m_ExpTypeList.Add(m_ExpTypeNames[i]);
        }
        // Scene names follow the scene table's list order. GMBtnOnClick_ChangeScene later searches
        // the same table by name, so two scenes with one name both resolve to the first.
        List<Tab_SceneClass> scenDataList = DataInstance<Tab_SceneClass>.Instance.ListData;
        for (int i = 0; i < scenDataList.Count; i++)
        {
            Tab_SceneClass scenData = scenDataList[i];
            m_ChangScenList.Add(scenData.Name);
        }
    }


    /// <summary>
    /// Registers each panel-driven command with the method that builds its message. Commands not
    /// listed here, such as GM_SetAchievement, GM_CoerceCompleteCurMissionList and GM_GreenHand,
    /// are sent by calling their methods directly.
    /// </summary>
    private void Init()
    {

        // Keys must be unique, because Add throws on a duplicate and would abort Awake part-way
        // through registration.
        m_dicHandler.Add(EGMCommand.GM_AddMoney, GMAddMoney);
        m_dicHandler.Add(EGMCommand.GM_AddBindMoney, GMAddBindMoney);
        m_dicHandler.Add(EGMCommand.GM_AddYuanBao, GMAddYuanBao);
        m_dicHandler.Add(EGMCommand.GM_AddStarSoul, GMAddStarSoul);
        m_dicHandler.Add(EGMCommand.GM_AddItem, GMAddItem);
        m_dicHandler.Add(EGMCommand.GM_AddCard, GMAddCard);
        m_dicHandler.Add(EGMCommand.GM_AddPlayerExp, GMAddPlayerExp);
        m_dicHandler.Add(EGMCommand.GM_AddRealmExp, GMAddRealmExp);
        m_dicHandler.Add(EGMCommand.GM_ChangeScene, GMChangeScene);
        m_dicHandler.Add(EGMCommand.GM_SetCuiTiLvl, GMSetCuiTiLvl);
        m_dicHandler.Add(EGMCommand.GM_SetMission, GMSetMission);
        m_dicHandler.Add(EGMCommand.GM_SetVitality, GMSetVitality);
        m_dicHandler.Add(EGMCommand.GM_AddTeamMoney, GMAddTeamMoney);
        m_dicHandler.Add(EGMCommand.GM_FunctionOPen, GMSetFunctionAllOpen);
        m_dicHandler.Add(EGMCommand.GM_OpenAssignFunction, GMOpenAssignFunction);
        m_dicHandler.Add(EGMCommand.GM_SetVipLvl, GMSetVipLvl);
        m_dicHandler.Add(EGMCommand.GM_AddRetroactiveTimes, GMAddRetroactiveTimes);
        m_dicHandler.Add(EGMCommand.GM_AddPrizeDrawTimes, GMAddPrizeDrawTimes);
        m_dicHandler.Add(EGMCommand.GM_SetPkValue, GMSetPkValue);
        m_dicHandler.Add(EGMCommand.GM_TianQianBuff, GMTianQianBuff);
        m_dicHandler.Add(EGMCommand.GM_StartGuildBattle, GMStartGuilBattle);
        m_dicHandler.Add(EGMCommand.GM_AddPetPoint, GMAddPetPoint);
        m_dicHandler.Add(EGMCommand.GM_AddCardScore, GMAddCardScore);
        m_dicHandler.Add(EGMCommand.GM_AddChivalrous, GMAddChivalrous);
        m_dicHandler.Add(EGMCommand.GM_AddGuildCapital, GMAddGuildCapital);
        m_dicHandler.Add(EGMCommand.GM_AddGuildBattleWS, GMAddGuildBattleWS);
        m_dicHandler.Add(EGMCommand.GM_AddGuildDividend, GMAddGuildDividend);
        m_dicHandler.Add(EGMCommand.GM_AddPvpMoney, GMAddPvpMoney);
        m_dicHandler.Add(EGMCommand.GM_AddGuildContribution, GMAddGuildContribution);
        m_dicHandler.Add(EGMCommand.GM_AddImpact, GMAddImpact);
        m_dicHandler.Add(EGMCommand.GM_AddNPC, GMAddNpc);
        m_dicHandler.Add(EGMCommand.GM_StartQuestionActivity, GMStartQuestionAcitivity);
        m_dicHandler.Add(EGMCommand.GM_RefreshWishCount, GMRefreshWish);
        m_dicHandler.Add(EGMCommand.GM_RefreshFreeWish, GMRefreshFreeWish);
        m_dicHandler.Add(EGMCommand.GM_AddPassiveSkill, GMAddPassiveSkill);
        m_dicHandler.Add(EGMCommand.GM_RemovePassiveSkill, GMRemovePassiveSkill);
        m_dicHandler.Add(EGMCommand.GM_RefreshWorldBossKillCount, RefreshWorldBossKillCount);
        m_dicHandler.Add(EGMCommand.GM_AddBindYuanBao, GM_AddBindYuanBao);
        m_dicHandler.Add(EGMCommand.GM_UserHp, GMSetPlayerHp);
        m_dicHandler.Add(EGMCommand.GM_AddTowerLayer, GMAddTowerLayer);
        m_dicHandler.Add(EGMCommand.GM_FullAP, GMFulAp);
        m_dicHandler.Add(EGMCommand.GM_RuneExp, GMAddRuneExp);
        m_dicHandler.Add(EGMCommand.GM_RuneSpar, GMAddRuneSpar);
        m_dicHandler.Add(EGMCommand.GM_ChangeJob, GMChangeJob);
        m_dicHandler.Add(EGMCommand.GM_ClearYunGouData, GM_ClearYunGouData);
        m_dicHandler.Add(EGMCommand.GM_JuHunExp, GMAddJuHunExp);
        m_dicHandler.Add(EGMCommand.GM_JuHunStone, GMAddJuHunStone);
        m_dicHandler.Add(EGMCommand.GM_JuHunSpar, GMAddJuHunSpar);
        m_dicHandler.Add(EGMCommand.GM_ChangeMenPai, GMChangeMenPai);
        m_dicHandler.Add(EGMCommand.GM_ClearUpBag, GM_ClearUpBag);

        m_dicHandler.Add(EGMCommand.GM_AddLadderArtifact, GMAddLadderArtifact);
        m_dicHandler.Add(EGMCommand.GM_StartActivity, GMStartActivity);
        m_dicHandler.Add(EGMCommand.GM_StartDurationSys, GMStartDurationSys);

        m_dicHandler.Add(EGMCommand.GM_LadderScore, GMLadderScore);
        m_dicHandler.Add(EGMCommand.GM_LadderHonor, GMLadderHonor);
        m_dicHandler.Add(EGMCommand.GM_WorldCupPoint, GMWorldCupPoint);

        m_dicHandler.Add(EGMCommand.GM_EquipGhostGongCopyScene, GMEquipGhostGongCopyScene);
        m_dicHandler.Add(EGMCommand.GM_EquipGhostYuCopyScene, GMEquipGhostYuCopyScene);
        m_dicHandler.Add(EGMCommand.GM_EquipGhostGongMoney, GMEquipGhostGongMoney);
        m_dicHandler.Add(EGMCommand.GM_EquipGhostYuMoney, GMEquipGhostYuMoney);

        m_dicHandler.Add(EGMCommand.GM_CreateBenYuanItem, GMCreateBenYuanItem);
        m_dicHandler.Add(EGMCommand.GM_LingBaoPurple, GMCreateLingBaoPointPurple);
        m_dicHandler.Add(EGMCommand.GM_LingBaoOrange, GMCreateLingBaoPointOrange);
        m_dicHandler.Add(EGMCommand.GM_LingBaoRed, GMCreateLingBaoPointRed);
        m_dicHandler.Add(EGMCommand.GM_LingBaoGold, GMCreateLingBaoPointGold);
        m_dicHandler.Add(EGMCommand.GM_JieYuanPoint, GMCreateJieYuanPoint);
        m_dicHandler.Add(EGMCommand.GM_CreateJieYuanItem, GMCreateJieYuanItem);

        m_dicHandler.Add(EGMCommand.GM_XingHun_TeZhiDian, GMAddXingHunTeZhiPoint);
        m_dicHandler.Add(EGMCommand.GM_XingHun_ZhuanJingDian, GMAddXingHunZhuanJingPoint);
        m_dicHandler.Add(EGMCommand.GM_XingHun_CreateTeZhiEquip, GMCreateXingHunTeZhiEquip);
        m_dicHandler.Add(EGMCommand.GM_GongChengPoint, GMAddGongCHengPoint);
        m_dicHandler.Add(EGMCommand.GM_ChiJiPoint, GMAddChiJiPoint);
        m_dicHandler.Add(EGMCommand.GM_ShiLiShop, GMAddGuildMoney);

        m_dicHandler.Add(EGMCommand.GM_ResetExpCopy, GM_ResetExpCopy);
        m_dicHandler.Add(EGMCommand.GM_ResetStarSoulCopy, GM_ResetStarSoulCopy);
        m_dicHandler.Add(EGMCommand.GM_ResetShiLianBossCopy, GM_ResetShiLianBossCopy);
        m_dicHandler.Add(EGMCommand.GM_ResetXiLianBossCopy, GM_ResetXiLianBossCopy);
        m_dicHandler.Add(EGMCommand.GM_ResetDailyMission, GM_ResetDailyMission);
        m_dicHandler.Add(EGMCommand.GM_ResetXueShiBaoKuCopy, GM_ResetXueShiBaoKuCopy);
        m_dicHandler.Add(EGMCommand.GM_ResetShouTaiCopy, GM_ResetShouTaiCopy);
        // This handler sends CG_InheritRewAndState messages rather than a CG_GMCommand.
        m_dicHandler.Add(EGMCommand.GM_Inherit, GM_TheInherit);
        m_dicHandler.Add(EGMCommand.GM_MondayLuckDraw, GM_MondayLuckDraw);
        m_dicHandler.Add(EGMCommand.GM_GlobalRedPacket, GM_GlobalRedPacket);
        m_dicHandler.Add(EGMCommand.GM_ResetBossFirstKill, GM_ResetBossFirstKill);
        m_dicHandler.Add(EGMCommand.GM_ResetKill, GM_ResetKill);
        m_dicHandler.Add(EGMCommand.GM_JuLingGongTimes, GM_ResetJuLingGongTimes);
        m_dicHandler.Add(EGMCommand.GM_JuLingYuTimes, GM_ResetJuLingYuTimes);

        m_dicHandler.Add(EGMCommand.GM_Destiny_AddNatalChart, GM_AddDestiny_NatalChart);
        m_dicHandler.Add(EGMCommand.GM_QingYuanTimes, GM_ResetQingYuanTimes);
        m_dicHandler.Add(EGMCommand.GM_AddMarryLovePoints, GM_AddMarryLovePoints);
        // GM_TipsTest's handler only shows a tip locally, and GM_TipsHotfixTest's handler sends a
        // CG_HotFixTipsTest instead of a GM command.
        m_dicHandler.Add(EGMCommand.GM_TipsTest, GM_TipsTest);
        m_dicHandler.Add(EGMCommand.GM_SelRechargeNum, GM_SelRechargeNum);
        m_dicHandler.Add(EGMCommand.GM_AddHomeBossMoney, GMAddHomeBossMoney);
        m_dicHandler.Add(EGMCommand.GM_Level2PwdForceUnLock, GMLevel2PwdForceUnLock);
        m_dicHandler.Add(EGMCommand.GM_TipsHotfixTest, GM_TipsHotFixTest);
        m_dicHandler.Add(EGMCommand.GM_AddChickenMission, GM_AddChickenMission);
        m_dicHandler.Add(EGMCommand.GM_Bianshen, GM_BianShen);
        m_dicHandler.Add(EGMCommand.GM_YiLuoZhanJingPoint, GMiLuoZhanJingPoint);
        m_dicHandler.Add(EGMCommand.GM_CombatPetCopyScene, GMCombatPetScene);

        m_dicHandler.Add(EGMCommand.GM_ClearCombatPetCopyData, GMClearCombatPetSceneData);
        m_dicHandler.Add(EGMCommand.GM_ShenWangZhanJia1, GM_ShenWangZhanJia1);
        m_dicHandler.Add(EGMCommand.GM_ShenWangZhanJia2, GM_ShenWangZhanJia2);

        m_dicHandler.Add(EGMCommand.GM_WarpetIntegral, GM_WarpetIntegral);
        m_dicHandler.Add(EGMCommand.GM_WarPetArrayLock, GM_WarpetJumpJie);

        m_dicHandler.Add(EGMCommand.GM_ShenWangZhanJiaCs, GM_ShenWangZhanJiaCS);

        m_dicHandler.Add(EGMCommand.GM_GMGMEndLevelSealTask, GM_GMGMEndLevelSealTask);

        m_dicHandler.Add(EGMCommand.GM_ShenWangZhanJiaCsPass, GM_ShenWangZhanJiaCSPass);
        m_dicHandler.Add(EGMCommand.GM_WarPetEquipExp, GM_WarPetEquipExp);
        m_dicHandler.Add(EGMCommand.GM_AddBuildNum, GM_AddBuildNum);
        m_dicHandler.Add(EGMCommand.GM_ResetXingYunData, GM_ResetXingYunData);
        m_dicHandler.Add(EGMCommand.GM_AddBattlefieldMoney, GMAddBattlefieldMoney);
        m_dicHandler.Add(EGMCommand.GM_AddLingGangLingWu, GM_AddLingGangLingWu);
        m_dicHandler.Add(EGMCommand.GM_ResetXuLingCopy, GM_ResetXuLingCopy);
        m_dicHandler.Add(EGMCommand.GM_AddMoneyType, GM_AddMoneyType);
        m_dicHandler.Add(EGMCommand.GM_AddShenZhuangResolve, GMAddShenZhuangJingHua);
        m_dicHandler.Add(EGMCommand.GM_AddShenYuanExp, GMAddPlayerHuaShenExp);
        m_dicHandler.Add(EGMCommand.GMAddProp, GMAddPropValue);
        m_dicHandler.Add(EGMCommand.GM_ClearAllMd, GMClearAllMdValue);
        m_dicHandler.Add(EGMCommand.GM_Drop, GMDrop);
        m_dicHandler.Add(EGMCommand.GM_AddShenYuPoint, GMAddShenYuPoint);
        m_dicHandler.Add(EGMCommand.GM_AddShenYuMoney, GMAddShenYuMoney);
        m_dicHandler.Add(EGMCommand.GM_AddStarCraftMenPiao, GMAddStarCraftMenPiao);
        m_dicHandler.Add(EGMCommand.GM_AddStarCraftJiFen, GMAddStarCraftJiFen);
        m_dicHandler.Add(EGMCommand.GM_ZaldaRa, GMAddZaldaRa);
        // The last two entries act on the client's UI and send nothing to the server.
        m_dicHandler.Add(EGMCommand.GM_CloseMainUI, GMCloseMainUI);
        m_dicHandler.Add(EGMCommand.GM_CloseBaseUI, GMCloseBaseUI);
    }

    // 开启时间控制系统
    public void GMStartDurationSys()
    {
        // Reached from item-list index 9 (添加系統公告). It takes an id and a count from the item
        // labels, and both must be non-empty. int.Parse throws FormatException on non-digit text
        // and OverflowException above 2147483647, in both cases before anything is sent.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddImpact: m_ImpactId is Null or m_ImpactCount is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_StartDurationSys;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        msg.Param2 = int.Parse(itemCountText); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddTowerLayer()
    {
        // Money-list index 18 (通天塔). The single value comes from m_MoneyCount and travels in
        // Param1 as an int.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTowerLayer: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddTowerLayer;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Switch cases pass the enum as int, and it is cast back here. An id missing from m_dicHandler
    /// is silently ignored, and that covers every id when Awake returned early.
    /// </summary>
    private void ProcessGMCommand(int vId)
    {
        GMHandler handler = null;
        if (m_dicHandler.TryGetValue((EGMCommand) vId, out handler))
        {
            handler();
        }
    }
    //重置云购过期数据
    private void GM_ClearYunGouData()
    {
        // Money-list index 22. It sends only the command id and ignores every input label.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ClearYunGouData;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_AddBindYuanBao()
    {
        // Money-list index 17. m_MoneyCount is parsed as an int into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddBindYuanBao: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddBindYuanBao;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void GM_CoerceCompleteCurMissionList()
    {
        // Wired straight to button slot 4 and absent from m_dicHandler. It carries no parameters.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_CoerceCompleteCurMissionList;
        NetworkSystem.Instance.SendMessage(msg);
    }


    private void GMTianQianBuff()
    {
        // Exp-list index 8. The number in m_ExpCount goes to Param1.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMTianQianBuff: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_TianQianBuff;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMStartGuilBattle()
    {
        // Exp-list index 9. The label's contents are never parsed: any non-empty text sets Param1
        // to 1, so typing 0 still sends 1. Empty text leaves Param1 at whatever a new CG_GMCommand
        // holds.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_StartGuildBattle;
        string str = m_ExpCount.text;
        if (!string.IsNullOrEmpty(str))
        {
            msg.Param1 = 1;
        }

        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetPkValue()
    {
        // Exp-list index 7. m_ExpCount is parsed into Param1.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetPkValue: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_SetPkValue;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetVipLvl()
    {
        // Money-list index 7. The level typed in m_MoneyCount goes to Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_SetVipLvl;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    private void GMAddMoney()
    {
        // Money-list index 1. The amount is parsed as a long into Param3, so values past the int
        // range work here. For example, 3000000000 parses, while int.Parse in most sibling
        // handlers would throw OverflowException on it.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddMoney;
        msg.Param3 = long.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 修改领域战积分
    /// </summary>
    private void GMLadderScore()
    {
        // Money-list index 27. m_MoneyCount is parsed into Param1.
        var moneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(moneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMLadderScore: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_LadderScore;
        msg.Param1 = int.Parse(moneyCountStr); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 修改荣誉积分
    /// </summary>
    private void GMLadderHonor()
    {
        // Money-list index 28. m_MoneyCount is parsed into Param1.
        var moneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(moneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMLadderHonor: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_LadderHonor;
        msg.Param1 = int.Parse(moneyCountStr); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 添加装备器灵副本次数
    /// </summary>
    private void GMEquipGhostGongCopyScene()
    {
        // Money-list index 30. The value in m_MoneyCount is a count and goes to Param1.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostGongCopyScene: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_EquipGhostGongCopyScene;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 添加装备器灵副本次数
    /// </summary>
    private void GMEquipGhostYuCopyScene()
    {
        // Money-list index 31. Same layout as the handler above, with its own command id.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostYuCopyScene: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_EquipGhostYuCopyScene;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 添加装备灵攻点数
    /// </summary>
    private void GMEquipGhostGongMoney()
    {
        // Money-list index 32. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostGongMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_EquipGhostGongMoney;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 添加装备灵禦点数
    /// </summary>
    private void GMEquipGhostYuMoney()
    {
        // Money-list index 33. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostYuMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_EquipGhostYuMoney;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 世界杯积分
    /// </summary>
    private void GMWorldCupPoint()
    {
        // Money-list index 29. m_MoneyCount is parsed into Param1.
        var moneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(moneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMLadderHonor: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_WorldCupPoint;
        msg.Param1 = int.Parse(moneyCountStr); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 添加绑银数据
    /// </summary>
    private void GMAddBindMoney()
    {
        // Money-list index 2. Like GMAddMoney, it parses a long into Param3, so amounts above
        // 2147483647 are accepted.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddBindMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddBindMoney;
        msg.Param3 = long.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddYuanBao()
    {
        // Money-list index 3. The amount is parsed as an int into Param1, so it tops out at
        // 2147483647.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddYuanBao: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddYuanBao;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddShenZhuangJingHua()
    {
        // Money-list index 54. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddYuanBao: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddShenZhuangResolve;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddStarSoul()
    {
        // Money-list index 4. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text;//物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddStarSoul: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddStarSoul;
        msg.Param1 = int.Parse(itemIDText);//数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddItem()
    {
        // Item-list indices 1 and 2 both land here, so 裝備 and 道具 send the same message. The item
        // id goes to Param1 and the count to Param2, both as ints.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddItem;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        msg.Param2 = int.Parse(itemCountText); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateBenYuanItem()
    {
        // Item-list index 10. Builds the same GM_AddItem message as GMAddItem, with the id in
        // Param1 and the count in Param2.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateBenYuanItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddItem;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        msg.Param2 = int.Parse(itemCountText); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateJieYuanItem()
    {
        // Item-list index 11. Also builds the GM_AddItem message with the id/count pair from the
        // item labels.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddItem;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        msg.Param2 = int.Parse(itemCountText); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateLingBaoPointPurple()
    {
        // Money-list index 34. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointPurple: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_LingBaoPurple;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateLingBaoPointOrange()
    {
        // Money-list index 35. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointOrange: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_LingBaoOrange;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateLingBaoPointRed()
    {
        // Money-list index 36. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointRed: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_LingBaoRed;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateLingBaoPointGold()
    {
        // Money-list index 37. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointGold: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_LingBaoGold;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCreateJieYuanPoint()
    {
        // Money-list index 38. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_JieYuanPoint;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMiLuoZhanJingPoint()
    {
        // Money-list index 47. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_YiLuoZhanJingPoint;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCombatPetScene()
    {
        // Exp-list index 38. The command id alone is sent, with no input read.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_CombatPetCopyScene;
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    private void GMClearCombatPetSceneData()
    {
        // Exp-list index 39. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ClearCombatPetCopyData;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddGongCHengPoint()
    {
        // Money-list index 41. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GongChengPoint;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddChiJiPoint()
    {
        // Money-list index 42. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateChiJiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ChiJiPoint;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddGuildMoney()
    {
        // Money-list index 43, sent under the GM_ShiLiShop id. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateChiJiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ShiLiShop;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddHomeBossMoney()
    {
        // Money-list index 46. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddHomeBossMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddHomeBossMoney;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ShenWangZhanJia1()
    {
        // Money-list index 48. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddHomeBossMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ShenWangZhanJia1;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_WarpetIntegral()
    {
        // Exp-list index 43. The text is parsed as a long and then cast to int, so values above
        // the int range do not throw. In the default unchecked context only the low 32 bits
        // survive: 4294967297 becomes 1, and 2147483648 becomes -2147483648.
        string itemIDText = m_ExpCount.text; //积分
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.WarpetIntegral: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_WarpetIntegral;
        msg.Param1 = (int) long.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_WarpetJumpJie()
    {
        // Exp-list index 44, sent under GM_WarPetArrayLock. It uses the same long-then-int cast,
        // so out-of-range input wraps instead of throwing.
        string itemIDText = m_ExpCount.text; //积分
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_WarpetJumpJie: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_WarPetArrayLock;
        msg.Param1 = (int) long.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_WarPetEquipExp()
    {
        // Money-list index 50. It reads m_MoneyCount with the long-then-int cast, so 4294967301 is
        // sent as 5.
        string itemIDText = m_MoneyCount.text; //积分
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.WarPetEquipExp: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_WarPetEquipExp;
        msg.Param1 = (int) long.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_AddBuildNum()
    {
        // Money-list index 51. It uses the long-then-int cast on m_MoneyCount.
        string itemIDText = m_MoneyCount.text; //积分
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddBuildNum: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddBuildNum;
        msg.Param1 = (int) long.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddBattlefieldMoney()
    {
        // Money-list index 52. It uses the long-then-int cast on m_MoneyCount.
        string itemIDText = m_MoneyCount.text; //积分
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddBattlefieldMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddBattlefieldMoney;
        msg.Param1 = (int) long.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ShenWangZhanJia2()
    {
        // Money-list index 49. m_MoneyCount is parsed as an int into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddHomeBossMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ShenWangZhanJia2;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ShenWangZhanJiaCS()
    {
        // Exp-list index 40. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ShenWangZhanJiaCs;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ShenWangZhanJiaCSPass()
    {
        // Exp-list index 42. The value in m_ExpCount goes to Param1.
        string itemIDText = m_ExpCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_ShenWangZhanJiaCSPass: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ShenWangZhanJiaCsPass;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_GMGMEndLevelSealTask()
    {
        // Exp-list index 41. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GMGMEndLevelSealTask;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMLevel2PwdForceUnLock()
    {
        // Exp-list index 35. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_Level2PwdForceUnLock;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 添加卡牌
    /// </summary>
    private void GMAddCard()
    {
        // Item-list index 3. The || chain runs left to right: an empty id stops before int.Parse,
        // then an id the card table does not have (GetDataById returns null) is rejected, and only
        // then is an empty count checked. Non-digit id text throws inside the condition itself.
        string itemIDText = m_ItemID.text;//物品ID
        string itemCountText = m_ItemCount.text;//物品数
        if (string.IsNullOrEmpty(itemIDText) || DataInstance<Tab_CardBase>.Instance.GetDataById(int.Parse(itemIDText)) == null || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddCard: m_ItemID is not exist or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddCard;
        msg.Param1 = int.Parse(itemIDText);        //卡牌ID
        msg.Param2 = int.Parse(itemCountText);          //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddImpact()
    {
        // Item-list index 4. The impact id goes to Param1 and the count to Param2.
        string itemIDText = m_ItemID.text;//物品ID
        string itemCountText = m_ItemCount.text;//物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddImpact: m_ImpactId is Null or m_ImpactCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddImpact;
        msg.Param1 = int.Parse(itemIDText);        //道具ID
        msg.Param2 = int.Parse(itemCountText);          //数量
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddCardScore()
    {
        // Money-list index 11. m_MoneyCount is read without an empty check, so empty or non-digit
        // text makes int.Parse throw before anything is sent.
        string itemIDText = m_MoneyCount.text;//物品ID

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddCardScore;
        msg.Param1 = int.Parse(itemIDText);        //卡牌ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddChivalrous()
    {
        // Money-list index 12. It has no empty check, so empty text throws in int.Parse.
        string itemIDText = m_MoneyCount.text;//物品ID

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddChivalrous;
        msg.Param1 = int.Parse(itemIDText);        //卡牌ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddGuildCapital()
    {
        // Money-list index 13. It sends only when the player's GuildId is positive; otherwise it
        // does nothing and logs nothing. The amount itself is parsed without an empty check.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            string itemIDText = m_MoneyCount.text;//物品ID

            CG_GMCommand msg = new CG_GMCommand();
            msg.CommandId = (int) EGMCommand.GM_AddGuildCapital;
            msg.Param1 = int.Parse(itemIDText);        //卡牌ID
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    private void GMAddGuildBattleWS()
    {
        // Money-list index 21. It uses the same guild gate as GMAddGuildCapital.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            string itemIDText = m_MoneyCount.text;//物品ID

            CG_GMCommand msg = new CG_GMCommand();
            msg.CommandId = (int) EGMCommand.GM_AddGuildBattleWS;
            msg.Param1 = int.Parse(itemIDText);        //卡牌ID
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    private void GMAddGuildDividend()
    {
        // Money-list index 14. It uses the same guild gate and unchecked parse.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            string itemIDText = m_MoneyCount.text;//物品ID

            CG_GMCommand msg = new CG_GMCommand();
            msg.CommandId = (int) EGMCommand.GM_AddGuildDividend;
            msg.Param1 = int.Parse(itemIDText);        //卡牌ID
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    private void GMAddPvpMoney()
    {
        // Money-list index 15. m_MoneyCount is parsed without an empty check.
        string itemIDText = m_MoneyCount.text;//物品ID

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddPvpMoney;
        msg.Param1 = int.Parse(itemIDText);        //卡牌ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddGuildContribution()
    {
        // Money-list index 16. m_MoneyCount is parsed without an empty check.
        string itemIDText = m_MoneyCount.text;//物品ID

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddGuildContribution;
        msg.Param1 = int.Parse(itemIDText);        //卡牌ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMCloseMainUI()
    {
        // Exp-list index 49, client-only. It closes this panel and then the main UI, sets the
        // NameBoard hide mask through ObjManager, and raises PlayerDataPool.IsClosingAllUIByGM,
        // which this class never resets.
        UIManager.CloseUI(UIInfo.GMPanel);
        UIManager.CloseMainUI();
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, true, false);
        GameManager.gameManager.PlayerDataPool.IsClosingAllUIByGM = true;
    }

    private void GMCloseBaseUI()
    {
        // Exp-list index 50. It closes this panel and fires Event_CloseBaseUIOnMainUIDebugGM, so
        // what else closes depends on that event's listeners.
        UIManager.CloseUI(UIInfo.GMPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBaseUIOnMainUIDebugGM);
    }

    private void GMAddPlayerExp()
    {
        // Exp-list index 1. The experience is parsed as a long into Param3, so values above
        // 2147483647 are accepted.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPlayerExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddPlayerExp;
        msg.Param3 = long.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddPlayerHuaShenExp()
    {
        // Exp-list index 47, sent as GM_AddShenYuanExp. The value is parsed as a long into Param3.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPlayerExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddShenYuanExp;
        msg.Param3 = long.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddRealmExp()
    {
        // Exp-list index 2. m_ExpCount is parsed as an int into Param1.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddRealmExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddRealmExp;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetCuiTiLvl()
    {
        // Exp-list index 4. The level in m_ExpCount goes to Param1.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetCuiTiLvl: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_SetCuiTiLvl;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMChangeScene()
    {
        // GM_ChangeScene is registered to this method, but picking from the scene list sends its
        // own GM_ChangeScene in GMBtnOnClick_ChangeScene and does not come through here. This path
        // needs m_TargetSceneInfo assigned beforehand.
        if (m_TargetSceneInfo == null)
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeScene: m_TargetSceneInfo is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ChangeScene;
        // The scene id goes in Param1 and the entry x and z, cast to int, go in Param2 and Param3.
        msg.Param1 = m_TargetSceneInfo.GetId();
        msg.Param2 = (int) m_TargetSceneInfo.Entry_x;
        msg.Param3 = (int) m_TargetSceneInfo.Entry_z;

        NetworkSystem.Instance.SendMessage(msg);

        // Cleared after sending, so a second call without a new target logs an error and sends
        // nothing.
        m_TargetSceneInfo = null;
    }

    public void CloseBtnOnClick()
    {
        // Button slot 0. It closes the whole GM panel through UIManager, not just the pop-up list.
        UIManager.CloseUI(UIInfo.GMPanel);
    }


    /// <summary>
    /// 购买道具
    /// </summary>
    /// <param name="id">道具ID</param>
    /// <param name="count">数量</param>
    public static void BuyItem(int id, int count)
    {
        // Static, so other code can grant items without an open panel or Instance. It uses the
        // same GM_AddItem layout as GMAddItem, with no checks on id or count.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddItem;
        msg.Param1 = id;
        msg.Param2 = count;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 购买绑银
    /// </summary>
    /// <param name="count">数量</param>
    public static void BuyBindMoney(int count)
    {
        // The count travels as an int in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddBindMoney;
        msg.Param1 = count;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 购买卡牌
    /// </summary>
    /// <param name="cardId">道具ID</param>
    /// <param name="count">数量</param>
    public static void BuyCard(int cardId, int count)
    {
        // The card id is sent without the card-table lookup that GMAddCard does.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddCard;
        msg.Param1 = cardId;
        msg.Param2 = count;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetMission()
    {
        // Convert.ToInt32 throws FormatException on empty or non-digit text. SetMissionSchedule
        // filters out only the empty case.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_SetMission;
        msg.Param1 = Convert.ToInt32(m_MissionInput.text);
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMSetVitality()
    {
        // Money-list index 5. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVitality: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_SetVitality;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddTeamMoney()
    {
        // Money-list index 6. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddTeamMoney;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddPetPoint()
    {
        // Money-list index 10. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPetPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddPetPoint;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddRuneExp()
    {
        // Money-list index 19. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_RuneExp;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddRuneSpar()
    {
        // Money-list index 20. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_RuneSpar;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddJuHunExp()
    {
        // Money-list index 23. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_JuHunExp;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddJuHunStone()
    {
        // Money-list index 24. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_JuHunStone;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddJuHunSpar()
    {
        // Money-list index 25. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_JuHunSpar;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetAchievement()
    {
        // Not in m_dicHandler; it is reached only through SetAchievement from button slot 6.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_SetAchievement;
        // Convert.ToInt32 throws on non-digit text before the table lookup runs.
        msg.Param1 = Convert.ToInt32(m_AchievementId.text);
        // Param3 is the achievement's goal count from the table, so the server receives the target
        // value itself. An id missing from the table is logged and nothing is sent.
        var achievementData = DataInstance<Tab_AchievementBase>.Instance.GetDataById(msg.Param1);
        if (achievementData == null)
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetAchievement: achievement id is not exist");
            return;
        }
        msg.Param3 = achievementData.GoalNum;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetFunctionAllOpen()
    {
        // Exp-list index 5. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_FunctionOPen;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMOpenAssignFunction()
    {
        // Exp-list index 6. m_ExpCount is parsed with no empty check, so empty text throws
        // FormatException.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_OpenAssignFunction;
        msg.Param1 = int.Parse(m_ExpCount.text);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddRetroactiveTimes()
    {
        // Money-list index 8. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddRetroactiveTimes;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddPrizeDrawTimes()
    {
        // Money-list index 9. m_MoneyCount is parsed into Param1.
        string str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddPrizeDrawTimes;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddNpc()
    {
        // Item-list index 5. The NPC id is taken from m_ItemID, not m_NpcID, into Param1, and
        // m_ItemCount is ignored.
        string str = m_ItemID.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddNPC;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMStartQuestionAcitivity()
    {
        // Exp-list index 10. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_StartQuestionActivity;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMRefreshWish()
    {
        // Exp-list index 11. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_RefreshWishCount;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMRefreshFreeWish()
    {
        // Exp-list index 12. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_RefreshFreeWish;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddPassiveSkill()
    {
        // Item-list index 6. The skill id comes from m_ItemID and is parsed with no empty check.
        string str = m_ItemID.text;
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddPassiveSkill;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMRemovePassiveSkill()
    {
        // Item-list index 7. The skill id comes from m_ItemID and is parsed with no empty check.
        string str = m_ItemID.text;
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_RemovePassiveSkill;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddLadderArtifact()
    {
        // Item-list index 8. The id goes to Param1 and the count to Param2.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddLadderArtifact: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddLadderArtifact;
        msg.Param1 = int.Parse(itemIDText);
        msg.Param2 = int.Parse(itemCountText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RefreshWorldBossKillCount()
    {
        // Exp-list index 13. It is public but sends only the command id.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_RefreshWorldBossKillCount;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMSetPlayerHp()
    {
        // Exp-list index 14. The value is parsed as a long into Param3.
        string str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPlayerExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_UserHp;
        msg.Param3 = long.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMFulAp()
    {
        // Exp-list index 15. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_FullAP;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMChangeJob()
    {
        // Exp-list index 16. The value in m_ExpCount goes to Param1.
        var str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeJob: m_Level is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ChangeJob;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMChangeMenPai()
    {
        // Exp-list index 18. The value in m_ExpCount goes to Param1.
        var str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeMenPai: menpai is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ChangeMenPai;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ClearUpBag()
    {
        // Exp-list index 19. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ClearUpBag;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMStartActivity()
    {
        // Money-list index 26. The value in m_MoneyCount goes to Param1.
        var str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeActivity: Activity is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_StartActivity;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddXingHunTeZhiPoint()
    {
        // Money-list index 39. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_XingHun_TeZhiDian;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddXingHunZhuanJingPoint()
    {
        // Money-list index 40. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_XingHun_ZhuanJingDian;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddShenYuPoint()
    {
        // Money-list index 55. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddShenYuPoint;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMAddShenYuMoney()
    {
        // Money-list index 56. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddShenYuMoney;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMAddStarCraftMenPiao()
    {
        // Money-list index 57. m_MoneyCount is parsed into Param1.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddStarCraftMenPiao;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMAddStarCraftJiFen()
    {
        // Item-list index 19. The value from m_ItemID goes to Param1 and the value from
        // m_ItemCount to Param2.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddStarCraftJiFen: m_ItemID is Null or m_ItemCount is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddStarCraftJiFen;
        msg.Param1 = int.Parse(itemIDText);        //道具ID
        msg.Param2 = int.Parse(itemCountText);          //数量
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMCreateXingHunTeZhiEquip()
    {
        // Item-list index 12. The equipment id goes to Param1 and the count to Param2.
        string itemIDText = m_ItemID.text;//物品ID
        string itemCountText = m_ItemCount.text;//物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_XingHun_CreateTeZhiEquip;
        msg.Param1 = int.Parse(itemIDText);        //道具ID
        msg.Param2 = int.Parse(itemCountText);          //数量
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMAddZaldaRa()
    {
        // Registered under GM_ZaldaRa. It reads m_MoneyCount into Param1.
        var moneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(moneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddZaldaRa: Activity is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ZaldaRa;
        msg.Param1 = int.Parse(moneyCountStr);
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置收集副本
    private void GM_ResetExpCopy()
    {
        // Exp-list index 20. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetExpCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置星魂副本
    private void GM_ResetStarSoulCopy()
    {
        // Exp-list index 21. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetStarSoulCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置试炼秘境副本
    private void GM_ResetShiLianBossCopy()
    {
        // Exp-list index 22. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetShiLianBossCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置洗炼秘境副本
    private void GM_ResetXiLianBossCopy()
    {
        // Exp-list index 25. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetXiLianBossCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置学时宝库副本
    private void GM_ResetXueShiBaoKuCopy()
    {
        // Exp-list index 26. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetXueShiBaoKuCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置兽台
    private void GM_ResetShouTaiCopy()
    {
        // Exp-list index 27. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetShouTaiCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    //神主传承
    private void GM_TheInherit()
    {
        // Exp-list index 28. The parsed section is written into the local InheritData before
        // anything is sent, so the client's value changes whatever the server replies. Empty or
        // non-digit text throws in int.Parse first and changes nothing.
        var sectionIdStr = m_ExpCount.text;
        GameManager.gameManager.PlayerDataPool.InheritData.SectionId = int.Parse(sectionIdStr);
        var currentId = GameManager.gameManager.PlayerDataPool.InheritData.SectionId;
        CG_InheritRewAndState msg = new CG_InheritRewAndState();
        // Type 1 carries the chosen section itself.
        msg.Type = 1;
        msg.SectionId = currentId;
        NetworkSystem.Instance.SendMessage(msg);

        // Then one Type 2 message goes out for every third section below currentId - 2, starting
        // at 0. For section 10, currentId becomes 8 and messages go out for 0, 3 and 6. Section 3
        // sends only 0, and sections of 2 or less send none.
        currentId -= 2;
        for (int i = 0; i < currentId; i += 3)
        {
            CG_InheritRewAndState msg1 = new CG_InheritRewAndState();
            msg1.Type = 2;
            msg1.SectionId = i;
            NetworkSystem.Instance.SendMessage(msg1);
        }
    }

    //周一狂欢
    private void GM_MondayLuckDraw()
    {
        // Exp-list index 29. m_ExpCount is parsed with no empty check.
        var luckDrawNumStr = m_ExpCount.text;
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_MondayLuckDraw;
        msg.Param1 = int.Parse(luckDrawNumStr);
        NetworkSystem.Instance.SendMessage(msg);
    }

    //全服红包
    private void GM_GlobalRedPacket()
    {
        // Exp-list index 30. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_GlobalRedPacket;
        NetworkSystem.Instance.SendMessage(msg);
    }

    //重置Boss首杀
    private void GM_ResetBossFirstKill()
    {
        // Exp-list index 31. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetBossFirstKill;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置靈攻秘境
    private void GM_ResetJuLingGongTimes()
    {
        // Exp-list index 32. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_JuLingGongTimes;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置靈禦秘境
    private void GM_ResetJuLingYuTimes()
    {
        // Exp-list index 33. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_JuLingYuTimes;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置日常任务
    private void GM_ResetDailyMission()
    {
        // Exp-list index 23. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetDailyMission;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重置周常任务
    private void GM_ResetKill()
    {
        // Exp-list index 24. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetKill;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 重周常任务
    private void GM_ResetWeeklyMission()
    {
        // Sends the same GM_ResetKill id as GM_ResetKill above.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ResetKill;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_AddDestiny_NatalChart()
    {
        // Item-list index 13. Only the fragment id is sent, and m_ItemCount is ignored.
        var itemIDText = m_ItemID.text;
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("沒填碎片ID");
            return;
        }

        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_Destiny_AddNatalChart;
        msg.Param1 = int.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    //重置情緣副本刷新時間
    private void GM_ResetQingYuanTimes()
    {
        // Exp-list index 34. The command id alone is sent.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_QingYuanTimes;
        NetworkSystem.Instance.SendMessage(msg);
    }

    //添加完美情人熱戀點
    private void GM_AddMarryLovePoints()
    {
        // Money-list index 44. m_MoneyCount is parsed into Param1.
        var str = m_MoneyCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.AddMarryLovePoints is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_AddMarryLovePoints;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    //Tips測試
    private void GM_TipsTest()
    {
        // Item-list index 14, client-only. It shows the tip with the typed id locally through
        // MessageTipManager and sends nothing.
        var gmText = m_ItemID.text;
        if (string.IsNullOrEmpty(gmText))
        {
            LogModule.ErrorLog("沒填TipsID");
            return;
        }
        MessageTipManager.ShowTips(int.Parse(gmText));
    }

    private void GM_TipsHotFixTest()
    {
        // Item-list index 15. It sends a dedicated CG_HotFixTipsTest message with only TipsID set.
        var gmText = m_ItemID.text;
        if (string.IsNullOrEmpty(gmText))
        {
            LogModule.ErrorLog("沒填TipsID");
            return;
        }

        var id = int.Parse(gmText);
        var msg = new CG_HotFixTipsTest();
        msg.TipsID = id;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_AddMoneyType()
    {
        // Item-list index 16. The currency type id from m_ItemID goes to Param1 and the amount to
        // Param2, both as ints.
        string itemIDText = m_ItemID.text; //物品ID
        string itemCountText = m_ItemCount.text; //物品数
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddMoneyType: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddMoneyType;
        msg.Param1 = int.Parse(itemIDText); //道具ID
        msg.Param2 = int.Parse(itemCountText); //数量
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void GMAddPropValue()
    {
        // Item-list index 17. The attribute id goes to Param1 and the amount to Param2.
        string itemIDText = m_ItemID.text;    //屬性ID
        string itemCountText = m_ItemCount.text; //屬性增加的數量
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddProp: m_PropID is Null or m_PropCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GMAddProp;
        msg.Param1 = int.Parse(itemIDText);
        msg.Param2 = int.Parse(itemCountText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GMClearAllMdValue()
    {
        // Exp-list index 48. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_ClearAllMd;
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    //掉落模組
    private void GMDrop()
    {
        // Item-list index 18. The drop id goes to Param1 and the count to Param2.
        string itemIDText = m_ItemID.text; //掉落物品ID
        string itemCountText = m_ItemCount.text;  //掉落數量
        if (string.IsNullOrEmpty(itemIDText) || string.IsNullOrEmpty(itemCountText))
        {
            LogModule.ErrorLog("GMPanelLogic.GMDrop: m_DropID is Null or m_DropCount is Null");
            return;
        }
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_Drop;
        msg.Param1 = int.Parse(itemIDText);
        msg.Param2 = int.Parse(itemCountText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    //重置累充數據
    private void GM_SelRechargeNum()
    {
        // Money-list index 45. It reads no input and sends only the command id.
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_SelRechargeNum;
        NetworkSystem.Instance.SendMessage(msg);
    }

    //添加小雞大作戰副本任務
    private void GM_AddChickenMission()
    {
        // Exp-list index 36. The value in m_ExpCount goes to Param1.
        var str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.AddMarryLovePoints is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_AddChickenMission;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    //添加靈罡悟靈點數
    private void GM_AddLingGangLingWu()
    {
        // Money-list index 53. It uses the long-then-int cast, so out-of-range input wraps rather
        // than throws.
        string itemIDText = m_MoneyCount.text; //物品ID
        if (string.IsNullOrEmpty(itemIDText))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddLingGangLingWu: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_AddLingGangLingWu;
        msg.Param1 = (int) long.Parse(itemIDText);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_BianShen()
    {
        // Exp-list index 37. The value in m_ExpCount goes to Param1.
        var str = m_ExpCount.text;
        if (string.IsNullOrEmpty(str))
        {
            LogModule.ErrorLog("GMPanelLogic.AddMarryLovePoints is Null");
            return;
        }
        var msg = new CG_GMCommand();
        msg.CommandId = (int)EGMCommand.GM_Bianshen;
        msg.Param1 = int.Parse(str);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ResetXingYunData()
    {
        // Exp-list index 45. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ResetXingYunData;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GM_ResetXuLingCopy()
    {
        // Exp-list index 46. The command id alone is sent.
        CG_GMCommand msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_ResetXuLingCopy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// GM唤起界面
    /// </summary>
    public void GMBtnOnClick()
    {
        // Opens the GM panel through UIManager. InitInspector does not wire it to any button.
        UIManager.ShowUI(UIInfo.GMPanel);
    }

    /// <summary>
    /// 新手指引完成
    /// </summary>
    public void GreenHandDoneBtnOnClick()
    {
        // The tutorial buttons all send GM_GreenHand and differ only in the EClientCmd value
        // placed in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandDone;
        NetworkSystem.Instance.SendMessage(msg);

        // Destroys the object this component sits on right after sending. Unity performs the
        // destruction later in the frame, which also runs OnDestroy and so OnDisable.
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 新手指引普通攻击
    /// </summary>
    public void GreenHandAttackBtnOnClick()
    {
        // Same message shape, with the attack command in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandAttack;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 新手指引释放技能
    /// </summary>
    public void GreenHandSkillBtnOnClick()
    {
        // Same message shape, with the skill command in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandSkill;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 新手指引加满血
    /// </summary>
    public void GreenHandBloodBtnOnClick()
    {
        // Same message shape, with the refill-blood command in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandBlood;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void GreenHandSkill2BtnOnClick()
    {
        // Same message shape, with the second skill command in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandSkill2;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void GreenHandSkill3BtnOnClick()
    {
        // Same message shape, with the third skill command in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandSkill3;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void GreenHandSkill4BtnOnClick()
    {
        // Same message shape, with the fourth skill command in Param1.
        var msg = new CG_GMCommand();
        msg.CommandId = (int) EGMCommand.GM_GreenHand;
        msg.Param1 = (int) EClientCmd.ClientCmd_GreenHandSkill4;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void MoneyGMeBtnOnClick()
    {
        // Button slot 11. It shows the pop-up and refills it with the money names; picking a row
        // then calls GMBtnOnClcik_Money.
        ShowSubPanel();
        UpdateGMItemList(m_MoneyTypeList, EGMType.Type_Money);
    }

    private void GMBtnOnClcik_Money(GameObject vObj)
    {
        // Fetches the GMItem that UpdateGMItemList attached to the row, and its GMName becomes the
        // stored money selection.
        var gmItem = CheckAndAddComp<GMItem>(vObj);
        m_GMMoneyStr = gmItem.GMName;
        m_GMMoneyLabel.text = m_GMMoneyStr;
        CloseSubPanel();
    }

    public void MoneyTypeBtnOnClick()
    {
        // Button slot 5. Nothing happens until a money entry has been picked.
        if (string.IsNullOrEmpty(m_GMMoneyStr))
        {
            return;
        }

        // The stored name is mapped back to its list position, and the case numbers equal
        // positions in m_MoneyTypeNames. A name not in the list gives -1 and the prompt gives 0;
        // both fall to the default error log.
        var selectIndex = FindIndex(m_MoneyTypeList, m_GMMoneyStr);
        switch (selectIndex)
        {
            case 1:
                ProcessGMCommand((int)EGMCommand.GM_AddMoney);
                break;
            case 2:
                ProcessGMCommand((int)EGMCommand.GM_AddBindMoney);
                break;
            case 3:
                ProcessGMCommand((int)EGMCommand.GM_AddYuanBao);
                break;
            case 4:
                ProcessGMCommand((int)EGMCommand.GM_AddStarSoul);
                break;
            case 5:
                ProcessGMCommand((int)EGMCommand.GM_SetVitality);
                break;
            case 6:
                ProcessGMCommand((int)EGMCommand.GM_AddTeamMoney);
                break;
            case 7:
                ProcessGMCommand((int)EGMCommand.GM_SetVipLvl);
                break;
            case 8:
                ProcessGMCommand((int)EGMCommand.GM_AddRetroactiveTimes);
                break;
            case 9:
                ProcessGMCommand((int)EGMCommand.GM_AddPrizeDrawTimes);
                break;
            case 10:
                ProcessGMCommand((int)EGMCommand.GM_AddPetPoint);
                break;
            case 11:
                ProcessGMCommand((int)EGMCommand.GM_AddCardScore);
                break;
            case 12:
                ProcessGMCommand((int)EGMCommand.GM_AddChivalrous);
                break;
            case 13:
                ProcessGMCommand((int)EGMCommand.GM_AddGuildCapital);
                break;
            case 14:
                ProcessGMCommand((int)EGMCommand.GM_AddGuildDividend);
                break;
            case 15:
                ProcessGMCommand((int)EGMCommand.GM_AddPvpMoney);
                break;
            case 16:
                ProcessGMCommand((int)EGMCommand.GM_AddGuildContribution);
                break;
            case 17:
                ProcessGMCommand((int)EGMCommand.GM_AddBindYuanBao);
                break;
            case 18:
                ProcessGMCommand((int)EGMCommand.GM_AddTowerLayer);
                break;
            case 19:
                ProcessGMCommand((int)EGMCommand.GM_RuneExp);
                break;
            case 20:
                ProcessGMCommand((int)EGMCommand.GM_RuneSpar);
                break;
            case 21:
                ProcessGMCommand((int)EGMCommand.GM_AddGuildBattleWS);
                break;
            case 22:
                ProcessGMCommand((int)EGMCommand.GM_ClearYunGouData);
                break;
            case 23:
                ProcessGMCommand((int)EGMCommand.GM_JuHunExp);
                break;
            case 24:
                ProcessGMCommand((int)EGMCommand.GM_JuHunStone);
                break;
            case 25:
                ProcessGMCommand((int)EGMCommand.GM_JuHunSpar);
                break;
            case 26:
                ProcessGMCommand((int)EGMCommand.GM_StartActivity);
                break;
            case 27:
                ProcessGMCommand((int)EGMCommand.GM_LadderScore);
                break;
            case 28:
                ProcessGMCommand((int)EGMCommand.GM_LadderHonor);
                break;
            case 29:
                ProcessGMCommand((int)EGMCommand.GM_WorldCupPoint);
                break;
            case 30:
                ProcessGMCommand((int)EGMCommand.GM_EquipGhostGongCopyScene);
                break;
            case 31:
                ProcessGMCommand((int)EGMCommand.GM_EquipGhostYuCopyScene);
                break;
            case 32:
                ProcessGMCommand((int)EGMCommand.GM_EquipGhostGongMoney);
                break;
            case 33:
                ProcessGMCommand((int)EGMCommand.GM_EquipGhostYuMoney);
                break;
            case 34:
                ProcessGMCommand((int)EGMCommand.GM_LingBaoPurple);
                break;
            case 35:
                ProcessGMCommand((int)EGMCommand.GM_LingBaoOrange);
                break;
            case 36:
                ProcessGMCommand((int)EGMCommand.GM_LingBaoRed);
                break;
            case 37:
                ProcessGMCommand((int)EGMCommand.GM_LingBaoGold);
                break;
            case 38:
                ProcessGMCommand((int)EGMCommand.GM_JieYuanPoint);
                break;
            case 39:
                ProcessGMCommand((int)EGMCommand.GM_XingHun_TeZhiDian);
                break;
            case 40:
                ProcessGMCommand((int)EGMCommand.GM_XingHun_ZhuanJingDian);
                break;
            case 41:
                ProcessGMCommand((int)EGMCommand.GM_GongChengPoint);
                break;
            case 42:
                ProcessGMCommand((int)EGMCommand.GM_ChiJiPoint);
                break;
            case 43:
                ProcessGMCommand((int)EGMCommand.GM_ShiLiShop);
                break;
            case 44:
                ProcessGMCommand((int)EGMCommand.GM_AddMarryLovePoints);
                break;
            case 45:
                ProcessGMCommand((int)EGMCommand.GM_SelRechargeNum);
                break;
            case 46:
                ProcessGMCommand((int)EGMCommand.GM_AddHomeBossMoney);
                break;
            case 47:
                ProcessGMCommand((int)EGMCommand.GM_YiLuoZhanJingPoint);
                break;
            case 48:
                ProcessGMCommand((int)EGMCommand.GM_ShenWangZhanJia1);
                break;
            case 49:
                ProcessGMCommand((int)EGMCommand.GM_ShenWangZhanJia2);
                break;
            case 50:
                ProcessGMCommand((int)EGMCommand.GM_WarPetEquipExp);
                break;
            case 51:
                ProcessGMCommand((int)EGMCommand.GM_AddBuildNum);
                break;
            case 52:
                ProcessGMCommand((int)EGMCommand.GM_AddBattlefieldMoney);
                break;
            case 53:
                ProcessGMCommand((int)EGMCommand.GM_AddLingGangLingWu);
                break;
            case 54:
                ProcessGMCommand((int)EGMCommand.GM_AddShenZhuangResolve);
                break;
            case 55:
                ProcessGMCommand((int)EGMCommand.GM_AddShenYuPoint);
                break;
            case 56:
                ProcessGMCommand((int)EGMCommand.GM_AddShenYuMoney);
                break;
            case 57:
                ProcessGMCommand((int)EGMCommand.GM_AddStarCraftMenPiao);
                break;
            default:
                LogModule.ErrorLog("GMPanelLogic.MoneyTypeBtnOnClick: index is Error");
                break;
        }
    }

    public void ChangeSceneGMBtnOnClcik()
    {
        // Button slot 9. It fills the pop-up with the scene names collected in Awake.
        ShowSubPanel();
        UpdateGMItemList(m_ChangScenList, EGMType.Type_ChangeScene);
    }

    private void GMBtnOnClick_ChangeScene(GameObject vObj)
    {
        // Unlike the other pick callbacks, this one acts at once, so scenes have no separate
        // execute step.
        var gmItem = CheckAndAddComp<GMItem>(vObj);
        m_GMChangeSceneStr = gmItem.GMName;
        m_GMChangeSceneLabel.text = m_GMChangeSceneStr;

        int scenId = -1;
        var scenDataList = DataInstance<Tab_SceneClass>.Instance.ListData;
        // Linear search of the scene table by name. The first match sends its SceneID in Param1
        // only, without the entry coordinates that GMChangeScene adds, and closes the whole panel.
        // With no match nothing is sent and the pop-up stays open.
        for (int i = 0; i < scenDataList.Count; i++)
        {
            Tab_SceneClass scenData = scenDataList[i];
            if (m_GMChangeSceneStr.Equals(scenData.Name))
            {
                scenId = scenData.SceneID;
                var msg = new CG_GMCommand();
                msg.CommandId = (int) EGMCommand.GM_ChangeScene;
                msg.Param1 = scenId;
                NetworkSystem.Instance.SendMessage(msg);
                UIManager.CloseUI(UIInfo.GMPanel);
                break;
            }
        }
    }

    public void ItemGMeBtnOnClick()
    {
        // Button slot 10. It fills the pop-up with the item category names.
        ShowSubPanel();
        UpdateGMItemList(m_ItemTypeList, EGMType.Type_Item);
    }

    private void GMBtnOnClcik_Item(GameObject vObj)
    {
        var gmItem = CheckAndAddComp<GMItem>(vObj);
        m_GMItemStr = gmItem.GMName;
        m_GMItemLabel.text = m_GMItemStr;
        CloseSubPanel();
    }

    public void ItemTypeBtnOnClick()
    {

        // Button slot 2. It does nothing until an item entry has been picked.
        if (string.IsNullOrEmpty(m_GMItemStr))
        {
            return;
        }

        // Cases follow m_ItemTypeNames positions. Cases 1 and 2 share GM_AddItem, and case 9
        // (添加系統公告) runs GM_StartDurationSys.
        var selectIndex = FindIndex(m_ItemTypeList, m_GMItemStr);
        switch (selectIndex)
        {
            case 1:
            case 2:
                ProcessGMCommand((int)EGMCommand.GM_AddItem);
                break;
            case 3:
                ProcessGMCommand((int)EGMCommand.GM_AddCard);
                break;
            case 4:
                ProcessGMCommand((int)EGMCommand.GM_AddImpact);
                break;
            case 5:
                ProcessGMCommand((int)EGMCommand.GM_AddNPC);
                break;
            case 6:
                ProcessGMCommand((int)EGMCommand.GM_AddPassiveSkill);
                break;
            case 7:
                ProcessGMCommand((int)EGMCommand.GM_RemovePassiveSkill);
                break;
            case 8:
                ProcessGMCommand((int)EGMCommand.GM_AddLadderArtifact);
                break;
            case 9:
                ProcessGMCommand((int)EGMCommand.GM_StartDurationSys);
                break;
            case 10:
                ProcessGMCommand((int)EGMCommand.GM_CreateBenYuanItem);
                break;
            case 11:
                ProcessGMCommand((int)EGMCommand.GM_CreateJieYuanItem);
                break;
            case 12:
                ProcessGMCommand((int)EGMCommand.GM_XingHun_CreateTeZhiEquip);
                break;
            case 13:
                ProcessGMCommand((int)EGMCommand.GM_Destiny_AddNatalChart);
                break;
            case 14:
                ProcessGMCommand((int)EGMCommand.GM_TipsTest);
                break;
            case 15:
                ProcessGMCommand((int)EGMCommand.GM_TipsHotfixTest);
                break;
            case 16:
                ProcessGMCommand((int)EGMCommand.GM_AddMoneyType);
                break;
            case 17:
                ProcessGMCommand((int)EGMCommand.GMAddProp);
                break;
            case 18:
                ProcessGMCommand((int)EGMCommand.GM_Drop);
                break;
            case 19:
                ProcessGMCommand((int)EGMCommand.GM_AddStarCraftJiFen);
                break;
            default:
                LogModule.ErrorLog("GMPanelLogic.ItemTypeBtnOnClick: index is Error");
                break;
        }
    }

    public void ExpGMeBtnOnClick()
    {
        // Button slot 8. It fills the pop-up with the exp category names.
        ShowSubPanel();
        UpdateGMItemList(m_ExpTypeList, EGMType.Type_Exp);
    }

    private void GMBtnOnClcik_Exp(GameObject vObj)
    {
        var gmItem = CheckAndAddComp<GMItem>(vObj);
        m_GMExpStr = gmItem.GMName;
        m_GMExpLabel.text = m_GMExpStr;
        CloseSubPanel();
    }

    public void ExpTypeBtnOnClick()
    {
        // Button slot 1. It does nothing until an exp entry has been picked.
        if (string.IsNullOrEmpty(m_GMExpStr))
        {
            return;
        }

        // Cases follow m_ExpTypeNames positions. Indices -1 and 0 fall to the default error log.
        var selectIndex = FindIndex(m_ExpTypeList, m_GMExpStr);
        switch (selectIndex)
        {
            case 1:
                ProcessGMCommand((int) EGMCommand.GM_AddPlayerExp);
                break;
            case 2:
                ProcessGMCommand((int) EGMCommand.GM_AddRealmExp);
                break;
            case 3:
                break;
            case 4:
                ProcessGMCommand((int) EGMCommand.GM_SetCuiTiLvl);
                break;
            case 5:
                ProcessGMCommand((int) EGMCommand.GM_FunctionOPen);
                break;
            case 6:
                ProcessGMCommand((int) EGMCommand.GM_OpenAssignFunction);
                break;
            case 7:
                ProcessGMCommand((int) EGMCommand.GM_SetPkValue);
                break;
            case 8:
                ProcessGMCommand((int) EGMCommand.GM_TianQianBuff);
                break;
            case 9:
                ProcessGMCommand((int)EGMCommand.GM_StartGuildBattle);
                break;
            case 10:
                ProcessGMCommand((int)EGMCommand.GM_StartQuestionActivity);
                break;
            case 11:
                ProcessGMCommand((int)EGMCommand.GM_RefreshWishCount);
                break;
            case 12:
                ProcessGMCommand((int)EGMCommand.GM_RefreshFreeWish);
                break;
            case 13:
                ProcessGMCommand((int)EGMCommand.GM_RefreshWorldBossKillCount);
                break;
            case 14:
                ProcessGMCommand((int)EGMCommand.GM_UserHp);
                break;
            case 15:
                ProcessGMCommand((int)EGMCommand.GM_FullAP);
                break;
            case 16:
                ProcessGMCommand((int)EGMCommand.GM_ChangeJob);
                break;
            case 17:
                // Index 17 (支付) restarts the application through PushNotificationConnector instead
                // of sending a GM command.
                PushNotificationConnector.restartApp();
                break;
            case 18:
                ProcessGMCommand((int)EGMCommand.GM_ChangeMenPai);
                break;
            case 19:
                ProcessGMCommand((int)EGMCommand.GM_ClearUpBag);
                break;
            case 20:
                ProcessGMCommand((int)EGMCommand.GM_ResetExpCopy);
                break;
            case 21:
                ProcessGMCommand((int)EGMCommand.GM_ResetStarSoulCopy);
                break;
            case 22:
                ProcessGMCommand((int)EGMCommand.GM_ResetShiLianBossCopy);
                break;
            case 23:
                ProcessGMCommand((int)EGMCommand.GM_ResetDailyMission);
                break;
            case 24:
                ProcessGMCommand((int)EGMCommand.GM_ResetKill);
                break;
            case 25:
                ProcessGMCommand((int)EGMCommand.GM_ResetXiLianBossCopy);
                break;
            case 26:
                ProcessGMCommand((int)EGMCommand.GM_ResetXueShiBaoKuCopy);
                break;
            case 27:
                ProcessGMCommand((int)EGMCommand.GM_ResetShouTaiCopy);
                break;
            case 28:
                ProcessGMCommand((int)EGMCommand.GM_Inherit);
                break;
            case 29:
                ProcessGMCommand((int)EGMCommand.GM_MondayLuckDraw);
                break;
            case 30:
                ProcessGMCommand((int)EGMCommand.GM_GlobalRedPacket);
                break;
            case 31:
                ProcessGMCommand((int)EGMCommand.GM_ResetBossFirstKill);
                break;
            case 32:
                ProcessGMCommand((int)EGMCommand.GM_JuLingGongTimes);
                break;
            case 33:
                ProcessGMCommand((int)EGMCommand.GM_JuLingYuTimes);
                break;
            case 34:
                ProcessGMCommand((int)EGMCommand.GM_QingYuanTimes);
                break;
            case 35:
                ProcessGMCommand((int)EGMCommand.GM_Level2PwdForceUnLock);
                break;
            case 36:
                ProcessGMCommand((int)EGMCommand.GM_AddChickenMission);
                break;
            case 37:
                ProcessGMCommand((int)EGMCommand.GM_Bianshen);
                break;
            case 38:
                ProcessGMCommand((int)EGMCommand.GM_CombatPetCopyScene);
                break;
            case 39:
                ProcessGMCommand((int)EGMCommand.GM_ClearCombatPetCopyData);
                break;
            case 40:
                ProcessGMCommand((int)EGMCommand.GM_ShenWangZhanJiaCs);
                break;
            case 41:
                ProcessGMCommand((int)EGMCommand.GM_GMGMEndLevelSealTask);
                break;
            case 42:
                ProcessGMCommand((int)EGMCommand.GM_ShenWangZhanJiaCsPass);
                break;
            case 43:
                ProcessGMCommand((int)EGMCommand.GM_WarpetIntegral);
                break;
            case 44:
                ProcessGMCommand((int)EGMCommand.GM_WarPetArrayLock);
                break;
            case 45:
                ProcessGMCommand((int)EGMCommand.GM_ResetXingYunData);
                break;
            case 46:
                ProcessGMCommand((int)EGMCommand.GM_ResetXuLingCopy);
                break;
            case 47:
                ProcessGMCommand((int)EGMCommand.GM_AddShenYuanExp);
                break;
            case 48:
                ProcessGMCommand((int)EGMCommand.GM_ClearAllMd);
                break;
            case 49:
                ProcessGMCommand((int)EGMCommand.GM_CloseMainUI);
                break;
            case 50:
                ProcessGMCommand((int)EGMCommand.GM_CloseBaseUI);
                break;
            default:
                LogModule.ErrorLog("GMPanelLogic.ExpTypeBtnOnClick: index is Error");
                break;
        }
    }

    /// <summary>
    /// Uses ordinal string equality; the first match wins, and the result is -1 when the string is
    /// absent. With duplicate names, the later copy can never be selected by index. A null entry in
    /// the list would throw on Equals.
    /// </summary>
    public int FindIndex(List<string> vList, string vStr)
    {
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].Equals(vStr))
            {
                return i;
            }
        }

        return -1;
    }

    private void UpdateGMItemList(List<string> vList, EGMType eType)
    {
        // A null or empty list returns before hiding anything, so the previous rows stay on
        // screen.
        if (vList == null || vList.Count == 0)
        {
            return;
        }

        // Hides the grid's current rows. The rows for this list are then fetched one per name from
        // NGUITools.GetChild with the m_GMItemObj template.
        NGUITools.HideChildren(m_SubGrid, itemRoot01);
        for (int i = 0; i < vList.Count; i++)
        {
            GameObject tItem = NGUITools.GetChild(m_SubGrid.gameObject, itemRoot01, m_GMItemObj);
            GMItem tempItem = CheckAndAddComp<GMItem>(tItem);
            tempItem.InitItem(vList[i]);

            // onClick is assigned with =, replacing whatever callback the row had, so each row
            // reports to the current list type only.
            switch (eType)
            {
                case EGMType.Type_Item:
                    UIEventListener.Get(tItem).onClick = GMBtnOnClcik_Item;
                    break;
                case EGMType.Type_Exp:
                    UIEventListener.Get(tItem).onClick = GMBtnOnClcik_Exp;
                    break;
                case EGMType.Type_Money:
                    UIEventListener.Get(tItem).onClick = GMBtnOnClcik_Money;
                    break;
                case EGMType.Type_ChangeScene:
                    UIEventListener.Get(tItem).onClick = GMBtnOnClick_ChangeScene;
                    break;
            }
        }

        // Reposition lays out the grid once all rows exist, and ResetPosition then moves the
        // scroll view back to its start.
        m_SubGrid.Reposition();
        m_SubScrollView.ResetPosition();
    }

    private void ShowSubPanel()
    {
        // Shows the pop-up. Its contents are set separately by UpdateGMItemList.
        m_SubPanel.SetActive(true);
    }

    public void CloseSubPanel()
    {
        // Public, so button slot 7 and each pick callback can hide the pop-up.
        m_SubPanel.SetActive(false);
    }

    public void SetMissionSchedule()
    {
        // Button slot 3. It filters out only empty text, so non-digit text still throws in
        // Convert.ToInt32.
        if (!string.IsNullOrEmpty(m_MissionInput.text))
        {
            GMSetMission();
        }
    }

    public void SetAchievement()
    {
        // Button slot 6. It filters out only empty text before the achievement lookup.
        if (!string.IsNullOrEmpty(m_AchievementId.text))
        {
            GMSetAchievement();
        }
    }

    public override void OnDestroy()
    {
        // Runs OnDisable on destruction and does not call base.OnDestroy.
        OnDisable();
    }
}
