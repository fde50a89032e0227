/*
 * Drives a treasure-draw panel. It reads the draw's cost and free-cooldown row, lays out the prize
 * items for the player's level, shows costs and a free-draw countdown, and animates a cursor that
 * runs round the prize ring to land on the server's result. A paid draw runs from a button to
 * SendCheckLevel2PwdMsg, then through the reply event to CheckLevel2pwdRet, TreasureCheck and
 * SendMsg. The server's item list comes back through SelectItem, which starts TreasureItemEff. The
 * result panel opens after the landing or a mask click, and UpdateShowPanel then refreshes counts.
 * m_OptCountType carries the chosen draw count across these asynchronous steps, and subclasses
 * supply the labels, buttons and virtual hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Subclasses must set m_TreasureType, FXGROUPNAME and m_CostYuanBaoDicId before base InitData
/// runs. They must also fill both label lists with three entries each, since the cost methods index
/// 0 to 2.
/// </summary>
public class CommonTreasure : ComponentBase
{
    protected string FXGROUPNAME;
    protected ETreasureType m_TreasureType;
    protected int m_TreasureValueInt;
    protected Tab_Treasure m_TreasureData;
    protected List<UILabel> m_YuanBaoCostLbList;
    protected List<UILabel> m_TreasureAssetCostLbList;
    /// <summary>
    /// Free-draw end time in server milliseconds. UpdateFreeTime multiplies it by 10000 to get
    /// DateTime ticks, and zero or a past time means the free draw is ready.
    /// </summary>
    protected virtual long TreasureFreeTime { get; set; }//單抽的免費時間

    /// <summary>
    /// Set by UpdateFreeTime when the cooldown ends, and cleared by SelectItem once a free draw's
    /// result comes back.
    /// </summary>
    protected bool m_IsFreeTimeOnce;                //是否開啟了免費
    protected int m_CostYuanBaoDicId;               //元寶消耗字典
    protected List<ChaoFanTreasureItemLogic> m_TreasureItemList;
    /// <summary>
    /// Holds indices into m_TreasureItemList in cursor order; the animation walks this list rather
    /// than the item list directly.
    /// </summary>
    protected List<int> m_ItemIndexOrderList;      //物品選中顯示特效的順序
    private Tab_TreasureShow m_CurrentTbData;       //當前道具寶箱的表數據
    private int m_FreeTimeCDSecond;                 //免費時間內的秒數備份，用於刷新一秒一次文本內容
    private List<CItem> m_OnceGetCItemList;         //這次獲取到的道具
    private int nEndItemId;                          //選中的物品ID
    private int nEndSeat;                            //選中的物品ID所在的位置
    private int nNowSeat;                            //遊標現在位置
    /// <summary>
    /// Lap count the cursor runs before stopping; SelectItem sets it to 3.
    /// </summary>
    private int nNum;                                //轉動圈數
    private System.Random mRandom;
    private bool IsStop;                             //停止轉動
    /// <summary>
    /// Draw count chosen by the last button press; SendMsg, TreasureCheck, SelectItem and
    /// UpdateShowPanel all read it.
    /// </summary>
    private ETreasureCountType m_OptCountType;
    /// <summary>
    /// OnEnable is called right after InitData, so the lists exist before HideAllItemSelectFx walks
    /// them and the event handlers are registered.
    /// </summary>
    public override void Awake()
    {
        InitData();
        OnEnable();
    }

    protected virtual void InitData()
    {
        // The enum value of m_TreasureType is the row id, so a subclass must set the type before
        // calling this.
        m_TreasureData = DataInstance<Tab_Treasure>.Instance.GetDataById((int)m_TreasureType);
        m_TreasureAssetCostLbList = new List<UILabel>();
        m_YuanBaoCostLbList = new List<UILabel>();
        m_TreasureItemList = new List<ChaoFanTreasureItemLogic>();
        m_ItemIndexOrderList = new List<int>();
        m_CurrentTbData = null;
        nEndSeat = 0;
        m_FreeTimeCDSecond = 0;
        IsStop = false;
        m_IsFreeTimeOnce = false;
        m_OnceGetCItemList = new List<CItem>();
        mRandom = new System.Random();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        UpdateFreeTime();
    }
    //设置遮罩显示状态
    protected virtual void SetOnceMaskActive(bool isShow) { }
    //更新单抽红点
    protected virtual void UpdateOnceBtnRedPoint() { }
    //切换单抽按钮
    protected virtual void SwitchFreeOnce() { }
    //设置免费时间显示
    protected virtual void SetFreeTime(string timeStr) { }
    //设置资产数量显示
    protected virtual void SetAssetValue(int count) { }
    //更新寻宝祝福值
    protected virtual void UpdateTreasureBlessValue() { }
    //调整道具选中顺序（非必须实现）
    protected virtual void SetItemSelectOrder()
    {
        // Default order is 0 to n-1; an empty item list returns early and leaves the previous
        // order untouched.
        if (m_TreasureItemList.Count <= 0)
            return;
        m_ItemIndexOrderList.Clear();
        for (int i = 0; i < m_TreasureItemList.Count; i++)
            m_ItemIndexOrderList.Add(i);
    }

    protected void InitTreasureItemList(Transform root)
    {
        List<Tab_TreasureShow> LstData = DataInstance<Tab_TreasureShow>.Instance.ListData;
        if (LstData == null || LstData.Count == 0)
            return;
        int playerLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        for (int i = 0; i < LstData.Count; i++)
        {
            Tab_TreasureShow tbData = LstData[i];
            // The first row whose type matches and whose level range includes the player's level
            // wins; later matching rows are ignored.
            if (tbData.TreasureType == (int)m_TreasureType && playerLv >= tbData.LevelMin &&
                playerLv <= tbData.LevelMax)
            {
                m_CurrentTbData = tbData;
                break;
            }
        }
        if (m_CurrentTbData == null)
        {
            LogModule.DebugLog("Tab_TreasureShow表沒找到滿足條件的");
            return;
        }

        m_TreasureItemList.Clear();
        int curIndex = 0;
        int rootCount = root.childCount;
        // ItemNumList is read with the table index i, while children are taken by curIndex, so
        // skipped zero entries do not shift counts. For example, IDs [5,0,7] fill children 0 and 1
        // with counts from positions 0 and 2.
        for (int i = 0; i < m_CurrentTbData.ShowItemIDList.Count; i++)
        {
            int itemId = m_CurrentTbData.ShowItemIDList[i];
            //表格默认占位是0,忽略
            if (itemId > 0)
            {
                // More valid items than children stops the fill, and the extra items are not
                // shown.
                if (curIndex >= rootCount)
                {
                    LogModule.DebugLog("請檢查UI: ChaoFanTreasurePanel");
                    break;
                }
                GameObject itemObj = root.GetChild(curIndex).gameObject;
                ChaoFanTreasureItemLogic comItem = CheckAndAddComp<ChaoFanTreasureItemLogic>(itemObj, true);
                comItem.InitItem(itemId, m_CurrentTbData.ItemNumList[i]);
                // Only the first shown item gets the special effect.
                if (curIndex == 0)
                    comItem.SetSpecialItemFx();
                m_TreasureItemList.Add(comItem);
                curIndex++;
            }
        }
        // The order must be built before InitItemSelect walks it.
        SetItemSelectOrder();
        AddAndProcessCoroutine(InitItemSelect());
    }

    private IEnumerator InitItemSelect()
    {
        for (int i = 0; i < m_ItemIndexOrderList.Count; i++)
        {
            int selectIndex = m_ItemIndexOrderList[i];
            // Each item is toggled off then on, one every 0.01 seconds, in cursor order.
            SetItemSelect(selectIndex, false);
            SetItemSelect(selectIndex, true);
            yield return new WaitForSeconds(0.01f);
        }
    }

    //選擇道具
    public void SelectItem(List<CItem> ItemList)
    {
        // Only a free draw consumes the free state and restarts the cooldown, at the current
        // server milliseconds plus FreeCd times 1000.
        if (m_IsFreeTimeOnce && m_OptCountType == ETreasureCountType.Free)
        {
            m_IsFreeTimeOnce = false;
            //進行一次抽取后免費的倒數時間設置
            TreasureFreeTime = ServerTimeHelper.CurServerTime + m_TreasureData.FreeCd * 1000;
        }
        IsStop = false;
        nNowSeat = 0;
        // Next(0, 1) has an exclusive upper bound and returns 0, so nNum is always 3.
        nNum = mRandom.Next(0, 1);
        nNum += 3;
        m_OnceGetCItemList = ItemList;
        // The cursor lands on the first returned item's ID; the full list is passed on to the
        // result panel in UpdateShowPanel.
        nEndItemId = m_OnceGetCItemList[0].ItemId;
        AddAndProcessCoroutine(TreasureItemEff());
    }

    /// <summary>
    /// Moves the selection round m_ItemIndexOrderList, and i counts a lap each time the cursor is
    /// at seat 0. Steps are 0.05 seconds apart while at least one lap remains; the last lap steps
    /// every 0.1 seconds until the seat holding nEndItemId is reached. With nNum 3, laps 1 and 2
    /// are fast and lap 3 is slow. If lap 3 passes with no match, i reaches 4 and the loop ends
    /// without opening the result.
    /// </summary>
    private IEnumerator TreasureItemEff()
    {
        SetOnceMaskActive(true);
        int itemCount = m_ItemIndexOrderList.Count;
        int i = 0;
        while (i <= nNum)
        {
            // Set by OnMaskClick, which opens the result itself, so here the coroutine only clears
            // the current highlight and stops.
            if (IsStop)
            {
                SetItemSelect(m_ItemIndexOrderList[nNowSeat], false);
                break;
            }

            //每轉完一圈計數一次
            if (nNowSeat == 0)
                i++;

            if (nNum - i >= 1)
            {
                yield return new WaitForSeconds(0.05f);
                SetItemSelect(m_ItemIndexOrderList[nNowSeat], true);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1);
                nNowSeat++;
                nNowSeat %= itemCount;

                // nEndSeat is recorded only during fast laps and gives the slow phase its slowdown
                // target.
                if (nNowSeat >= 0 && nNowSeat < itemCount)
                {
                    if (nEndItemId == m_TreasureItemList[m_ItemIndexOrderList[nNowSeat]].ItemId)
                        nEndSeat = nNowSeat;
                }
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
                // Worked case: nEndSeat 2 becomes 18, so with nNowSeat 15 the distance is 3;
                // nEndSeat 10 stays 10.
                var EndSeatTim = nEndSeat < 4 ? nEndSeat + 16 : nEndSeat;
                if (EndSeatTim - nNowSeat <= 4)
                {
                    // Within 4 seats of the target each step waits longer. At distance 2 it adds
                    // 0.1 + 2 × 0.05 = 0.2 seconds on top of the 0.1 above.
                    yield return new WaitForSeconds(0.1f + ((4 - (EndSeatTim - nNowSeat)) * 0.05f));
                }

                if (nEndItemId == m_TreasureItemList[m_ItemIndexOrderList[nNowSeat]].ItemId)
                {
                    SetItemSelect(m_ItemIndexOrderList[nNowSeat], true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1);
                    // Opens the result after a 0.7 second pause; the mask is hidden right after
                    // this break.
                    AddAndProcessCoroutine(ShowTreasureShowUI());
                    break;
                }
                else
                {
                    SetItemSelect(m_ItemIndexOrderList[nNowSeat], true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1);
                    nNowSeat++;
                    nNowSeat %= itemCount;
                }
            }
        }
        SetOnceMaskActive(false);
    }
    private IEnumerator ShowTreasureShowUI()
    {
        yield return new WaitForSeconds(0.7f);
        // UpdateShowPanel runs as the show callback and refreshes the panel before firing the
        // result event.
        UIManager.ShowUI(251, UpdateShowPanel);
    }

    //更新道具数量显示
    private void UpdateCountShow()
    {
        if (m_TreasureData == null)
            return;
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_TreasureData.CostItemID);
        SetAssetValue(itemCount);
    }

    private void UpdateMoneyCost()
    {
        if (m_TreasureData == null)
            return;
        Tab_CommonItem tbItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_TreasureData.CostItemID);
        // The row is fetched only to return early when the cost item has no Tab_CommonItem entry.
        if (tbItem == null)
            return;
        int bagHaveValue = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_TreasureData.CostItemID);
        // Three tiers, indexed 0 to 2 in both the label list and CostNumList, one per paid draw
        // count.
        for (int i = 0; i < 3; i++)
        {
            UILabel mLbAssetCost = m_TreasureAssetCostLbList[i];
            int costValue = m_TreasureData.CostNumList[i];
            // The first quality colour is used when the backpack holds at least the cost.
            // Otherwise the sixth quality colour is used.
            if (bagHaveValue >= costValue)
                UIManager.SetLabel(mLbAssetCost, ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], costValue.ToString()));
            else
                UIManager.SetLabel(mLbAssetCost, ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], costValue.ToString()));
        }
    }

    //初始化抽奖后背包不足会进行元寶消耗提示
    protected void InitYuanBaoCost()
    {
        if (m_TreasureData == null)
            return;
        for (int i = 0; i < 3; i++)
        {
            UILabel mLbYuanBaoCost = m_YuanBaoCostLbList[i];
            // Shows the full currency price of each tier, whatever the backpack holds. For
            // example, cost 10 at ItemPrice 20 shows 200.
            int costYuanBaoValue = m_TreasureData.CostNumList[i] * m_TreasureData.ItemPrice;
            UIManager.SetLabel(mLbYuanBaoCost, costYuanBaoValue.ToString());
        }
    }

    protected string SetCoinSpr()
    {
        if (m_TreasureData == null)
            return null;
        Tab_CommonItem tbItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_TreasureData.CostItemID);
        return tbItem == null ? null : tbItem.Icon;
    }

    //檢查免費時間
    protected void UpdateFreeTime()
    {
        // Once free is flagged, the countdown stops until SelectItem clears the flag.
        if (m_IsFreeTimeOnce)
            return;
        long endTicks = TreasureFreeTime;
        // Zero means no cooldown has been set, so the free draw counts as ready.
        if (endTicks <= 0 || endTicks <= ServerTimeHelper.CurServerTime)
        {
            UpdateOnceBtnRedPoint();
            m_IsFreeTimeOnce = true;
            SwitchFreeOnce();
        }
        else
        {
            DateTime temptime = ServerTimeHelper.GetCurDateTime();
            // Milliseconds times 10000 gives DateTime ticks of 100 nanoseconds.
            DateTime endtime = new DateTime(endTicks * 10000);
            TimeSpan dateDiff = endtime - temptime;
            // Rewrites the label only when the Seconds component changes, so the text updates
            // about once per second although this runs on every update.
            if (m_FreeTimeCDSecond != dateDiff.Seconds)
            {
                m_FreeTimeCDSecond = dateDiff.Seconds;
                string mStr;
                // Uses the Hours component. Above zero it shows hours and minutes, otherwise
                // minutes and seconds, each as two digits and wrapped in string 30200009.
                if (dateDiff.Hours > 0)
                    mStr = StrDictionary.GetClientDictionaryString(30200009, StrDictionary.GetClientDictionaryString(5460, new object[]
                        {dateDiff.Hours.ToString("00"), dateDiff.Minutes.ToString("00")}));
                else
                    mStr = StrDictionary.GetClientDictionaryString(30200009, StrDictionary.GetClientDictionaryString(5461, new object[]
                        {dateDiff.Minutes.ToString("00"), dateDiff.Seconds.ToString("00")}));
                SetFreeTime(mStr);
            }
        }
    }

    private void UpdateShowPanel(bool bSuccess, object[] param)
    {
        // Refreshing first lets UpdateTreasureBlessValue store the current value in
        // m_TreasureValueInt before it is sent below.
        UpdateTreasureInfo();
        List<int> star = MyListPool<int>.Get();
        star.Add(-1);
        var useScore = 0;
        // Free draws report a score of 0; paid draws send the table's Score.
        if (m_OptCountType != ETreasureCountType.Free)
        {
            useScore = m_TreasureData.Score;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, m_OnceGetCItemList, star, useScore,
            0, m_TreasureValueInt, 0);
    }

    protected void UpdateTreasureInfo()
    {
        //祝福值
        UpdateTreasureBlessValue();
        //资产数量
        UpdateCountShow();
        //资产消耗显示
        UpdateMoneyCost();
        //红点更新
        UpdateOnceBtnRedPoint();
        //按钮切换
        SwitchFreeOnce();
    }

    private void HideAllItemSelectFx()
    {
        if (m_ItemIndexOrderList == null)
            return;
        for (int i = 0; i < m_ItemIndexOrderList.Count; i++)
            SetItemSelect(m_ItemIndexOrderList[i], false);
    }

    private void SetItemSelect(int index, bool isShow)
    {
        // Indices at or past the number of shown items are ignored.
        if (index >= m_TreasureItemList.Count)
            return;
        m_TreasureItemList[index].SetItemSelect(isShow);
    }

    public override void OnEnable()
    {
        HideAllItemSelectFx();
        // Publishes which treasure is open to the shared player data and sets the page value to
        // -1.
        GameManager.gameManager.PlayerDataPool.HunJiangXunBaoPage = -1;
        GameManager.gameManager.PlayerDataPool.ChaoFanTreasureId = (int)m_TreasureType;
        CEventManager.Instance.RegisterEvent<List<CItem>>(EEventType.Event_ChaoFanTreasureSelectItem,
            SelectItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChaoFanTreasureInfo, UpdateTreasureInfo);
        // This reply follows SendCheckLevel2PwdMsg's check message and continues the draw through
        // TreasureCheck.
        CEventManager.Instance.RegisterEvent(EEventType.Event_TreasureCheckLevel2Pwd, CheckLevel2pwdRet);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>>(EEventType.Event_ChaoFanTreasureSelectItem,
            SelectItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChaoFanTreasureInfo, UpdateTreasureInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TreasureCheckLevel2Pwd, CheckLevel2pwdRet);
    }

    public override void OnDestroy()
    {
        // OnDisable is called here as well, so event handlers are removed on destroy.
        EffectManager.Instance.RemoveByGroupName(FXGROUPNAME);
        OnDisable();
    }

    protected void TreasureCheck(ETreasureCountType nTimes)
    {
        // A free draw returns here, since it has no cost tier.
        if (nTimes == ETreasureCountType.Free)
            return;
        int nNum = 0;
        // The enum value minus 2 selects the tier in CostNumList. This local nNum is separate from
        // the lap-count field.
        nNum = m_TreasureData.CostNumList[(int)nTimes - 2];
        var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_TreasureData.CostItemID);
        if (itemCount >= nNum)
        {
            // With enough items in the backpack, the draw is sent with no prompt.
            SendMsg(null);
            return;
        }
        // Prices the shortfall per item: need 10, hold 4 and ItemPrice 20 gives 120, shown with
        // the missing count 6.
        int nMoney = (nNum - itemCount) * m_TreasureData.ItemPrice;
        var haveMoneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(m_TreasureData.ItemPriceMoney);
        // SendMsg runs on OK; it reads m_OptCountType, not the draw count passed as the box
        // parameter.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(m_CostYuanBaoDicId, nMoney, nNum - itemCount),
            null,
            SendMsg, null, (int)nTimes, null, NGUIText.Alignment.Left, -1, -1,
            StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
    }
    protected void RateDescBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string title = StrDictionary.GetClientDictionaryString(m_CurrentTbData.RateShowTitle);
        // Literal backslash-n sequences in the table text become real line breaks.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(m_CurrentTbData.RateShowDesc).Replace("\\n", "\n"), title);
    }
    //發送二次驗證校驗消息
    protected void SendCheckLevel2PwdMsg(object nTimes)
    {
        // Stored here because the reply handler and SendMsg read the draw count from this field
        // later.
        m_OptCountType = (ETreasureCountType)nTimes;
        // Free draws skip the second-level password check and go straight to the server.
        if (m_OptCountType == ETreasureCountType.Free)
        {
            SendMsg(null);
            return;
        }
        var msg = new CG_Level2PwdShow();
        msg.type = 31;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 接收檢查二次驗證的消息后進行下一
    private void CheckLevel2pwdRet()
    {
        TreasureCheck(m_OptCountType);
    }

    protected void SendMsg(object param)
    {
        CG_NewTreasure_Ask participateMsg = new CG_NewTreasure_Ask();
        participateMsg.TreasureType = (int)m_TreasureType;
        participateMsg.DrawType = (int)m_OptCountType;
        NetworkSystem.Instance.SendMessage(participateMsg);
    }

    //點擊遮罩時
    protected void OnMaskClick()
    {
        // The running animation sees this flag on its next step and stops without opening the
        // result, since it is opened here.
        IsStop = true;
        UIManager.ShowUI(251, UpdateShowPanel);
        SetOnceMaskActive(false);
    }
}
