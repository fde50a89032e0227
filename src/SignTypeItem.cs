/*
 * Shows one operation-activity tab and keeps its red dot (m_Warm) and highlight effect in step
 * with mission data. InitItem stores the table row, sets the label and evaluates the dot for the
 * row's GiftType. UpdateOperationActivityRedPoint runs the same checks whenever the red-point
 * event fires, except the daily-sign case, and CloseFirstEffect turns the effect off on its own
 * event. Several types share one pattern: matching Tab_OperationActivityGift rows, in table order,
 * are paired by position i with bit i of a claimed-flags mission value. Handlers are registered in
 * OnEnable and removed in OnDisable and OnDestroy.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Security;

public class SignTypeItem:ComponentBase
{
    /// <summary>
    /// These values are compared with the table's GiftType after a cast, so they must equal the
    /// numbers stored in Tab_OperationActivityList.
    /// </summary>
    enum ESignType
    {
        Type_DailySign = -1,
        Type_SevenDay = 0,
        Type_LevelUp = 1,
        Type_OnLine = 2,
        Type_Lottery = 3,
        Type_FirstPuch = 4,
        Type_Festival = 5,
        Type_PayGift = 6,
        Type_ConsumeGift = 7,
        Type_FindGift = 8,
    }
    private UILabel m_TypeName;
    private GameObject m_Select;
    private GameObject m_Warm;
    private CommonEffect m_Effect;
    /// <summary>
    /// TypeData stays null until InitItem runs, and every evaluation reads its GiftType.
    /// </summary>
    public Tab_OperationActivityList TypeData
    {
        get;
        set;
    }
    /// <summary>
    /// Written only by InitItem here; HideInInspector keeps this public field out of the inspector.
    /// </summary>
    [HideInInspector]
    public int nSignType;
    public override void Awake()
    {
        // The attribute list must hold the label, selection object, red dot and effect at slots 0
        // to 3.
        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_TypeName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_Select = attrList.m_lstGameObj[1];
        m_Warm = attrList.m_lstGameObj[2];
        m_Effect = this.CheckAndAddComp<CommonEffect>(attrList.m_lstGameObj[3]);

        // Awake calls OnEnable itself so both event handlers are registered as soon as the
        // references exist.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFirstEffect, CloseFirstEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOperationActivityRedPoint, UpdateOperationActivityRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFirstEffect, CloseFirstEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOperationActivityRedPoint, UpdateOperationActivityRedPoint);
    }
    public override void OnDestroy()
    {
        // OnDestroy repeats the unregistration so no handler stays attached to the event manager
        // after the object is gone.
        OnDisable();
    }
    public void InitItem(Tab_OperationActivityList vData)
    {
        TypeData = vData;
        m_TypeName.text = TypeData.Name;
        // nSignType is copied before any check, so it is set even when a branch returns early.
        nSignType = TypeData.GiftType;

        // Daily sign has no branch in UpdateOperationActivityRedPoint, so its dot is only set
        // here. Its first inner branch does not return, but no later type check matches -1, so
        // nothing else changes.
        if((ESignType)TypeData.GiftType == ESignType.Type_DailySign)//-1
        {
            DateTime TmpCurDateTime = ServerTimeHelper.GetCurDateTime();
            int nLastDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100;

            // A pending lottery draw count lights the dot and returns before the sign checks.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_PrizeDrawNum) > 0)//抽奖次数
            {
                SetRedPointTrue();
                return;
            }

            //补签次数小于3次
            //EMD_TodayIsSign 0为没签过，1为已经签过
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100 < 3 || GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TodayIsSign) == 0)
            {
                // Reached when the last two digits of the retroactive count are below three, or
                // today is unsigned. The last two digits of the reward-time value are then
                // compared with the server day of month: a match turns the dot off, and any other
                // day turns it on.
                if (nLastDay == TmpCurDateTime.Day)
                {
                    SetRedPointFalse();
                }
                else
                {
                    SetRedPointTrue();
                }
            }
            else
            {
                // With three or more retroactive signs and today already signed, the dot goes off.
                SetRedPointFalse();
                return;
            }
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_LevelUp)//升级豪礼
        {
            // nGradeValue holds one claimed bit per level gift, indexed by position in the
            // filtered list rather than by row id. Reordering the table therefore shifts which bit
            // belongs to which gift.
            int nGradeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GradeReward);
            // The list is borrowed from the pool and handed back by Recycle before either return
            // below.
            List<Tab_OperationActivityGift> nGradeList = MyListPool<Tab_OperationActivityGift>.Get();
            List<Tab_OperationActivityGift> ListLevelupGift = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
            for (int i = 0; i < ListLevelupGift.Count; i++)
            {
                Tab_OperationActivityGift tmpItemDt = ListLevelupGift[i];
                if (TypeData.GiftType == tmpItemDt.Type)
                {

                    nGradeList.Add(tmpItemDt);
                }
            }
            bool bIsOpen = false;
            for (int i = 0; i < nGradeList.Count; i++)
            {
                // Bit i of the grade-reward field means the i-th level gift of this type was
                // claimed. Any reached gift whose bit is clear and whose claim limit is not used up
                // lights the dot.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= nGradeList[i].Param && !BitOperator.GetBitFlag(nGradeValue, i))
                {
                    // Example: NumLimit 5 with GetLvlGiftLimit(i) at 5 fails, so that gift cannot
                    // light the dot; NumLimit -1 skips the count entirely.
                    if (nGradeList[i].NumLimit == -1 || GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(i) < nGradeList[i].NumLimit)
                    {
                        bIsOpen = true;
                        break;
                    }
                }
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(nGradeList);
            if (bIsOpen)
            {
                SetRedPointTrue();
                return;
            }
            SetRedPointFalse();
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_OnLine)//在线豪礼
        {
            // Row 4 of the activity list supplies RewardTime, the number of online tiers to scan.
            // Tier rows are looked up as consecutive gift ids starting at 200.
            Tab_OperationActivityList tmpOnLineActvid = DataInstance<Tab_OperationActivityList>.Instance.GetDataById(4);
            int nOnLineTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime);
            // curOnline is the server milliseconds divided by 1000, minus CreateTime divided by
            // 10,000,000, minus the stored EMD_OnlineRewardTime value. The cast to int truncates
            // the long result.
            int curOnline = (int)(ServerTimeHelper.CurServerTime/1000 - GameManager.gameManager.PlayerDataPool.CreateTime / 10000000 - nOnLineTime);
            int nsum = 0;
            for (int i = 0; i < tmpOnLineActvid.RewardTime; i++)
            {
                Tab_OperationActivityGift onlinegift = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i);
                if (onlinegift != null)
                {
                    if (i != 0)
                    {
                        // nsum accumulates the previous tier's Param, so tier i needs its own
                        // Param plus every earlier Param. With Params 60, 120 and 300, tier 2
                        // needs 300 + 60 + 120 = 480.
                        nsum = nsum + DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i - 1).Param;
                    }
                    // The first tier that is both unclaimed in EMD_OnlineRewardNum and already
                    // reached lights the dot and stops the scan. Each failing tier turns the dot
                    // off, so with no hit it ends off; with RewardTime 0 or no tier rows it is
                    // left unchanged.
                    if ((!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i)) && (onlinegift.Param + nsum) <= curOnline)
                    {
                        SetRedPointTrue();
                        break;
                    }
                    else
                    {
                        SetRedPointFalse();
                    }
                }
            }
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_SevenDay)//七日豪礼
        {
            // The day number is the last two digits of the last seven-gift time. nBitLength is the
            // length of the claim mask written in binary, so 0 gives 1 and 0b101 gives 3.
            int nTimeInt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastSevenGiftsTime) % 100;//第几天签到
            int integer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SevenGifts);//状态
            int nBitLength = System.Convert.ToString(integer, 2).Length;
            if (nTimeInt == 1 && !BitOperator.GetBitFlag(integer, 0))  //第0位表示第一天
            {
                //第一天
                SetRedPointTrue();
                return;
            }
            else if (nTimeInt > nBitLength)
            {
                // A day number above the mask length means today lies past the highest set bit. A
                // mask of 0b111 (length 3) lights the dot on day 4 but not on day 3.
                SetRedPointTrue();
                return;
            }
            else
            {
                SetRedPointFalse();
                return;
            }
        }

        //首充好礼
        if ((ESignType)TypeData.GiftType == ESignType.Type_FirstPuch)
        {
            // The dot needs a positive recharge total and a zero first-reward flag. The effect is
            // decided separately below, so both branches fall through to it.
            int nTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
            int nValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_IsFirstReward);

            if (nTime > 0 && nValue == 0)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
            //是否打开过
            DateTime TmpCurDateTime = ServerTimeHelper.GetCurDateTime();
            // This day code uses a two-digit year, unlike the full year in the festival check, and
            // is compared for exact equality with EMD_TodayIsClickFirstPay. Any difference turns
            // the effect on.
            int nCurDay = (TmpCurDateTime.Year%100)* 10000+ TmpCurDateTime.Month* 100+ TmpCurDateTime.Day;//当前时间
            int nLastDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TodayIsClickFirstPay);//上次时间
            if ( nCurDay != nLastDay)
            {
                m_Effect.EffectActive();
            }
            else
            {
                m_Effect.EffectInactive();
            }
        }
        
        if ((ESignType)TypeData.GiftType == ESignType.Type_Festival)////节日豪礼
        {
            // Like the refresh path, this reads the current server date. Here the date is a full
            // yyyyMMdd, and the table's Open and End times are compared with it inclusively.
            DateTime TmpCurDateTime = ServerTimeHelper.GetCurDateTime();
            int nCurDay = TmpCurDateTime.Year * 10000 + TmpCurDateTime.Month * 100 + TmpCurDateTime.Day;//当前时间
            bool bIsOpen = false;
            List<Tab_SYHFestivalActivityList> ListOperationGift = DataInstance<Tab_SYHFestivalActivityList>.Instance.ListData;
            for (int i = 0; i < ListOperationGift.Count; i++)
            {
                Tab_SYHFestivalActivityList tmpItemDt = ListOperationGift[i];
                if (tmpItemDt.OpenTime <= nCurDay && tmpItemDt.EndTime>= nCurDay)
                {
                    bIsOpen = true;
                    break;
                }
            }
            // An empty festival table, or no window containing today, leaves the dot off.
            if (bIsOpen)
            {
                SetRedPointTrue();
                return;
            }
            SetRedPointFalse();
            return;
        }

        //充值好礼
        if ((ESignType)TypeData.GiftType == ESignType.Type_PayGift)
        {
            // GetCommonGiftList returns a pooled list of this type's rows in table order, and bit
            // i of EMD_RechargeReward marks row i claimed. Any row whose Param the recharge total
            // has reached while its bit is clear lights the dot.
            List<Tab_OperationActivityGift> OperationGiftList = GetCommonGiftList(TypeData.GiftType);
            int rechargeMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
            bool isOpenRewarded = false;
            for (int i = 0; i < OperationGiftList.Count; i++)
            {
                if (rechargeMoney >= OperationGiftList[i].Param && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RechargeReward), i))
                {
                    isOpenRewarded = true;
                    break;
                }
            }
            // The list goes back to the pool before the dot is set, so it must not be touched
            // after this line.
            MyListPool<Tab_OperationActivityGift>.Recycle(OperationGiftList);
            if (isOpenRewarded)
            {
                SetRedPointTrue();
                return;
            }
            SetRedPointFalse();
            return;
        }

        //消费好礼
        if ((ESignType)TypeData.GiftType == ESignType.Type_ConsumeGift)
        {
            // Same rule as the recharge branch, using the consumed total and the EMD_ConsumeReward
            // bits. Example: Params 100 and 500 with a total of 300 and bit 0 set leave the dot
            // off.
            List<Tab_OperationActivityGift> OperationGiftList = GetCommonGiftList(TypeData.GiftType);
            int nConsume = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeMoney);
            bool isOpenRewarded = false;
            for (int i = 0; i < OperationGiftList.Count; i++)
            {
                if (nConsume >= OperationGiftList[i].Param && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ConsumeReward), i))
                {
                    isOpenRewarded = true;
                    break;
                }
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(OperationGiftList);
            if (isOpenRewarded)
            {
                SetRedPointTrue();
                return;
            }
            SetRedPointFalse();
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_FindGift)
        {
            bool allNeedRewarded = false;
            // Scans mission data ids 751 to 780 inclusive, thirty values each cast straight to
            // EMissionDataId. The first value that is not a multiple of 1000 lights the dot.
            for (int day = 751; day <= 780; day++)
            {
                int nItem = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)day);
                if (nItem % 1000 != 0)
                {
                    allNeedRewarded = true;
                    break;
                }
            }
            if (allNeedRewarded)
            {
                SetRedPointTrue();
                return;
            }
            SetRedPointFalse();
        }
    }

    /// <summary>
    /// Handler for the red-point event. It reads TypeData, so InitItem must have run first. It
    /// repeats InitItem's checks without touching the label or nSignType and has no daily-sign
    /// branch, so a rule change must be made in both methods.
    /// </summary>
    public void UpdateOperationActivityRedPoint()
    {
        if ((ESignType)TypeData.GiftType ==  ESignType.Type_LevelUp)
        {
            int nGradeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GradeReward);
            List<Tab_OperationActivityGift> nGradeList = MyListPool< Tab_OperationActivityGift>.Get();
            List<Tab_OperationActivityGift> ListLevelupGift = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
            for (int i = 0; i < ListLevelupGift.Count; i++)
            {
                Tab_OperationActivityGift tmpItemDt = ListLevelupGift[i];
                if (TypeData.GiftType == tmpItemDt.Type)
                {

                    nGradeList.Add(tmpItemDt);
                }
            }
            bool bIsOpen = false;
            for (int i = 0; i < nGradeList.Count; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= nGradeList[i].Param && !BitOperator.GetBitFlag(nGradeValue, i))
                {
                    // Like InitItem, this also checks a per-gift claim limit, where -1 means no
                    // limit.
                    if (nGradeList[i].NumLimit == -1 || GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(i) < nGradeList[i].NumLimit)
                    {
                        bIsOpen = true;
                        break;
                    }
                }
                    
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(nGradeList);
            if (bIsOpen)
            {
                SetRedPointTrue();
                return;
            }

            SetRedPointFalse();
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_OnLine)
        {
            Tab_OperationActivityList tmpOnLineActvid = DataInstance<Tab_OperationActivityList>.Instance.GetDataById(4);
            int nOnLineTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime);
            // Same elapsed-time formula as in InitItem. The return after the loop keeps the later
            // type checks from running.
            int curOnline = (int)(ServerTimeHelper.CurServerTime / 1000 - GameManager.gameManager.PlayerDataPool.CreateTime / 10000000 - nOnLineTime);
            int nsum = 0;
            for (int i = 0; i < tmpOnLineActvid.RewardTime; i++)
            {
                Tab_OperationActivityGift onlinegift = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i);
                if (onlinegift != null)
                {
                    if (i != 0)
                    {
                        nsum = nsum + DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i - 1).Param;
                    }
                    if ((!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i)) && (onlinegift.Param + nsum) <= curOnline)
                    {
                        SetRedPointTrue();
                        break;
                    }
                    else
                    {
                        SetRedPointFalse();
                    }
                }
            }
            return;
        }

        // Seven-day rule copied from InitItem; both copies must change together.
        if ((ESignType)TypeData.GiftType == ESignType.Type_SevenDay)
        {
            int nTimeInt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastSevenGiftsTime) % 100;
            int integer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SevenGifts);
            int nBitLength = System.Convert.ToString(integer, 2).Length;
            if (nTimeInt == 1 && !BitOperator.GetBitFlag(integer, 0))  //第0位表示第一天
            {
                //第一天
                SetRedPointTrue();
                return;
            }
            else if (nTimeInt > nBitLength)
            {
                SetRedPointTrue();
                return;
            }
            else
            {
                SetRedPointFalse();
                return;
            }
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_FirstPuch)
        {
            int nTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
            int nValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_IsFirstReward);
            if (nTime > 0 && nValue == 0)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
            //是否打开过
            DateTime TmpCurDateTime = ServerTimeHelper.GetCurDateTime();
            // Two-digit year again, matching the InitItem copy so both compare with the stored
            // value the same way.
            int nCurDay = (TmpCurDateTime.Year % 100) * 10000 + TmpCurDateTime.Month * 100 + TmpCurDateTime.Day;
            int nLastDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TodayIsClickFirstPay);
            if (nCurDay != nLastDay)
            {
                m_Effect.EffectActive();
            }
            else
            {
                m_Effect.EffectInactive();
            }
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_Festival)
        {
            DateTime TmpCurDateTime = ServerTimeHelper.GetCurDateTime();
            int nCurDay = TmpCurDateTime.Year * 10000 + TmpCurDateTime.Month * 100 + TmpCurDateTime.Day;
            bool bIsOpen = false;
            List<Tab_SYHFestivalActivityList> ListOperationGift = DataInstance<Tab_SYHFestivalActivityList>.Instance.ListData;
            for (int i = 0; i < ListOperationGift.Count; i++)
            {
                Tab_SYHFestivalActivityList tmpItemDt = ListOperationGift[i];
                if (tmpItemDt.OpenTime <= nCurDay && tmpItemDt.EndTime >= nCurDay)
                {
                    bIsOpen = true;
                    break;
                }
            }
            if (bIsOpen)
            {
                SetRedPointTrue();
                return;
            }
            SetRedPointFalse();
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_PayGift)
        {
            List<Tab_OperationActivityGift> OperationGiftList = GetCommonGiftList(TypeData.GiftType);
            int rechargeMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
            bool isOpenRewarded = false;
            for (int i = 0; i < OperationGiftList.Count; i++)
            {
                if (rechargeMoney >= OperationGiftList[i].Param && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RechargeReward), i))
                {
                    isOpenRewarded = true;
                    break;
                }
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(OperationGiftList);
            if (isOpenRewarded)
            {
                SetRedPointTrue();
                return;
            }

            SetRedPointFalse();
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_ConsumeGift)
        {
            List<Tab_OperationActivityGift> OperationGiftList = GetCommonGiftList(TypeData.GiftType);
            int nConsume = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeMoney);
            bool isOpenRewarded = false;
            for (int i = 0; i < OperationGiftList.Count; i++)
            {
                if (nConsume >= OperationGiftList[i].Param && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ConsumeReward), i))
                {
                    isOpenRewarded = true;
                    break;
                }
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(OperationGiftList);
            if (isOpenRewarded)
            {
                SetRedPointTrue();
                return;
            }

            SetRedPointFalse();
            return;
        }

        if ((ESignType)TypeData.GiftType == ESignType.Type_FindGift)
        {
            bool allNeedRewarded = false;
            for (int day = 751; day <= 780; day++)
            {
                int nItem = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)day);
                if (nItem % 1000 != 0)
                {
                    allNeedRewarded = true;
                    break;
                }
            }
            if (allNeedRewarded)
            {
                SetRedPointTrue();
                return;
            }

            SetRedPointFalse();
        }
    } 

    public void SetRedPointTrue()
    {
        // The activeSelf checks skip SetActive when the state already matches, so repeated
        // evaluations do no extra work.
        if(!m_Warm.activeSelf)
        {
            m_Warm.SetActive(true);
        }
    }
    public void SetRedPointFalse()
    {
        if (m_Warm.activeSelf)
        {
            m_Warm.SetActive(false);
        }
    }
    private List<Tab_OperationActivityGift> GetCommonGiftList(int nGiftType)
    {
        // The caller owns the returned pooled list and must pass it to MyListPool Recycle. An
        // unknown type yields an empty list.
        List<Tab_OperationActivityGift> grades = MyListPool<Tab_OperationActivityGift>.Get();
        List<Tab_OperationActivityGift> onLineGifts = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
        for (int i = 0; i < onLineGifts.Count; i++)
        {
            Tab_OperationActivityGift gift = onLineGifts[i];
            if (nGiftType == gift.Type)
            {
                grades.Add(gift);
            }
        }
        return grades;
    }
    public void SetSelectFalse()
    {
        m_Select.SetActive(false);
        // Hiding the selection object and recolouring the label go together, and SetSelectTrue
        // reverses both.
        m_TypeName.color = Utils.GetColorByString("43596B");
    }
    public void SetSelectTrue()
    {
        m_Select.SetActive(true);
        m_TypeName.color = Utils.GetColorByString("1C2832");
    }
    public void CloseFirstEffect()
    {
        // Runs on the close-first-effect event; it only stops the effect and leaves the red dot as
        // it is.
        m_Effect.EffectInactive();
    }

    public void ItemBtnOnClick()
    {

    }
}
