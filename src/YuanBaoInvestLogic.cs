/*
 * Shows a panel listing Tab_SYHYuanBaoInvest reward rows for the Tab_SYHYuanBaoInvestType id held
 * in SelectIndex, along with the player's YuanBao and bound YuanBao. It also decides which one of
 * three action widgets (m_Type1, m_Type2, m_Type3) is visible. Awake binds widgets from the
 * attribute list by position, wires the clicks, builds the gift list and registers the event
 * handlers. Selection, request and buy events lead to InitGift, InitTipPanel or the click
 * handlers, which rebuild the rows and reset the widget state. Type 4 entries are priced through
 * the Tab_RMB row kept in vRmbData and paid through Utils.Pay, while other entries use MoneyConsum
 * and network packets.
 */
using Garrevex;
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using System;

public class YuanBaoInvestLogic : ComponentBase {

    public UIGrid m_GiftGrid;
    public UIScrollView m_GiftScrollView;
    public GameObject m_GiftTypeObj;
    public UILabel m_BindYuanBao;
    public UILabel m_YuanBao;
    /// <summary>
    /// Id of the Tab_SYHYuanBaoInvestType row being shown. It starts at 1 and is replaced by the
    /// int carried with Event_SelectYuanBao.
    /// </summary>
    public int SelectIndex = 1;
    public int SelectValue = 0;
    public const int MDId2 = 1018;

    #region tips
    public UILabel m_Tips1;
    public UILabel m_Tips2;
    public UILabel m_Tips3;
    /// <summary>
    /// Child labels "lb4" and "lb3" of m_Tips1. InitTipPanel shows exactly one of them, depending
    /// on whether the tip amount is at least 1000.
    /// </summary>
    GameObject m_Tips1LB4;
    GameObject m_Tips1LB3;
    public GameObject m_Type1;
    public GameObject m_Type2;
    public GameObject m_Type3;
    #endregion

    #region 购买道具的Tips
    public GameObject m_SelectPanel;
    public UIGrid m_SelectGrid;
    public GameObject m_SelectTypeObj;
    public UILabel m_SelectLable;
    GameObject m_MoneyInfo1;
    GameObject m_MoneyInfo2;

    UILabel m_MoneyInfo2Label;
    #endregion

    #region 关闭时点击空白处
    public GameObject m_SelectBg;
    public GameObject m_OnClickBg;
    #endregion

