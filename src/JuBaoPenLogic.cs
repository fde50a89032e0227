/*
 * Drives the pen page: buy buttons on the left, reward rows and global purchase messages on the
 * right, and a countdown to the end of the server day. Awake binds controls, requests global data
 * and registers for Event_UpdateJuBaoPenPanel, draws the panel, creates the update timer and sets
 * button state; the event redraws everything through InitPanel. The number of entries in PayList
 * drives the panel: rows with ID below ONEKEYID are single tiers bought one at a time, at most
 * six, and the ONEKEYID row is the buy-all purchase. Purchases go to Utils.Pay with the matching
 * Tab_RMB row.
 */
using Garrevex;
using System;
using Games.Item;
using UnityEngine;

public class JuBaoPenLogic : ComponentBase
{
    #region 脚本工具生成的代码

    private UIGrid m_RewardGrid;
    private GameObject m_RewardItem;
    private UIScrollView m_MsgScroll;
    private UIGrid m_MsgGrid;
    private UIButton m_AllBtn;
    private UIButton m_OneBtn;

    private GameObject m_MsgItem;
    private GameObject m_OneCostObj;
    private GameObject m_GrayAllBtn;
    private GameObject m_GrayOneBtn;

    private UILabel m_GlobalCount;
    private UILabel m_OneBtnCost;
    private UILabel m_OneBtnCount;
    private UILabel m_TimeLabel;

    /// <summary>
    /// Table ID of the buy-all row; GetCurrentBtnTab skips every row with this ID or higher.
    /// </summary>
    private const int ONEKEYID = 7;

    JuBaoData mJuBaoData
    {
        get { return GameManager.gameManager.PlayerDataPool.JubaoData; }
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitPanel();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        SetLeftBtnsState();
    }

