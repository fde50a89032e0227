/*
 * Builds a scrolling list of purchasable gift packs from the Tab_RMB table, refreshes each row's
 * limits and countdowns once per server second, and opens a detail panel and payment request for
 * the chosen pack. InitPanel filters rows through CanShowItem and the channel rule, clones one tag
 * per row named by its ID, and then runs UpdateTime, PlayTween and the red-point check over the
 * grid's children. Update, UpdateTime, OnClickTag and UpdateTruePanel all recover the table row by
 * parsing a child's name, so that name must stay the row ID. UpdateTruePanel stores the chosen ID
 * in CurRMBID, which OnClickBuy reads, and closing the detail panel resets it to -1. Visibility
 * and buy checks read the player data pool and mission data, and purchases are throttled by a
 * client-side cooldown list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

public class RMBGiftPanel : ComponentBase
{
    GameObject m_Tag;//标签预制体
    UILabel m_Label;
    UIGrid m_TagList;//标签子物体
    /// <summary>
    /// Server time in milliseconds at which Update last did its per-second pass; Update compares
    /// the whole seconds of this value against the current server time.
    /// </summary>
    long lThisOldTime = -1;
    private int m_lastTime = -1;
    UIScrollView m_ScrollView;

    GameObject m_SmallPanel;//小的购买界面
    GameObject m_SquareItem;
    UILabel m_ZaldaraLabel;

    /// <summary>
    /// ID of the row shown in the detail panel, set by UpdateTruePanel and read by OnClickBuy; -1
    /// means no row is open.
    /// </summary>
    int CurRMBID = -1;
    /// <summary>
    /// Computed once in Awake and passed to every detail item's ChangeItem.
    /// </summary>
    int m_BitNum;
    const int m_rmbId3 = 1067;

    public override void Awake() {
        CurRMBID = -1;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5605);

     
        AttributeList mAttr = GetAttrList();

        // Prefab wiring is positional: game objects 0 to 5 must be the tag template, title label,
        // grid, detail panel, detail item template and scroll view, in that order.
        List<GameObject> mLstGameObj = mAttr.m_lstGameObj;
        m_Tag = mLstGameObj[0];
        m_Label = mLstGameObj[1].GetComponent<UILabel>();
        m_TagList = mLstGameObj[2].GetComponent<UIGrid>();
        m_SmallPanel = mLstGameObj[3];
        m_SquareItem = mLstGameObj[4];
        m_ScrollView= mLstGameObj[5].GetComponent<UIScrollView>();
        m_ZaldaraLabel = mAttr.m_lstLabel[0];
        m_ZaldaraLabel.gameObject.SetActive(false);

        // The detail panel's buttons are found by child name, so if CloseBtn or BuyBtn is renamed
        // in the prefab, Find returns null and this line throws.
        UIEventListener.Get(m_SmallPanel.transform.Find("CloseBtn").gameObject).onClick = OnClickCloseSmallPanel;
        UIEventListener.Get(m_SmallPanel.transform.Find("BuyBtn").gameObject).onClick = OnClickBuy;
        m_Label.text = StrDictionary.GetClientDictionaryString(64012);


        // Builds the rows first, then OnEnable hooks InitPanel to gift-data updates so that later
        // changes rebuild the whole list.
        InitPanel();
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public void OnShow() {

    }

    public void OnHide() {

    }

    /// <summary>
    /// Pairs with OnDisable, which unregisters the same two handlers; the two lists of handlers
    /// must change together.
    /// </summary>
    public override void OnEnable() {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRMBGift, InitPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateZaldaRa, SetZaldaRaNum);
        SetZaldaRaNum();
    }

    /// <summary>
    /// Does its work only when the whole-second part of server time changes, so with millisecond
    /// server time the loop below runs about once a second rather than every frame.
    /// </summary>
    public override void Update() {
        if (lThisOldTime / 1000 != ServerTimeHelper.CurServerTime / 1000) {
            lThisOldTime = ServerTimeHelper.CurServerTime;
            // UpdateTime runs first because it sets the sold-out mask that the countdown
            // visibility below depends on.
            UpdateTime();

            for (int i = 0; i < m_TagList.transform.childCount; i++) {
                var mGo = m_TagList.transform.GetChild(i).gameObject;
                var comp = CheckAndAddComp<GiftPackItem>(mGo);
                // The row is found by parsing the child's name, which InitTag set to the row ID; a
                // non-numeric name would make int.Parse throw.
                Tab_RMB mRmb = DataInstance<Tab_RMB>.Instance.GetDataById(int.Parse(mGo.name));
                // A sold-out mask or new badge takes the countdown slot, and the OffSaleTime
                // branch below keeps the countdown hidden for such rows.
                if (comp.m_Sprite.gameObject.activeSelf || comp.m_Xin.gameObject.activeSelf) {
                    UIChecker.SetActive(comp.m_OtherLable.gameObject, false);
                }

                if (mRmb != null) {
                    if (mRmb.OffSaleTime == -1) {
                        UIChecker.SetActive(comp.m_OtherLable.gameObject, false);
                    } else {
                        UIChecker.SetActive(comp.m_OtherLable.gameObject, !(comp.m_Sprite.gameObject.activeSelf || comp.m_Xin.gameObject.activeSelf));
                        // OffSaleTime packs a time as decimal digits: the year offset from 2000,
                        // then two digits each for month, day, hour and minute, read by dividing
                        // by powers of 100; seconds are always 0. A field out of range makes the
                        // DateTime constructor throw.
                        DateTime nextTime = new DateTime((int)(mRmb.OffSaleTime / 100000000 + 2000), (int)(mRmb.OffSaleTime / 1000000) % 100, (int)(mRmb.OffSaleTime / 10000) % 100, (int)(mRmb.OffSaleTime / 100) % 100, (int)(mRmb.OffSaleTime % 100), 0);
                        DateTime nowTime1 = ServerTimeHelper.GetCurDateTime();
                        // Once the off-sale time has passed the span is negative, so every Days,
                        // Hours, Minutes and Seconds test below fails and the last branch hides
                        // the countdown.
                        TimeSpan span = nextTime - nowTime1;
                        m_lastTime = -1;
                        // The largest non-zero unit picks the format: 1 day 5 hours left uses the
                        // days-and-hours string, and 40 minutes 10 seconds left uses the
                        // minutes-and-seconds string.
                        if (span.Days > 0) {
                            // m_lastTime is one field shared by every row, so it is reset for each
                            // row and every row's text is rewritten each second.
                            if (m_lastTime != span.Hours) {
                                comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64017, span.Days, span.Hours);
                                m_lastTime = span.Hours;
                            }
                        } else if (span.Hours > 0) {
                            if (m_lastTime != span.Minutes) {
                                comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64018, span.Hours, span.Minutes);
                                m_lastTime = span.Minutes;
                            }
                        } else if (span.Minutes > 0) {
                            if (m_lastTime != span.Seconds) {
                                comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64019, span.Minutes, span.Seconds);
                                m_lastTime = span.Seconds;
                            }
                        } else if (span.Seconds > 0) {
                            if (m_lastTime != span.Seconds) {
                                comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64020, span.Seconds);
                                m_lastTime = span.Seconds;
                            }
                        } else
                          {
                            // Once the sale has ended the countdown is hidden each second, since
                            // the branch above shows it again; m_lastTime is set to 0.
                            comp.m_OtherLable.gameObject.gameObject.SetActive(false);
                            if (m_lastTime != 0) {
                                comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64020, 0);
                                m_lastTime = 0;
                            }
                        }
                    }
                } else {
                    UIChecker.SetActive(comp.m_OtherLable.gameObject, false);
                }
            }
        }
    }


    public override void OnDisable() {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRMBGift, InitPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateZaldaRa, SetZaldaRaNum);

        // Red points are cleared on close only for players whose recorded total recharge is
        // non-zero, the same condition under which InitTag shows red points at all.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_TotalRechargeMoney) != 0) {
            GameManager.gameManager.PlayerDataPool.ClearAllRMBRedPoint();
            CEventManager.Instance.FireEvent(EEventType.Event_ClearRMBGiftRedPoint);
        }
    }

    /// <summary>
    /// Rebuilds every tag from scratch: old children are destroyed, then each table row that passes
    /// CanShowItem and the channel rule gets a fresh clone of the tag template.
    /// </summary>
    private void InitPanel() {
        int m_CurTagNum = -1;
        NGUITools.DestroyChildren(m_TagList.transform);


        List<Tab_RMB> mList = DataInstance<Tab_RMB>.Instance.ListData;
        for (int i = 0; i < mList.Count; i++) {
            var mRMB = mList[i];
            if (CanShowItem(mRMB)) {
                // ChannelType -1 shows the row on every channel; 1 shows it only when
                // Utils.IsLyX7() is true, and any other value only when it is false.
                if (mRMB.ChannelType != -1) {
                    if (mRMB.ChannelType == 1) {
                        if (!Utils.IsLyX7()) {
                            continue;
                        }
                    } else {
                        if (Utils.IsLyX7()) {
                            continue;
                        }
                    }
                }
                // AddChild parents the clone under the grid; InitTag then names it with the row
                // ID, which every later lookup depends on.
                GameObject mGo = NGUITools.AddChild(m_TagList.gameObject, m_Tag);
                GiftPackItem tagComp = CheckAndAddComp<GiftPackItem>(mGo);
                InitTag(mGo, mRMB);
 
                mGo.SetActive(true);
                m_CurTagNum++;

                UIEventListener.Get(mGo).onClick = OnClickTag;
            }
        }
        // Order matters: the grid is repositioned before PlayTween, because PlayTween reads each
        // tag's laid-out local position as its tween target.
        UpdateAllRedPoint();
        m_TagList.Reposition();
        m_ScrollView.ResetPosition();

        UpdateTime();
        PlayTween();
    }

    /// <summary>
    /// Fills one tag from its table row: purchase-limit notice, red point, prices, name, icon, new
    /// badge and the first sale countdown, which Update then keeps current.
    /// </summary>
    public void InitTag(GameObject vObj, Garrevex.Tab_RMB vRMB) {
        GiftPackItem comp = CheckAndAddComp<GiftPackItem>(vObj);
        vObj.name = vRMB.ID.ToString();

        // nStage from CanBuyItemByLimit is 1 for an unmet VIP requirement and 2 for an unmet level
        // requirement; when both fail, the VIP message wins.
        int nStage = 0;
        if (!CanBuyItemByLimit(vRMB, out nStage)) { //购买次数
            comp.m_LimitInfo.gameObject.SetActive(true);
            switch (nStage) {
                case 1:
                    comp.m_LimLab.text = StrDictionary.GetClientDictionaryString(64005, vRMB.BuyVipLimit);
                    break;
                case 2:
                    comp.m_LimLab.text = StrDictionary.GetClientDictionaryString(64006, Utils.GetLvlString(vRMB.BuyLevelLimit));
                    break;
            }
        } else {
            comp.m_LimitInfo.gameObject.SetActive(false);
        }
        // A red point needs a non-zero total recharge, the stored per-gift flag, and purchases
        // left under the refresh limit; the count outputs of that last check are discarded here.
        bool curState = false;

        //充值相关
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_TotalRechargeMoney) != 0) {
            curState = GameManager.gameManager.PlayerDataPool.GetRMBRedPoint(vRMB.ID);
            if (curState) {
                int chargeMaxNum;
                int chargeCurNum;
                int chargeType;
                curState = CanBuyItemByRefresh(vRMB,out chargeMaxNum,out chargeCurNum,out chargeType);
            }
        }

        comp.m_RedPoint.SetActive(curState);

        // Prices are stored in hundredths, and the discount is the current price in tenths of the
        // old price, rounded up: Price 600 and OldMoney 1000 give ceil(6000 / 1000) = 6, shown
        // with old price 10. OldMoney 0 hides both widgets and skips the division.
        if (vRMB.OldMoney == 0) {
            comp.m_PriDiscount.gameObject.SetActive(false);
            comp.m_PriPriOld.gameObject.SetActive(false);
        } else {
            comp.m_PriDiscount.gameObject.SetActive(true);
            comp.m_PriPriOld.gameObject.SetActive(true);
            comp.m_PriDisLab.text = ((int)Math.Ceiling(((vRMB.Price * 10d) / vRMB.OldMoney))) + "";
            comp.m_PriPriOld.text = vRMB.OldMoney / 100 + "";
        }
        // Integer division drops the remainder, so a price of 650 is shown as 6.
        comp.m_PriPriNow.text = vRMB.Price / 100 + "";
        comp.m_BaseName.text = vRMB.Name;
        comp.m_BaeIcon.spriteName = vRMB.Icon;

        comp.m_BaeIcon.MakePixelPerfect();
        // The new badge shares the countdown slot, which Update keeps hidden while the badge is
        // active.
        comp.m_Xin.gameObject.SetActive(IsXin(vRMB));
        // The price table is repositioned immediately because the discount and old-price widgets
        // were just shown or hidden.
        comp.m_PriTable.repositionNow = true;
        comp.m_PriTable.Reposition();

        // An OffSaleTime of -1 means the row has no end time, so no countdown is shown and the
        // rest of the method is skipped.
        if (vRMB.OffSaleTime == -1) {
            UIChecker.SetActive(comp.m_OtherLable.gameObject, false);
            return;
        }

        // Uses the same packed-digit decoding as Update.
        DateTime nextTime = new DateTime((int)(vRMB.OffSaleTime / 100000000 + 2000),
            (int)(vRMB.OffSaleTime / 1000000) % 100,
            (int)(vRMB.OffSaleTime / 10000) % 100,
            (int)(vRMB.OffSaleTime / 100) % 100,
            (int)(vRMB.OffSaleTime % 100), 0);
        DateTime nowTime1 = ServerTimeHelper.GetCurDateTime();
        TimeSpan span = nextTime - nowTime1;


        // Logs the computed span only in development builds and in the editor.
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            LogModule.ErrorLog("RMDID:"+ vRMB.ID+"Span:" + span.ToString() + "NowTime:" + nowTime1.ToString()+ "nextTime" + nextTime.ToString());
        }

        // Unlike Update, this shows the countdown whenever time remains, even under a mask or
        // badge; the next per-second pass in Update hides it again in those cases.
        if (span.Days > 0) {
            comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64017, span.Days,span.Hours);
            UIChecker.SetActive(comp.m_OtherLable.gameObject, true);
        } else if (span.Hours > 0) {
            comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64018, span.Hours, span.Minutes);
            UIChecker.SetActive(comp.m_OtherLable.gameObject, true);
        } else if (span.Minutes > 0) {
            comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64019, span.Minutes, span.Seconds);
            UIChecker.SetActive(comp.m_OtherLable.gameObject, true);
        } else if (span.Seconds > 0) {
            comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64020, span.Seconds);
            UIChecker.SetActive(comp.m_OtherLable.gameObject, true);
        } else {
            UIChecker.SetActive(comp.m_OtherLable.gameObject, false);
            comp.m_OtherLab.text = StrDictionary.GetClientDictionaryString(64020, 0);
        }
    }

    /// <summary>
    /// Returns true only for a row that is not yet in FirstRechargeData, has an OnSaleTime, and is
    /// still within one day of either its on-sale moment or the player's creation time; CreateTime
    /// is read as DateTime ticks.
    /// </summary>
    private bool IsXin(Garrevex.Tab_RMB vRMB) {
        DateTime finalDate = new DateTime(GameManager.gameManager.PlayerDataPool.CreateTime).AddDays(1);
        if (GameManager.gameManager.PlayerDataPool.FirstRechargeData.FindIndex(
            (Garrevex.WELTATROFirstRechargeData a)=> {
                return a.RMBID == vRMB.ID;
            }) >= 0) {//已购剔除
            return false;
        } else {
            if (vRMB.OnSaleTime >= 0) {
                DateTime onDate = new DateTime((int)(vRMB.OnSaleTime / 100000000 + 2000), (int)(vRMB.OnSaleTime / 1000000) % 100, (int)(vRMB.OnSaleTime / 10000) % 100, (int)(vRMB.OnSaleTime / 100) % 100, (int)(vRMB.OnSaleTime % 100), 0).AddDays(1);
                var curTime = ServerTimeHelper.GetCurDateTime();
                //当前道具销售时间已过，且需要展示
                if (onDate < curTime && finalDate < curTime) {
                    return false;
                }
            } else {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Replays the entrance animation on every tag: alpha from its start, and position sliding from
    /// x = 0 to the tag's laid-out position. Each tag must carry TweenAlpha and TweenPosition, or
    /// these calls throw.
    /// </summary>
    private void PlayTween() {
        GameObject mGo;
        GiftPackItem comp;
        for (int i = 0; i < m_TagList.transform.childCount; i++) {
            mGo = m_TagList.transform.GetChild(i).gameObject;
            Transform mTransform = mGo.transform;
            comp = CheckAndAddComp<GiftPackItem>(mGo);           
            TweenAlpha tweenAlpha = mTransform.GetComponent<TweenAlpha>();
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
            TweenPosition tweenPos = mTransform.GetComponent<TweenPosition>();
            Vector3 vPos = mTransform.localPosition;
            Vector3 vTargetPos = vPos;
            vPos.x = 0f;
            mTransform.localPosition = vPos;
            tweenPos.from = vPos;
            tweenPos.to = vTargetPos;
            tweenPos.ResetToBeginning();
            tweenPos.PlayForward();

            // Each time the tween replays, the price block is put back at a fixed local position.
            comp.m_PriPrice.transform.localPosition = new Vector3(-1f, -94f, 0f);
        }
    }
    /// <summary>
    /// Fires the clear event only when no tag shows a red point, which includes an empty list; the
    /// first active red point found ends the check.
    /// </summary>
    private void UpdateAllRedPoint() {
        for (int i = 0; i < m_TagList.transform.childCount; i++) {
            GameObject mGo = m_TagList.transform.GetChild(i).gameObject;
            GiftPackItem comp = CheckAndAddComp<GiftPackItem>(mGo);
            if (comp.m_RedPoint.gameObject.activeSelf) {
                return;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ClearRMBGiftRedPoint);
    }

    private void SetZaldaRaNum() {
    }

    /// <summary>
    /// A span of one day or more shows only the day count through a dictionary string; a shorter
    /// span shows zero-padded hours, minutes and seconds, e.g. 5 h 3 min 9 s gives 05:03:09.
    /// </summary>
    private void SetTimeByLabel(UILabel vLabel, TimeSpan vTimeSpan) {
        if (vTimeSpan.Days >= 1) {

            vLabel.text = StrDictionary.GetClientDictionaryString(64004, vTimeSpan.Days);
        } else {
            // The pooled builder is recycled only after its string has been taken, and it must not
            // be used after Recycle.
            StringBuilder mSb = MyStrBuilder.Get();
            mSb.Append(vTimeSpan.Hours.ToString("00"));
            mSb.Append(":");
            mSb.Append(vTimeSpan.Minutes.ToString("00"));
            mSb.Append(":");
            mSb.Append(vTimeSpan.Seconds.ToString("00"));
            string mStr = mSb.ToString();
            MyStrBuilder.Recycle(mSb);
            vLabel.text = mStr;
        }

    }

    /// <summary>
    /// Checks the open row against its VIP and level limits, then against the client-side cooldown
    /// list, and only then sends the payment request with the player's and server's details.
    /// </summary>
    void OnClickBuy(GameObject m_Go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Tab_RMB mTab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(CurRMBID);
        if (mTab_RMB == null) {
            return;
        }
        int nStage = -1;
        if (!CanBuyItemByLimit(mTab_RMB, out nStage)) {
            switch (nStage) {
                case 1:
                    MessageTipManager.ShowTips(64007, mTab_RMB.BuyVipLimit);
                    break;
                case 2:
                    MessageTipManager.ShowTips(64008, Utils.GetLvlString(mTab_RMB.BuyLevelLimit));
                    break;
                default:
                    break;
            }
            return;
        }

        // The detail panel closes once the limits pass, even if the cooldown below then blocks the
        // payment.
        m_SmallPanel.SetActive(false);

        var mPlayData = GameManager.gameManager.PlayerDataPool;
        var mLoginData = GameManager.gameManager.LoginInfo;
        bool bPurchase = true;
        // A cooldown entry for this gift whose CDTime, in server milliseconds, is at or after now
        // blocks the payment and shows a tip.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; i++) {
            if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == mTab_RMB.ID && GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime >= ServerTimeHelper.CurServerTime) {
                bPurchase = false;
                MessageTipManager.ShowTips(64022);
                break;
            }
        }
        if (bPurchase == true) {
            bool bFindData = true;
            // When the payment is allowed, an existing entry for this gift is pushed to now plus 3
            // minutes (180000 ms), while a first purchase gets a new entry set to now plus 30
            // seconds (30000 ms).
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; i++) {
                if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == mTab_RMB.ID) {
                    GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime = ServerTimeHelper.CurServerTime + 3 * 60 * 1000;
                    bFindData = false;
                    break;
                }
            }
            if (bFindData) {
                RMBGiftCD mRMBGiftCD = new RMBGiftCD();
                mRMBGiftCD.RMBId = mTab_RMB.ID;
                mRMBGiftCD.CDTime = ServerTimeHelper.CurServerTime + 30 * 1000;
                GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Add(mRMBGiftCD);
            }

            // mm is 1 whenever ShopId is positive and a tenth of the price otherwise; rows reached
            // through the tags passed CanShowItem, which requires ShopId 2, so for them it is 1.
            var mm = mTab_RMB.ShopId > 0 ? 1 : mTab_RMB.Price / 10;
            Utils.Pay(mTab_RMB.Name, mTab_RMB.ID, 1, mTab_RMB.Price, mTab_RMB.Name, mPlayData.Money.GetMoney_YuanBao(),
                Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), mPlayData.MainPlayerBaseAttr.Level, mPlayData.MainPlayerBaseAttr.RoleName, mLoginData.AccData.m_nServerId.ToString(),
                mLoginData.AccData.m_strServerName, mPlayData.VipLvl.ToString(),mTab_RMB.PlatformProductId, mTab_RMB.ShopId,mm.ToString(),false);
        }
    }

    /// <summary>
    /// VIP is checked before level, so nStage reports only the first unmet requirement; a result of
    /// true comes with nStage 0.
    /// </summary>
    bool CanBuyItemByLimit(Garrevex.Tab_RMB vCurRMB, out int nStage) {
        nStage = 0;
        bool bFlg = true;
        if (vCurRMB.BuyVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl) {
            nStage = 1;
            bFlg = false;
        } else if (vCurRMB.BuyLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level) {
            nStage = 2;
            bFlg = false;
        }
        return bFlg;
    }

    /// <summary>
    /// Reports whether another purchase is allowed under the row's refresh rule, and returns the
    /// limit and current count for display. Types 1, 2 and 3 read a mission-data value whose last
    /// two digits are the count and whose value divided by 100 must equal the period key from
    /// CheckRefreshTime; when the key does not match, the count is treated as 0 and the purchase is
    /// allowed.
    /// </summary>
    bool CanBuyItemByRefresh(Garrevex.Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType) {
        bool bFlg = true;
        int nMDValue = -1;
        int RightValue = -1;
        RefreshType = vCurRMB.RefreshType;
        MaxNum = 0;
        NowNum = 0;
        // Example for a daily row with LimitValue 3: if the stored period matches and the last two
        // digits are 03, NowNum is 3 and the purchase is refused; a stale period leaves NowNum at
        // 0 and allows it.
        switch (vCurRMB.RefreshType) {
            case 1://0点刷新
                // A negative MDId leaves no counter to read, so every limited type refuses the
                // purchase.
                if (vCurRMB.MDId < 0) {
                    bFlg = false;
                } else {
                    MaxNum = vCurRMB.LimitValue;
                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    RightValue = TimeCheckHelp.CheckRefreshTime(nMDValue / 1000, ERefreshType.Daily);
                    if (nMDValue / 100 == RightValue) {
                        NowNum = nMDValue % 100;
                        if ((nMDValue % 100) >= vCurRMB.LimitValue) {
                            bFlg = false;
                        }
                    }
                }
                break;
            case 2://周刷新
                if (vCurRMB.MDId < 0) {
                    bFlg = false;
                } else {
                    MaxNum = vCurRMB.LimitValue;
                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    RightValue = TimeCheckHelp.CheckRefreshTime(nMDValue / 1000, ERefreshType.Weekly);
                    if (nMDValue / 100 == RightValue) {
                        NowNum = nMDValue % 100;
                        if ((nMDValue % 100) >= vCurRMB.LimitValue) {
                            bFlg = false;
                        }
                    }
                }
                break;
            case 3://月刷新
                if (vCurRMB.MDId < 0) {
                    bFlg = false;
                } else {
                    MaxNum = vCurRMB.LimitValue;
                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    RightValue = TimeCheckHelp.CheckRefreshTime(nMDValue / 1000, ERefreshType.Month);
                    if (nMDValue / 100 == RightValue) {
                        NowNum = nMDValue % 100;
                        if ((nMDValue % 100) >= vCurRMB.LimitValue) {
                            bFlg = false;
                        }
                    }
                }
                break;
            // Types 4 and 5 never reset: the mission value itself is the count and is compared
            // directly with LimitValue.
            case 4://不刷新
            case 5:
                if (vCurRMB.MDId < 0) {
                    bFlg = false;
                } else {
                    MaxNum = vCurRMB.LimitValue;
                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    NowNum = nMDValue;
                    if (nMDValue >= vCurRMB.LimitValue) {
                        bFlg = false;
                    }
                }
                break;
            // Type -1 and any unlisted type have no limit: the result stays true, with MaxNum and
            // NowNum both 0.
            default:
                break;
            case -1:
                break;
        }
        return bFlg;
    }

    /// <summary>
    /// 是否可以显示个这个标签
    /// </summary>
    public static bool CanShowItem(Garrevex.Tab_RMB vCurTab) {
        // A row is listed only if it exists, has ShopId 2, passes the prerequisite and the level
        // and VIP window, falls inside its sale and server-day window, and, for the
        // never-resetting types 4 and 5, still has purchases left.
        if (vCurTab == null) {
            return false;
        }

        if (!vCurTab.ShopId.Equals(2))
        {
            return false;
        }
        if (!CanShowItemByLvl(vCurTab)) {
            return false;
        }
        if (!CanShowItemByTime(vCurTab)) {
            return false;
        }
        if (vCurTab.RefreshType == 4 || vCurTab.RefreshType == 5) {
            if (!CanShowItemByBuyTime(vCurTab)) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Hides a never-resetting row once its purchase count reaches LimitValue, and also when it has
    /// no counter.
    /// </summary>
    static bool CanShowItemByBuyTime(Garrevex.Tab_RMB vCurRMB) {
        bool bFlag = true;
        if (vCurRMB.MDId < 0) {
            bFlag = false;
        } else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId) >= vCurRMB.LimitValue) {
            bFlag = false;
        }
        return bFlag;
    }

    /// <summary>
    /// Without on-sale or off-sale times the bounds default to yesterday and tomorrow, so -1 never
    /// excludes a row; the comparisons are strict, so the exact on-sale and off-sale moments fall
    /// outside the window.
    /// </summary>
    static bool CanShowItemByTime(Garrevex.Tab_RMB vCurRMB) {
        bool bFlag = false;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        DateTime approxTime = nowTime.AddDays(-1);
        DateTime leaveTime = nowTime.AddDays(1);
        if (vCurRMB.OnSaleTime != -1) {
            approxTime = new DateTime((int)(vCurRMB.OnSaleTime / 100000000 + 2000), (int)(vCurRMB.OnSaleTime / 1000000) % 100, (int)(vCurRMB.OnSaleTime / 10000) % 100, (int)(vCurRMB.OnSaleTime / 100) % 100, (int)(vCurRMB.OnSaleTime % 100), 0);
        }
        if (vCurRMB.OffSaleTime != -1) {
            leaveTime = new DateTime((int)(vCurRMB.OffSaleTime / 100000000 + 2000), (int)(vCurRMB.OffSaleTime / 1000000) % 100, (int)(vCurRMB.OffSaleTime / 10000) % 100, (int)(vCurRMB.OffSaleTime / 100) % 100, (int)(vCurRMB.OffSaleTime % 100), 0);
        }

        if (nowTime > approxTime && nowTime < leaveTime) {
            bFlag = true;
        }
        if (bFlag) {
            // The server open date is cut to midnight and counted as day 1: OpenServiceDayAct 3
            // shows the row from the midnight two days after opening, and EndServiceDayAct 3 hides
            // it once that same midnight has passed. Values of zero or less skip each check.
            DateTime severTime = GameManager.gameManager.ServerCfg.ServerOpenDate;
            severTime = new DateTime(severTime.Year, severTime.Month, severTime.Day);
            if (vCurRMB.OpenServiceDayAct > 0) {
                DateTime securityTime = severTime.AddDays(vCurRMB.OpenServiceDayAct - 1);
                bFlag = nowTime >= securityTime ? true : false;
            }
            if (bFlag) {
                if (vCurRMB.EndServiceDayAct > 0) {
                    DateTime leaveSeverTime = severTime.AddDays(vCurRMB.EndServiceDayAct - 1);
                    bFlag = nowTime <= leaveSeverTime ? true : false;
                }
            }
        }
        return bFlag;
    }

    /// <summary>
    /// A prerequisite gift hides this row until it appears in FirstRechargeData, but a LastGiftId
    /// that is missing from the table does not block it. Minimum level and VIP limits are inclusive
    /// and maximums exclusive: ShowLevelLimitMax 50 hides the row from level 50 up. -1 disables
    /// each limit.
    /// </summary>
    static bool CanShowItemByLvl(Garrevex.Tab_RMB vCurRMB) {
        bool bFlag = true;
        if (vCurRMB.LastGiftId != -1) {
            Tab_RMB mBeforeRMB = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMB.LastGiftId);
            if (mBeforeRMB != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.FirstRechargeData.FindIndex((Garrevex.WELTATROFirstRechargeData a) =>
                    {
                        return a.RMBID == mBeforeRMB.ID;
                    }) < 0)
                    {
                        bFlag = false;
                    }
                }               
        }
        if (vCurRMB.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level && vCurRMB.ShowLevelLimit != -1) {
            bFlag = false;
        }
        if (vCurRMB.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl && vCurRMB.ShowVipLimit != -1) {
            bFlag = false;
        }

        if (vCurRMB.ShowLevelLimitMax <= GameManager.gameManager.PlayerDataPool.AttrData.Level && vCurRMB.ShowLevelLimitMax != -1) {
            bFlag = false;
        }
        if (vCurRMB.ShowVipLimitMax <= GameManager.gameManager.PlayerDataPool.VipLvl && vCurRMB.ShowVipLimitMax != -1) {
            bFlag = false;
        }
        return bFlag;
    }

    /// <summary>
    /// Refreshes each tag's buy state: blocked rows are greyed, masked and show the time to the
    /// next reset, while buyable rows show their count against the limit.
    /// </summary>
    private void UpdateTime() {
        GameObject mGo;
        GiftPackItem comp;
        for (int i = 0; i < m_TagList.transform.childCount; i++) {
            mGo = m_TagList.transform.GetChild(i).gameObject;
            comp = CheckAndAddComp<GiftPackItem>(mGo);
            if (comp != null) {
                Tab_RMB mTab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(int.Parse(comp.gameObject.name));
                if (mTab_RMB != null) {
                    int MaxNum = -1;
                    int NowNum = -1;
                    int RightType = -1;
                    if (!CanBuyItemByRefresh(mTab_RMB, out MaxNum, out NowNum, out RightType)) {
                        comp.m_BaeIcon.color = Color.gray;
                        comp.m_PriDiscount.color = Color.gray;
                        comp.m_Sprite.gameObject.SetActive(true);
                        comp.m_PriLim_1.gameObject.SetActive(true);
                        comp.m_PriLim_2.gameObject.SetActive(false);

                        DateTime tNext;
                        DateTime nowTime1 = ServerTimeHelper.GetCurDateTime();
                        // The span starts at zero, so a blocked row whose type has no reset (4, 5
                        // and others) shows 00:00:00.
                        TimeSpan span = nowTime1 - nowTime1;
                        switch (RightType) {
                            case 1:
                                tNext = GetNextDayDate();
                                span = tNext - nowTime1;
                                break;
                            case 2:
                                tNext = GetNextMondayDate();
                                span = tNext - nowTime1;
                                break;
                            case 3:
                                tNext = GetNextMonthDate();
                                span = tNext - nowTime1;
                                break;
                        }
                        SetTimeByLabel(comp.m_PriLim_1, span);
                    } else {
                        comp.m_BaeIcon.color = Color.white;
                        comp.m_PriDiscount.color = Color.white;
                        comp.m_Sprite.gameObject.SetActive(false);
                        comp.m_PriLim_1.gameObject.SetActive(false);
                        comp.m_PriLim_2.gameObject.SetActive(true);
                        // The count gets one color tag while it is below the limit and another at
                        // or above it; the tag is prefixed to the number inside the dictionary
                        // string.
                        string mColor = "";
                        if (NowNum < MaxNum) {
                            mColor = "[34BA45]";
                        } else {
                            mColor = "[F93F4C]";
                        }
                        switch (RightType) {
                            // Unlimited rows (-1) hide the count label entirely.
                            case -1:
                                comp.m_PriLim_2.gameObject.SetActive(false);
                                break;
                            case 1:
                                comp.m_PriLim_2.text = StrDictionary.GetClientDictionaryString(64000, mColor + NowNum.ToString(), MaxNum);
                                break;
                            case 2:
                                comp.m_PriLim_2.text = StrDictionary.GetClientDictionaryString(64001, mColor + NowNum.ToString(), MaxNum);
                                break;
                            case 3:
                                comp.m_PriLim_2.text = StrDictionary.GetClientDictionaryString(64002, mColor + NowNum.ToString(), MaxNum);
                                break;
                            case 4:
                            case 5:
                                comp.m_PriLim_2.text = StrDictionary.GetClientDictionaryString(64003, mColor + NowNum.ToString(), MaxNum);
                                break;
                        }

                    }
                }


            }

        }
    }

    /// <summary>
    /// Masked rows, which UpdateTime marks as not buyable, ignore clicks; otherwise the row's red
    /// point is cleared both on screen and in the player data before the detail panel opens.
    /// </summary>
    public void OnClickTag(GameObject m_Go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int tTabRMB = int.Parse(m_Go.name);
        GiftPackItem comp = CheckAndAddComp<GiftPackItem>(m_Go);
        Tab_RMB mTab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(tTabRMB);
        if (mTab_RMB == null) {
            return;
        }
        if (comp.m_Sprite.gameObject.activeSelf) {
            return;
        }

        comp.m_RedPoint.SetActive(false);
        GameManager.gameManager.PlayerDataPool.SetRMBRedPoint(mTab_RMB.ID, false);
        UpdateTruePanel(tTabRMB);
        // Rechecks all red points so the panel-wide red point clears when this was the last one.
        UpdateAllRedPoint();
    }

    private void OnClickCloseSmallPanel(GameObject m_Go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CurRMBID = -1;
        m_SmallPanel.SetActive(false);
    }

    /// <summary>
    /// Opens the detail panel for a row only while it is still buyable, sets CurRMBID for the buy
    /// button, and rebuilds the reward list in a fixed order: class item, currency item, then the
    /// general item list.
    /// </summary>
    private void UpdateTruePanel(int RMBNum) {
        Garrevex.Tab_RMB mTab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(RMBNum);
        if (mTab_RMB == null) {
            return;
        }
        int MaxNum = -1;
        int NowNum = -1;
        int RightType = -1;
        if (!CanBuyItemByRefresh(mTab_RMB, out MaxNum, out NowNum, out RightType)) {
            return;
        }
        // The buy button uses one dictionary string for ID 0 and another for every other ID.
        m_SmallPanel.transform.Find("BuyBtn/Label").GetComponent<UILabel>().text = RMBNum == 0 ? StrDictionary.GetClientDictionaryString(64015) : StrDictionary.GetClientDictionaryString(64014);
        UIAnimationUtil.AddPopUIAnimation(2, m_SmallPanel, false);
        CurRMBID = RMBNum;
        NGUITools.DestroyChildren(m_SmallPanel.transform.Find("ItemList/Scrollview/Grid"));
        // The class item is picked by MenPai / 10 - 1; for example, MenPai 20 reads index 1 of
        // MenPaiItemIdList.
        if (mTab_RMB.MenPaiItemIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1] > 0) {
            InitItem(mTab_RMB.MenPaiItemIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1], mTab_RMB.MenPaiItemCount);
        }
        if (mTab_RMB.ItemYuanBaoId > 0) {
            InitItem(mTab_RMB.ItemYuanBaoId, mTab_RMB.ItemYuanBaoCount);
        }
        // ItemCountList is read at the same index as ItemIdList, so it must be at least as long;
        // IDs of 0 or less are skipped.
        for (int index = 0; index < mTab_RMB.ItemIdList.Count; index++) {
            if (mTab_RMB.ItemIdList[index] > 0) {
                InitItem(mTab_RMB.ItemIdList[index], mTab_RMB.ItemCountList[index]);
            }
        }
        m_SmallPanel.transform.Find("ItemList/Scrollview/Grid").GetComponent<UIGrid>().Reposition();
    }

    //生成道具
    void InitItem(int nItemId, int nItemCount) {
        // Each reward becomes a fresh CItem shown in a clone of the detail item template, with its
        // click set to neither a button nor a get-path.
        Games.Item.CItem mItem = new Games.Item.CItem();
        mItem.ItemId = nItemId;
        mItem.ItemCount = nItemCount;
        GameObject mItemGo = NGUITools.AddChild(m_SmallPanel.transform.Find("ItemList/Scrollview/Grid").gameObject, m_SquareItem);
        mItemGo.SetActive(true);
        CheckAndAddComp<UIItemCtrl>(mItemGo).ChangeItem(mItem, m_BitNum);
        CheckAndAddComp<UIItemCtrl>(mItemGo).SetBtnOnClickNoneBtnAndNoneGetPath();
    }
    /// <summary>
    /// Strips minutes, hours and seconds to reach midnight, steps back to this week's Monday by
    /// counting Monday as 0 and Sunday as 6, then adds 7 days. On a Wednesday the step back is 2
    /// days; on a Sunday it is 6, so the result is the next day.
    /// </summary>
    DateTime GetNextMondayDate() {
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        int dtmin = nowTime.Minute;
        nowTime = nowTime.AddMinutes(-dtmin);
        int dthour = nowTime.Hour;
        nowTime = nowTime.AddHours(-dthour);
        int dtsec = nowTime.Second;
        nowTime = nowTime.AddSeconds(-dtsec);
        int nowDayOfWeek = (int)nowTime.DayOfWeek - 1;
        if (nowDayOfWeek == -1)
            nowDayOfWeek = 6;//转成 星期天 是0到6
        TimeSpan ts = new TimeSpan(nowDayOfWeek, 0, 0, 0);
        return nowTime.Subtract(ts).AddDays(7);
    }

    /// <summary>
    /// Truncates to midnight, steps back to day 1 of the month with AddDays(1 - Day) (day 17 moves
    /// back 16 days), then adds one month.
    /// </summary>
    DateTime GetNextMonthDate() {
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();

        int dtmin = nowTime.Minute;
        nowTime = nowTime.AddMinutes(-dtmin);
        int dthour = nowTime.Hour;
        nowTime = nowTime.AddHours(-dthour);
        int dtsec = nowTime.Second;
        nowTime = nowTime.AddSeconds(-dtsec);

        return nowTime.AddDays(1 - nowTime.Day).AddMonths(1);
    }
    /// <summary>
    /// Midnight at the start of the next day, which UpdateTime uses for daily resets.
    /// </summary>
    DateTime GetNextDayDate() {
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        int dtmin = nowTime.Minute;
        nowTime = nowTime.AddMinutes(-dtmin);
        int dthour = nowTime.Hour;
        nowTime = nowTime.AddHours(-dthour);
        int dtsec = nowTime.Second;
        nowTime = nowTime.AddSeconds(-dtsec);
        return nowTime.AddDays(1);
    }
}
