/*
 * Shows one offer of the refund event and drives its buy-then-claim cycle from the player's server
 * records. Init stores the table row, looks up its Tab_RMB row when the cost is real money, fills
 * the name, tip sprite and big item, then calls UpdateState. UpdateState finds this row's server
 * record: with no record the offer is unbought, so the label shows the price and terms; with an
 * unclaimed record a repeating timer runs UpdateEndTime, which sets canGet once the refund period
 * is over; with a claimed record the button hides. BtnOnClick reads the same shared flags to buy,
 * claim or show a tip, and EndActivity clears canBuy so only claiming is left.
 */
using System;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;
using CItem = Games.Item.CItem;

/// <summary>
/// One offer of the free-purchase refund event (PurchaseAndRestitutUI): shows the row's items and
/// price, buys through the billing path or the level-2 password box, and claims the refund once
/// the refund period after the purchase has passed.
/// </summary>
public class PurchaseAndRestitutItem : ComponentBase
{
    /// <summary>
    /// Set by Init; while it is null, Init, UpdateState and clicks all return without doing
    /// anything.
    /// </summary>
    public Tab_PurchaseAndRestitut data;

    private UILabel m_NameLabel;
    private UIItemCtrl m_BigItem;
    private UILabel m_PriceLabel;
    private UIButton m_BuyBtn;
    private GameObject m_HasGot;
    private UILabel m_TimeLabel;
    private UISprite m_TipSprite;

    //充值表数据
    private Tab_RMB vRmbData;
    //服务器数据
    private WELTATROLingYuanGou serverData;
    //购买状态
    private bool buyState;
    //领取状态
    private bool getState;
    //可领取
    private bool canGet;
    //活动未结束时可购买
    private bool canBuy = true;

    /// <summary>
    /// -1 means no timer is running; StopTimer and OnDestroy put it back to -1.
    /// </summary>
    private int timerId = -1;
    /// <summary>
    /// Seconds part of the last countdown written, so the label is rebuilt only when that part
    /// changes.
    /// </summary>
    private int m_lastSecond = -1;

