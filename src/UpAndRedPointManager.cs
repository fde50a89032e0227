/*
 * Keeps two sets of red-point ids, one of EUpAndRedPointType values and one of
 * ETopLeftRedPointType values, and fires UI events whenever either set gains or loses an id.
 * Update calls CheckAll, which handles at most one entry of updatelst per call, so a full pass
 * over the checks is spread across many frames. Entries whose frameMode is 1 move to frameIngLst
 * and are polled on every call until their bool check reports done. A new pass starts only after
 * the index reaches the end and CheckUpAndRedPointData has asked for a resort, which reorders the
 * list and marks every idle entry due again. Event handlers registered in the constructor run some
 * of the same checks directly, outside that schedule.
 */
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System.Collections.Generic;

public partial class UpAndRedPointManager
{
    public bool m_bIsChecking;
    public bool m_bHasOtherCalls;
    public List<int> m_UpAndRedPointList;
    public List<int> m_OtherRedPointList;
    /// <summary>
    /// Checks walked one per CheckAll call; the walk follows the insertion order of InitUpdateLst
    /// until the first resort.
    /// </summary>
    List<RedPointUpdate> updatelst;
    /// <summary>
    /// Game time of the last accepted resort request; CheckUpAndRedPointData accepts at most one
    /// request per second.
    /// </summary>
    float lastSortTime = 0;
    /// <summary>
    /// Set by CheckUpAndRedPointData but read only once UpdateIdx has passed the end, so a request
    /// made mid-pass waits for the pass to finish.
    /// </summary>
    bool NeedSortUpdateLst = false;
    /// <summary>
    /// When set, the next CheckAll call does nothing but fire Event_UpdateTopRightMenu and clear
    /// this flag, so a refresh costs that call its check slot.
    /// </summary>
    bool refreshTopRightMenu = false;

    private ESelectType m_eSelectType;

    /// <summary>
    /// Cursor into updatelst; once it reaches Count nothing more runs from the list until a resort
    /// resets it to 0.
    /// </summary>
    int UpdateIdx = 0;
    public float m_fTimeCheck = -1;
    public float m_fTimeCheckGap = 1;

    /// <summary>
    /// Entries whose work is spread over calls; each stays here with frameMode 2 until its func2
    /// returns true.
    /// </summary>
    private List<RedPointUpdate> frameIngLst = new List<RedPointUpdate>(20);

    private List<int> SCLst = new List<int>();

    public ESelectType SelectType
    {
        set 
        {
            m_eSelectType = value; 
        }

        get 
        {
            return m_eSelectType;
        }
    }

    public List<int> UpAndRedPointList
    {
        get 
        {
           return m_UpAndRedPointList;        
        }
    }

    public List<int> OtherRedPointList
    {
        get
        {
            return m_OtherRedPointList;
        }
    }