    /// <summary>
    /// Empty nodes created in Awake and passed with m_GiftGrid (itemRoot01) or m_SelectGrid
    /// (itemRoot02) to NGUITools.HideChildren and GetChild when the rows are rebuilt.
    /// </summary>
    GameObject itemRoot01;
    GameObject itemRoot02;
    /// <summary>
    /// Set only by InitGift for a Type 4 entry whose Tab_RMB row exists. It is not cleared when a
    /// later entry has another type, so InitTipPanel and OnClickKaiTong keep using the last one
    /// found.
    /// </summary>
    Tab_RMB vRmbData;
    public override void Awake()
    {
        // Every widget below is taken by its fixed position in the attribute lists, so the
        // prefab's list order must match these indices.
        AttributeList attr = GetAttrList();
        List<GameObject> tmpList = attr.m_lstGameObj;
        m_GiftGrid = tmpList[0].GetComponent<UIGrid>();
        m_GiftScrollView = tmpList[1].GetComponent<UIScrollView>();
        m_GiftTypeObj = tmpList[2];

        m_BindYuanBao = tmpList[3].GetComponent<UILabel>();
        m_YuanBao = tmpList[4].GetComponent<UILabel>();

        //tips
        m_Tips1 = tmpList[5].GetComponent<UILabel>();
        m_Tips2 = tmpList[6].GetComponent<UILabel>();
        m_Tips3 = tmpList[7].GetComponent<UILabel>();
        m_Tips1LB4 = m_Tips1.gameObject.transform.Find("lb4").gameObject;
        m_Tips1LB3 = m_Tips1.gameObject.transform.Find("lb3").gameObject;
        m_Type1 = tmpList[8];
        m_Type2 = tmpList[9];
        m_Type3 = tmpList[10];
        // The Type1 sprite starts the paid purchase and the Type2 sprite starts the added
        // investment. Type3 gets no click handler here.
        UIEventListener.Get(m_Type1.transform.Find("Sprite").gameObject).onClick = OnClickKaiTong;
        UIEventListener.Get(m_Type2.transform.Find("Sprite").gameObject).onClick = OnClickAddInvest;

        //购买道具选择
        m_SelectPanel = tmpList[11];
        m_SelectGrid = tmpList[12].GetComponent<UIGrid>();

        m_SelectTypeObj = tmpList[13];
        m_SelectLable = tmpList[14].GetComponent<UILabel>();
        m_SelectBg = tmpList[15];
        m_OnClickBg = tmpList[16];
        m_MoneyInfo1 = tmpList[17];
        m_MoneyInfo2 = tmpList[18];
        m_MoneyInfo2Label = m_MoneyInfo2.transform.Find("MoneyNum").GetComponent<UILabel>();
        //购买选择界面
        UIEventListener.Get(m_OnClickBg).onClick = SelectBtnOnClick;

        UIEventListener.Get(m_MoneyInfo2.transform.Find("Bg").GetComponent<UIButton>().gameObject).onClick = SelectBtnOnClick;

        //关闭选择道具界面
        UIEventListener.Get(m_SelectBg.transform.parent.Find("Mask").gameObject).onClick = OnCloseSelect;

        //规则
        List<UIButton> tmpUIButtonList = attr.m_lstUIButton;
        // The help button is registered only when the button list is not empty.
        if (tmpUIButtonList.Count > 0) {
            Utils.RegistButtonOnClickEnvent(tmpUIButtonList[0], HelpBtnOnClick);
        }
        // The nodes are created once per component, so an Awake run on an object that already has
        // them does not add more.
        if (itemRoot01 == null) {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        if (itemRoot02 == null) {
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        }
        EffectManager.Instance.CreateEffect(6005, m_Type1);

        // The first selection (1) is built before OnEnable, which registers the handlers and
        // writes the money labels again.
        InitGift(SelectIndex);
        OnEnable();


        UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView, 0);
    }

    public override void OnEnable()
    {
        // Event_SelectYuanBao carries the chosen type id. The other two events carry no value and
        // trigger a full refresh or the open-or-add action.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_YuanBanInestReq, UpdateReqInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BuyYuanBaoInvest, OnClickOpenOrAdd);
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
    }

    public override void OnDisable()
    {
        // These three unregistrations must stay paired with OnEnable's registrations, so that a
        // disabled panel does not react to events.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_YuanBanInestReq, UpdateReqInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BuyYuanBaoInvest, OnClickOpenOrAdd);
    }

    public void UpdateReqInfo() {
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

        // SelectIndex is copied first, then the tip widgets and the existing rows' buttons are
        // updated. InitGift then rebuilds the list and calls the tip logic again for the same
        // type.
        int tmpIndex = SelectIndex;
        InitTipPanel(tmpIndex);
        UpdateShopInfo();
        InitGift(tmpIndex);
    }

    public void SelectUpdateInfo(int Index) {
        SelectIndex = Index;
        InitGift(Index);
        // Passing null is fine because OnCloseSelect ignores its argument.
        OnCloseSelect(null);
    }