    public override void OnEnable()
    {
        // Requests global counts each time the panel is enabled, then registers InitPanel so an
        // update event can redraw the panel.
        GetAllGlobalInfo();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJuBaoPenPanel, InitPanel);
    }

    /// <summary>
    /// The countdown is checked on every update; the end text is set once until the next day starts.
    /// </summary>
    public override void Update()
    {
        UpdateEndTime();
    }



    public override void OnDisable()
    {
        base.OnDisable();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJuBaoPenPanel, InitPanel);
    }

    public override void OnDestroy()
    {
        // Runs OnDisable so the event registration is removed when the object is destroyed.
        OnDisable();
    }

    #region 缓存即将销毁的itemroot

    /// <summary>
    /// Lazily created holders: itemRoot01 for reward rows, itemRoot02 for message lines.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private void InitInspector()
    {
        var attr = GetAttrList();
        m_RewardGrid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RewardItem = attr.m_lstGameObj[1];
        m_MsgScroll = attr.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_MsgGrid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        m_AllBtn = attr.m_lstGameObj[4].GetComponent<UIButton>();
        m_OneBtn = attr.m_lstGameObj[5].GetComponent<UIButton>();
        m_MsgItem = attr.m_lstGameObj[6];
        m_OneCostObj = attr.m_lstGameObj[7];
        m_GrayAllBtn = attr.m_lstGameObj[8];
        m_GrayOneBtn = attr.m_lstGameObj[9];
        m_GlobalCount = attr.m_lstLabel[0];
        m_OneBtnCost = attr.m_lstLabel[1];
        m_OneBtnCount = attr.m_lstLabel[2];
        m_TimeLabel = attr.m_lstLabel[3];
        m_AllBtn.onClick.Add(new EventDelegate(AllBtnOnclick));
        m_OneBtn.onClick.Add(new EventDelegate(OneBtnOnclick));
    }

    #endregion

    private void InitPanel()
    {
        // Null once every single tier's RMBId is in PayList; the cost label then keeps its
        // previous text.
        Tab_SYHJuBaoPen currentTab = GetCurrentBtnTab();
        if (currentTab != null)
        {

            Tab_RMB tabrmb = DataInstance<Tab_RMB>.Instance.GetDataById(currentTab.RMBId);
            if (tabrmb != null)
            {
                // Price is divided by 100 as integers, e.g. 600 gives 6 and 650 also gives 6.
                m_OneBtnCost.text = StrDictionary.GetClientDictionaryString(40002004, tabrmb.Price / 100);
            }
        }
        
        // Shows PayList.Count up to 6, e.g. 3 shows "3"; any count above 6 shows "1".
        m_OneBtnCount.text = mJuBaoData.PayList.Count > 6 ? "1" : (mJuBaoData.PayList.Count).ToString();
        m_GlobalCount.text = mJuBaoData.GlobalCount.ToString();
        InitRightRewardItem();
        InitRightMsg();
        SetLeftBtnsState();
    }

    private void SetLeftBtnsState()
    {
        // Both buttons start active. Any purchase or the mission flag grays the buy-all button;
        // six purchases or the flag grays the single button and hides its cost. E.g. two purchases
        // and no flag leave only the single button active.
        SetAllBtnState(true);
        SetOneBtnState(true);
        m_OneCostObj.gameObject.SetActive(true);
        bool canBuy = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_JuBaoPenCanBuy);
        if (mJuBaoData.PayList.Count > 0 || canBuy == true)
        {
            SetAllBtnState(false);
        }

        if (mJuBaoData.PayList.Count >= 6 || canBuy == true)
        {
            SetOneBtnState(false);
            m_OneCostObj.gameObject.SetActive(false);
        }
    }

    private void SetAllBtnState(bool state)
    {
        m_AllBtn.gameObject.SetActive(state);
        m_GrayAllBtn.gameObject.SetActive(!state);
    }

    private void SetOneBtnState(bool state)
    {
        m_OneBtn.gameObject.SetActive(state);
        m_GrayOneBtn.SetActive(!state);
    }

    private void InitRightRewardItem()
    {
        var datas = DataInstance<Tab_SYHJuBaoPenReward>.Instance.ListData;
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        // One JuBanPenRewardItem per reward table row; each row then listens for its own refresh
        // event.
        for (int i = 0; i < datas.Count; i++)
        {
            var item = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardItem);
            var ctrl = CheckAndAddComp<JuBanPenRewardItem>(item);
            ctrl.InitItem(datas[i]);
        }

        m_RewardGrid.Reposition();
    }

    private void InitRightMsg()
    {
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        NGUITools.HideChildren(m_MsgGrid, itemRoot02);
        var datas = mJuBaoData.GlobalPayList;
        // With no global purchases every message child stays hidden, and the grid and scroll view
        // are not reset.
        if (datas.Count > 0)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                var item = NGUITools.GetChild(m_MsgGrid.gameObject, itemRoot02, m_MsgItem);
                var lb = item.GetComponent<UILabel>();
                if (lb != null)
                {
                    lb.text = StrDictionary.GetClientDictionaryString(40000304, datas[i].UserName, datas[i].Bonus);
                }
            }

            m_MsgGrid.Reposition();
            m_MsgScroll.ResetPosition();
        }
    }

    /// <summary>
    /// m_lastSecond limits label writes to when the seconds part of the remaining time changes;
    /// m_bEnd makes the end text be written once.
    /// </summary>
    private int m_lastSecond = -1;
    private bool m_bEnd = false;

    /// <summary>
    /// Counts down to 23:59:59 of the current server day. At or after that second, the end text is
    /// set once; the next day the countdown starts again.
    /// </summary>
    private void UpdateEndTime()
    {
        DateTime cur = ServerTimeHelper.GetCurDateTime();
        // Holds midnight at the start of the current day, so end is 23:59:59 today; e.g. at
        // 14:30:00 the span is 9:29:59 and the hours branch formats the label.
        var tomorrow = new DateTime(cur.Year, cur.Month, cur.Day);
        var end = tomorrow.AddDays(1).AddSeconds(-1);
        // Once the current time reaches end, including any fraction within the last second, the
        // end text is shown; m_bEnd clears when the next day brings the time before end again.
        if ((end > cur) == false)
        {
            if (m_bEnd == false)
            {
                m_bEnd = true;
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
            }

            return;
        }
        else
        {
            m_bEnd = false;
        }

        TimeSpan span = end - cur;
        // Compares only the seconds part, e.g. a change from 9:29:59 to 9:29:58 triggers a
        // rewrite.
        if (m_lastSecond != span.Seconds)
        {
            if (span.Days != 0)
                m_TimeLabel.text = span.Days + Utils.Day + span.Hours + Utils.Hour + span.Minutes + Utils.Minute +
                                   span.Seconds + Utils.Second;
            else if (span.Hours != 0)
                m_TimeLabel.text = span.Hours + Utils.Hour + span.Minutes + Utils.Minute + span.Seconds + Utils.Second;
            else if (span.Minutes != 0)
                m_TimeLabel.text = span.Minutes + Utils.Minute + span.Seconds + Utils.Second;
            else
                m_TimeLabel.text = span.Seconds + Utils.Second;

            m_lastSecond = span.Seconds;
        }
    }

    private Tab_SYHJuBaoPen GetCurrentBtnTab()
    {
        // Returns the first row in table order with ID below ONEKEYID whose RMBId is not in
        // PayList, or null when none is left.
        Tab_SYHJuBaoPen retTab = null;
        var datas = DataInstance<Tab_SYHJuBaoPen>.Instance.ListData;
        for (int i = 0; i < datas.Count; i++)
        {
            var tab = datas[i];
            if (tab.ID >= ONEKEYID) continue;
            if (mJuBaoData.PayList.Contains(tab.RMBId) == false)
            {
                retTab = tab;
                break;
            }
        }

        return retTab;
    }

    private void BuyData(int RMBID)
    {
        // Once six purchases are recorded, no payment starts, the buy-all included.
        if (mJuBaoData.PayList.Count >= 6)
        {
            return;
        }

        PlayerData pdata = GameManager.gameManager.PlayerDataPool;
        LoginData ldata = GameManager.gameManager.LoginInfo;

        var tabRMB = Garrevex.DataInstance<Tab_RMB>.Instance.GetDataById(RMBID);
        if (tabRMB != null)
        {
            // 1 when the row has a ShopId, otherwise Price / 10, e.g. Price 600 with ShopId 0
            // gives "60".
            int isTaiWanH = (tabRMB.ShopId > 0 ? 1 : tabRMB.Price / 10);
            // Starts a payment for one unit of the row, passing the player's current yuanbao,
            // GUID, level, role name, server ID and name, VIP level, platform product ID and shop
            // ID.
            Utils.Pay(tabRMB.Name, tabRMB.ID, 1, tabRMB.Price, tabRMB.Name, pdata.Money.GetMoney_YuanBao(),
                ObjManager.Instance.MainPlayer.GUID.ToString(), pdata.MainPlayerBaseAttr.Level,
                pdata.MainPlayerBaseAttr.RoleName, ldata.AccData.m_nServerId.ToString(),
                ldata.AccData.m_strServerName, pdata.VipLvl.ToString(), tabRMB.PlatformProductId, tabRMB.ShopId,
                isTaiWanH.ToString());
        }
    }

    private void GetAllGlobalInfo()
    {
        Garrevex.CG_JuBaoFuDai_Ask msg = new CG_JuBaoFuDai_Ask();
        msg.Action = (int)CG_JuBaoFuDai_Ask.ActionType.REWARD_NUMBER;
        NetWorkHelper.Instance.SendMessage(msg);
    }

    private void AllBtnOnclick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConstant.UI_Btn_Click, 1.0f);
        // The buy-all purchase always uses the RMBId of the ONEKEYID row.
        var currentTab = DataInstance<Tab_SYHJuBaoPen>.Instance.GetDataById(ONEKEYID);
        if (currentTab != null)
        {
            BuyData(currentTab.RMBId);
        }
    }

    private void OneBtnOnclick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConstant.UI_Btn_Click, 1.0f);
        // Buys the first unpurchased single tier; nothing happens when every tier is bought.
        if (GetCurrentBtnTab() != null)
        {
            BuyData(GetCurrentBtnTab().RMBId);
        }
    }

    #endregion
}
