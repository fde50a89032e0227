/*
 * Shows a gift-pack purchase panel. SetUI reads the current gift id from the server config, looks
 * up its gift and UI table rows, sets the two title sprites and fills a grid with one item per
 * positive purchase id. A countdown label tracks the offer's end time. Awake binds the widgets and
 * draws the panel once, and after that the panel redraws whenever Event_UpdateIapGiftUI fires. A
 * buy-all button has its label set from a client-config purchase row; clicking it re-checks the
 * purchase limits in CanBuyItemByRefresh before handing the order details to Utils.Pay.
 */
using System;
using Garrevex;
using UnityEngine;

public class SDirPurchaseLogic : ComponentBase
{
    UIButton m_CloseBtn;

    UISprite m_TitleSpr;
    UISprite m_LeftTitleSpr;
    UIButton m_TipsBtn;
    UILabel m_TimeLab;

    UIGrid m_Grid;
    GameObject m_IapGiftItemObj;

    int IapGiftId;
    UIButton m_BuyAllBtn;

    /// <summary>
    /// Rows for the current gift and its UI layout, replaced on every SetUI. TipsBtnOnClick reads
    /// m_Tab_IapGiftUI, so SetUI must have run before the tips button is clicked.
    /// </summary>
    Tab_IapGift m_Tab_IapGift;
    Tab_IapGiftUI m_Tab_IapGiftUI;
    
    /// <summary>
    /// Number of grid slots filled by the last SetUI. While filling, it is also the index of the
    /// next slot.
    /// </summary>
    private int m_AwardCount = 0;
    /// <summary>
    /// Seconds component of the countdown last written to the label, so the text is rebuilt only
    /// when that value changes.
    /// </summary>
    private int m_lastSecond=0;

    public override void Awake()
    {
        // Widgets must be bound before SetUI draws into them. OnEnable is called here to register
        // the redraw handler, and the update timer is created last.
        InitVariables();
        InitInspector();
        SetUI();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // Runs on each update, but UpdateEndTime skips the string work unless the seconds value
        // has changed.
        UpdateEndTime();
    }

    public override void OnEnable()
    {
        // SetUI itself is the handler, so each Event_UpdateIapGiftUI redraws the whole panel from
        // the server config.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateIapGiftUI, SetUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateIapGiftUI, SetUI);
    }

    public override void OnDestroy()
    {
        // Unregisters SetUI so a destroyed panel no longer receives the redraw event.
        OnDisable();
    }

    void InitVariables()
    {
        // Widgets are taken from the attribute list by fixed position, 0 to 7, so reordering that
        // list breaks every lookup below.
        AttributeList attrList = GetAttrList();
        m_CloseBtn = attrList.m_lstGameObj[0].GetComponent<UIButton>();
        m_TitleSpr = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_LeftTitleSpr = attrList.m_lstGameObj[2].GetComponent<UISprite>();
        m_TipsBtn = attrList.m_lstGameObj[3].GetComponent<UIButton>();
        m_TimeLab = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_Grid = attrList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_IapGiftItemObj = attrList.m_lstGameObj[6];
        m_BuyAllBtn = attrList.m_lstGameObj[7].GetComponent<UIButton>();

        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_TipsBtn.onClick.Add(new EventDelegate(TipsBtnOnClick));
        m_BuyAllBtn.onClick.Add(new EventDelegate(BuyAllBtnOnClick));
        // The buy-all button starts hidden; SetBuyAllState only changes its enabled flag and
        // label, not its visibility.
        m_BuyAllBtn.gameObject.SetActive(false);
    }