    public void UpdateShopInfo() {
        // The component already on each row is reused (or added if missing), and only the row's
        // button state is refreshed, not its data. The red point check runs afterwards.
        for (int i = 0; i < m_GiftGrid.GetChildList().Count; i++) {
            this.CheckAndAddComp<YuanBaoInvestItem>(m_GiftGrid.GetChildList()[i].gameObject).UpdateIsLingQuBtn();
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
    }

    public void InvestBtn(object param) {
        int mMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();   
        Tab_SYHYuanBaoInvestType tmpData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
        if (tmpData == null) {
            return;
        }
        // The full MoneyConsum of the selected type is required before OptType 0 is sent.
        if (mMoney < tmpData.MoneyConsum) {
            UIManager.ShowUI(UIInfo.YuanBaoNotEnoughUI);
            return;
        }

        CG_YuanBaoInvest_Ask packet = new CG_YuanBaoInvest_Ask();
        packet.OptType = 0;
        packet.YuanBaoInvestType = SelectIndex;
        NetworkSystem.Instance.SendMessage(packet);
    }

    public void AddInvestBtnOnClick(object param) {
        int mMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        Tab_SYHYuanBaoInvestType tmpData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
        int Index = 1;
        Tab_SYHYuanBaoInvestType tmpData2 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(Index);
        if (tmpData == null || tmpData2 == null) {
            return;
        }
        // Only the difference from type 1's cost is required here. For example, a selected cost of
        // 2000 and a type 1 cost of 1000 need 1000 YuanBao before OptType 1 is sent.
        if (mMoney < tmpData.MoneyConsum - tmpData2.MoneyConsum) {
            UIManager.ShowUI(UIInfo.YuanBaoNotEnoughUI);
            return;
        }

        CG_YuanBaoInvest_Ask packet = new CG_YuanBaoInvest_Ask();
        packet.OptType = 1;
        packet.YuanBaoInvestType = SelectIndex;
        NetworkSystem.Instance.SendMessage(packet);
    }

    public void InitGift(int OpenIndex) {
        Tab_SYHYuanBaoInvestType tmpData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(OpenIndex);
        if (tmpData == null) {
            return;
        }
        // Both price displays are hidden first, and exactly one branch below shows one of them
        // again.
        m_MoneyInfo1.SetActive(false);

        m_MoneyInfo2Label.gameObject.SetActive(false);
        // Old rows are hidden and the scroll position is reset before the rows for the new type
        // are added back.
        NGUITools.HideChildren(m_GiftGrid, itemRoot01);      
        m_GiftScrollView.ResetPosition();
        //加载数据
        List<Tab_SYHYuanBaoInvest> tmpList = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        List<Tab_SYHYuanBaoInvest> haveRecord = new List<Tab_SYHYuanBaoInvest>();
        for (int i = 0; i < tmpList.Count; i++) {
            haveRecord.Add(tmpList[i]);
        }
        if (tmpData.Type == 4) {
            // The Tab_RMB price is divided by 100.0 for display. For example, a price of 3000 is
            // shown through dictionary string 2080017 as 30.
            var data = DataInstance<Tab_RMB>.Instance.GetDataById(tmpData.RMBID);
            if (data!=null) {
                vRmbData = data;
                m_MoneyInfo2Label.gameObject.SetActive(true);
                m_MoneyInfo2Label.text = StrDictionary.GetClientDictionaryString(2080017, data.Price / 100.0);
            }

        }
        else {
            m_MoneyInfo1.gameObject.SetActive(true);
            m_SelectLable.text = tmpData.MoneyConsum.ToString();
        }

        
        if (haveRecord.Count > 0) {
            for (int i = 0; i < haveRecord.Count; i++) {
                // A row belongs to a type by ID / 100, and ID % 100 is its bit in the invest
                // record. For example, ID 203 is bit 3 of type 2.
                if (haveRecord[i].ID / 100 == OpenIndex) {
                    // Rows whose bit is still clear are added in this first pass, so they come
                    // before rows whose bit is set.
                    if (GetYuanBaoInvest(haveRecord[i].ID % 100)) {
                        GameObject item02 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                        this.CheckAndAddComp<YuanBaoInvestItem>(item02).InitItem(haveRecord[i], haveRecord[i].ID);
                    }
                }
            }
            // The second pass adds the rows whose bit is set, placing them after every clear-bit
            // row.
            for (int i = 0; i < haveRecord.Count; i++) {
                if (haveRecord[i].ID / 100 == OpenIndex) {
                    if (!GetYuanBaoInvest(haveRecord[i].ID % 100)) {
                        GameObject item03 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                        this.CheckAndAddComp<YuanBaoInvestItem>(item03).InitItem(haveRecord[i], haveRecord[i].ID);
                    }
                }
            }
        }
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        // Type 4 entries get their widget state from the purchase limit alone. Other types go
        // through the type comparison in InitTipPanel.
        if (tmpData.Type == 4) {
            this.InitTipPanel2();
        }
        else {
            InitTipPanel(SelectIndex);
        }
        
        m_GiftGrid.Reposition();
    }

    public bool GetYuanBaoInvest(int Index) {
        int mYuanBaoInfo1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestRecord);
        // This returns true when bit Index of EMD_YuanBaoInvestRecord is clear. For example, with
        // record 0b0100, index 2 gives false and index 1 gives true.
        if (((mYuanBaoInfo1) & (1 << Index)) != (1 << Index)) {
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Decides whether the Tab_RMB item can still be bought under its refresh rule. A missing row
    /// returns false, a negative MDId blocks every limited type, and Null, Num or any unlisted
    /// refresh type leaves the result true.
    /// </summary>
    bool CanBuyItemByRefresh(int vCurRMBID)
    {
        bool CanClick = true; //是否能点击购买
        Tab_RMB tabData = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (tabData == null)
            return false;

        int record = -1;
        switch (tabData.RefreshType)
        {
            case (int)ERefreshType.Daily:
                {
                    if (tabData.MDId >= 0)  //限购
                    {
                        int maxNum = tabData.LimitValue;  //最大购买次数
                        record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                        // The record packs a time key with a count. Its value / 1000 is passed to
                        // TimeCheckHelp and compared with record / 100, and only when they match
                        // is the count in the last two digits checked.
                        int ServeE2 = TimeCheckHelp.CheckRefreshTime(record / 1000, ERefreshType.Daily);
                        //有数据 但是不是今天记录的不在计算
                        if ((record / 100) == ServeE2)
                        {
                            int ServE = record % 100;
                            // For example, a matching record ending in 03 with LimitValue 3 blocks
                            // the purchase, while one ending in 02 still allows it.
                            if (record % 100 >= tabData.LimitValue)
                            {
                                CanClick = false;
                            }
                        }
                    }
                    else
                    {
                        CanClick = false;
                    }
                }
                break;
            case (int)ERefreshType.Weekly:
                {
                    if (tabData.MDId >= 0)  //限购
                    {
                        int maxNum = tabData.LimitValue;  //最大购买次数
                        record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                        int ServeE2 = TimeCheckHelp.CheckRefreshTime(record / 1000, ERefreshType.Weekly);
                        //有数据 但是不是今天记录的不在计算
                        if ((record / 100) == ServeE2)
                        {
                            int ServE = record % 100;
                            if (record % 100 >= tabData.LimitValue)
                            {
                                CanClick = false;
                            }
                        }
                    }else
                    {
                        CanClick = false;
                    }
                }
                break;
            case (int)ERefreshType.Month:
                {
                    if (tabData.MDId >= 0)  //限购
                    {
                        int maxNum = tabData.LimitValue;  //最大购买次数
                        record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                        int ServeE2 = TimeCheckHelp.CheckRefreshTime(record / 1000, ERefreshType.Month);
                        //有数据 但是不是今天记录的不在计算
                        if ((record / 100) == ServeE2)
                        {
                            int ServE = record % 100;
                            if (record % 100 >= tabData.LimitValue)
                            {
                                CanClick = false;
                            }
                        }
                    }
                    else
                    {
                        CanClick = false;
                    }
                }
                break;
            // For these two types the whole record is the purchase count, with no time key. For
            // example, a record of 1 with LimitValue 1 blocks the purchase.
            case (int)ERefreshType.AllTime:
            case (int)ERefreshType.PassiveBuy:
                {
                    if (tabData.MDId >= 0)  //总次数和活动限购一样
                    {
                        int maxNum = tabData.LimitValue;  //最大购买次数
                        record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                       
                        if ((record) >= tabData.LimitValue)
                        {
                            CanClick = false;
                        }
                    }
                    else
                    {
                        CanClick = false;
                    }
                }
                break;
            case (int)ERefreshType.Null:
                break;
            case (int)ERefreshType.Num:
                break;
        }

        return CanClick;

    }

    /// <summary>
    /// All three widgets are hidden first. If the limit is reached Type3 is shown, otherwise Type1
    /// is shown, and nothing changes if vRmbData is unset.
    /// </summary>
    private void InitTipPanel2()
    {
        if (vRmbData==null) {
            return;
        }

        m_Type1.gameObject.SetActive(false);
        m_Type2.gameObject.SetActive(false);
        m_Type3.gameObject.SetActive(false);

        if (!CanBuyItemByRefresh(vRmbData.ID))
        {
            m_Type3.gameObject.SetActive(true);
            return;
        }

        m_Type1.gameObject.SetActive(true);
    }

    /// <summary>
    /// Picks the widget by the Type argument. YGJ or the current selection shows Type3, any other
    /// non-zero type shows Type2, and 0 shows Type1. An exhausted purchase limit on vRmbData then
    /// forces Type3.
    /// </summary>
    public void InitTipPanel(int Type) {
        Tab_SYHYuanBaoInvestType tmpData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(Type);
        Tab_SYHYuanBaoInvestType tmpData2 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
        // Every current caller passes SelectIndex, so this first branch is the one taken in
        // practice. A missing row returns before any widget or tip text changes.
        if (Type == (int)BonusFearturesEnum.YGJ || Type == SelectIndex) {
            if (tmpData == null) {
                return;
            }
            m_Type3.SetActive(true);
            m_Type2.SetActive(false);
            m_Type1.SetActive(false);
        } else if (Type != 0) {
            if (tmpData == null || tmpData2 == null) {
                return;
            }
            m_Type3.SetActive(false);
            m_Type2.SetActive(true);
            m_Type1.SetActive(false);
        } else {
            if (tmpData2 == null) {
                return;
            }
            m_Type3.SetActive(false);
            m_Type2.SetActive(false);
            m_Type1.SetActive(true);
        }


        if (vRmbData != null && !CanBuyItemByRefresh(vRmbData.ID))
        {
            m_Type3.SetActive(true);
            m_Type2.SetActive(false);
            m_Type1.SetActive(false);
        }

        Tab_SYHYuanBaoInvestType tmpData3 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(1);
        int msgKey = 0;
        // The tip amount is based on type 1's cost. Type 0 shows that cost with 134000. A cheaper
        // type shows the difference with 134001, for example 1000 - 600 = 400. Otherwise the full
        // type 1 cost is shown with 134002.
        if (Type == 0) {
            msgKey = tmpData3.MoneyConsum;
            m_Tips1.text = StrDictionary.GetClientDictionaryString(134000, msgKey);
        } else if (tmpData.MoneyConsum < tmpData3.MoneyConsum) {
            msgKey = tmpData3.MoneyConsum - tmpData.MoneyConsum;
            m_Tips1.text = StrDictionary.GetClientDictionaryString(134001, msgKey);
        } else {
            msgKey = tmpData3.MoneyConsum;
            m_Tips1.text = StrDictionary.GetClientDictionaryString(134002, msgKey);
        }
        // For example, an amount of 400 shows lb3 and an amount of 1000 shows lb4.
        if(msgKey >= 1000) {
            m_Tips1LB4.SetActive(true);
            m_Tips1LB3.SetActive(false);
        } else {
            m_Tips1LB4.SetActive(false);
            m_Tips1LB3.SetActive(true);
        }
    }

    /// <summary>
    /// Runs when Event_BuyYuanBaoInvest fires. Type1 takes precedence, and nothing happens when
    /// only Type3 is visible.
    /// </summary>
    public void OnClickOpenOrAdd() {
        if (m_Type1.activeSelf) {
            OnClickKaiTong(null);
            return;
        }
        if (m_Type2.activeSelf) {
            OnClickAddInvest(null);
        }
    }

    public void OnClickKaiTong(GameObject vObj) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eST_PageGet);

        var _vPlayerData = GameManager.gameManager.PlayerDataPool;
        var _vLoginData = GameManager.gameManager.LoginInfo;

        if (vRmbData!=null) {
            // Amount is 1 for a shop item. Otherwise it is Price / 10, for example 600 gives 60.
            // Without a Tab_RMB row the sound plays but nothing is paid.
            int Amount = vRmbData.ShopId > 0 ? 1 : vRmbData.Price / 10;
            var _roleName = _vPlayerData.MainPlayerBaseAttr.RoleName;
            Utils.Pay(vRmbData.Name, vRmbData.ID, 1, vRmbData.Price, vRmbData.Name,
            _vPlayerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
            _vPlayerData.MainPlayerBaseAttr.Level, _roleName, _vLoginData.AccData.m_nServerId.ToString(),
            _vLoginData.AccData.m_strServerName, _vPlayerData.VipLvl.ToString(), vRmbData.PlatformProductId, vRmbData.ShopId, Amount.ToString(),false);
        }
    }

