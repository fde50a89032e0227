/*
 * Shows a panel of time-limited gift bags. UpdateData filters the bag table down to rows whose
 * one-day open window contains the current server time, InitBtnList binds those rows to up to
 * three reused tab objects and clicks the selected or first tab, and OnClickTab then fills the
 * reward grid, cost sprite and purchase buttons. The chosen tab lives in the static
 * LimitSpecialDiscountItem.select, which OnClickTab, UpdateLeftTime and OnClickRecharge all read.
 * A once-per-second timer, made on the first tab click, refreshes the countdown and calls
 * UpdateData when the window has passed, closing the panel if no bag is left.
 */
using Garrevex;
using Games.Item;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LimitSpecialDiscount : ComponentBase
{
    /// <summary>
    /// Open bags in table order; entry i is bound to tab object i.
    /// </summary>
    List<Tab_TimeLimitBag> curData = new List<Tab_TimeLimitBag>();
    /// <summary>
    /// Tab wrappers made lazily and kept across refreshes; surplus ones are hidden, never removed.
    /// </summary>
    List<LimitSpecialDiscountItem> tabItems = new List<LimitSpecialDiscountItem>();

    GameObject[] tabObjs;
    UIGrid rewardGrid;
    GameObject rewardItemObj;
    UISprite costDesSprite;
    UILabel leftTimeLabel;
    GameObject rechargeBtn;
    GameObject rechargeBtn2;

    int m_BitNum = -1;

    /// <summary>
    /// -1 until OnClickTab creates the countdown timer; afterwards further tab clicks reuse it.
    /// </summary>
    int timerID = -1;

    string effectName = @"WSUIeffect/WS_UI_anniutishi_04_tip";
    public static List<int> timeLimitBagData;
    public override void Awake()
    {
        var attr = GetAttrList();

        tabObjs = new GameObject[3];
        tabObjs[0] = attr.m_lstGameObj[0];
        tabObjs[1] = attr.m_lstGameObj[1];
        tabObjs[2] = attr.m_lstGameObj[2];

        rewardGrid = attr.m_lstGameObj[4].GetComponent<UIGrid>();
        rewardItemObj = attr.m_lstGameObj[5];
        costDesSprite = attr.m_lstGameObj[6].GetComponent<UISprite>();
        leftTimeLabel = attr.m_lstGameObj[8].GetComponent<UILabel>();

        rechargeBtn = attr.m_lstGameObj[9];
        rechargeBtn2 = attr.m_lstGameObj[10];

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickRecharge));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7501);

        EffectManager.Instance.CreateEffect(effectName, rechargeBtn);

        // OnEnable is invoked directly so the RMB-gift listener is registered before the first
        // UpdateData builds the tabs.
        OnEnable();

        UpdateData();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRMBGift, InitBtnList);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRMBGift, InitBtnList);
    }

    void UpdateData()
    {
        // Clearing select makes InitBtnList fall back to tab 0, so every rebuild starts on the
        // first open bag.
        if (LimitSpecialDiscountItem.select != null)
        {
            LimitSpecialDiscountItem.select.SetBgDefault();
        }

        LimitSpecialDiscountItem.select = null;

        curData.Clear();

        var listData = DataInstance<Tab_TimeLimitBag>.Instance.ListData;
        // While flag 507 is off, curData stays empty and the panel closes.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 507))
        {
            for (int i = 0; i < listData.Count; i++)
            {
                if (CheckOpenState(listData[i]))
                {
                    curData.Add(listData[i]);
                }
            }
        }

        if (curData.Count > 0)
        {
            InitBtnList();
        }
        else
        {
            OnClickClose();
        }
    }

    /// <summary>
    /// Also runs on the RMB-gift event, where select survives, so the shown tab stays put while its
    /// wrapper is rebound and clicked again to refresh the reward area.
    /// </summary>
    void InitBtnList()
    {
        //选择初始条目
        for (int i = 0; i < curData.Count; i++)
        {
            LimitSpecialDiscountItem item = null;
            if (i < tabItems.Count)
            {
                item = tabItems[i];
            }
            else
            {
                item = new LimitSpecialDiscountItem(tabObjs[i]);
                tabItems.Add(item);
            }
            item.Init(curData[i], OnClickTab);
            item.SetState(true);
        }

        //隐藏多余的
        for (int i = curData.Count; i < tabItems.Count; i++)
        {
            tabItems[i].SetState(false);
        }

        //派发点击事件
        var select = LimitSpecialDiscountItem.select;

        if (select == null)
        {
            select = tabItems[0];
        }

        select.OnClick(null);
    }

    /// <summary>
    /// Reward slots are reused by tempIndex, which counts only the shown rewards, so the hiding
    /// loop starts right after the last filled slot.
    /// </summary>
    void OnClickTab()
    {
        var dataw = LimitSpecialDiscountItem.select.data;
        int tempIndex = 0;
        for (int i = 0; i < dataw.RewardIDList.Count; i++)
        {
            // Negative IDs are skipped without using a slot: IDs {101, -1, 205} fill slots 0 and 1
            // only.
            if (dataw.RewardIDList[i] >= 0)
            {
                GameObject itemObj = null;
                if (tempIndex < rewardGrid.transform.childCount)
                {
                    itemObj = rewardGrid.transform.GetChild(tempIndex).gameObject;
                    itemObj.SetActive(true);
                }
                else
                {
                    itemObj = NGUITools.AddChild(rewardGrid.gameObject, rewardItemObj);
                }
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj);

                var item = new CItem();
                item.ItemId = dataw.RewardIDList[i];
                // RewardCountList is read at the same index, so it must be at least as long as
                // RewardIDList.
                item.ItemCount = dataw.RewardCountList[i];
                item.BindFlag = true;
                itemCtrl.ChangeItem(item, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                ++tempIndex;
            }
        }

        for (int i = tempIndex; i < rewardGrid.transform.childCount; i++)
        {
            rewardGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        rewardGrid.Reposition();

        costDesSprite.spriteName = dataw.DesSprite;
        var state = timeLimitBagData.Contains(dataw.ID);
        rechargeBtn.SetActive(!state);
        rechargeBtn2.SetActive(state);

        if (timerID < 0)
        {
            timerID = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateLeftTime);
            UpdateLeftTime(null);
        }
    }

    /// <summary>
    /// Counts down to the selected bag's window end: for OpenType 1, midnight of the server open
    /// date plus OpenServerDay days, the same end CheckOpenState uses; for other types end equals
    /// now, so UpdateData runs at once.
    /// </summary>
    void UpdateLeftTime(object obj)
    {
        var data = LimitSpecialDiscountItem.select.data;
        //时间结算
        var now = ServerTimeHelper.GetCurDateTime();
        var end = now;
        if (data.OpenType == 1)
        {
            var openDate = GameManager.gameManager.ServerCfg.ServerOpenDate;
            openDate = new DateTime(openDate.Year, openDate.Month, openDate.Day);
            end = openDate.AddDays(data.OpenServerDay);
        }


        if (end > now)
        {
            var ts2 = end - now;

            // Days are not shown; the span stays under one day while the bag's one-day window is
            // open.
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(123000, ts2.Hours, ts2.Minutes, ts2.Seconds);
        }
        else
        {
            UpdateData();
        }
    }

    void OnClickRecharge()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        var pdp = GameManager.gameManager.PlayerDataPool;
        var logonInfo = GameManager.gameManager.LoginInfo;
        var id = LimitSpecialDiscountItem.select.data.BagPrice;
        var data = DataInstance<Tab_RMB>.Instance.GetDataById(id);
        // Integer division: with no shop ID, Price 68 gives costType 6.
        int costType = data.ShopId > 0 ? 1 : data.Price / 10;

        Utils.Pay(data.Name, data.ID,
            1, data.Price, data.Name, pdp.Money.GetMoney_YuanBao(),
            Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), pdp.MainPlayerBaseAttr.Level,
            pdp.MainPlayerBaseAttr.RoleName, logonInfo.AccData.m_nServerId.ToString(),
            logonInfo.AccData.m_strServerName, pdp.VipLvl.ToString(), data.PlatformProductId,data.ShopId,costType.ToString());
    }

    void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        TimerManager.Inst.RemoveTimer(timerID);
        UIManager.CloseUI(495);
    }

    /// <summary>
    /// Open only for OpenType 1, on calendar day OpenServerDay counted from the open date as day 1,
    /// begin inclusive and end exclusive. Example: opened on the 10th at 15:30, OpenServerDay 3:
    /// begin 12th 00:00, end 13th 00:00.
    /// </summary>
    public static bool CheckOpenState(Tab_TimeLimitBag data)
    {
        var now = ServerTimeHelper.GetCurDateTime();

        if (data.OpenType == 1)
        {
            var openDate = GameManager.gameManager.ServerCfg.ServerOpenDate;
            openDate = new DateTime(openDate.Year, openDate.Month, openDate.Day);
            var begin = openDate.AddDays(data.OpenServerDay - 1);
            var end = begin.AddDays(1);

            if (now >= begin && now < end)
            {
                return true;
            }
        }
        return false;
    }
}
