/*
 * Runs a box-purchase panel with nine cells, driven by server events. GetData copies the player's
 * box data into the temp_ fields, and each event handler re-reads it before refreshing the item
 * grid, the selection and the buttons. Clicks send CG_TianJiBaoGe_Ask requests: Type 2 from the
 * refresh handler, Type 3 with the selected item's index from the reconfirm handler, and Type 4
 * from the reset handler. temp_ConfirmCount picks the mode. At 1, refresh is enabled and confirm
 * needs a selection before opening a confirmation sub-panel; otherwise the confirmed item is fixed
 * and confirm opens the option panel with the cell states.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TianJiBoxPanel : ComponentBase
{
    private GameObject m_TianJiItem;
    private UIGrid m_Grid;
    private UIButton m_ResetBtn;
    private GameObject m_ResetPanel;
    private GameObject m_ConfirmPanel;
    private TianJiOptionPanel m_OptionPanel;
    private UILabel m_ConfirmBtnLabel;
    private UIButton m_RefreshBtn;
    private UILabel m_RefreshPriceLabel;
    private UILabel m_ResetCountLabel;
    private UILabel m_ResetTipLabel;
    private UIMoneyOpt m_Money;

    /// <summary>
    /// Built once by UpdateItemList; later calls re-initialize the same objects.
    /// </summary>
    private List<TianJiItem> m_Items;
    /// <summary>
    /// Set by SelectItem or, when an item is already confirmed, by SetConfirmItem.
    /// </summary>
    private TianJiItem m_SelectItem;

    private void InitInspector()
    {
        AttributeList attList = GetAttrList();
        m_TianJiItem = attList.m_lstGameObj[1];
        m_Grid = attList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_ResetPanel = attList.m_lstGameObj[3];
        m_ConfirmPanel = attList.m_lstGameObj[4];
        m_OptionPanel = this.CheckAndAddComp<TianJiOptionPanel>(attList.m_lstGameObj[5], true, null);
        m_Money = this.CheckAndAddComp<UIMoneyOpt>(attList.m_lstGameObj[6], true, null);

        // Both sub-panels need a child named "UICommonTitle4", because Find's result is
        // dereferenced directly.
        UICommonTitle resetTitle = this.CheckAndAddComp<UICommonTitle>(m_ResetPanel.transform.Find("UICommonTitle4").gameObject, true, null);
        resetTitle.Init();
        resetTitle.closeCallBack = OnCloseResetPanel;
        resetTitle.SetTitle(StrDictionary.GetClientDictionaryString(30075006));
        UICommonTitle confirmTitle = this.CheckAndAddComp<UICommonTitle>(m_ConfirmPanel.transform.Find("UICommonTitle4").gameObject, true, null);
        confirmTitle.Init();
        confirmTitle.closeCallBack = OnCloseConfirmPanel;
        confirmTitle.SetTitle(StrDictionary.GetClientDictionaryString(30075000));

        attList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickReset));
        attList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickRefresh));
        attList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickConfirm));
        attList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickReconfirm));
        // Button 4 gets no click handler here; it is kept as m_RefreshBtn only for its sprites and
        // enabled state, while refresh clicks come from button 1.
        attList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickConfirmReset));
        attList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickInfo));
        attList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickClose));

        m_ResetBtn = attList.m_lstUIButton[0];
        m_RefreshBtn = attList.m_lstUIButton[4];
        m_ConfirmBtnLabel = attList.m_lstLabel[0];
        m_RefreshPriceLabel = attList.m_lstLabel[1];
        m_ResetCountLabel = attList.m_lstLabel[2];
        m_ResetTipLabel = attList.m_lstLabel[3];
    }

    public override void Awake()
    {
        InitInspector();
        // OnEnable uses the sub-panels and labels that InitInspector caches, so InitInspector has
        // to run first.
        OnEnable();
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the five event handlers that OnEnable registered.
        OnDisable();
    }

    private void Start()
    {
        m_Money.InitBtn(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID);
        m_Money.InitBtnAddShow(false, false, true, false, false);
    }

    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.TianJiBaoGeRedPoint = false;
        m_ResetPanel.SetActive(false);
        m_ConfirmPanel.SetActive(false);
        m_OptionPanel.SetRootObjActive(false);

        // These config values replace the default prices of 50 in the field initializers.
        temp_RefreshPrice = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2710).Param;
        temp_ResetPrice = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2711).Param;

        // GetData must come first because UpdateItemList reads temp_TableID, and SetConfirmItem
        // must follow UpdateItemList because it indexes m_Items.
        GetData();
        UpdateItemList(temp_StepIndex);
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        SetConfirmItem();

        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Sync, OnEvent_TianJiBaoHe_Sync);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Reset, OnEvent_TianJiBaoHe_Reset);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Refresh, OnEvent_TianJiBaoHe_Refresh);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Confirm, OnEvent_TianJiBaoHe_Confirm);
        // The two-argument event is registered generically, so the unregister call must use the
        // same <int, bool> form.
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_TianJiBaoHe_OpenCell, OnEvent_TianJiBaoHe_OpenCell);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Sync, OnEvent_TianJiBaoHe_Sync);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Reset, OnEvent_TianJiBaoHe_Reset);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Refresh, OnEvent_TianJiBaoHe_Refresh);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Confirm, OnEvent_TianJiBaoHe_Confirm);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_TianJiBaoHe_OpenCell, OnEvent_TianJiBaoHe_OpenCell);
    }

    private void GetData()
    {
        WELTATROTianJiBaoGeData tianjiData = GameManager.gameManager.PlayerDataPool.TianJiBaoGeData;

        temp_TableID = tianjiData.TableID;
        temp_StepIndex = tianjiData.CurrentSet;
        temp_ConfirmItemIndex = tianjiData.PrizeItem;
        temp_ConfirmCount = tianjiData.Confirm;
        temp_ResetCount = tianjiData.ResetTimes;
        temp_WinIndex = tianjiData.PrizePosition;
        // Copies nine box states into the one array allocated at construction, so the option panel
        // receives the same array reference each time. BoxStatus needs at least nine entries.
        for (int i = 0; i < 9; i++)
        {
            temp_CellState[i] = tianjiData.BoxStatus[i];
        }
    }

    private void SetConfirmItem()
    {
        // An index of 0 or more means an item is already confirmed. All items are then disabled,
        // only that one is highlighted, and it becomes the selection; the index must be below
        // m_Items.Count. At -1, every item is enabled and unselected.
        if (temp_ConfirmItemIndex >= 0)
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                m_Items[i].SetEnabled(false);
                m_Items[i].SetSelect(i == temp_ConfirmItemIndex);
            }
            m_SelectItem = m_Items[temp_ConfirmItemIndex];
        }
        else
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                m_Items[i].SetEnabled(true);
                m_Items[i].SetSelect(false);
            }
        }
    }

    private void UpdateItemList(int setIndex)
    {
        // The row comes from temp_TableID, which GetData sets, and is used without a null check.
        Tab_TianJiBaoGe config = DataInstance<Tab_TianJiBaoGe>.Instance.GetDataById(temp_TableID);

        if (m_Items == null)
        {
            m_Items = new List<TianJiItem>();
            // Objects are created only for entries with an id of 0 or more, and only on the first
            // call, so the item count is fixed by the first row seen.
            for (int i = 0; i < config.ItemIDList.Count; i++)
            {
                if (config.ItemIDList[i] >= 0)
                {
                    GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_TianJiItem, false);
                    m_Items.Add(this.CheckAndAddComp<TianJiItem>(go, true, null));
                }
            }
        }

        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetEnabled(true);
            // Item i receives its index, this panel, and the i-th id, count, money type, price and
            // sale price from the row.
            m_Items[i].Init(i, this, config.ItemIDList[i], config.ItemNumberList[i], config.MoneyTypeList[i], config.PriceList[i], config.PriceSaleList[i]);
        }
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(642);
    }

    private void OnClickReset()
    {
        UIAnimationUtil.AddPopUIAnimation(2, m_ResetPanel);

        // The format string is filled with the remaining reset count and the Param of client
        // config 2712.
        m_ResetCountLabel.text = string.Format(StrDictionary.GetClientDictionaryString(30075008), temp_ResetCount, DataInstance<Tab_ClientConfig>.Instance.GetDataById(2712).Param);
        m_ResetTipLabel.text = StrDictionary.GetClientDictionaryString(30075007);
    }

    private void OnClickRefresh()
    {
        // Clicks are ignored once the confirm count is 0, which matches the button being enabled
        // only at 1.
        if (temp_ConfirmCount == 0)
        {
            return;
        }

        // For example, with price 50 and 30 bound yuanbao, the shortfall is 20. If the player has
        // at least 20 yuanbao, a box shows 20 and sends the Type 2 request on OK; otherwise tip
        // 11413 is shown and nothing is sent. With enough bound yuanbao the request is sent
        // directly.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() < temp_RefreshPrice)
        {
            int lackYuanBao = temp_RefreshPrice - GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= lackYuanBao)
            {
                string title = StrDictionary.GetClientDictionaryString(740125, lackYuanBao);
                MessageBoxLogic.OpenOKCancelBox(title, null, delegate
                    {
                        CG_TianJiBaoGe_Ask ask = new CG_TianJiBaoGe_Ask();
                        ask.Type = 2;
                        ask.Param = 0;
                        NetworkSystem.Instance.SendMessage(ask);
                    }, null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
            }
            else
            {
                MessageTipManager.ShowTips(11413);
                return;
            }
        }
        else
        {
            CG_TianJiBaoGe_Ask ask = new CG_TianJiBaoGe_Ask();
            ask.Type = 2;
            ask.Param = 0;
            NetworkSystem.Instance.SendMessage(ask);
        }
    }

    private void OnClickConfirm()
    {
        // At count 1, a selection is required and the confirmation sub-panel opens; its button
        // sends the Type 3 request. Otherwise the option panel opens, which relies on m_SelectItem
        // and temp_ConfirmItemIndex having been set by SetConfirmItem.
        if (temp_ConfirmCount == 1)
        {
            if (m_SelectItem == null)
            {
                MessageTipManager.ShowTips(30075012);
                return;
            }
            UIAnimationUtil.AddPopUIAnimation(2, m_ConfirmPanel);
        }
        else
        {
            Tab_TianJiBaoGe config = DataInstance<Tab_TianJiBaoGe>.Instance.GetDataById(temp_TableID);
            LogModule.DebugLog("data.RewardID = " + config.RewardID);
            LogModule.DebugLog("data.RewardNumber = " + config.RewardNumber);
            m_OptionPanel.Open(m_SelectItem.ItemId, m_SelectItem.ItemCount, config.RewardID, config.RewardNumber,
                temp_CellState, temp_WinIndex, config.PriceSaleList[temp_ConfirmItemIndex], config.MoneyTypeList[temp_ConfirmItemIndex]);
        }
    }

    private void OnClickReconfirm()
    {
        CG_TianJiBaoGe_Ask ask = new CG_TianJiBaoGe_Ask();
        ask.Type = 3;
        // Index is the grid position that UpdateItemList passed to the item's Init.
        ask.Param = m_SelectItem.Index;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnClickConfirmReset()
    {
        // The reset count is checked first, then plain yuanbao (not bound) against
        // temp_ResetPrice, before the Type 4 request is sent.
        if (temp_ResetCount <= 0)
        {
            MessageTipManager.ShowTips(30075010);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < temp_ResetPrice)
        {
            MessageTipManager.ShowTips(30075011);
            return;
        }

        CG_TianJiBaoGe_Ask ask = new CG_TianJiBaoGe_Ask();
        ask.Type = 4;
        ask.Param = 0;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnClickInfo()
    {
        // The title and text come from the first entries of UI info row 642.
        Tab_UIInfo tabinfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(642);
        string title = StrDictionary.GetClientDictionaryString(tabinfo.MoreInfoTitleIdList[0]);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(tabinfo.MoreInfoContentIdList[0]), title, NGUIText.Alignment.Left);
    }

    private void OnCloseResetPanel()
    {
        m_ResetPanel.SetActive(false);
    }

    private void OnCloseConfirmPanel()
    {
        m_ConfirmPanel.SetActive(false);
    }

    public void SelectItem(TianJiItem item)
    {
        // The previous item is unhighlighted before the switch. Passing null clears the selection,
        // as the sync, reset and refresh handlers do.
        if (m_SelectItem != null)
        {
            m_SelectItem.SetSelect(false);
        }

        m_SelectItem = item;
        if (m_SelectItem != null)
        {
            m_SelectItem.SetSelect(true);
        }
    }

    private void SetConfirmBtnText()
    {
        m_ConfirmBtnLabel.text = temp_ConfirmCount == 1 ? StrDictionary.GetClientDictionaryString(30075002) : StrDictionary.GetClientDictionaryString(30075003);
    }

    private void SetRefreshBtnState()
    {
        // Every sprite state gets the same name, so the button keeps one look on hover and press;
        // it is enabled only at confirm count 1.
        m_RefreshBtn.gameObject.GetComponent<UISprite>().spriteName = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.pressedSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.hoverSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.disabledSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.normalSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.isEnabled = temp_ConfirmCount == 1;
        m_RefreshPriceLabel.text = temp_RefreshPrice.ToString();
        
    }

    private void SetResetBtnState()
    {
        // The reset button is visible only after confirmation (count 0) with a known win index,
        // and enabled only while resets remain.
        m_ResetBtn.gameObject.SetActive(temp_ConfirmCount == 0 && temp_WinIndex >= 0);
        
        m_ResetBtn.gameObject.GetComponent<UISprite>().spriteName = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.pressedSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.hoverSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.disabledSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.normalSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.isEnabled = temp_ResetCount > 0;
    }

    private void OnEvent_TianJiBaoHe_Sync()
    {
        GetData();
        // The selection is cleared before SetConfirmItem, so a confirmed item is re-selected by
        // SetConfirmItem and any other choice is dropped.
        SelectItem(null);
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        UpdateItemList(temp_StepIndex);
        SetConfirmItem();

        // A full sync also closes every sub-panel.
        m_ResetPanel.SetActive(false);
        m_ConfirmPanel.SetActive(false);
        m_OptionPanel.SetRootObjActive(false);
    }

    private void OnEvent_TianJiBaoHe_Reset()
    {
        GetData();
        SelectItem(null);
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        m_ResetPanel.SetActive(false);
        // Reset re-enables the items without rebuilding them or restoring a confirmed selection.
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetEnabled(true);
        }

        m_Money.RefreshAll();
    }

    private void OnEvent_TianJiBaoHe_Refresh()
    {
        GetData();
        SelectItem(null);
        // Refresh puts the new row's data into the existing item objects. Money is refreshed
        // because the refresh cost was paid.
        UpdateItemList(temp_StepIndex);

        m_Money.RefreshAll();
    }

    private void OnEvent_TianJiBaoHe_Confirm()
    {
        GetData();
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        // SetConfirmItem must run before Open, because it sets the m_SelectItem that Open reads.
        SetConfirmItem();
        m_ConfirmPanel.SetActive(false);

        Tab_TianJiBaoGe config = DataInstance<Tab_TianJiBaoGe>.Instance.GetDataById(temp_TableID);
        m_OptionPanel.Open(m_SelectItem.ItemId, m_SelectItem.ItemCount, config.RewardID, config.RewardNumber,
            temp_CellState, temp_WinIndex, config.PriceSaleList[temp_ConfirmItemIndex], config.MoneyTypeList[temp_ConfirmItemIndex]);
    }

    private void OnEvent_TianJiBaoHe_OpenCell(int index, bool win)
    {
        // GetData fills temp_CellState in place before the event is forwarded, and the reset
        // button may appear once the win index is known.
        GetData();
        SetResetBtnState();
        m_OptionPanel.OnEvent_TianJiBaoHe_OpenCell(index, win);
        m_Money.RefreshAll();
    }

    #region temp_data
    /// <summary>
    /// These defaults hold until GetData overwrites them in OnEnable.
    /// </summary>
    private int temp_TableID = -1;
    private int temp_StepIndex = 1;
    private int temp_ConfirmItemIndex = -1;
    private int temp_ConfirmCount = 1;
    private int temp_ResetCount = 2;
    private int[] temp_CellState = new int[9];
    private int temp_WinIndex = -1;

    /// <summary>
    /// OnEnable replaces both prices with client config values.
    /// </summary>
    private int temp_RefreshPrice = 50;
    private int temp_ResetPrice = 50;
    #endregion
}
