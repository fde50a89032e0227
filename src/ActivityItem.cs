/*
 * Builds and drives one row of an activity list from a Tab_ActivityBase record and the player's
 * mission data. InitItem binds the row's widgets once through InitInspector, sets the new icon,
 * then hands activity 56 to InitItem_FuLiDaTing, InitLogic 7 and above to InitItem_CopyScene, and
 * InitLogic 6 to InitItem_ZhuZhan, handling all other rows itself. Each path fills the name, round
 * count, points, icon, recommend mark, red points and at most one action button through
 * SetBtnVisible. Mission data values pack a date with a small count, and a stored date that
 * differs from TimeCheckHelp.CheckRefreshTime makes the count display as zero. Event handlers
 * registered during init refresh the row later and OnRecle removes them, while the click handlers
 * open other UIs, start path searches or send server requests.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Pet;
using LitJson;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityItem : ComponentBase
{
    /// <summary>
    /// Controller added to the item prefab that InitInspector instantiates under m_ItemRoot; every
    /// init path shows the activity icon through its ChangeItem call.
    /// </summary>
    private UIItemCtrl m_ItemCtrl;
    private Transform m_ItemRoot;
    private UILabel m_ActivityName;
    private UILabel m_ActivityCount;
    private UILabel m_ActivityNum;
    private GameObject m_RecommondTitle;
    private GameObject m_Select;
    private GameObject m_NoOpenBtn;
    private GameObject m_DoneBtn;
    private UILabel m_DoneBtnLabel;
    private GameObject m_PermanentBtn;
    private GameObject m_RedPoint;
    private GameObject m_RedPoint_CopyScene;
    private GameObject m_CDObj;
    private UILabel m_CDLabel;
    private UILabel m_ZhuZhanLabel;
    private GameObject m_ZhuZhanRedPointh;
    private GameObject m_CanJoinBtn;
    private GameObject m_CopySceneBtn;
    private GameObject m_BuyBtn;
    private GameObject m_ZhuZhanBtn;
    private UISprite m_ActivityTypeSp;
    /// <summary>
    /// Sprite names that SetTypeIcon indexes with ActivityRewardType minus one, so reward type 1
    /// selects the first entry and type 5 the last.
    /// </summary>
    private string[] m_ActivityTypeNames = new string[] { "hd_Equip", "hd_Gold", "hd_exp", "hd_Material", "hd_slgx" };
    /// <summary>
    /// Eight dictionary strings indexed directly by weekday numbers 1 to 7, the numbering InitItem
    /// uses for both OpenTimeList day parts and DayOfWeek with Sunday mapped to 7; entry 0 uses the
    /// same key as entry 7.
    /// </summary>
    private string[] m_WeekDay = new string[]
    {
        StrDictionary.GetClientDictionaryString(1662012),
        StrDictionary.GetClientDictionaryString(1662013),
        StrDictionary.GetClientDictionaryString(1662014),
        StrDictionary.GetClientDictionaryString(1662015),
        StrDictionary.GetClientDictionaryString(1662016),
        StrDictionary.GetClientDictionaryString(1662017),
        StrDictionary.GetClientDictionaryString(1662018),
        StrDictionary.GetClientDictionaryString(1662012)
    };
    /// <summary>
    /// Record of the row's current activity, set by each init path; Id, ItemData, SetTypeIcon and
    /// all click handlers read it, and it stays null until an init path has stored one.
    /// </summary>
    private Tab_ActivityBase m_Data;
    /// <summary>
    /// Copy scene limit record looked up from m_Data.CopySceneID by the copy scene paths and by
    /// InitItem for activity 70; GetSurplusJoinCount, GetAddJoninCount and ClearCopySceneCD all
    /// read it, so they run only after that lookup has succeeded.
    /// </summary>
    private Tab_CopySceneLimit m_CopySceneData;
    /// <summary>
    /// Remaining cooldown in seconds, set by ClearCopySceneCD and lowered by one on every CoolDown
    /// call.
    /// </summary>
    private int m_CDTime;
    /// <summary>
    /// Display flags from Utils.GetBitNumOfItemShowTypeList, computed once in InitInspector and
    /// passed to every ChangeItem call.
    /// </summary>
    private int m_ActivityItemBitNum;
    private Vector3 m_TypeIconGap = new Vector3(10, 0, 0);
    /// <summary>
    /// Attribute list holding the row's widget and button lists; a non-null value means
    /// InitInspector has already bound the fields.
    /// </summary>
    private AttributeList vScripy = null;
    private int m_ActivityState;
    private GameObject m_NewIcon;
    /// <summary>
    /// True while a CoolDown timer is running, so ClearCopySceneCD does not create a second timer
    /// for the same row.
    /// </summary>
    private bool m_IsCD;

    public int ActivityState { get { return m_ActivityState; } }

    /// <summary>
    /// Returns -1 until an init path has stored a record in m_Data.
    /// </summary>
    public int Id
    {
        get
        {
            if (this.m_Data != null)
                return this.m_Data.ID;
            return -1;
        }
    }

    public Tab_ActivityBase ItemData
    {
        get
        {
            return m_Data;
        }
    }

    /// <summary>
    /// Opening time as hour * 100 + minute, for example 19:30 gives 1930. Only InitItem's not-open
    /// branches whose opening falls today write it, so in every other case it keeps whatever value
    /// it held before.
    /// </summary>
    public int SortTime { get; set; }

    /// <summary>
    /// Activities 0=进行中 1=永久 2=没开启 3=完成, 4=不能参与活动
    /// 显示前四种
    /// </summary>
    public ActivityItem() { }


    /// <summary>
    /// Runs the recycle cleanup as well, so the event handlers registered by init are removed
    /// before the object is destroyed.
    /// </summary>
    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        OnRecle();
    }

    /// <summary>
    /// Hides the extras that only some init paths switch on and unregisters both event handlers; a
    /// recycled row gets its handlers back only through another init call.
    /// </summary>
    public override void OnRecle()
    {
        if (m_ZhuZhanLabel != null)
        {
            m_ZhuZhanLabel.gameObject.SetActive(false);
        }
        if (m_RecommondTitle != null)
        {
            m_RecommondTitle.SetActive(false);
        }
        if (m_RecommondTitle != null)
        {
            m_RecommondTitle.SetActive(false);
        }
        if (m_RedPoint_CopyScene != null)
        {
            m_RedPoint_CopyScene.SetActive(false);
        }
        // Each removal is made with a new delegate over the same method; the matching
        // registrations happen in InitItem_CopyScene, in InitItem_ZhuZhan for activity 45, and in
        // InitItem for activity 56.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, new System.Action(UpdateAfterBuyCopySceneCount));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ReceiveFuLiDaTingReward, new System.Action(this.ReceiveFuLiDaTingReward));
    }

    /// <summary>
    /// The nType of InitItem: 0 can join, 1 permanent, 2 join limit (level or realm; also not yet
    /// open today), 3 done, 4 not open.
    /// </summary>
    public enum EItemType
    {
        EIT_CAN = 0,
        EIT_PERMANENT = 1,
        EIT_TODAY_NO_OPEN = 2,
        EIT_DONE = 3,
        EIT_NO_OPEN = 4,
    }

    /// <summary>
    /// Chooses which single action button SetBtnVisible shows; None leaves every button hidden.
    /// </summary>
    enum BtnType
    {
        None,
        CanJoin,
        NoOpen,
        Permanent,
        CopyScene,
        Buy,
        ZhuZhan,
        Done,
    }

    /// <summary>
    /// Hides all seven action buttons, then shows the chosen one, so a row never shows two at once.
    /// Buy on activity 70 shows the copy scene button instead of the buy button. The call ends with
    /// ResetCanJoinBtn, so any restyling of the can-join button has to come after this call, as
    /// InitItem does for UIID 41 and 73.
    /// </summary>
    private void SetBtnVisible(BtnType type)
    {
        m_CanJoinBtn.SetActive(false);
        m_NoOpenBtn.SetActive(false);
        m_PermanentBtn.SetActive(false);
        m_CopySceneBtn.SetActive(false);
        m_BuyBtn.SetActive(false);
        m_ZhuZhanBtn.SetActive(false);
        m_DoneBtn.SetActive(false);
        switch (type)
        {
            case BtnType.CanJoin:
                m_CanJoinBtn.SetActive(true);
                break;
            case BtnType.NoOpen:
                m_NoOpenBtn.SetActive(true);
                break;
            case BtnType.Permanent:
                m_PermanentBtn.SetActive(true);
                break;
            case BtnType.CopyScene:
                m_CopySceneBtn.SetActive(true);
                break;
            case BtnType.Buy:
                if (m_Data.ID == 70)
                {
                    m_CopySceneBtn.SetActive(true);
                }
                else
                {
                    m_BuyBtn.SetActive(true);
                }
                break;
            case BtnType.Done:
                m_DoneBtn.SetActive(true);
                break;
            case BtnType.ZhuZhan:
                m_ZhuZhanBtn.SetActive(true);
                break;
        }

        ResetCanJoinBtn();
    }

    private string m_FinishedStr;
    private string m_MissedStr;

    /// <summary>
    /// Caches the two done-button labels: m_FinishedStr for a used-up activity and m_MissedStr
    /// otherwise, which every done-state block picks between.
    /// </summary>
    public override void Awake()
    {
        m_FinishedStr = StrDictionary.GetClientDictionaryString(2040433);
        m_MissedStr = StrDictionary.GetClientDictionaryString(2040465);
    }

    /// <summary>
    /// Handler for Event_UpdateAfterBuyCopySceneCount that recomputes the round count, points,
    /// icon, recommend mark, button and cooldown of a copy scene row, following the nType 0 path of
    /// InitItem_CopyScene, so a purchase or item use shows without a full init. Unlike that path it
    /// takes no nType, re-reads m_CopySceneData, and applies the done-state check for activities
    /// 44, 52, 53 and 83 on every run.
    /// </summary>
    private void UpdateAfterBuyCopySceneCount()
    {
        if (this.m_ItemCtrl.gameObject == null || m_RecommondTitle == null)
        {
            return;
        }
        if (this.m_Data == null)
        {
            return;
        }
        m_ActivityName.text = this.m_Data.Name;
        bool isRefreshTime = false;
        // The JoinCountId value holds a date above its last three digits and a count in its last
        // two: dividing by 1000 gives the stored date and modulo 100 the count, so 1234507 gives
        // date 1234 and count 7.
        int lastRefreshDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) / 1000;
        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (m_CopySceneData == null)
        {
            return;
        }
        ProfilerUtil.BeginSample("UpdateAfterBuyCopySceneCount 1");
        // When the stored date differs from the CheckRefreshTime value for the daily refresh,
        // isRefreshTime marks the stored count as stale and the displays below show zero for it.
        int refreshDate = TimeCheckHelp.CheckRefreshTime(lastRefreshDate, ERefreshType.DailyAtFive);
        if (lastRefreshDate != refreshDate)
        {
            isRefreshTime = true;
        }
        if (this.m_Data.Rounds != 0)
        {
            int curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;
            if (isRefreshTime)
            {
                curCount = 0;
            }
            int allCount = this.m_Data.Rounds;
            int addCount = GetAddJoninCount();//道具加的次数
            int buyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
            // Purchases count only when the buy record's date part (value divided by 100) equals
            // the refresh date. With Rounds 3, one item-added attempt and a buy record for that
            // date ending in 02, allCount is 3 + 2 + 1 = 6; with an older buy date it is 3 + 1 =
            // 4.
            if (buyCount / 100 != refreshDate)
            {
                allCount = this.m_Data.Rounds + addCount;
            }
            else
            {
                allCount = this.m_Data.Rounds + (buyCount % 100) + addCount;
            }
            SetActivityCountLabel(true, curCount, allCount);
            if (this.m_Data.InitLogic == 6)//主站活动
            {
                if (curCount == allCount)
                {
                    m_CanJoinBtn.SetActive(false);
                }
            }
        }
        else
        {
            SetActivityCountLabel();
        }
        //活动得分计算
        int currentCount2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;
        // Points show as count times ActivityPoint out of TotalPoint while that product stays
        // within the total, so 3 rounds at 10 points with a total of 50 show 30/50; once the
        // product passes the total, or ActivityPoint is 0 with a non-zero total, the else-if
        // branch shows 50/50. A stale date shows 0/TotalPoint in both branches, and a row with
        // neither points nor total shows a dictionary string.
        if (m_Data.ActivityPoint != 0 && currentCount2 * m_Data.ActivityPoint <= m_Data.TotalPoint)
        {
            if (isRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(currentCount2 * m_Data.ActivityPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else if (m_Data.TotalPoint != 0)
        {
            if (isRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(m_Data.TotalPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else
        {
            this.m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
        }

        //设置图标
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Data.icon);
        // The icon is shown through a new CItem that carries only the id of the Tab_CommonItem row
        // named by m_Data.icon, after which the quality effect is cleared.
        Games.Item.CItem vCItem = new Games.Item.CItem();
        vCItem.ItemId = vItem.Id;
        this.m_ItemCtrl.ChangeItem(vCItem, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();

        //IsRecommond
        if (m_Data.IsRecommond)
            m_RecommondTitle.SetActive(true);
        else
            m_RecommondTitle.SetActive(false);

        // A failed ActivityUtils.ActivityLimit check leads to the no-open button with its
        // join-limit label; otherwise the remaining attempts choose between the buy button
        // (InitLogic 7), the ZhuZhan button with extra reward text (InitLogic 6), no button, or
        // the copy scene button.
        if (!ActivityUtils.ActivityLimit(m_Data, false))
        {
            SetBtnVisible(BtnType.NoOpen);
            SetNoOpenBtnJoinLimitLabel();
        }
        else
        {
            //判定剩余参与次数
            if (GetSurplusJoinCount() == 0)
            {
                if (m_Data.InitLogic == 7)
                {
                    SetBtnVisible(BtnType.Buy);
                }
                else if (m_Data.InitLogic == 6)
                {
                    SetBtnVisible(BtnType.ZhuZhan);
                    m_ZhuZhanLabel.gameObject.SetActive(true);
                    // The ZhuZhan label is built from an NGUI color prefix, the copy scene's
                    // ExtraPassReward and a dictionary suffix.
                    var tempStringBuilder = MyStrBuilder.Get();
                    tempStringBuilder.Append("[00c200]");
                    tempStringBuilder.Append(m_CopySceneData.ExtraPassReward);
                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662023));
                    string text = tempStringBuilder.ToString();
                    MyStrBuilder.Recycle(tempStringBuilder);
                    m_ZhuZhanLabel.text = text;
                }
                else
                {
                    SetBtnVisible(BtnType.None);
                }
            }
            else
            {
                SetBtnVisible(BtnType.CopyScene);
            }
            // Reached only when the limit check passed, so rows that fail it never start or reset
            // the cooldown here.
            ClearCopySceneCD();
        }
        //讨伐魔神活动
        if ((m_Data.ID == 44 || m_Data.ID == 52 || m_Data.ID == 53 || m_Data.ID == 83))
        {
            // For these four activity IDs the done button replaces the chosen one when the points
            // are used up, the rounds are used up, or Rounds is 0; otherwise only the done label
            // and sprite change and the button chosen above stays visible.
            bool showGray = false;
            int raidBossCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;
            if (m_Data.TotalPoint != 0 && m_Data.Rounds != 0 && currentCount2 * m_Data.ActivityPoint >= m_Data.TotalPoint)
            {
                showGray = true;
            }
            else if (m_Data.Rounds != 0 && raidBossCount >= m_Data.Rounds)
            {
                showGray = true;
            }
            else if (m_Data.Rounds == 0)
            {
                showGray = true;
            }
            if (showGray)
            {
                SetBtnVisible(BtnType.Done);
                m_DoneBtnLabel.text = m_FinishedStr;
                m_DoneBtn.GetComponent<UISprite>().spriteName = "role04";
                m_CDObj.SetActive(false);
            }
            else
            {
                m_DoneBtnLabel.text = m_MissedStr;
                m_DoneBtn.GetComponent<UISprite>().spriteName = "role05";
            }
        }
        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Fills a copy scene row and registers the after-buy handler. nType 0 applies the limit and
    /// remaining-attempt checks, 2 shows the no-open state, 3 applies the done-state check for four
    /// activity IDs, and any other value leaves the buttons as they were. It reads widget fields
    /// that only InitInspector fills, so it must follow an InitItem call on the row; a missing copy
    /// scene record returns after only the name is set.
    /// </summary>
    public void InitItem_CopyScene(Tab_ActivityBase vData, int nType)
    {
        SetSelectFalse();
        // Registered on every call; OnRecle removes it when the row is recycled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, new System.Action(UpdateAfterBuyCopySceneCount));
        this.m_Data = vData;
        m_ActivityName.text = this.m_Data.Name;
        bool isRefreshTime = false;
        // Stored date of the JoinCountId record (value divided by 1000), compared below with the
        // daily refresh date to decide whether today's count is stale.
        int lastRefreshDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) / 1000;
        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID);
        if (m_CopySceneData == null)
        {
            return;
        }
        ProfilerUtil.BeginSample("InitItem_CopyScene 1");
        int buyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int refreshDate = TimeCheckHelp.CheckRefreshTime(lastRefreshDate, ERefreshType.DailyAtFive);
        if (lastRefreshDate != refreshDate)
        {
            isRefreshTime = true;
        }
        int addCount = GetAddJoninCount();//道具加的次数
        if (this.m_Data.Rounds != 0)
        {
            int curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
            if (isRefreshTime)
            {
                curCount = 0;
            }
            int allCount = this.m_Data.Rounds;

            if (buyCount / 100 != refreshDate)
            {
                allCount = this.m_Data.Rounds + addCount;
            }
            else
            {
                allCount = this.m_Data.Rounds + (buyCount % 100) + addCount;
            }
            SetActivityCountLabel(true, curCount, allCount);
        }
        else
        {
            SetActivityCountLabel();
        }
        //活动得分计算
        int currentCount2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
        // The raw count is kept even when the date is stale: the display branches below print 0
        // for that case, while the case 3 check compares the raw count with TotalPoint.
        if (m_Data.ActivityPoint != 0 && currentCount2 * m_Data.ActivityPoint <= m_Data.TotalPoint)
        {
            if (isRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(currentCount2 * vData.ActivityPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else if (m_Data.TotalPoint != 0)
        {
            if (isRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(m_Data.TotalPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else
        {
            this.m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
        }
        ProfilerUtil.EndSample();
        //设置图标
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);

        Games.Item.CItem vCItem = new Games.Item.CItem();
        vCItem.ItemId = vItem.Id;
        ProfilerUtil.BeginSample("m_ItemCtrl.ChangeItem");
        this.m_ItemCtrl.ChangeItem(vCItem, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();
        ProfilerUtil.EndSample();
        //IsRecommond
        if (m_Data.IsRecommond)
            m_RecommondTitle.SetActive(true);
        else
            m_RecommondTitle.SetActive(false);
        ProfilerUtil.BeginSample("InitItem_CopyScene 2");
        switch (nType)
        {
            case 0:
                if (!ActivityUtils.ActivityLimit(vData, false))
                {
                    SetBtnVisible(BtnType.NoOpen);
                    SetNoOpenBtnJoinLimitLabel();
                }
                else
                {
                    //判定剩余参与次数
                    if (GetSurplusJoinCount() == 0)
                    {
                        // Arriving here means GetSurplusJoinCount returned exactly 0; a negative
                        // result falls to the else branch and shows the can-join button.
                        if (m_Data.InitLogic == 7)
                        {
                            SetBtnVisible(BtnType.Buy);
                        }
                        else if (m_Data.InitLogic == 6)
                        {
                            SetBtnVisible(BtnType.ZhuZhan);
                            m_ZhuZhanLabel.gameObject.SetActive(true);
                            var tempStringBuilder = MyStrBuilder.Get();
                            tempStringBuilder.Append("[00c200]");
                            tempStringBuilder.Append(m_CopySceneData.ExtraPassReward);
                            tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662023));
                            string text = tempStringBuilder.ToString();
                            MyStrBuilder.Recycle(tempStringBuilder);
                            m_ZhuZhanLabel.text = text;
                        }
                        else
                        {
                            SetBtnVisible(BtnType.None);
                        }
                        //神殿的小红点
                        if (m_Data.ID == 70)
                        {
                            //红点提示
                            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint())
                            {
                                // With no attempts left, activity 70 lights its copy scene red
                                // point from CheckAllCombatPetCopySceneRedPoint, separately from
                                // the row red point.
                                m_RedPoint_CopyScene.SetActive(true);
                            }
                            else
                            {
                                m_RedPoint_CopyScene.SetActive(false);
                            }
                        }

                    }
                    else
                    {
                        SetBtnVisible(BtnType.CanJoin);
                        // With attempts left, an IsRedPoint row lights its red point always for
                        // activity 70, and for other activities only until their ID is in
                        // CacheActivityIds, which the click handlers add to.
                        if (vData.IsRedPoint)
                        {
                            if (m_Data.ID == 70)
                            {
                                //红点提示
                                m_RedPoint.SetActive(true);
                            }
                            else if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID))
                            {
                                m_RedPoint.SetActive(false);
                            }
                            else
                            {
                                m_RedPoint.SetActive(true);
                            }
                        }
                        else
                        {
                            m_RedPoint.SetActive(false);
                        }
                    }
                    ClearCopySceneCD();
                }
                break;
            // Case 2 shows the no-open button and lets SetNoOpenBtnJoinLimitLabel write the join
            // limit text; no opening time text is built on this path.
            case 2:
                {
                    SetBtnVisible(BtnType.NoOpen);
                    SetNoOpenBtnJoinLimitLabel();
                }
                break;
            case 3:
                {
                    //讨伐魔神活动
                    if ((vData.ID == 44 || vData.ID == 52 || vData.ID == 53 || vData.ID == 83))
                    {
                        bool showGray = false;
                        int raidBossCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
                        if (vData.TotalPoint != 0 && vData.Rounds != 0 && currentCount2 * vData.ActivityPoint >= vData.TotalPoint)
                        {
                            showGray = true;
                        }
                        else if (vData.Rounds != 0 && raidBossCount >= vData.Rounds)
                        {
                            showGray = true;
                        }
                        else if (m_Data.Rounds == 0)
                        {
                            showGray = true;
                        }
                        if (showGray)
                        {
                            SetBtnVisible(BtnType.Done);
                            m_DoneBtn.GetComponent<UISprite>().spriteName = "role04";
                            m_DoneBtnLabel.text = m_FinishedStr;
                            m_CDObj.SetActive(false);
                        }
                        else
                        {
                            m_DoneBtnLabel.text = m_MissedStr;
                            m_DoneBtn.GetComponent<UISprite>().spriteName = "role05";
                        }
                    }
                    break;
                }
        }
        // After the type icon is set, the first child of the item controller's transform is
        // switched on; of the init paths only this one does so.
        SetTypeIcon();
        this.m_ItemCtrl.transform.GetChild(0).gameObject.SetActive(true);
        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Remaining attempts for today: Rounds plus item-added attempts plus today's purchases minus
    /// today's uses, where purchases and uses count only when their records' date part (value
    /// divided by 100) equals the refresh date. With Rounds 3, one item attempt, a current buy
    /// record ending in 02 and a current use record ending in 04, the result is 3 + 1 + 2 - 4 = 2;
    /// with a stale use record it is 6.
    /// </summary>
    private int GetSurplusJoinCount()
    {
        int surplusJoinCount = 0;
        int LastCountDateTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);//今天参与次数
        int LastBuyCountDateTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);//今天购买次数
        // The refresh date is derived from the use record's date part, and the buy record is
        // compared with that same value.
        int refreshDate = TimeCheckHelp.CheckRefreshTime(LastCountDateTime / 100, ERefreshType.DailyAtFive);

        int addCount = GetAddJoninCount();//道具加的次数
        if (LastCountDateTime / 100 != refreshDate)
        {
            if (LastBuyCountDateTime / 100 != refreshDate)
            {
                surplusJoinCount = this.m_Data.Rounds + addCount;
            }
            else
            {
                surplusJoinCount = this.m_Data.Rounds + addCount + LastBuyCountDateTime % 100;
            }
        }
        else
        {
            if (LastBuyCountDateTime / 100 != refreshDate)
            {
                surplusJoinCount = this.m_Data.Rounds + addCount - LastCountDateTime % 100;
            }
            else
            {
                surplusJoinCount = this.m_Data.Rounds + addCount + LastBuyCountDateTime % 100 - LastCountDateTime % 100;
            }
        }
        return surplusJoinCount;
    }

    /// <summary>
    /// Attempts added by items today: 0 when the copy scene has no such record (UseItemAddCountID
    /// -1) or the record's date part differs from the refresh date, otherwise the last two digits,
    /// so a current record ending in 05 yields 5.
    /// </summary>
    private int GetAddJoninCount()
    {
        if (m_CopySceneData.UseItemAddCountID == -1)
        {
            return 0;
        }
        int LastAddCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.UseItemAddCountID);//今天使用道具增加次数 - 剩下次数
        int refreshDate = TimeCheckHelp.CheckRefreshTime(LastAddCount / 100, ERefreshType.DailyAtFive);
        //刷新的话剩下次数直接给0
        int surplusJoinCount = 0;
        if (LastAddCount / 100 != refreshDate)
        {
            surplusJoinCount = 0;
        }
        else
        {
            surplusJoinCount = LastAddCount % 100;
        }
        return surplusJoinCount;
    }


    /// <summary>
    /// Timer callback that writes m_CDTime as mm:ss, so 125 becomes 02:05, then lowers it by one.
    /// Because the label is written before the decrement, a countdown started at 170 shows 02:50
    /// first; the call that shows 00:00 hides the overlay, removes the timer and clears m_IsCD.
    /// Minutes are not capped, so 3600 shows 60:00.
    /// </summary>
    void CoolDown(object obj)
    {
        int minutes = m_CDTime / 60;
        int seconds = m_CDTime % 60;
        var tempStringBuilder = MyStrBuilder.Get();
        if (minutes < 10)
        {
            tempStringBuilder.Append("0");
        }
        tempStringBuilder.Append(minutes);
        tempStringBuilder.Append(":");
        if (seconds < 10)
        {
            tempStringBuilder.Append("0");
        }
        tempStringBuilder.Append(seconds);
        string text = tempStringBuilder.ToString();
        MyStrBuilder.Recycle(tempStringBuilder);
        m_CDLabel.text = text;
        if (m_CDTime == 0 && m_CDObj.gameObject != null)
        {
            m_CDObj.SetActive(false);
            CheckAndRemoveTimer(nTimeId);
            m_IsCD = false;
        }
        m_CDTime--;
    }

    /// <summary>
    /// Id of the running cooldown timer returned by CreateAndAddTimer, -1 before the first one;
    /// CoolDown removes the timer by this id.
    /// </summary>
    int nTimeId = -1;

    /// <summary>
    /// Fills an InitLogic 6 row. The stored date and points come from AddActivityId and the round
    /// count from JoinCountId, and the after-buy handler is registered only for activity 45. When
    /// the limit check passes, a used-up count shows the ZhuZhan button with a dictionary label,
    /// otherwise the can-join button with the CacheActivityIds red point rule. A missing common
    /// item returns before any button is set.
    /// </summary>
    public void InitItem_ZhuZhan(Tab_ActivityBase vData)
    {
        SetSelectFalse();
        if (vData.ID == 45)
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, new System.Action(UpdateAfterBuyCopySceneCount));
        }
        bool isRefreshTime = false;
        // Staleness is judged from the AddActivityId record's date, and the same flag zeroes the
        // JoinCountId count below.
        int lastRefreshDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
        int refreshDate = TimeCheckHelp.CheckRefreshTime(lastRefreshDate, ERefreshType.DailyAtFive);
        if (lastRefreshDate != refreshDate)
        {
            isRefreshTime = true;
        }
        this.m_Data = vData;
        m_ActivityName.text = this.m_Data.Name;
        if (this.m_Data.Rounds != 0)
        {
            int curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
            int allCount = this.m_Data.Rounds;
            if (isRefreshTime)
            {
                curCount = 0;
            }
            SetActivityCountLabel(true, curCount, allCount);
        }
        else
        {
            SetActivityCountLabel();
        }
        //活动得分计算
        int currentCount2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100;
        // Zeroing here feeds the finished check further down, so a stale count reaches the
        // finished branch only when Rounds is 0.
        if (isRefreshTime)
        {
            currentCount2 = 0;
        }
        if (m_Data.ActivityPoint != 0 && currentCount2 * m_Data.ActivityPoint <= m_Data.TotalPoint)
        {
            if (isRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(currentCount2 * vData.ActivityPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else if (m_Data.TotalPoint != 0)
        {
            if (isRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(m_Data.TotalPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else
        {
            this.m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
        }

        //设置图标
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
        if (vItem == null)
        {
            return;
        }
        Games.Item.CItem vCItem = new Games.Item.CItem();
        vCItem.ItemId = vItem.Id;

        this.m_ItemCtrl.ChangeItem(vCItem, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();

        //IsRecommond
        if (m_Data.IsRecommond)
            m_RecommondTitle.SetActive(true);
        else
            m_RecommondTitle.SetActive(false);

        //参与等级不足限制
        if (!ActivityUtils.ActivityLimit(m_Data, false))
        {
            SetBtnVisible(BtnType.NoOpen);
            SetNoOpenBtnJoinLimitLabel();
        }
        else if (currentCount2 >= m_Data.Rounds)//今天活动做完状态
        {
            // Taken whenever the points count reaches Rounds, which with Rounds 0 holds for every
            // count since the count is never negative.
            SetBtnVisible(BtnType.ZhuZhan);
            m_ZhuZhanLabel.gameObject.SetActive(true);
            m_ZhuZhanLabel.text = StrDictionary.GetClientDictionaryString(1662029);
            m_ZhuZhanRedPointh.SetActive(false);
        }
        else
        {
            SetBtnVisible(BtnType.CanJoin);
            if (vData.IsRedPoint)
            {
                if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID))
                {
                    m_RedPoint.SetActive(false);
                }
                else
                {
                    m_RedPoint.SetActive(true);
                }
            }
            else
            {
                m_ZhuZhanRedPointh.SetActive(false);
                m_RedPoint.SetActive(false);
            }
        }
        SetTypeIcon();
    }

    /// <summary>
    /// Handler for Event_ReceiveFuLiDaTingReward, registered by InitItem for activity 56; it
    /// rebuilds the row with nType 0, which shows the can-join button whatever nType the first init
    /// used.
    /// </summary>
    private void ReceiveFuLiDaTingReward()
    {
        if (m_Data != null)
        {
            if (m_Data.ID == 56)
            {
                this.InitItem_FuLiDaTing(m_Data,0);
            }
        }
    }

    /// <summary>
    /// Sums progress over the player's FuLiDataList. Entries with an activity record add TotalPoint
    /// to the maximum and, when their AddActivityId date is current, count times ActivityPoint to
    /// the progress; entries without a record only set hasGift when their mission flag is unset.
    /// The red point shows while a gift is unclaimed or progress is below the maximum. Two entries
    /// with totals 50 and 30, one current at 2 rounds of 10 points and one stale, give 20/80 and a
    /// red point.
    /// </summary>
    private void InitItem_FuLiDaTing(Tab_ActivityBase vData, int nType)
    {
        SetSelectFalse();
        this.m_Data = vData;
        bool isRefreshTime = false;
        // The refresh value for a stored date of 0 is the reference that every entry's stored date
        // is compared with in the loop.
        int refreshDate = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        SetActivityCountLabel();
        m_ActivityName.text = this.m_Data.Name;
        var fuliList = GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList;
        int allStep = 0;
        int curStep = 0;
        bool hasGift = false;
        for (int i = 0; i < fuliList.Count; i++)
        {
            Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(fuliList[i].ActivityId);
            if (tab != null)
            {
                allStep += tab.TotalPoint;
                int lastRefreshDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab.AddActivityId) / 1000;
                // isRefreshTime is set again for each entry, so only a stale entry adds no points
                // to curStep.
                isRefreshTime = lastRefreshDate != refreshDate;
                int currentCount2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab.AddActivityId) % 100;
                if (!isRefreshTime)
                {
                    curStep += currentCount2 * tab.ActivityPoint;
                }
            }
            else
            {
                if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)fuliList[i].MFId))//礼包没领取
                {
                    hasGift = true;
                }
            }
        }

        var tempStringBuilder = MyStrBuilder.Get();
        tempStringBuilder.Append(curStep);
        tempStringBuilder.Append("/");
        tempStringBuilder.Append(allStep);
        string textStep = tempStringBuilder.ToString();
        MyStrBuilder.Recycle(tempStringBuilder);
        m_ActivityNum.text = textStep;

        //设置图标
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
        if (vItem == null)
        {
            return;
        }
        if (hasGift == true)
        {
            this.m_RedPoint.SetActive(true);
        }
        else
        {
            if (curStep >= allStep)
            {
                this.m_RedPoint.SetActive(false);
            }
            else
            {
                this.m_RedPoint.SetActive(true);
            }
        }
        Games.Item.CItem vCItem = new Games.Item.CItem();
        vCItem.ItemId = vItem.Id;
        this.m_ItemCtrl.ChangeItem(vCItem, m_ActivityItemBitNum);
        m_ItemCtrl?.ClearQualityEffect();
        //IsRecommond
        if (m_Data.IsRecommond)
            m_RecommondTitle.SetActive(true);
        else
            m_RecommondTitle.SetActive(false);
        // nType 0 and 3 show the can-join button; 2 and 4 show the no-open button with a level
        // label (ShowType 0, from JoinLimit) or a realm name label (ShowType 1, from ShowLevel);
        // nType 1 leaves the buttons as they were.
        switch (nType)
        {
            case 0:
            case 3:
                {
                    SetBtnVisible(BtnType.CanJoin);
                    break;
                }
            case 2:
            case 4:
                {
                    SetBtnVisible(BtnType.NoOpen);
                    UILabel noOpenText = m_NoOpenBtn.transform.GetChild(0).GetComponent<UILabel>();
                    if (vData.ShowType == 0)
                    {
                        noOpenText.text = Utils.GetLvlString(vData.JoinLimit, true) + StrDictionary.GetClientDictionaryString(1662021);
                    }
                    if (vData.ShowType == 1)
                    {
                        Tab_AdvancedBase tab = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(vData.ShowLevel);
                        noOpenText.text = tab.Name + StrDictionary.GetClientDictionaryString(1662022);
                    }
                    break;
                }
        }
        SetTypeIcon();
    }

    /// <summary>
    /// Binds the row's widgets once, with vScripy as the guard, so later calls return at once.
    /// Objects come from fixed indices 0 to 21 of m_lstGameObj and buttons from indices 0 to 3 of
    /// m_lstUIButton, so reordering the prefab's lists changes which field gets which widget.
    /// </summary>
    void InitInspector()
    {
        if (vScripy != null)
            return;
        ProfilerUtil.BeginSample("ActivityItem.InitInspector");
        vScripy = transform.GetComponent<AttributeList>();
        List<GameObject> m_lstGameObj = vScripy.m_lstGameObj;
        m_ItemRoot = m_lstGameObj[0].transform;
        // The big square common item prefab is instantiated under m_ItemRoot; the guard above
        // limits this to one instance per row.
        GameObject itemObj = GameObject.Instantiate(CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big), this.m_ItemRoot);
        if (this.m_ItemCtrl == null)
        {
            this.m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemObj, true);
            UIChecker.SetActive(itemObj, true);
        }
        m_ActivityItemBitNum = Utils.GetBitNumOfItemShowTypeList(1802);
        m_ActivityName = m_lstGameObj[1].GetComponent<UILabel>();
        m_ActivityCount = m_lstGameObj[2].GetComponent<UILabel>();
        m_ActivityNum = m_lstGameObj[3].GetComponent<UILabel>();
        m_RecommondTitle = m_lstGameObj[4];
        m_Select = m_lstGameObj[5];
        m_NoOpenBtn = m_lstGameObj[6];
        m_DoneBtn = m_lstGameObj[7];
        m_PermanentBtn = m_lstGameObj[8];
        m_RedPoint = m_lstGameObj[9];
        m_RedPoint_CopyScene = m_lstGameObj[10];
        m_CDObj = m_lstGameObj[11];
        m_CDLabel = m_lstGameObj[12].GetComponent<UILabel>();
        m_ZhuZhanLabel = m_lstGameObj[13].GetComponent<UILabel>();
        m_ZhuZhanRedPointh = m_lstGameObj[14];
        m_CanJoinBtn = m_lstGameObj[15];
        m_CopySceneBtn = m_lstGameObj[16];
        m_BuyBtn = m_lstGameObj[17];
        m_ZhuZhanBtn = m_lstGameObj[18];
        m_ActivityTypeSp = m_lstGameObj[19].GetComponent<UISprite>();
        m_DoneBtnLabel = m_lstGameObj[20].GetComponent<UILabel>();
        m_NewIcon = m_lstGameObj[21];
        
        // Button 0 goes to GoBtnOnClick, 1 to CopySceneBtnOnClick, 2 to BuyBtnOnClick and 3 to
        // ZhuZhanBtnOnClick.
        UIChecker.AddClick(vScripy.m_lstUIButton[0], new EventDelegate.Callback(GoBtnOnClick));
        UIChecker.AddClick(vScripy.m_lstUIButton[1], new EventDelegate.Callback(CopySceneBtnOnClick));
        UIChecker.AddClick(vScripy.m_lstUIButton[2], new EventDelegate.Callback(BuyBtnOnClick));
        UIChecker.AddClick(vScripy.m_lstUIButton[3], new EventDelegate.Callback(ZhuZhanBtnOnClick));

        UIChecker.SetActive(m_ActivityTypeSp.gameObject, false);
        UIChecker.SetActive(m_Select, false);
        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Restores the can-join button's normal sprite, label text and label color, undoing the UIID
    /// 41 and 73 styling from an earlier use of this row; SetBtnVisible calls it on every button
    /// change.
    /// </summary>
    private void ResetCanJoinBtn()
    {
        if (null != m_CanJoinBtn)
        {
            UIButton btn = m_CanJoinBtn.GetComponent<UIButton>();
            btn.normalSprite = "1_public_Tab_1";
            UILabel lab = m_CanJoinBtn.transform.Find("Label").GetComponent<UILabel>();
            lab.text = StrDictionary.GetClientDictionaryString(2040432);
            lab.color = Utils.GetColorByString("454860");
        }
    }

    //nType 0 可参加  1 永久参加 2  参加限制(等级 境界限制) 3完成
    public void InitItem(Tab_ActivityBase vData, int nType = 0)
    {
        // Entry point for a row; binding comes first because every path below writes the widget
        // fields. After the new icon, activity 56, InitLogic 7 and above, and InitLogic 6 leave
        // for their own paths. Other rows take the stored date from AddActivityId (weekly refresh
        // for RefreshType 2, daily otherwise), the rounds from JoinCountId, and the button from
        // nType: 0 can join, 1 permanent, 2 not open with a time or limit label, 3 done, 4 not
        // open with a limit label.
        InitInspector();
        SetSelectFalse();
        bool showNewIcon = false;
        // The new icon shows only for function records whose MFId lies in 400 to 799, with
        // IsShowNewIcon and IsActivity set and the mission flag set; a missing function record
        // logs an error and returns before anything else is filled.
        if (vData.FunctionBaseID != -1)
        {
            Tab_FunctionBase functionTab = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
            if (functionTab == null)
            {
                LogModule.ErrorLog("activityBase表裏的functionbaseid配置有誤");
                return;
            }
            if (functionTab.MFId >= 400 && functionTab.MFId <= 799 && functionTab.IsShowNewIcon && functionTab.IsActivity && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionTab.MFId))
            {
                showNewIcon = true;
            }
        }
        m_NewIcon.SetActive(showNewIcon);
        // Activity 56 registers the reward handler before delegating, so the row rebuilds itself
        // whenever that event fires.
        if (vData.ID == 56)
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_ReceiveFuLiDaTingReward, new System.Action(ReceiveFuLiDaTingReward));
            InitItem_FuLiDaTing(vData, nType);
            return;
        }
        // 副本（金币副本、泰古幻境、聚魂之地）
        if (vData.InitLogic >= 7)
        {
            InitItem_CopyScene(vData, nType);
            return;
        }
        else if (vData.InitLogic == 6)
        {
            InitItem_ZhuZhan(vData);
            return;
        }

        bool isRefreshTime = false;
        bool isWeekRefreshTime = false;
        // For weekly rows (RefreshType 2) only isWeekRefreshTime can become true, and for the
        // others only isRefreshTime, so each display branch below tests the flag that belongs to
        // its kind of row.
        int lastRefreshDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
        //修成和异族
        if (vData.RefreshType == 2)
        {
            int refreshDate = TimeCheckHelp.CheckRefreshTime(lastRefreshDate, ERefreshType.WeeklyAtFive);
            if (lastRefreshDate != refreshDate)
            {
                isWeekRefreshTime = true;
            }
        }
        //其他情况
        else
        {
            int refreshDate = TimeCheckHelp.CheckRefreshTime(lastRefreshDate, ERefreshType.DailyAtFive);
            if (lastRefreshDate != refreshDate)
            {
                isRefreshTime = true;
            }
        }

        this.m_Data = vData;
        m_ActivityName.text = this.m_Data.Name;
        if (this.m_Data.Rounds != 0)
        {
            int curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
            int allCount = this.m_Data.Rounds;
            if (vData.RefreshType == 2)
            {
                if (isWeekRefreshTime)
                    curCount = 0;
            }
            else
            {
                if (isRefreshTime)
                    curCount = 0;
            }
            SetActivityCountLabel(true, curCount, allCount);
        }
        else
        {
            SetActivityCountLabel();
        }
        //活动得分计算
        int currentCount2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100;
        // Same points display as the copy scene paths, reading the weekly flag for RefreshType 2
        // and the daily flag otherwise.
        if (m_Data.ActivityPoint != 0 && currentCount2 * m_Data.ActivityPoint <= m_Data.TotalPoint)
        {
            if (vData.RefreshType == 2)
            {
                if (isWeekRefreshTime)
                {
                    var tempStringBuilder = MyStrBuilder.Get();
                    tempStringBuilder.Append("0/");
                    tempStringBuilder.Append(m_Data.TotalPoint);
                    string text = tempStringBuilder.ToString();
                    MyStrBuilder.Recycle(tempStringBuilder);
                    this.m_ActivityNum.text = text;
                }
                else
                {
                    var tempStringBuilder = MyStrBuilder.Get();
                    tempStringBuilder.Append(currentCount2 * vData.ActivityPoint);
                    tempStringBuilder.Append("/");
                    tempStringBuilder.Append(m_Data.TotalPoint);
                    string text = tempStringBuilder.ToString();
                    MyStrBuilder.Recycle(tempStringBuilder);
                    this.m_ActivityNum.text = text;
                }
            }
            else
            {
                if (isRefreshTime)
                {
                    var tempStringBuilder = MyStrBuilder.Get();
                    tempStringBuilder.Append("0/");
                    tempStringBuilder.Append(m_Data.TotalPoint);
                    string text = tempStringBuilder.ToString();
                    MyStrBuilder.Recycle(tempStringBuilder);
                    this.m_ActivityNum.text = text;
                }
                else
                {
                    var tempStringBuilder = MyStrBuilder.Get();
                    tempStringBuilder.Append(currentCount2 * vData.ActivityPoint);
                    tempStringBuilder.Append("/");
                    tempStringBuilder.Append(m_Data.TotalPoint);
                    string text = tempStringBuilder.ToString();
                    MyStrBuilder.Recycle(tempStringBuilder);
                    this.m_ActivityNum.text = text;
                }
            }
        }
        else if (m_Data.TotalPoint != 0)
        {
            // Here either flag resets the capped display to 0/TotalPoint, since only one of them
            // can be set for a given row.
            if (isRefreshTime || isWeekRefreshTime)
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append("0/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
            else
            {
                var tempStringBuilder = MyStrBuilder.Get();
                tempStringBuilder.Append(m_Data.TotalPoint);
                tempStringBuilder.Append("/");
                tempStringBuilder.Append(m_Data.TotalPoint);
                string text = tempStringBuilder.ToString();
                MyStrBuilder.Recycle(tempStringBuilder);
                this.m_ActivityNum.text = text;
            }
        }
        else
        {
            this.m_ActivityNum.text = StrDictionary.GetClientDictionaryString(1662020);
        }

        //设置图标
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.icon);
        if (vItem == null)
        {
            return;
        }
        Games.Item.CItem vCItem = new Games.Item.CItem();
        vCItem.ItemId = vItem.Id;
        this.m_ItemCtrl.ChangeItem(vCItem, m_ActivityItemBitNum);
        m_ItemCtrl.ClearQualityEffect();

        //IsRecommond
        if (m_Data.IsRecommond)
            m_RecommondTitle.SetActive(true);
        else
            m_RecommondTitle.SetActive(false);

        switch (nType)
        {
            case 0:
                {
                    // The can-join button is shown first because SetBtnVisible resets its style;
                    // rows with SearchType 0 and UIID 41 or 73 then restyle it with their own
                    // sprite, label text and color.
                    SetBtnVisible(BtnType.CanJoin);

                    if (m_Data.SearchType == 0)
                    {
                        //特殊情况 挂机 显示嘟嘟
                        if (m_Data.UIID == 41 || m_Data.UIID == 73)
                        {
                            m_CanJoinBtn.GetComponent<UIButton>().normalSprite = "dropdown_tab";
                            UILabel lab = m_CanJoinBtn.transform.Find("Label").GetComponent<UILabel>();
                            if (m_Data.UIID == 41)
                            {
                                lab.text = StrDictionary.GetClientDictionaryString(1662025);
                            }
                            else
                            {
                                lab.text = StrDictionary.GetClientDictionaryString(1662026);
                            }
                            lab.color = Utils.GetColorByString("102331");
                        }
                    }
                    //活动得分计算
                    if (vData.ID == 70)
                    {
                        // Activity 70 replaces the round label with the copy scene count (rounds
                        // plus item additions plus today's purchases, as in InitItem_CopyScene)
                        // and lights the red point while attempts remain or the pet copy scene
                        // check is true. A missing copy scene record returns before SetTypeIcon
                        // runs.
                        lastRefreshDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) / 1000;//参与的更新时间
                        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID);
                        if (m_CopySceneData == null)
                        {
                            return;
                        }
                        int curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
                        // isRefreshTime here comes from the AddActivityId record, not from the
                        // JoinCountId record read on the line above.
                        if (isRefreshTime)
                        {
                            curCount = 0;
                        }
                        int allCount = this.m_Data.Rounds;    //主站活动次数
                        int addCount = GetAddJoninCount();    //道具加的次数
                        int buyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
                        int refreshDate = TimeCheckHelp.CheckRefreshTime(lastRefreshDate, ERefreshType.DailyAtFive);
                        if (buyCount / 100 != refreshDate)
                        {
                            allCount = this.m_Data.Rounds + addCount;
                        }
                        else
                        {
                            allCount = this.m_Data.Rounds + (buyCount % 100) + addCount;
                        }
                        SetActivityCountLabel(true, curCount, allCount);
                        if (curCount < allCount)
                        {
                            //红点提示
                            m_RedPoint.SetActive(true);
                        }
                        else
                        {
                            //神殿的小红点
                            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint())
                            {
                                m_RedPoint.SetActive(true);
                            }
                            else
                            {
                                m_RedPoint.SetActive(false);
                            }

                        }
                    }
                    else if (vData.IsRedPoint && m_Data.ID != 49)
                    {
                        //邀请好友 相关特殊处理 

                        if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID))
                        {
                            m_RedPoint.SetActive(false);
                        }
                        else
                        {
                            m_RedPoint.SetActive(true);
                        }
                    }
                    else
                    {
                        m_RedPoint.SetActive(false);
                    }

                    // Activity 49 takes its red point from CheckLadderRedPoint, overriding the
                    // branches above; it is also left out of the CacheActivityIds rule here and in
                    // GoBtnOnClick.
                    if (m_Data.ActivityType == 2 && m_Data.ID == 49)
                    {
                        //需要设置登天塔活动是否开启了按钮的红点 因为 登天塔的活动类型为 活动奖励 所以要如上设置
                        bool flag = GameManager.gameManager.UpAndRedPointManager.CheckLadderRedPoint();
                        this.m_RedPoint.SetActive(flag);
                    }
                    break;
                }
            case 1:
                {
                    // Permanent rows show TxtTips on the first child label of the permanent
                    // button.
                    SetBtnVisible(BtnType.Permanent);
                    m_PermanentBtn.transform.GetChild(0).GetComponent<UILabel>().text = vData.TxtTips;
                    break;
                }

            case 2:
                {
                    SetBtnVisible(BtnType.NoOpen);
                    UILabel noOpenText = m_NoOpenBtn.transform.GetChild(0).GetComponent<UILabel>();
                    // SetNoOpenBtnJoinLimitLabel returns true when the join limit is met, and only
                    // then is the label replaced with opening time text; when the limit is not met
                    // the limit text it wrote stays.
                    if (SetNoOpenBtnJoinLimitLabel())
                    {
                        DateTime nCurTime = ServerTimeHelper.GetCurDateTime();
                        // OpenTimeList entries hold a day part above the last four digits and HHMM
                        // below them, so 31930 gives day part 3, hour 19 and minute 30.
                        // OpenTimeType 0 prints the first entry's time, 1 reads the day part as a
                        // weekday, 2 as a four-digit date, and 8 as a server-open day.
                        int hour = vData.OpenTimeList[0] % 10000 / 100;
                        int minute = vData.OpenTimeList[0] % 10000 % 100;
                        if (vData.OpenTimeType == 0)
                        {
                            var tempStringBuilder = MyStrBuilder.Get();
                            tempStringBuilder.Append(hour);
                            tempStringBuilder.Append(":");
                            if (minute < 10)
                            {
                                tempStringBuilder.Append("0");
                            }
                            tempStringBuilder.Append(minute);
                            tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                            string text = tempStringBuilder.ToString();
                            MyStrBuilder.Recycle(tempStringBuilder);
                            noOpenText.text = text;
                            SortTime = hour * 100 + minute;
                        }
                        else if (vData.OpenTimeType == 1)
                        {
                            // DayOfWeek runs from Sunday 0 to Saturday 6; mapping Sunday to 7
                            // gives Monday 1 through Sunday 7, the numbering of the OpenTimeList
                            // day part and of m_WeekDay. The printed hour and minute are those of
                            // entry 0, taken above.
                            int week = (int)nCurTime.DayOfWeek == 0 ? 7 : (int)nCurTime.DayOfWeek;
                            bool isThisWeek = false;
                            for (int i = 0; i < vData.OpenTimeList.Count; i++)
                            {
                                if (vData.OpenTimeList[i] / 10000 == week)
                                {
                                    isThisWeek = true;
                                    var tempStringBuilder = MyStrBuilder.Get();
                                    tempStringBuilder.Append(hour);
                                    tempStringBuilder.Append(":");
                                    if (minute < 10)
                                    {
                                        tempStringBuilder.Append("0");
                                    }
                                    tempStringBuilder.Append(minute);
                                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = tempStringBuilder.ToString();
                                    MyStrBuilder.Recycle(tempStringBuilder);
                                    noOpenText.text = text;
                                    SortTime = hour * 100 + minute;
                                    break;
                                }
                            }
                            // No entry falls on today: the first listed weekday after today, in
                            // list order, is named, and when none is later the first listed
                            // weekday is used, so listed days 2 and 5 on day 6 print day 2.
                            if (!isThisWeek)
                            {
                                List<int> weeks = new List<int>();
                                for (int i = 0; i < vData.OpenTimeList.Count; i++)
                                {
                                    if (vData.OpenTimeList[i] != -1)
                                        weeks.Add(vData.OpenTimeList[i] / 10000);
                                }
                                int tempDay = -1;
                                for (int i = 0; i < weeks.Count; i++)
                                {
                                    if (weeks[i] > week)
                                    {
                                        tempDay = i;
                                        break;
                                    }
                                }

                                if (tempDay == -1)
                                {
                                    var tempStringBuilder = MyStrBuilder.Get();
                                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662027));
                                    tempStringBuilder.Append(m_WeekDay[weeks[0]]);
                                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = tempStringBuilder.ToString();
                                    MyStrBuilder.Recycle(tempStringBuilder);
                                    noOpenText.text = text;
                                }
                                else
                                {
                                    var tempStringBuilder = MyStrBuilder.Get();
                                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662027));
                                    tempStringBuilder.Append(m_WeekDay[weeks[tempDay]]);
                                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text = tempStringBuilder.ToString();
                                    MyStrBuilder.Recycle(tempStringBuilder);
                                    noOpenText.text = text;
                                }
                            }
                        }
                        else if (vData.OpenTimeType == 2)
                        {
                            // Type 2 compares the date part with the last four digits of the
                            // refresh value; a match prints today's time and sets SortTime,
                            // otherwise the part's leading and trailing two digits are printed
                            // between dictionary strings, so 1225 prints 12 and 25.
                            int tempDate = vData.OpenTimeList[0] / 10000;
                            int serverDate = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
                            if (tempDate == serverDate % 10000)
                            {
                                var tempStringBuilder = MyStrBuilder.Get();
                                tempStringBuilder.Append(hour);
                                tempStringBuilder.Append(":");
                                if (minute < 10)
                                {
                                    tempStringBuilder.Append("0");
                                }
                                tempStringBuilder.Append(minute);
                                tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                string text = tempStringBuilder.ToString();
                                MyStrBuilder.Recycle(tempStringBuilder);
                                noOpenText.text = text;
                                SortTime = hour * 100 + minute;
                            }
                            else
                            {
                                var tempStringBuilder = MyStrBuilder.Get();
                                tempStringBuilder.Append(tempDate / 100);
                                tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(60000053));
                                tempStringBuilder.Append(tempDate % 100);
                                tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662028));
                                string text = tempStringBuilder.ToString();
                                MyStrBuilder.Recycle(tempStringBuilder);
                                noOpenText.text = text;
                            }
                        }
                        else
                        {
                            int severDay;
                            int openedDay;
                            // Type 8 applies only while ActivityUtils.SeverOpenedThreeDay returns
                            // true, which also yields severDay and openedDay. The same day prints
                            // the time, a later day prints a dictionary string selected by the
                            // day, and an earlier day reads the weekly schedule of activity 47, 29
                            // or 24 for IDs 80, 81 and 82.
                            if (vData.OpenTimeType == 8 && ActivityUtils.SeverOpenedThreeDay(out severDay, out openedDay))
                            {
                                int day = vData.OpenTimeList[0] / 10000;
                                string text = "";
                                if (severDay == day)
                                {
                                    var tempStringBuilder = MyStrBuilder.Get();
                                    tempStringBuilder.Append(hour);
                                    tempStringBuilder.Append(":");
                                    if (minute < 10)
                                    {
                                        tempStringBuilder.Append("0");
                                    }
                                    tempStringBuilder.Append(minute);
                                    tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                    string text2 = tempStringBuilder.ToString();
                                    MyStrBuilder.Recycle(tempStringBuilder);
                                    text = text2;
                                    SortTime = hour * 100 + minute;
                                }
                                else if (day > severDay)//开服第一天
                                {
                                    text = StrDictionary.GetClientDictionaryString(1668000 + day);
                                }
                                else//之后的星期几
                                {
                                    int tempId = -1;
                                    if (vData.ID == 80)
                                    {
                                        tempId = 47;
                                    }
                                    else if (vData.ID == 81)
                                    {
                                        tempId = 29;
                                    }
                                    else if (vData.ID == 82)
                                    {
                                        tempId = 24;
                                    }
                                    if (tempId != -1)
                                    {
                                        int week = (int)nCurTime.DayOfWeek == 0 ? 7 : (int)nCurTime.DayOfWeek;
                                        // adddays is openedDay + 3, less 7 once it exceeds 7, so
                                        // openedDay 5 gives 1; the search takes the first listed
                                        // weekday that is at least adddays and after today,
                                        // falling back to the first listed weekday.
                                        int adddays = openedDay + 3 > 7 ? openedDay + 3 - 7 : openedDay + 3;

                                        List<int> weeks = new List<int>();
                                        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(tempId);
                                        for (int i = 0; i < tab.OpenTimeList.Count; i++)
                                        {
                                            if (tab.OpenTimeList[i] != -1)
                                                weeks.Add(tab.OpenTimeList[i] / 10000);
                                        }
                                        int tempDay = -1;
                                        for (int i = 0; i < weeks.Count; i++)
                                        {
                                            if (weeks[i] >= adddays && weeks[i] > week)
                                            {
                                                tempDay = i;
                                                break;
                                            }
                                        }

                                        if (tempDay == -1)
                                        {
                                            var tempStringBuilder = MyStrBuilder.Get();
                                            tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662027));
                                            tempStringBuilder.Append(m_WeekDay[weeks[0]]);
                                            tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                            string text2 = tempStringBuilder.ToString();
                                            MyStrBuilder.Recycle(tempStringBuilder);
                                            text = text2;
                                        }
                                        else
                                        {
                                            var tempStringBuilder = MyStrBuilder.Get();
                                            tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662027));
                                            tempStringBuilder.Append(m_WeekDay[weeks[tempDay]]);
                                            tempStringBuilder.Append(StrDictionary.GetClientDictionaryString(1662022));
                                            string text2 = tempStringBuilder.ToString();
                                            MyStrBuilder.Recycle(tempStringBuilder);
                                            text = text2;
                                        }
                                    }
                                }
                                noOpenText.text = text;
                            }
                        }
                    }
                    break;
                }
            case 3:
                {
                    // Case 3 shows the done button, switches to can-join when CanJoinAfterDone is
                    // set and the activity is in its time, and to the ZhuZhan button for
                    // activities 47 and 80 in their time; the done label and sprite are set
                    // afterwards whichever button ends up visible.
                    SetBtnVisible(BtnType.Done);
                    if (m_Data.CanJoinAfterDone)
                    {
                        if (ActivityUtils.IsActivityTime(m_Data.ID))
                        {
                            SetBtnVisible(BtnType.CanJoin);
                        }
                        // Red point rule for rejoinable rows: on for activity 70 when the pet copy
                        // scene check is true, off once the ID is cached or count times
                        // ActivityPoint reaches TotalPoint, and on otherwise; the count is used as
                        // stored, with no date check.
                        if (vData.IsRedPoint)
                        {
                            int totaoLimit = vData.TotalPoint;
                            int countPoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100 * vData.ActivityPoint;
                            if (vData.ID == 70 && GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint())
                            {
                                //神殿的小红点
                                m_RedPoint.SetActive(true);
                            }
                            else if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(vData.ID) || countPoint >= totaoLimit)
                            {
                                m_RedPoint.SetActive(false);
                            }
                            else
                            {
                                m_RedPoint.SetActive(true);
                            }
                        }
                    }

                    //日出兆灵活动
                    if (m_Data.ID == 47 || vData.ID == 80)
                    {
                        if (ActivityUtils.IsActivityTime(m_Data.ID))
                        {
                            SetBtnVisible(BtnType.ZhuZhan);
                            m_ZhuZhanLabel.gameObject.SetActive(true);
                            m_ZhuZhanLabel.text = StrDictionary.GetClientDictionaryString(1662029);
                            m_CanJoinBtn.gameObject.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662030);
                            SetBtnVisible(BtnType.ZhuZhan);
                            m_ZhuZhanRedPointh.SetActive(false);
                        }
                    }
                    // Finished when the points are used up, the rounds are used up, or Rounds is
                    // 0: with Rounds 2 and no point total, a count of 2 gives m_FinishedStr and
                    // sprite role04, while a count of 1 gives m_MissedStr and role05.
                    bool showGray = false;
                    int curRoute = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.JoinCountId) % 100;
                    if (vData.TotalPoint != 0 && vData.Rounds != 0 && currentCount2 * vData.ActivityPoint >= vData.TotalPoint)
                    {
                        showGray = true;
                    }
                    else if (vData.Rounds != 0 && curRoute >= vData.Rounds)
                    {
                        showGray = true;
                    }
                    else if (m_Data.Rounds == 0)
                    {
                        showGray = true;
                    }
                    if (showGray)
                    {
                        m_DoneBtnLabel.text = m_FinishedStr;
                        m_DoneBtn.GetComponent<UISprite>().spriteName = "role04";
                    }
                    else
                    {
                        m_DoneBtnLabel.text = m_MissedStr;
                        m_DoneBtn.GetComponent<UISprite>().spriteName = "role05";
                    }
                    break;
                }

            case 4:
                {
                    SetBtnVisible(BtnType.NoOpen);
                    SetNoOpenBtnJoinLimitLabel();
                    break;
                }
        }
        SetTypeIcon();
    }


    /// <summary>
    /// Shows the reward type sprite for ActivityRewardType 1 to 5 through m_ActivityTypeNames, so
    /// type 2 selects hd_Gold, refreshes its anchors after the sprite change, and hides it for 0 or
    /// below.
    /// </summary>
    void SetTypeIcon()
    {
        if (m_Data == null)
        {
            return;
        }
        if (m_Data.ActivityRewardType > 0)
        {
            m_ActivityTypeSp.spriteName = m_ActivityTypeNames[m_Data.ActivityRewardType - 1];
            UIChecker.UpdateAnchors(m_ActivityTypeSp);
            m_ActivityTypeSp.gameObject.SetActive(true);
        }
        else
        {
            m_ActivityTypeSp.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Every init path calls this first, so a reused row drops the selection mark of its previous
    /// activity.
    /// </summary>
    public void SetSelectFalse()
    {
        UIChecker.SetActive(m_Select, false);
    }
    public void SetSelectTrue()
    {
        UIChecker.SetActive(m_Select, true);
    }

    /// <summary>
    /// Copy scene button handler. In order it closes tips, plays the click sound, stops when the
    /// activity does not support the other world and Utils.IsInOtherWorld is true, sends an
    /// EventInAppClick event, caches the ID for the red point, then opens the entry UI chosen by
    /// InitLogic and ID. Nothing opens when no Tab_CopySceneLimit exists or the ID is not listed
    /// for its InitLogic.
    /// </summary>
    public void CopySceneBtnOnClick()
    {
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        if (m_Data.IsSupportOtherWorld == false)
        {
            bool ret1 = Utils.IsInOtherWorld(true, 0);
            if (ret1 == true)
            {
                return;
            }
        }
        // 打点
        JsonData jsdata = ChanConnector.GetJsonData();
        // Analytics payload: event type, the activity ID as text, "activity_" plus the ID, and
        // ActivityType as text; GoBtnOnClick sends the same fields.
        jsdata["event_type"] = "EventInAppClick";
        jsdata["ButtonID"] = m_Data.ID + "";
        jsdata["ButtonName"] = "activity_" + m_Data.ID;
        jsdata["ButtonClass"] = m_Data.ActivityType + "";
        SdkEvent.Dot(jsdata);
        // 打点完成

        // 设置红点
        if (m_Data.IsRedPoint == true)
        {
            if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(m_Data.ID) == false)
            {
                GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            }
        }

        var tab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (tab != null)
        {
            switch (m_Data.InitLogic)
            {
                case 6:
                case 7:
                    {
                        if (m_Data.ID == 37)//金币副本
                        {
                            // Panel 314 is opened with a callback that fires
                            // Event_SelectEnterPanel with the enter type and the record, so the
                            // event is fired from the ShowUI callback rather than right away.
                            UIManager.ShowUI(314, (success, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, m_Data);
                            });
                        }
                        else if (m_Data.ID == 39)//泰古幻境
                        {
                            UIManager.ShowUI(314, (success, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_TaiGuJiTanXu, m_Data);
                            });
                        }
                        else if (m_Data.ID == 48)//聚魂之地（英雄）
                        {
                            UIManager.ShowUI(314, (success, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JuHun, m_Data);
                            });
                        }
                        else if (m_Data.ID == 70)//神殿副本
                        {
                            UIManager.ShowUI(587);
                        }
                        else if (m_Data.ID == 45)//血饰宝库 历练
                        {
                            UIManager.ShowUI(314, (success, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_XueShiBaoKu, m_Data);
                            });
                        }
                        else if (m_Data.ID == 700)//神宠·魔神幻境
                        {
                            UIManager.ShowUI(628, (success, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 5);
                            });
                        }
                        break;
                    }
                case 8:
                    {
                        if (m_Data.ID == 44)//李天幻境
                        {
                            UIManager.ShowUI(314, (success, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_LiTianHuanJing, m_Data);
                            });
                        }
                        else if (m_Data.ID == 53)
                        {
                            //活动副本类型
                            CSJuLingEnterData.CurSelJuLingEnterId = m_Data.CopySceneID;
                            // Activities 52 and 53 store CopySceneID in
                            // CSJuLingEnterData.CurSelJuLingEnterId before opening panel 367, as
                            // GoBtnOnClick's UIID 367 case also does.
                            UIManager.ShowUI(367);
                        }
                        else if (m_Data.ID == 52)
                        {
                            CSJuLingEnterData.CurSelJuLingEnterId = m_Data.CopySceneID;
                            UIManager.ShowUI(367);
                        }
                        break;
                    }
            }
        }
    }
    /// <summary>
    /// Buy button handler: after the click sound and the other-world check it opens panel 314 with
    /// the matching enter type for copy scenes 703, 702 and 958, and for any copy scene found it
    /// also opens panel 228 and fires Event_InitBuyCopySceneCountUI with the record. It sends no
    /// analytics and does not touch red points.
    /// </summary>
    public void BuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        if (m_Data.IsSupportOtherWorld == false)
        {
            bool ret1 = Utils.IsInOtherWorld(true, 0);
            if (ret1 == true)
            {
                return;
            }
        }
        var tab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (tab != null)
        {
            if (tab.Id == 703)//氿古副本
            {
                UIManager.ShowUI(314, (bSync, vParams) =>
                 {
                     CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_TaiGuJiTanXu, m_Data);
                 });
            }
            else if (tab.Id == 702)//金币副本
            {
                UIManager.ShowUI(314, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, m_Data);
                });
            }
            else if (tab.Id == 958)//聚魂之地
            {
                UIManager.ShowUI(314, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JuHun, m_Data);
                });
            }
            UIManager.ShowUI(228, (bSync, vParams) =>
             {
                 CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, tab);
             });
        }

    }

    /// <summary>
    /// Main action handler, also reached from ZhuZhanBtnOnClick and OnOptionOkClick. Analytics, the
    /// CacheActivityIds update for IsRedPoint IDs other than 49 and 56, and
    /// Event_UpdateActivityRedPoint all happen before the other-world check, so they occur even
    /// when that check stops the click. After it the red point is hidden, the new icon cancel
    /// request is sent, and SearchType picks the action: 0 opens a UI by UIID, 1 paths to an NPC,
    /// 2, 5 and 6 accept or path to a mission, 3 and 4 open UIs or send requests, 9 requests ladder
    /// data, 18 opens UI 439.
    /// </summary>
    public void GoBtnOnClick()
    {
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // 打点
        JsonData jsdata = ChanConnector.GetJsonData();
        jsdata["event_type"] = "EventInAppClick";
        jsdata["ButtonID"] = m_Data.ID + "";
        jsdata["ButtonName"] = "activity_" + m_Data.ID;
        jsdata["ButtonClass"] = m_Data.ActivityType + "";
        SdkEvent.Dot(jsdata);
        // 打点完成

        // 设置红点
        if (m_Data.IsRedPoint == true 
            && GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(m_Data.ID) == false
            && m_Data.ID != 49
            && m_Data.ID != 56 )//活动表全部ID
        {
                GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityRedPoint);

        if (m_Data.IsSupportOtherWorld == false)
        {
            bool ret1 = Utils.IsInOtherWorld(true, 0);
            if (ret1 == true)
            {
                return;
            }
        }
        if (m_RedPoint != null && m_RedPoint.activeSelf)
        {
            if (m_Data.ID != 49 
                && m_Data.ID != 56 )//去除添加活动表全部id
            {
                m_RedPoint.SetActive(false);
            }
        }
        if (m_Data.FunctionBaseID != -1)
        {
            Tab_FunctionBase functionTab = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FunctionBaseID);
            if (functionTab == null)
            {
                LogModule.ErrorLog("activityBase表裏的functionbaseid配置有誤");
                return;
            }
            // The cancel request is sent each time this condition holds; the local icon is hidden
            // only when it is showing.
            if (functionTab.MFId >= 400 && functionTab.MFId <= 799 && functionTab.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionTab.MFId))
            {
                CG_CancelNewIcon_Ask vReq = new CG_CancelNewIcon_Ask();
                vReq.MFId = functionTab.MFId;
                NetworkSystem.Instance.SendMessage(vReq);
                if (m_NewIcon.activeSelf)
                {
                    m_NewIcon.SetActive(false);
                }
            }
        }
        switch (m_Data.SearchType)
        {
            case 0://直接打开相应UI
                {
                    switch (m_Data.UIID)
                    {
                        case 73:
                            {
                                UIManager.ShowUI(m_Data.UIID, OnShowSettingUI);
                                break;
                            }
                        case 41:
                            {
                                // A result of -1 from GetPerfectGuaJiSceneId falls back to the
                                // running scene for the mini map before panel 41 opens.
                                int cityId = MiniMapData.GetPerfectGuaJiSceneId();
                                if (cityId == -1)
                                    GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
                                else
                                    GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = cityId;
                                UIManager.ShowUI(41, null);
                                break;
                            }
                        case 314:
                            {
                                // m_Data.ID must be one of these eight keys, since the Dictionary
                                // indexer throws KeyNotFoundException for any other ID. In the
                                // callback, activity 45 also clears the UI cache before the event
                                // fires.
                                ECopySceneEnterType param = new Dictionary<int, ECopySceneEnterType>()
                                {
                                    { 37, ECopySceneEnterType.Type_Exp },
                                    { 39, ECopySceneEnterType.Type_TaiGuJiTanXu },
                                    { 44, ECopySceneEnterType.Type_LiTianHuanJing },
                                    { 45, ECopySceneEnterType.Type_XueShiBaoKu },
                                    { 57, ECopySceneEnterType.Type_GuDiMiJing },
                                    { 58, ECopySceneEnterType.Type_TongTianMiShi },
                                    { 48, ECopySceneEnterType.Type_JuHun },
                                    { 83, ECopySceneEnterType.Type_XuLingXianZhen },
                                }[m_Data.ID];
                                UIManager.ShowUI(314, (bSync, vParam) =>
                                {
                                    if (m_Data.ID == 45)
                                    {
                                        UIManager.ClearAllCacheUI();
                                    }
                                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, param, m_Data);
                                }
                                );
                                break;
                            }
                        case 347:
                            {
                                UIManager.ShowUI(347);
                                UIManager.ClearAllCacheUI();
                                break;
                            }
                        case 231:
                            {
                                UIManager.ShowUI(m_Data.UIID, WorldBossUILogic.OnItemBtnClick, m_Data.SubUIID);
                                break;
                            }
                        case 385:
                            {
                                if (m_Data.SubUIID != -1)
                                    UIManager.ShowUI(m_Data.UIID, (bSync, vParam) => CEventManager.Instance.FireEvent(EEventType.Event_OnOpenWorldServerUI, m_Data.SubUIID));
                                else
                                    UIManager.ShowUI(m_Data.UIID);
                                break;
                            }
                        case 367:
                            {
                                //活动副本类型
                                CSJuLingEnterData.CurSelJuLingEnterId = m_Data.CopySceneID;
                                UIManager.ShowUI(367);
                                break;
                            }
                        default:
                            {
                                UIManager.ShowUI(m_Data.UIID);
                                break;
                            }
                    }
                    break;
                }
            case 1:
                {
                    UIManager.CloseUI(142);

                    //NPC
                    AutoSearchPoint pPoint = new AutoSearchPoint(m_Data.TargetNpcSceneID, m_Data.TargetNpcPosX, m_Data.TargetNpcPosZ, -1);
                    // ChangeSenceType is 2, or 3 when the target scene is 100; BuildPath receives
                    // OnSelectNPC and TargetNpcDataID along with the point.
                    pPoint.ChangeSenceType = 2;
                    if (m_Data.TargetNpcSceneID == 100)
                    {
                        pPoint.ChangeSenceType = 3;
                    }
                    GameManager.gameManager.AutoSearch.BuildPath(pPoint, true, true, 2f, OnSelectNPC, m_Data.TargetNpcDataID);
                    break;
                }
            case 5:
                {
                    // 组队任务
                    {
                        UIManager.CloseUI(142);
                        // The round mission is accepted when the player does not hold it, and
                        // otherwise the player paths to it.
                        MissionUnit missionUnit = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                        if (missionUnit == null)
                        {
                            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                        }
                        else
                        {
                            GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit);
                        }
                    }
                    break;
                }
            case 6://公会任务
                {
                    // The guild check is GuildId < 1, the same as in case 4.
                    if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                    {
                        MessageTipManager.ShowTips(2201);
                        return;
                    }
                    UIManager.ClearAllCacheUI();
                    UIManager.CloseUI(142);

                    MissionUnit missionUnit = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                    if (missionUnit == null)
                    { GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID); }
                    else { GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit); }
                    break;
                }
            case 2:
                { // 主线任务
                    // With a MissionID set, a mission the player already holds shows tip 8710
                    // instead of being accepted again.
                    UIManager.CloseUI(142);
                    if (m_Data.MissionID != -1)
                    {
                        if (GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID) != null)
                        {
                            MessageTipManager.ShowTips(8710);
                        }
                        else
                        {
                            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                        }
                    }
                    break;
                }
            case 3:
                {
                    if (m_Data.UIID == 135)//竞技场
                    {
                        // UIID 135 sends CG_GetPvpRankData instead of opening a UI directly.
                        CG_GetPvpRankData m_vReq = new CG_GetPvpRankData();
                        NetworkSystem.Instance.SendMessage(m_vReq);
                    }
                    else if (m_Data.ID == 700)//神宠幻境 - 特殊处理
                    {
                        UIManager.ShowUI(385, (success, param) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2);
                        });
                    }
                    else
                    {
                        UIManager.ShowUI(m_Data.UIID);
                    }
                    break;
                }
            case 4:
                {
                    if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                    {
                        MessageTipManager.ShowTips(2201);
                        return;
                    }
                    // After the guild check, case 4 acts only for UIID 270 and 100; other UIIDs do
                    // nothing.
                    if (m_Data.UIID == 270)//我要抢Boss
                    {
                        UIManager.ShowUI(m_Data.UIID);
                    }
                    else if (m_Data.UIID == 100)//公会占领战
                    {
                        UIManager.ShowUI(100, (success, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
                        }
                        );
                    }
                    break;
                }
            case 9://登天塔
                {
                    CG_LadderData vReq = new CG_LadderData();
                    vReq.LadderType = 1;
                    NetworkSystem.Instance.SendMessage(vReq);
                    break;
                }
            case 18://聚灵挑战
                {
                    if (m_Data.UIID == 439)
                    {
                        UIManager.ShowUI(439);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// ShowUI callback for UIID 73 that fires Event_GotoCombatSetPanel from the callback.
    /// </summary>
    void OnShowSettingUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
    }

    /// <summary>
    /// Path search callback: vParams[0] is cast to an int role base id, and the main player targets
    /// that character when it is found in the scene; no match does nothing.
    /// </summary>
    void OnSelectNPC(object[] vParams)
    {
        int nNpcId = (int)vParams[0];
        Obj_Character pQueryChr = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(nNpcId);
        if (pQueryChr != null)
        {
            //设置状态
            ObjManager.Instance.MainPlayer.OnSelectTarget(pQueryChr, true);
        }
    }

    /// <summary>
    /// Goes straight to GoBtnOnClick only when the ShiLianBossCommit preference parses as JSON
    /// whose guid equals the main player's GUID and whose AutoCommit is true. Otherwise it opens an
    /// OK/Cancel box with an option label and leaves the rest to OnOptionOkClick. Nothing happens
    /// without a main player or when the other-world check stops the click.
    /// </summary>
    public void ZhuZhanBtnOnClick()
    {
        if (m_Data.IsSupportOtherWorld == false)
        {
            bool ret1 = Utils.IsInOtherWorld(true, 0);
            if (ret1 == true)
            {
                return;
            }
        }
        Obj_MainPlayer MainPlayer = ObjManager.Instance.MainPlayer;
        if (MainPlayer != null)
        {
            bool isAuto = false;
            string str = PlayerPreferenceData.ShiLianBossCommit; //获取本地缓存数据
            if (!string.Empty.Equals(str))
            {
                var mDana = JsonMapper.ToObject(str);
                if (Convert.ToInt64(mDana["guid"].ToString()) == MainPlayer.GUID)
                {
                    isAuto = Convert.ToBoolean(mDana["AutoCommit"].ToString());
                }
            }
            if (!isAuto)
            {
                string AutoCommitStr = StrDictionary.GetClientDictionaryString_WithNameSex(11415); //自动使用
                MessageBoxLogic.OpenOptionOkCancelBox(StrDictionary.GetClientDictionaryString_WithNameSex(24013), null, OnOptionOkClick, null, AutoCommitStr, NGUIText.Alignment.Left);
                return;
            }
            GoBtnOnClick();
        }
    }

    /// <summary>
    /// OK callback of that box: obj converted to bool is the option's state, and when true the guid
    /// and AutoCommit true are stored as JSON so later clicks skip the box. GoBtnOnClick runs
    /// either way once a main player exists.
    /// </summary>
    private void OnOptionOkClick(object obj)
    {
        Obj_MainPlayer MainPlayer = ObjManager.Instance.MainPlayer;
        if (MainPlayer != null)
        {
            if (Convert.ToBoolean(obj))
            {
                var data = new JsonData();
                data["guid"] = MainPlayer.GUID;
                data["AutoCommit"] = true;
                PlayerPreferenceData.ShiLianBossCommit = data.ToJson(); //储存本地
            }
            GoBtnOnClick();
        }
    }

    public Tab_ActivityBase GetActivityBaseTab()
    {
        return this.m_Data;
    }

    /// <summary>
    /// Starts or stops the copy scene cooldown. The CoolDownTimeMDID record packs month, day, hour,
    /// minute and second as MDDhhmmss digits, so 312143005 gives month 3, day 12, 14:30:05 in the
    /// current year. A gap of an hour or more, or of at least CoolDownTime seconds, ends the
    /// cooldown; otherwise the remainder starts the countdown, so CoolDownTime 300 with 130 seconds
    /// elapsed starts at 170.
    /// </summary>
    void ClearCopySceneCD()
    {
        if (m_CopySceneData.CoolDownTimeMDID != -1)
        {
            DateTime TimeBase = ServerTimeHelper.GetCurDateTime();
            int mday = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.CoolDownTimeMDID);
            if (mday != 0)
            {
                int year = TimeBase.Year;
                int month = mday / 100000000;
                int day = mday % 100000000 / 1000000;
                int hour = mday % 1000000 / 10000;
                int minue = mday % 10000 / 100;
                int second = mday % 100;
                DateTime mtime = new DateTime(year, month, day, hour, minue, second);
                // Duration makes the difference absolute, so a record time ahead of the server
                // time counts the same as one that far in the past.
                TimeSpan Interval = TimeBase.Subtract(mtime).Duration();

                // A gap of an hour or more sets m_CDTime to 0 and returns early, leaving the
                // overlay and m_IsCD as they are.
                if (Interval.Days > 0 || Interval.Hours > 0)
                {
                    m_CDTime = 0;
                    return;
                }

                if (Interval.Minutes * 60 + Interval.Seconds < m_CopySceneData.CoolDownTime)
                {
                    m_CDObj.SetActive(true);
                    int startTime = m_CopySceneData.CoolDownTime - (Interval.Minutes * 60 + Interval.Seconds);
                    m_CDTime = startTime;
                    // CoolDown runs once at once so the label is filled before the first timer
                    // tick; while a timer is already running a second call only updates m_CDTime,
                    // which that timer then counts down.
                    if (!m_IsCD)
                    {
                        CoolDown(null);
                        nTimeId = CreateAndAddTimer(0f, 1f, -1, false, CoolDown);
                        m_IsCD = true;
                    }
                }
                else
                {
                    m_CDTime = 0;
                    m_IsCD = false;
                }
            }
            else
            {
                m_CDObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns whether the player meets m_Data's join limit, writing the no-open label only when it
    /// is not met. Level and realm compare directly with JoinLimit, change job compares the last
    /// digit of ChangeJobId (23 gives 3), and mission completion uses IsMissionHaveDone; any other
    /// JoinLimitType returns false and leaves the label unchanged.
    /// </summary>
    bool SetNoOpenBtnJoinLimitLabel()
    {
        UILabel noOpenText = m_NoOpenBtn.transform.GetChild(0).GetComponent<UILabel>();
        bool retFlag = false;
        switch ((EActivityJoinType)m_Data.JoinLimitType)
        {
            case EActivityJoinType.Type_Level:
                {
                    retFlag = GameManager.gameManager.PlayerDataPool.AttrData.Level >= m_Data.JoinLimit;
                    if (!retFlag)
                    {
                        noOpenText.text = Utils.GetLvlString(m_Data.JoinLimit, true) + StrDictionary.GetClientDictionaryString(1662021);
                    }
                    break;
                }
            case EActivityJoinType.Type_Realm:
                {
                    retFlag = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= m_Data.JoinLimit;
                    Tab_AdvancedBase advancTab = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_Data.JoinLimit);
                    if (!retFlag)
                    {
                        noOpenText.text = advancTab.Name + StrDictionary.GetClientDictionaryString(1662022);
                    }
                    break;
                }
            case EActivityJoinType.Type_ChangeJob:
                {
                    retFlag = GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= m_Data.JoinLimit;
                    if (!retFlag)
                    {
                        noOpenText.text = Utils.GetAdvancedNameByChangeJob(m_Data.JoinLimit) + StrDictionary.GetClientDictionaryString(1662024);
                    }
                    break;
                }
            case EActivityJoinType.Type_CompleteMission:
                {
                    retFlag = GameManager.gameManager.MissionManager.IsMissionHaveDone(m_Data.JoinLimit);
                    if (!retFlag)
                    {
                        Tab_MissionLimit missionLimit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(m_Data.JoinLimit);
                        if (missionLimit != null)
                        {
                            noOpenText.text = StrDictionary.GetClientDictionaryString(1661999, missionLimit.LowLevel);
                        }
                    }
                    break;
                }
        }
        // retFlag = true打开系统
        return retFlag;
    }


    /// <summary>
    /// With isRounds, shows curCount/allCount with the count capped at allCount, so 5 of 3 shows
    /// 3/3; without it, shows a fixed dictionary string, which is what the no-argument calls use
    /// for rows with Rounds 0.
    /// </summary>
    void SetActivityCountLabel(bool isRounds = false, int curCount = 0, int allCount = 0)
    {
        if (isRounds)
        {
            if (curCount >= allCount)
            {
                curCount = allCount;
            }
            var tempStringBuilder = MyStrBuilder.Get();
            tempStringBuilder.Append(curCount);
            tempStringBuilder.Append("/");
            tempStringBuilder.Append(allCount);
            string text = tempStringBuilder.ToString();
            MyStrBuilder.Recycle(tempStringBuilder);
            this.m_ActivityCount.text = text;
        }
        else
        {
            this.m_ActivityCount.text = StrDictionary.GetClientDictionaryString(1662019);
        }
    }

}