    public UpAndRedPointManager()
    {
        m_UpAndRedPointList = new List<int>();
        m_OtherRedPointList = new List<int>();
        // The realm and role button events go straight to the display methods, bypassing the check
        // schedule.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnRealmBtn, ShowRealmRedPoint);
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_ShowRedPointOnRoleBtn, ShowRoleRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEquipRed, UpdateEquipRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRedPointOnBlood, CheckBlood);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BlessingRoleRed, CheckBlessingRed);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateStarSoulRedPoint, CheckXingHun);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SevenStarTabShowRedPoint, CheckSevenStarRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpRedPoint, CheckDestinyUpRedPoint);
        // Event_DestinyUpRedPoint and Event_UpdateItem share one handler, so every item update
        // reruns that check.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, CheckDestinyUpRedPoint);
        // Built last so updatelst exists before the first Update call reaches CheckAll.
        InitUpdateLst();
    }

    /// <summary>
    /// Removes each handler added in the constructor, one for one.
    /// </summary>
    ~UpAndRedPointManager()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnRealmBtn, ShowRealmRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_ShowRedPointOnRoleBtn, ShowRoleRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRedPointOnBlood, CheckBlood);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEquipRed, UpdateEquipRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlessingRoleRed, CheckBlessingRed);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateStarSoulRedPoint, CheckXingHun);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SevenStarTabShowRedPoint, CheckSevenStarRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpRedPoint, CheckDestinyUpRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, CheckDestinyUpRedPoint);
    }
    #region 刷新小红点

    /// <summary>
    /// Start slot of the next bag slice that CheckEquipTunShi scans; kept between calls.
    /// </summary>
    private int nCheckEquipTunShi = 0;

    private int nCheckChangeEquip = 0;

    private int nCheckCollectSuit = 0;

    private Tab_GaoBaoReward mCurRewardTab = null;

    /// <summary>
    /// List order here is only the first pass's order; ReSortUpdatelst reorders it afterwards.
    /// </summary>
    void InitUpdateLst()
    {
        updatelst = new List<RedPointUpdate>();
        updatelst.Add(new RedPointUpdate(CheckRealmLevelUp, "CheckRealmLevelUp"));
        updatelst.Add(new RedPointUpdate(CheckRealmLevelUp, "CheckRealmLevelUp"));
        updatelst.Add(new RedPointUpdate(CheckEquipRedPoint, "CheckEquipRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckShenTong, "CheckShenTong"));
        updatelst.Add(new RedPointUpdate(CheckShenBingRedPoint, "CheckShenBingRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckBlood, "CheckBlood"));
        updatelst.Add(new RedPointUpdate(CheckXingHun, "CheckXingHun"));
        updatelst.Add(new RedPointUpdate(CheckCard, "CheckCard"));
        updatelst.Add(new RedPointUpdate(CheckLevelGiftFunc, "CheckLevelGiftFunc"));
        updatelst.Add(new RedPointUpdate(CheckEquipExchangeFunc, "CheckEquipExchangeFunc"));
        updatelst.Add(new RedPointUpdate(CheckXunYang, "CheckXunYang"));
        updatelst.Add(new RedPointUpdate(CheckShouHun, "CheckShouHun"));
        updatelst.Add(new RedPointUpdate(CheckShenWen, "CheckShenWen"));
        updatelst.Add(new RedPointUpdate(CheckZhanZhen, "CheckZhanZhen"));
        updatelst.Add(new RedPointUpdate(CheckSuiCong, "CheckSuiCong"));
        updatelst.Add(new RedPointUpdate(CheckWing, "CheckWing"));
        updatelst.Add(new RedPointUpdate(CheckGuild, "CheckGuild"));
        updatelst.Add(new RedPointUpdate(CheckHeCheng, "CheckHeCheng"));
        updatelst.Add(new RedPointUpdate(CheckJuHun, "CheckJuHun"));
        updatelst.Add(new RedPointUpdate(CheckAvatar, "CheckAvatar"));
        updatelst.Add(new RedPointUpdate(CheckShenShou, "CheckShenShou"));
        updatelst.Add(new RedPointUpdate(CheckBenYuanRedPoint, "CheckBenYuanRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingBaoRedPoint, "CheckLingBaoRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckJieYuanRedPoint, "CheckJieYuanRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckBlessingRed, "CheckBlessingRed"));
        updatelst.Add(new RedPointUpdate(CheckShenPuShenPo, "CheckShenPuShenPo"));
        updatelst.Add(new RedPointUpdate(CheckShenPuJinHua, "CheckShenPuJinHua"));
        updatelst.Add(new RedPointUpdate(CheckLingGangRedPoint, "CheckLingGangRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckJuHunRedPoint, "CheckJuHunRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckEquipCollectBool, "CheckEquipCollectBool"));
        updatelst.Add(new RedPointUpdate(CheckArtifactRedPoint, "CheckArtifactRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckCardActiveRedPoint, "CheckCardActiveRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckCardFetterRedPoint, "CheckCardFetterRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingGangLevelRedPoint, "CheckLingGangLevelRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingGangStepRedPoint, "CheckLingGangStepRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingGangSkillRedPoint, "CheckLingGangSkillRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckSevenStarRedPoint, "CheckSevenStarRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckMarryBtnRedPoint, "CheckMarryBtnRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckExpblessing, "CheckExpblessing"));
        updatelst.Add(new RedPointUpdate(CheckWarPetBtnRedPoint, "CheckWarPetBtnRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckSoulPowerRedPoint, "CheckSoulPowerRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckQiYuanRedPoint, "CheckQiYuanRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckJiLingRedPoint, "CheckJiLingRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckYuanShenRedPoint, "CheckYuanShenRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckDiamondRedPoint, "CheckDiamondRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckShenWangDianHunt, "CheckShenWangDianHunt"));
        updatelst.Add(new RedPointUpdate(CheckGZLYRedPoint, "CheckGZLYRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckMaiDianStarSoul, "CheckMaiDianStarSoul"));
        updatelst.Add(new RedPointUpdate(CheckRongYaoAwake, "CheckRongYaoAwake"));
        updatelst.Add(new RedPointUpdate(CheckDestinyBloodRedPoint, "CheckDestinyBloodRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLongHunRedPoint, "CheckLongHunRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckDestinyRedPoint, "CheckDestinyRedPoint"));
        // These last three entries pass a trailing 1 and wrap methods that return bool, as the
        // func2 polling in CheckAll expects.
        updatelst.Add(new RedPointUpdate(CheckCollectSuit, "CheckCollectSuit", 1));
        updatelst.Add(new RedPointUpdate(CheckEquipTunShi, "CheckEquipTunShi", 1));
        updatelst.Add(new RedPointUpdate(CheckChangeEquip, "CheckChangeEquip", 1));
    }
    int[] m_NewRechargeTabId = new int[] { 1600, 1601, 1602,
                                            1700, 1701, 1702,
                                            1800, 18001, 1802 };

    public void Update()
    {
        CheckAll();
    }

    /// <summary>
    /// CheckAll stops on false before running any check, since many checks read these flags and
    /// packs without their own null guards.
    /// </summary>
    bool CheckCommonCondition()
    {
        if ( GameManager.gameManager.PlayerDataPool==null||GameManager.gameManager.PlayerDataPool.FunctionOpen == null
            || GameManager.gameManager.PlayerDataPool.EquipPack == null
            || GameManager.gameManager.PlayerDataPool.EquipPack.ItemList == null
            || GameManager.gameManager.PlayerDataPool.BackPack == null
            || GameManager.gameManager.PlayerDataPool.BackPack.ItemList == null
            )
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Requests are throttled by game time: calls at 5.0 and 5.6 seconds set the flag once, and a
    /// third at 6.1 sets it again. A refused call is dropped, not queued.
    /// </summary>
    public void CheckUpAndRedPointData()
    {
        if(UnityEngine.Time.time-lastSortTime> 1)
        {
            NeedSortUpdateLst = true;
            lastSortTime = UnityEngine.Time.time;
        }
    }


    /// <summary>
    /// Sorting happens before due times are reset, so order follows the previous pass: an entry
    /// last run at 12.0 sorts ahead of one run at 10.0. Each idle entry then gets a time 1 to 3
    /// seconds ahead and is marked due; entries still due keep their time. UpdateTime is read only
    /// by sortFunc, so it sets order rather than delaying a run.
    /// </summary>
    void ReSortUpdatelst()
    {
        updatelst.Sort(sortFunc);
        for (int i = 0; i < updatelst.Count; i++)
        {
            var update = updatelst[i];
            if (update.needUpdate == false)
            {
                update.UpdateTime = UnityEngine.Time.time + UnityEngine.Random.Range(1f, 3f);
                update.needUpdate = true;
            }
        }
        NeedSortUpdateLst = false;
    }

    /// <summary>
    /// Later UpdateTime comes first; a null on either side compares as equal.
    /// </summary>
    int sortFunc(RedPointUpdate rq1,RedPointUpdate rq2)
    {
        if (rq1 != null && rq2 != null)
        {
            if (rq1.UpdateTime > rq2.UpdateTime)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            return 0;
        }
    }

    public void CheckAll()
    {
        try
        {
            if (!CheckCommonCondition())
                return;
            if (!DataOpt.IsInit)
                return;
            // A pending refresh takes the whole call: the event fires and neither the list nor
            // frameIngLst is touched until the next call.
            if (refreshTopRightMenu == true)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                refreshTopRightMenu = false;
                return;
            }
            bool topRightMenuNeedRefresh = false;
            // At most one list entry is handled per call; an entry that is not due still uses up
            // the slot.
            if (UpdateIdx < updatelst.Count)
            {
                var update = updatelst[UpdateIdx];
                if (update.needUpdate == true)
                {
                    // frameMode 0 runs the check to completion now and stamps the time the next
                    // sort orders by.
                    if (update.frameMode == 0)
                    {
                        ProfilerUtil.BeginSample(update.funcName);
                        update.func();
                        ProfilerUtil.EndSample();
                        update.UpdateTime = UnityEngine.Time.time;
                        update.needUpdate = false;
                        topRightMenuNeedRefresh = true;
                    }
                    else if (update.frameMode == 1)
                    {
                        // frameMode 1 hands the entry to frameIngLst; Remove before Add keeps it
                        // from appearing twice, and while frameMode is 2, reaching its index again
                        // does nothing.
                        frameIngLst.Remove(update);
                        frameIngLst.Add(update);
                        update.frameMode = 2;
                    }
                }
                // An exception thrown by the check skips this increment, so the same entry runs
                // again on the next call.
                UpdateIdx++;
            }

            if (frameIngLst.Count > 0)
            {
                // Walks backwards so RemoveAt does not shift entries not yet visited; every
                // in-progress entry is polled on every call, not just one.
                for (int i = frameIngLst.Count - 1; i >= 0; i--)
                {
                    var update = frameIngLst[i];

                    // func2 returning true ends the work: the entry goes back to frameMode 1, is
                    // marked done, and a top-right menu refresh is queued for the next call.
                    if (update.frameMode == 2 && update.func2())
                    {
                        frameIngLst.RemoveAt(i);
                        update.frameMode = 1;
                        update.needUpdate = false;
                        refreshTopRightMenu = true;

                    }
                }
            }

            if(UpdateIdx >= updatelst.Count)
            {
                // topRightMenuNeedRefresh is true only if this same call ran a frameMode 0 entry,
                // which at this point means the list's last entry.
                if (topRightMenuNeedRefresh == true)
                {
                    refreshTopRightMenu = true;
                }

                // The pass restarts only after a requested sort; without one, calls past the end
                // only poll frameIngLst.
                if (NeedSortUpdateLst)
                {
                    ReSortUpdatelst();
                    UpdateIdx = 0;
                }
            }
        }
        catch (System.Exception exception)
        {
            // Errors are dropped silently outside development builds and the editor.
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.ErrorLog(exception.ToString());
            }
        }
    }

    private void CheckLingGangSkillRedPoint()
    {
        // With function-open bit 206 off the method returns early and leaves any existing
        // Type_LingGangSkill point as it was; the two sibling LingGang checks follow the same
        // pattern.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 206) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowSkillLevelUpRedPoint() == true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingGangSkill);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingGangSkill);
        }
    }

    private void CheckLingGangStepRedPoint()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 206) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowFenJieRedPoint() == true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingGangStep);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingGangStep);
        }
    }

    private void CheckLingGangLevelRedPoint()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 206) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.m_LingGangData.CanShowLevelUpRedPoint() == true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingGangLevel);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingGangLevel);
        }
    }

    /// <summary>
    /// 卡片缘分
    /// </summary>
    public void CheckCardFetterRedPoint()
    {
        // Bit 13 gates both card checks; when it is off the card points are neither added nor
        // removed.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 13) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.m_cardGameData.IsJiBanCanLevelUp())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_CardFetter);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_CardFetter);
        }
    }

    /// <summary>
    /// 卡片激活
    /// </summary>
    public void CheckCardActiveRedPoint()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 13) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.m_cardGameData.CheckCardLevelRed())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_CardActive);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_CardActive);
        }
    }

    private void CheckJuHunRedPoint()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 149) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanEquipJuHunAny() == true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JuHunEquiped);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JuHunEquiped);
        }
    }

    void CheckShenPuJinHua()
    {
        // CheckShenPuJinHua and CheckShenPuShenPo share bit 1 but read different data:
        // m_StarSoulData versus m_PetSoulStoneData with argument 2.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 1) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.m_StarSoulData.CanLevelUp())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenPuJinHua);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenPuJinHua);
        }
    }

    void CheckShenPuShenPo()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 1) == false)
            return;
        if (GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(2))
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenPuShenPo);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenPuShenPo);
        }
    }

    void CheckRole()
    {
    }

    /// <summary>
    /// Ids are stored as ints with no duplicates; the event fires with true only when an id is
    /// newly added, so re-adding is silent.
    /// </summary>
    public void AddUpAndRedPoint(EUpAndRedPointType eType)
    {
        int nType = (int)eType;
        if (m_UpAndRedPointList.Contains(nType) == false)
        {
            m_UpAndRedPointList.Add(nType);
            CEventManager.Instance.FireEvent(EEventType.Event_SetAnalyzeBtnState, true);
        }
    }

    public void DelUpAndRedPoint(EUpAndRedPointType eType)
    {
        int nType = (int)eType;
        // List.Remove returns false for an absent id, so removing twice fires no second event;
        // each real removal fires false however many ids remain.
        if (m_UpAndRedPointList.Remove(nType))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetAnalyzeBtnState, false);
        }
    }

    /// <summary>
    /// Same no-duplicate rule as AddUpAndRedPoint, applied to the top-left set.
    /// </summary>
    public void AddOtherRedPoint(ETopLeftRedPointType eType)
    {
        int nType = (int)eType;
        if (m_OtherRedPointList.Contains(nType) == false)
        {
            m_OtherRedPointList.Add(nType);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
        }
    }

    public void DelOtherRedPoint(ETopLeftRedPointType eType)
    {
        int nType = (int)eType;
        if (m_OtherRedPointList.Remove(nType))
        {
            // Removal fires the switch event with true as well, so listeners receive the same
            // argument on add and on remove.
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
        }
    }

    /// <summary>
    /// This check only ever clears Type_HeCheng.
    /// </summary>
    public void CheckHeCheng()
    {
        DelOtherRedPoint(ETopLeftRedPointType.Type_HeCheng);
    }

    #region  检查境界任务
    /// <summary>
    /// Sets the up-point from IsCanPromote, then passes the same result to ShowRealmRedPoint, which
    /// may still light the realm top-left point for other reasons.
    /// </summary>
    public void CheckRealmLevelUp()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69)) return;

        bool bIsCanRealmLevel = GameManager.gameManager.PlayerDataPool.RealmData.IsCanPromote();

        if (bIsCanRealmLevel == true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_RealmLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_RealmLevelUp);
        }
        ShowRealmRedPoint(bIsCanRealmLevel);
    }

    void ShowRealmRedPoint(bool isShow)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69)) return;

        int nSectionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);

        int nSuccessCount = 0;               // 可突破总数
        int nCountngCount = 0;

        var nProcessingJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        List<Tab_AdvancedBase> AdvancedList = DataInstance<Tab_AdvancedBase>.Instance.ListData;

        // Counts rows of Tab_AdvancedBase whose Job is below the current job level and whose ID is
        // at most nSectionId. With nSectionId 3 and job level 2, a row with ID 3 and Job 1 counts;
        // one with ID 4 does not.
        for (int i = 0; i < AdvancedList.Count; i++)
        {
            if (nProcessingJobLevel > AdvancedList[i].Job && nSectionId + 1 > AdvancedList[i].ID)
            {
                nSuccessCount += 1;
            }
        }

        bool bCanOperate = false;
        List<Tab_StrengthenSubClass> StrengthenSubClassList = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;

        for (int i = 0; i < StrengthenSubClassList.Count; i++)
        {
            // Only the first nSuccessCount rows of Tab_StrengthenSubClass are examined, null rows
            // included in the count; with nSuccessCount 0 the loop exits at once and bCanOperate
            // stays false.
            if (nCountngCount >= nSuccessCount) break;

            Tab_StrengthenSubClass vStrengthen = StrengthenSubClassList[i];
            if (vStrengthen != null)
            {
                // A row qualifies if its FlagID mission value is 1 or it has a finished but
                // unclaimed task; the first qualifying row ends the scan.
                if (GameManager.Instance.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vStrengthen.FlagID) == 1
                    || WhetherHaveUnReceived(vStrengthen))
                {
                    bCanOperate = true;
                    break;
                }
            }

            nCountngCount += 1;
        }

        // The incoming flag, the section scan and the practice check are ORed;
        // CheckRealmPracticeRedPoint runs only when the first two are false.
        isShow = isShow || bCanOperate || CheckRealmPracticeRedPoint();

        if (isShow == true)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Realm);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Realm);
        }
        // Fires on every call, whether or not the point changed.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// A task counts as unclaimed when its ID is in the finish list but not in RealmAddAttributeID;
    /// -1 entries and ids with no table row are skipped, and a null list from either source returns
    /// false at once.
    /// </summary>
    public bool WhetherHaveUnReceived(Tab_StrengthenSubClass vStrengthen)
    {
        bool haveUnReceived = false;

        for (int taskIndex = 0; taskIndex < vStrengthen.MissionIDList.Count; taskIndex++)
        {
            if (vStrengthen.MissionIDList[taskIndex] != -1)
            {
                Tab_StrengthenBase strength = DataInstance<Tab_StrengthenBase>.Instance.GetDataById(vStrengthen.MissionIDList[taskIndex]);
                if (strength != null)
                {
                    List<int> finishIdLis = GameManager.gameManager.PlayerDataPool.CombatUpData.GetFinishList();
                    if (finishIdLis == null) return false;

                    if (finishIdLis.Contains(strength.ID))
                    {
                        List<int> AddAttributeList = GameManager.gameManager.PlayerDataPool.RealmAddAttributeID;
                        if (AddAttributeList == null) return false;

                        if (!AddAttributeList.Contains(strength.ID))
                        {
                            haveUnReceived = true;
                            break;
                        }
                    }
                }
            }
        }

        return haveUnReceived;
    }

    public bool CheckRealmPracticeRedPoint()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 535) == false)
            return false;

        bool b = false;

        // Level rows are keyed as practiceId*10000 + menPai*100 + level; practice 3 at level 5 for
        // menPai 2 reads row 30205.
        int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;                                                        // 玩家门派Id

        List<int> RealmPracticeIdList = MyListPool<int>.Get();                                                                          // 存储已激活的境界神通Id
        List<WELTATRORealmPracticeData> realmPracticeDataList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;          // 服务器返回的数据（已激活的境界神通Id和对应等级）
        if (realmPracticeDataList != null)
        {
            for (int i = 0; i < realmPracticeDataList.Count; i++)
            {
                RealmPracticeIdList.Add(realmPracticeDataList[i].RealmPracticeId);

                // 查看对应神通等级的表格数据
                Tab_RealmPracticeLevelUp tab = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(realmPracticeDataList[i].RealmPracticeId * 10000 + menPai * 100 + realmPracticeDataList[i].RealmPracticeLevel);
                if (tab == null) continue;
                // Red when the bag holds enough of the cost item and the row's BreakThrough is not
                // 2; the first such practice stops the scan.
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.CostItemId) >= tab.CostItemCount)
                {
                    if (tab.BreakThrough != 2)
                    {
                        b = true;
                        break;
                    }
                }
            }
        }

        if (b == false)
        {
            // Practices 1 to 5 that are not yet active are checked at level 0, for example row
            // 10200 for practice 1 with menPai 2.
            for (int i = 1; i <= 5; i++)
            {
                if (RealmPracticeIdList.Contains(i) == false)
                {
                    Tab_RealmPracticeLevelUp tab = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(i * 10000 + menPai * 100);
                    if (tab == null) continue;
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.CostItemId) >= tab.CostItemCount)
                    {
                        if (tab.BreakThrough != 2)
                        {
                            b = true;
                            break;
                        }
                    }
                }
            }
        }

        // The pooled list is cleared before it goes back; no path between Get and here returns
        // early.
        RealmPracticeIdList.Clear();
        MyListPool<int>.Recycle(RealmPracticeIdList);

        return b;
    }
    #endregion

    #region  检查角色任务
    void ShowRoleRedPoint(bool isShowAchv, bool isCheckTitle)
    {
        // IsNoMoreAchvReward is negated, so the role point shows when an achievement reward
        // remains or when the caller forces it with isShowAchv.
        bool isShow = !GameManager.gameManager.PlayerDataPool.HonorData.IsNoMoreAchvReward();
        bool isTitle = GameManager.gameManager.PlayerDataPool.HonorData.IsHasNewTitle();
        if (isShowAchv || isShow)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Role);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Role);
        }

        // The new-title point is recomputed from HonorData on every call, independent of both
        // arguments.
        if (isTitle)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Role_New);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Role_New);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    #endregion

    #region 神兵

    public void CheckShenBingRedPoint()
    {
        // Unlike most checks here, this one has no function-open gate.
        if (GameManager.gameManager.PlayerDataPool.m_ArtifactData.ShenBingCanLevelUp() == true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenBing);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenBing);
        }
    }
    #endregion

    #region 装备吞噬
    /// <summary>
    /// Returns true when polling may stop: feature closed, empty bag, a find, or a completed pass
    /// over the bag. The counters reset every call, so each verdict covers only the current slice.
    /// </summary>
    public bool CheckEquipTunShi()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 68) == false)
            return true;
        List<CItem> itemList = GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items;
        if (itemList.Count <= 0) return true;
        int qualityCount = 0;
        long expValue = 0;

        // Modulo keeps the cursor in range if the bag has shrunk since the last call; with 40
        // items and a cursor of 45 the scan starts at 5.
        nCheckEquipTunShi = nCheckEquipTunShi % itemList.Count;
        // Each call scans one slice of the bag of about a thirtieth of its size. For example, 90
        // items give 3 items per call; under 30 items it is one item per call.
        int per = UnityEngine.Mathf.Max(1, itemList.Count / 30);
        for (int i= nCheckEquipTunShi, max = itemList.Count; i < max && i < nCheckEquipTunShi+per; i++)
        {
            var item=itemList[i];
            if (item == null) continue;
            if (item.m_vItemInfo == null && item.GetCommonItemTab == null)
            {
                continue;
            }
            // ClassID 12 items add UseParam times stack size to expValue; a stack of 3 with
            // UseParam 25000 gives 75000, past the 60000 threshold.
            if(item.m_vItemInfo.ClassID == 12)
            {
                expValue += item.m_vItemInfo.UseParam * item.m_nItemCount;
            }
            // Counted equipment must pass every condition: quality 3 or more, MenPaiRequire not
            // -1, StartCount at most 1, RMBAttribute -1 or less and GetQuality at most 5.
            if (item.IsEquipMent() == true
                    && item.m_vItemInfo.Quality >= 3
                    && item.m_vItemInfo.MenPaiRequire != -1
                    && item.StartCount <= 1
                    && item.m_vEquipInfo.RMBAttribute <= -1
                    && item.GetQuality() <= 5)
            {
                qualityCount++;
            }
        }
        
        // Because qualityCount covers one slice, passing 30 needs a slice of at least 31 items,
        // which means a bag of 930 or more.
        if (expValue >= 60000 || qualityCount > 30)
        {
            // After a find the cursor does not move, so the next call rescans the same slice.
            AddUpAndRedPoint(EUpAndRedPointType.Type_EquipTunShi);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_EquipTunShi);
            // Without a find the next call scans the next slice, and slot 0 again after the last.
            nCheckEquipTunShi = (nCheckEquipTunShi + per >= itemList.Count) ? 0 : nCheckEquipTunShi + per;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
        // With 90 items (3 per call) and no find, the cursor runs 0, 3, ..., 87 and wraps to 0 on
        // the 30th call, which returns true.
        return expValue >= 60000 || qualityCount > 30 || nCheckEquipTunShi == 0;
    }
    #endregion

    #region 装备强化角色
    public void CheckEquipRedPoint()
    {
        bool bIsHasEquipCanXiLian = false;
        // Above level 400 with XiLianPanelOpen set, the XiLian hint is forced off without calling
        // IsXiLianRedPoint.
        if ((GameManager.gameManager.PlayerDataPool.AttrData.Level > 400 && GameManager.gameManager.PlayerDataPool.XiLianPanelOpen))
        {
			bIsHasEquipCanXiLian = false;
		}
        else
        {
			bIsHasEquipCanXiLian = IsXiLianRedPoint();
		}
		bool b1 = bIsHasEquipCanXiLian;
        // The checks are tried in this order and stop at the first true one, so later checks are
        // not evaluated on that call.
        if (b1 == false) b1 = CheckEquipQH();           // 强化/升级提示
        if (b1 == false) b1 = CheckInlayRedPoint();     // 镶嵌提示
        if (b1 == false) b1 = CheckEquipFusionRedPoint();   // 融合提示
        if (b1 == false) b1 = CheckSuiStoneRedPoint();    // 碎石提示
        if (b1 == false) b1 = CheckEquipGhostRedPoint();   // 附灵提示
        if (b1 == false) b1 = CheckEquipZhuHun();
        if (b1 == false) b1 = CheckShenZhuangEquipBool();   // 是否有图鉴可激活
     
        if (b1)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Equip);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Equip);
        }
        // The bottom-menu event fires on every call; the XiLian up-point below follows only the
        // XiLian result, not the other equipment checks.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);

        //装备洗练红点
        if (bIsHasEquipCanXiLian==true)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_XiLian);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_XiLian);
        }
    }
    #endregion
    #endregion
}