    void TipsBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.UIOpenTab, 1.0f);
        string str1 = StrDictionary.GetClientDictionaryString(3201002);
        // The body text is the help string id from the UI row that SetUI loaded.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(m_Tab_IapGiftUI.Help),
            str1, NGUIText.Alignment.Left);
    }

    void CloseBtnOnClick()
    {
        UIManager.CloseUI(EUIID.UI_GIFT_SINGLE_SLAVE, true, false, null);
    }

    void InitInspector()
    {
    }

    public void SetUI()
    {
        // The gift id is re-read from server config on every call, so a redraw picks up a changed
        // gift. The gift row's IapId then selects the UI row.
        IapGiftId = GameManager.gameManager.ServerCfg.NewIapGiftId;
        m_Tab_IapGift = (Tab_IapGift) DataInstance<Tab_IapGift>.Instance.GetDataById(IapGiftId);

        m_Tab_IapGiftUI = (Tab_IapGiftUI) DataInstance<Tab_IapGiftUI>.Instance.GetDataById(m_Tab_IapGift.IapId);

        UIManager.SetSprite(m_TitleSpr, m_Tab_IapGiftUI.PicTitle);
        UIManager.SetSprite(m_LeftTitleSpr, m_Tab_IapGiftUI.PicSlogan);

        // Buy-all state is refreshed on every redraw, including redraws triggered by
        // Event_UpdateIapGiftUI.
        SetBuyAllState();

        m_AwardCount = 0;
        GameObject itemObj = null;
        if (m_Tab_IapGift != null)
        {
            // Only positive purchase ids get a slot, and each slot receives the compacted slot
            // index rather than the list position. For RmbIdList {5, 0, 7}, two slots are filled
            // with indices 0 and 1, and the entry 7 lands in slot 1.
            for (var i = 0; i < m_Tab_IapGift.RmbIdList.Count; i++)
            {
                if (m_Tab_IapGift.RmbIdList[i] > 0)
                {
                    itemObj = UITool.GetOrCreateGo(m_AwardCount, m_Grid.transform, m_IapGiftItemObj);
                    CheckAndAddComp<IapGiftUIItemLogic>(itemObj).SetUI(m_Tab_IapGift, m_Tab_IapGiftUI, m_AwardCount,
                        true);
                    m_AwardCount++;
                }
            }
        }

        // Receives the number of slots just filled; the grid then lays out its children again.
        UITool.SetChildActiveFalse(m_AwardCount, m_Grid.transform);
        m_Grid.Reposition();
    }

    void SetBuyAllState()
    {
        // Stays -1 when the client-config row for iapGiftAll is missing.
        int rmbId = -1;
        Tab_ClientConfig tabClientConfigData = (Tab_ClientConfig) DataInstance<Tab_ClientConfig>.Instance
            .GetDataById((int) EDataId.iapGiftAll);
        if (tabClientConfigData != null)
        {
            rmbId = tabClientConfigData.Param;
        }

        int NowNum = 0;
        int MaxNum = 0;
        Tab_RMB curRMB = (Tab_RMB) DataInstance<Tab_RMB>.Instance.GetDataById(rmbId);
        if (curRMB != null)
        {
            CanBuyItemByRefresh(curRMB, out MaxNum, out NowNum);
        }

        // Only the remaining count decides the label; the return value of CanBuyItemByRefresh is
        // not used here. Any path that leaves MaxNum at 0 gives 0 - 0 = 0 and takes the disabled
        // branch: a missing RMB row, an unmet level or VIP limit, or a refresh type that sets no
        // limit. For example, LimitValue 3 with 1 already bought gives 2 and enables the button.
        if (MaxNum - NowNum <= 0)
        {
            m_BuyAllBtn.enabled = false;
            // The price label is found by the child name Price on every call, so the button object
            // needs a child with that name.
            m_BuyAllBtn.transform.Find("Price").GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(60000011);
        }
        else
        {
            m_BuyAllBtn.enabled = true;
            m_BuyAllBtn.transform.Find("Price").GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(60000012);
        }
    }

    void UpdateEndTime()
    {
        // Time left is the end time minus the current server time. The label is rebuilt only when
        // the seconds component differs from the last one drawn.
        TimeSpan timeSpan = GameManager.gameManager.ServerCfg.NewIapGiftEndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != timeSpan.Seconds)
        {
            string str = String.Empty;
            // Leading zero units are dropped: 1 day 2 h 3 min 4 s prints all four parts, and 0
            // days 0 h 5 min 6 s prints only minutes and seconds. Inner zeros are kept, so 1 day 0
            // h 0 min 9 s still prints four parts.
            if (timeSpan.Days != 0)
            {
                str = timeSpan.Days + Utils.Day + timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute +
                      timeSpan.Seconds + Utils.Second;
            }
            else if (timeSpan.Hours != 0)
            {
                str = timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
            }
            else if (timeSpan.Minutes != 0)
            {
                str = timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
            }
            else
            {
                str = timeSpan.Seconds + Utils.Second;
            }

            m_TimeLab.text = StrDictionary.GetClientDictionaryString(3201004, str);
            m_lastSecond = timeSpan.Seconds;
        }
    }

    /********** 充值相关*************************/

    void BuyAllBtnOnClick()
    {
        // This is the same rmbId lookup as in SetBuyAllState; both must resolve to the same row so
        // the button state and the purchase agree.
        int rmbId = -1;
        Tab_ClientConfig tabClientConfigData = (Tab_ClientConfig) DataInstance<Tab_ClientConfig>.Instance
            .GetDataById((int) EDataId.iapGiftAll);
        if (tabClientConfigData != null)
        {
            rmbId = tabClientConfigData.Param;
        }

        PlayerData pdata = GameManager.gameManager.PlayerDataPool;
        LoginData logData = GameManager.gameManager.LoginInfo;
        Tab_RMB curRMB = (Tab_RMB) DataInstance<Tab_RMB>.Instance.GetDataById(rmbId);

        // A missing row is logged with both ids, and the click is then ignored.
        if (curRMB == null)
        {
            Debug.LogErrorFormat("the Tab_RMB is null,  the rmbid is{0} and the ClientConfig'ID is {1}", rmbId,
                tabClientConfigData != null ? tabClientConfigData.Id : -1);
            return;
        }

        // confirm its buyable.
        int MaxNum, NowNum;
        // Limits are checked again at click time rather than relying on the button state drawn by
        // SetBuyAllState. A false result shows tip 3201005 and sends nothing.
        if (!CanBuyItemByRefresh(curRMB, out MaxNum, out NowNum))
        {
            MessageTipManager.ShowTips(3201005);
            return;
        }

        // Amount sent with the order: 1 when the row has a positive ShopId, otherwise a tenth of
        // the price by integer division, so Price 65 gives 6.
        int iAmount = (curRMB.ShopId > 0) ? 1 : (curRMB.Price / 10);

        // Quantity is fixed at 1. The player's GUID, level, name, server id and name, and VIP
        // level are read at click time.
        Utils.Pay(curRMB.Name, curRMB.ID, 1,
            curRMB.Price, curRMB.Name, pdata.Money.GetMoney_YuanBao(),
            Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
            pdata.MainPlayerBaseAttr.Level, pdata.MainPlayerBaseAttr.RoleName, logData.AccData.m_nServerId.ToString(),
            logData.AccData.m_strServerName, pdata.VipLvl.ToString(), curRMB.PlatformProductId,curRMB.ShopId, iAmount.ToString());
    }

    /// <summary>
    /// Check the item is buy able.
    /// </summary>
    bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum)
    {
        // Both out values start at 0. They stay 0 on the level and VIP early returns and for types
        // that set no limit. True means the item is purchasable; MaxNum is the cap and NowNum the
        // count used so far.
        MaxNum = 0;
        NowNum = 0;
        // Level and VIP gates come first, and failing either returns false before any counter is
        // read.
        if (vCurRMB.BuyLevelLimit > GameManager.Instance.PlayerDataPool.AttrData.Level)
        {
            return false;
        }

        if (vCurRMB.BuyVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            return false;
        }

        bool ret = true;
        int missionData = -1;
        int refreshTime = -1;
        // Daily, Weekly and Month share one encoding of the mission-data counter. missionData /
        // 1000 goes to CheckRefreshTime, the result is compared with missionData / 100, and the
        // last two digits are the count. For 1234567, CheckRefreshTime gets 1234, the comparison
        // value is 12345 and the count is 67. When the comparison fails, NowNum stays 0 and the
        // item counts as buyable.
        switch (vCurRMB.RefreshType)
        {
            case (int) ERMBRefreshType.DAILY:
            {
                // A negative MDId means there is no counter to read; the item is then unbuyable
                // while MaxNum stays 0.
                if (vCurRMB.MDId < 0)
                {
                    ret = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                        (EMissionDataId) vCurRMB.MDId);
                    refreshTime = TimeCheckHelp.CheckRefreshTime(missionData / 1000, ERefreshType.Daily);
                    if ((missionData / 100) == refreshTime)
                    {
                        NowNum = missionData % 100;
                        // Reaching the limit exactly blocks the purchase: LimitValue 3 with a
                        // count of 3 returns false.
                        if (missionData % 100 >= vCurRMB.LimitValue)
                        {
                            ret = false;
                        }
                    }
                }
            }
                break;
            case (int) ERMBRefreshType.Weekly:
            {
                if (vCurRMB.MDId < 0)
                {
                    ret = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                        (EMissionDataId) vCurRMB.MDId);
                    // Same steps as the daily branch, with the weekly refresh type.
                    refreshTime = TimeCheckHelp.CheckRefreshTime(missionData / 1000, ERefreshType.Weekly);
                    if ((missionData / 100) == refreshTime)
                    {
                        NowNum = missionData % 100;
                        if (missionData % 100 >= vCurRMB.LimitValue)
                        {
                            ret = false;
                        }
                    }
                }
            }
                break;
            case (int) ERMBRefreshType.Month:
            {
                if (vCurRMB.MDId < 0)
                {
                    ret = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                        (EMissionDataId) vCurRMB.MDId);
                    // Same steps as the daily branch, with the monthly refresh type.
                    refreshTime = TimeCheckHelp.CheckRefreshTime(missionData / 1000, ERefreshType.Month);
                    if ((missionData / 100) == refreshTime)
                    {
                        NowNum = missionData % 100;
                        if (missionData % 100 >= vCurRMB.LimitValue)
                        {
                            ret = false;
                        }
                    }
                }
            }
                break;
            case (int) ERMBRefreshType.Times:
            {
                if (vCurRMB.MDId < 0)
                {
                    ret = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                        (EMissionDataId) vCurRMB.MDId);
                    // Times uses the whole mission value as the count, with no refresh comparison,
                    // so this count is never reset here.
                    NowNum = missionData;

                    if (missionData >= vCurRMB.LimitValue)
                    {
                        ret = false;
                    }
                }
            }
                break;
            // These types apply no limit here: ret stays true and both out values stay 0.
            case (int) ERMBRefreshType.PermaRestrict_game:
            case (int) ERMBRefreshType.UNLIMITED:
            {
            }
                break;
        }

        return ret;
    }
}
