/*
 * Drives one offer row inside the purchase panel. The panel calls SetJingXiXianGouUnit with an
 * entry, which fills the reward item, prices and discount word from the table. It also picks the
 * timed or level-locked layout. For timed offers, m_DelTime holds the remaining seconds and Update
 * counts it down, redrawing it as hh:mm:ss. Clicking buy sends a purchase request by Id. The
 * buy-success event marks the matching row as bought and rechecks whether the entry button should
 * stay.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class JingXiXianGouUnit : ComponentBase
{
    private UILabel m_ItemName;
    private UILabel m_OriginPrice;
    private UILabel m_CurrPrice;
    private UILabel m_Discount;
    private UILabel m_Duration;
    private GameObject m_BuyBtn;
    private GameObject m_AlreadBuy;

    private UIItemCtrl m_ItemCtrl = null;

    private UILabel m_levelLimitDesc;
    private GameObject m_timeShowGo;

    /// <summary>
    /// Id and price of the offer last set, used when sending the purchase and checking money.
    /// </summary>
    private int m_Id;
    private int m_price;
    /// <summary>
    /// Remaining seconds on a timed offer. It is set to -1 for level-locked offers, so buying is
    /// refused for them.
    /// </summary>
    private double m_DelTime;
    /// <summary>
    /// Gates the countdown in Update. It is cleared on expiry, on purchase and for level-locked
    /// offers.
    /// </summary>
    private bool IsActiveTime;

    /// <summary>
    /// Passed to ChangeItem as the display mode for the reward icon.
    /// </summary>
    private int m_BitNum;

    // Use this for initialization
    public override void Awake()
    {
        InitInspector();
        this.OnEnable();
        // Update only decrements by one per call, so the countdown rate depends on the interval of
        // this timer.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Label slots 0 to 5 are name, original price, current price, discount, duration and
    /// level-limit text. Game object slots 0 to 3 are the buy button, the bought marker, the item
    /// icon and the time area.
    /// </summary>
    private void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5301);

        AttributeList args = transform.GetComponent<AttributeList>();
        var argsGo = args.m_lstGameObj;
        var argsLabel = args.m_lstLabel;
        var argsBtn = args.m_lstUIButton;
        {
            int i = 0;
            m_ItemName = argsLabel[i++];
            m_OriginPrice = argsLabel[i++];
            m_CurrPrice = argsLabel[i++];
            m_Discount = argsLabel[i++];
            m_Duration = argsLabel[i++];
            m_levelLimitDesc = argsLabel[i++];
        }

        {
            int i = 0;
            m_BuyBtn = argsGo[i++];
            m_AlreadBuy = argsGo[i++];
            m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(argsGo[i++], true);
            m_timeShowGo = argsGo[i++];
        }

        {
            int i = 0;
            argsBtn[i++].onClick.Add(new EventDelegate(OnBuyItemClick));
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JingXiXianGouBuyOK, OnBuySuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JingXiXianGouBuyOK, OnBuySuccess);
    }

    /// <summary>
    /// Unregisters the buy-success handler in case the object is destroyed while still enabled.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// When the count drops below zero, the timer stops and the button check runs once. The label
    /// keeps its last drawn value.
    /// </summary>
    public override void Update()
    {
        if (IsActiveTime)
        {
            m_DelTime -= 1;
            if (m_DelTime >= 0)
            {
                FormatTime();
            }
            else
            {
                IsActiveTime = false;
                CheckJingXiXianGouBtn();
            }
        }
    }

    public void SetJingXiXianGouUnit(WELTATROJingXiXianGouUnit unit)
    {
        var TabItem = DataInstance<Tab_SYHJingXiXianGouBase>.Instance.GetDataById(unit.Id);
        if (TabItem != null)
        {
            // Reuses the icon's existing item when there is one, so repeated calls overwrite it
            // instead of creating new items.
            CItem item = m_ItemCtrl.Item;
            if (item == null)
            {
                item = new CItem();
            }
            item.ItemId = TabItem.RewardItemId;
            item.ItemCount = TabItem.RewardCount;
            item.BindFlag = true;
            m_ItemCtrl.ChangeItem(item, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_ItemName.text = TabItem.RewardName;
            m_OriginPrice.text = TabItem.OriginPrice.ToString();
            m_CurrPrice.text = TabItem.Price.ToString();
            // Discount values 1 to 9 map to dictionary words. Other values leave the label empty.
            m_Discount.text = ConvertNumToWord(TabItem.Discount);
            m_Id = unit.Id;
            m_price = TabItem.Price;
            switch (unit.Type)
            {
                case 0: //限购
                {
                    m_timeShowGo.SetActive(true);
                    m_BuyBtn.SetActive(true);
                    m_AlreadBuy.SetActive(false);
                    m_levelLimitDesc.gameObject.SetActive(false);

                    // Converts the time difference to seconds. For example, a difference of
                    // 3,725,000 gives 3725, which FormatTime draws as 01:02:05.
                    m_DelTime = (unit.DelTime - ServerTimeHelper.CurServerTime) / 1000;
                    IsActiveTime = true;
                    break;
                }
                case 1: //等级限购
                {
                    m_timeShowGo.SetActive(false);
                    m_BuyBtn.SetActive(false);
                    m_AlreadBuy.SetActive(false);
                    m_levelLimitDesc.gameObject.SetActive(true);

                    m_levelLimitDesc.text =
                        StrDictionary.GetClientDictionaryString(3155, TabItem.UnlockParam); //转生xx级解锁
                    // A negative value makes OnBuyItemClick show the time-limit tip instead of
                    // buying.
                    m_DelTime = -1;
                    IsActiveTime = false;
                    break;
                }
            }
        }
    }

    public void OnBuyItemClick()
    {
        // Covers expired timed offers and level-locked offers alike.
        if (m_DelTime <= 0) //时间限制
        {
            MessageTipManager.ShowTips(3154);
            return;
        }

        // When money is short, the shop opens instead and no request is sent.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_price)
        {
            UIManager.ShowUI(UIInfo.ShopUI);
        }
        else
        {
            CG_BuyJingXiXianGou_Ask send = new CG_BuyJingXiXianGou_Ask();
            send.Id = m_Id;
            NetworkSystem.Instance.SendMessage(send);
        }
    }

    /// <summary>
    /// The event reaches every row, so each row only reacts when nId equals its own Id.
    /// </summary>
    public void OnBuySuccess(int nId)
    {
        if (nId == m_Id)
        {
            CheckJingXiXianGouBtn();
            if (m_BuyBtn != null)
            {
                m_BuyBtn.SetActive(false);
            }

            if (m_AlreadBuy != null)
            {
                m_AlreadBuy.SetActive(true);
            }

            IsActiveTime = false;
            if (m_Duration != null)
            {
                m_Duration.text = "00:00:00";
            }
        }
    }

    /// <summary>
    /// Splits the whole seconds into hours, minutes and seconds and zero-pads each part to two
    /// digits. Hours over 99 print in full. The pooled StringBuilder is recycled before the label
    /// is set.
    /// </summary>
    public void FormatTime()
    {
        int CurMinuteSecond = ((int)m_DelTime) / 60;
        int hour = CurMinuteSecond / 60;
        int min = CurMinuteSecond % 60;
        int second = ((int)m_DelTime) % 60;

        StringBuilder sb = MyStrBuilder.Get();
        if (hour < 10)
        {
            sb.Append("0");
        }

        sb.Append(hour);
        sb.Append(":");

        if (min < 10)
        {
            sb.Append("0");
        }

        sb.Append(min);
        sb.Append(":");

        if (second < 10)
        {
            sb.Append("0");
        }

        sb.Append(second);
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);

        m_Duration.text = str;
    }

    /// <summary>
    /// Uses the same counting as the panel's check: flagged entries and expired Type 0 entries
    /// count as done. Here it only fires the hide event and shows no tip.
    /// </summary>
    private void CheckJingXiXianGouBtn()
    {
        List<WELTATROJingXiXianGouUnit> data = GameManager.gameManager.PlayerDataPool.JingXiXianGouData;
        if (data != null && data.Count > 0)
        {
            int num = 0;
            for (int i = 0; i < data.Count; i++)
            {
                WELTATROJingXiXianGouUnit unit = data[i];
                var TabItem = DataInstance<Tab_SYHJingXiXianGouBase>.Instance.GetDataById(unit.Id);
                if (TabItem != null)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(
                            (EMissionFlagId)TabItem.FlagId) ||
                        (unit.DelTime < ServerTimeHelper.CurServerTime && unit.Type == 0))
                    {
                        num++;
                    }
                }
            }

            if (num == data.Count)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowJingXiXianGouButton, false);
            }
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowJingXiXianGouButton, false);
        }
    }

    /// <summary>
    /// Maps 1 to 9 to consecutive dictionary ids and returns an empty string for any other value.
    /// </summary>
    private string ConvertNumToWord(int num)
    {
        string str = "";
        switch (num)
        {
            case 1:
                str = StrDictionary.GetClientDictionaryString(1663001);
                break;
            case 2:
                str = StrDictionary.GetClientDictionaryString(1663002);
                break;
            case 3:
                str = StrDictionary.GetClientDictionaryString(1663003);
                break;
            case 4:
                str = StrDictionary.GetClientDictionaryString(1663004);
                break;
            case 5:
                str = StrDictionary.GetClientDictionaryString(1663005);
                break;
            case 6:
                str = StrDictionary.GetClientDictionaryString(1663006);
                break;
            case 7:
                str = StrDictionary.GetClientDictionaryString(1663007);
                break;
            case 8:
                str = StrDictionary.GetClientDictionaryString(1663008);
                break;
            case 9:
                str = StrDictionary.GetClientDictionaryString(1663009);
                break;
        }

        return str;
    }
}