    public override void Awake()
    {
        // The slots are filled by position: objects 0 to 6 of the item prefab's AttributeList.
        AttributeList attr = GetAttrList();
        m_NameLabel = attr.m_lstGameObj[0].GetComponent<UILabel>();
        m_BigItem = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[1]);
        m_PriceLabel = attr.m_lstGameObj[2].GetComponent<UILabel>();
        m_BuyBtn = attr.m_lstGameObj[3].GetComponent<UIButton>();
        m_HasGot = attr.m_lstGameObj[4];
        m_TimeLabel = attr.m_lstGameObj[5].GetComponent<UILabel>();
        m_TipSprite = attr.m_lstGameObj[6].GetComponent<UISprite>();
        m_BuyBtn.onClick.Add(new EventDelegate(BtnOnClick));
    }

    public override void OnDestroy()
    {
        // Removing the timer stops UpdateEndTime from running after the item is gone.
        TimerManager.Inst.RemoveTimer(timerId);
        timerId = -1;
    }

    public void Init(Tab_PurchaseAndRestitut tab)
    {
        data = tab;
        if (data == null)
        {
            return;
        }

        // When CostType is 0, CostNum holds a Tab_RMB row id rather than an amount.
        vRmbData = data.CostType == 0 ? DataInstance<Tab_RMB>.Instance.GetDataById(data.CostNum) : null;

        if (data.NameDesList.Count > 0)
        {
            m_NameLabel.text = data.NameDesList[0];
        }
        if (m_TipSprite != null)
        {
            m_TipSprite.spriteName = data.TipSprite;
        }

        // Both lists must be non-empty; only their first entries are shown.
        if (data.BigItemList.Count > 0 && data.BigNumList.Count > 0)
        {
            CItem tItem = new CItem();
            tItem.ItemId = data.BigItemList[0];
            tItem.ItemCount = data.BigNumList[0];
            m_BigItem.ChangeItem(tItem, Utils.GetBitNumOfItemShowTypeList(19000));
            m_BigItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        UpdateState();
    }

    /// <summary>
    /// The event has ended: nothing can be bought any more; bought offers can still be claimed.
    /// </summary>
    public void EndActivity()
    {
        canBuy = false;
        UpdateState();
    }

    /// <summary>
    /// Reads the server record of this offer (LingYuanGouData) and sets the button, price and
    /// countdown from it.
    /// </summary>
    public void UpdateState()
    {
        if (data == null)
        {
            return;
        }

        // No matching record means the offer has not been bought.
        serverData = GameManager.gameManager.PlayerDataPool.LingYuanGouData.Find(a => a.Id == data.ID);
        buyState = serverData != null;
        //0-未领取 1-已领取
        getState = serverData != null && serverData.state == 1;

        // After a purchase the button stays visible and becomes the claim button; it hides only
        // once the reward is claimed.
        m_BuyBtn.gameObject.SetActive(!getState);
        m_HasGot.SetActive(getState);

        if (!buyState)
        {
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2080011, data.RestituteTime, data.RestituteNum);
            if (data.CostType == 1)
            {
                m_PriceLabel.text = StrDictionary.GetClientDictionaryString(30001216, data.CostNum);
            }
            else if (data.CostType == 0 && vRmbData != null)
            {
                // Price is stored in hundredths, so 600 shows as 6.
                m_PriceLabel.text = StrDictionary.GetClientDictionaryString(40002003, vRmbData.Price / 100.0);
            }
            // A record may have started a timer earlier, so it is stopped here when there is no
            // purchase.
            StopTimer();
            return;
        }

        m_PriceLabel.text = StrDictionary.GetClientDictionaryString(30030207);
        if (!getState)
        {
            // The guard keeps repeated UpdateState calls from stacking a second timer.
            if (timerId < 0)
            {
                timerId = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateEndTime);
            }
            // Fills the label at once instead of waiting for the first tick.
            UpdateEndTime(null);
        }
        else
        {
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(12012);
            StopTimer();
        }
    }

    private void StopTimer()
    {
        TimerManager.Inst.RemoveTimer(timerId);
        timerId = -1;
    }

    private void UpdateEndTime(object o)
    {
        // Without a record there is no purchase time to count from, so the timer ends.
        if (serverData == null)
        {
            StopTimer();
            return;
        }

        // buytime is in milliseconds; the refund period ends RestituteTime whole days later.
        DateTime endTime = new DateTime(serverData.buytime * TimeSpan.TicksPerMillisecond).AddDays(data.RestituteTime);
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // Still inside the refund period, so the reward cannot be claimed yet.
        if (endTime > now)
        {
            canGet = false;
            TimeSpan ts = endTime - now;
            if (m_lastSecond != ts.Seconds)
            {
                StringBuilder timeStrBuilder = MyStrBuilder.Get();
                // Zero parts are left out, so 1 day 0 h 0 min 5 s shows as 1 plus Utils.Day, then
                // 5 plus Utils.Second.
                if (ts.Days != 0)
                {
                    timeStrBuilder.Append(ts.Days);
                    timeStrBuilder.Append(Utils.Day);
                }
                if (ts.Hours != 0)
                {
                    timeStrBuilder.Append(ts.Hours);
                    timeStrBuilder.Append(Utils.Hour);
                }
                if (ts.Minutes != 0)
                {
                    timeStrBuilder.Append(ts.Minutes);
                    timeStrBuilder.Append(Utils.Minute);
                }
                if (ts.Seconds != 0)
                {
                    timeStrBuilder.Append(ts.Seconds);
                    timeStrBuilder.Append(Utils.Second);
                }
                string timeMessage = timeStrBuilder.ToString();
                // The pooled builder goes back only after ToString has copied its text.
                MyStrBuilder.Recycle(timeStrBuilder);
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2080005, timeMessage, data.RestituteNum);
                m_lastSecond = ts.Seconds;
            }
        }
        else
        {
            // This is the only place canGet becomes true; the timer stops because there is nothing
            // left to count.
            canGet = true;
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2080007);
            StopTimer();
        }
    }

    private void BtnOnClick()
    {
        if (data == null)
        {
            return;
        }

        if (!buyState)
        {
            // Cleared by EndActivity, so unbought offers show a tip once the event is over.
            if (!canBuy)
            {
                MessageTipManager.ShowTips(2080013);
                return;
            }

            if (data.CostType == 0)
            {
                // Real-money offers go through the billing path; the purchase counts only when the
                // server sends GC_LingYuanGouBuy_Ret.
                if (vRmbData == null)
                {
                    return;
                }
                PlayerData pd = GameManager.gameManager.PlayerDataPool;
                LoginData loginData = GameManager.gameManager.LoginInfo;
                // With no ShopId, the quantity comes from the price, so a Price of 600 gives 60.
                int tBuyNum = vRmbData.ShopId > 0 ? 1 : vRmbData.Price / 10;
                Utils.Pay(vRmbData.Name, vRmbData.ID, 1, vRmbData.Price, vRmbData.Name, pd.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), pd.MainPlayerBaseAttr.Level, pd.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName, pd.VipLvl.ToString(), vRmbData.PlatformProductId, vRmbData.ShopId, tBuyNum.ToString(), false);
            }
            else if (data.CostType == 1)
            {
                // CostType is 1 on this branch, and that value is also the money type that gets
                // checked.
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.CostType) >= data.CostNum)
                {
                    int id = data.ID;
                    // The id is copied so the confirm callback sends the row that was shown when
                    // the box opened, even if Init runs again before it.
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(2080006, data.CostNum, "", data.RestituteTime, data.RestituteNum), null, () =>
                    {
                        // The request type is 16 plus the offer id, as for the single-offer panel.
                        CG_Level2PwdShow ask = new CG_Level2PwdShow();
                        // An offer id of 5 gives a request type of 21.
                        ask.type = 16 + id;
                        NetworkSystem.Instance.SendMessage(ask);
                    });
                }
                else
                {
                    // Not enough money for the offer: window 281 opens instead of the confirm box.
                    UIManager.ShowUI(281);
                }
            }
        }
        else if (!getState)
        {
            // canGet stays false until UpdateEndTime sees that the refund period has passed.
            if (canGet)
            {
                CG_LingYuanGouGetReward_Ask tAsk = new CG_LingYuanGouGetReward_Ask();
                tAsk.id = data.ID;
                NetworkSystem.Instance.SendMessage(tAsk);
            }
            else
            {
                // Bought but still inside the refund period.
                MessageTipManager.ShowTips(2080012);
            }
        }
    }
}