    public void OnClickAddInvest(GameObject vObj) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eST_PageGet);

        // This sends a CG_Level2PwdShow request with the YuanBaoLevel2_Bouns type, not a
        // CG_YuanBaoInvest_Ask.
        CG_Level2PwdShow packet = new CG_Level2PwdShow();
        packet.type = (int)EYuanBaoLevel2Type.YuanBaoLevel2_Bouns;
        NetworkSystem.Instance.SendMessage(packet);
    }

    public void OnCloseSelect(GameObject vObj) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eST_PageGet);
        m_SelectPanel.SetActive(false);
        // The select-list rows are hidden when the panel closes, so SelectBtnOnClick rebuilds them
        // the next time it opens.
        NGUITools.HideChildren(m_SelectGrid, itemRoot02);
        m_SelectGrid.Reposition();
    }

    public void SelectBtnOnClick(GameObject vnObj) {
       
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eST_PageGet);

        // The height is reset to 156 on every open, so the reductions below do not build up across
        // openings.
        m_SelectBg.gameObject.GetComponent<UIWidget>().height = 156;

        int openIndex = 1;
        if (openIndex == (int)EInvestType.VIPINVEST)
        {
            return;
        }
        NGUITools.HideChildren(m_SelectGrid, itemRoot02);
        m_SelectGrid.Reposition();
        List<Tab_SYHYuanBaoInvestType> tmpList = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.ListData;
        List<Tab_SYHYuanBaoInvestType> haveRecord = new List<Tab_SYHYuanBaoInvestType>();
        for (int i = 0; i < tmpList.Count; i++) {
            haveRecord.Add(tmpList[i]);
        }
        if (haveRecord.Count > 0) {
            for (int i = 0; i < haveRecord.Count; i++) {
                // Only type rows with ID at least openIndex and Type 1 get a selection tag. Each
                // row below openIndex shrinks the background by 50, so two such rows would leave a
                // height of 56.
                if (haveRecord[i].ID >= openIndex) {
                    if (haveRecord[i].Type ==1) {
                        GameObject item02 = NGUITools.GetChild(m_SelectGrid.gameObject, itemRoot02, m_SelectTypeObj);
                        this.CheckAndAddComp<YuanBaoSelectTag>(item02).InitItem(haveRecord[i], haveRecord[i].ID);
                        m_SelectGrid.Reposition();
                    }
                } else {
                    m_SelectBg.gameObject.GetComponent<UIWidget>().height = m_SelectBg.gameObject.GetComponent<UIWidget>().height - 50;
                }
            }
        }

        m_SelectPanel.SetActive(true);
    }
    #region 规则函数
    void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eST_PageGet);

        string titleStr = StrDictionary.GetClientDictionaryString(134055);
        // Literal backslash-n sequences in the dictionary text are turned into real line breaks
        // before the help box shows it.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(134056).Replace("\\n", "\n"), titleStr);
    }
    #endregion
}
