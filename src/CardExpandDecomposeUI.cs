/*
 * Lists the bag items that can be decomposed in up to 60 slots, lets the player pick them, totals
 * the currency the picks would return, and sends the chosen item guids to the server. Awake wires
 * the widgets, loads the item list and builds the slots. Slot clicks, the select-all toggle and
 * the success event each end in InitItemList or UpdateSelectMoney, and both read the shared
 * m_SelectList of selected slot controls. The server's success event plays effects, rebuilds the
 * slots from fresh bag data and fades the window before closing it. Event registration lives in
 * OnEnable and OnDisable, which Awake and OnDestroy call directly.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class CardExpandDecomposeUI : ComponentBase
{
    List<CItem> m_CacheSelectList = new List<CItem>();

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private UnityEngine.GameObject m_EffectPoint;
    private UnityEngine.GameObject m_ItemPrefab;
    private UnityEngine.GameObject itemRoot01;
    private UICommonTitle m_title;

    private UILabel m_MoneyLabel1;
    private UILabel m_MoneyLabel2;
    private UILabel m_MoneyLabel3;
    private UILabel m_MoneyLabel4;

    private UIButton m_DecomposeBtn;
    private UIButton m_UpBtn;
    private UIButton m_SelectAllBtn;
    private UIButton m_ContatinerBtn;
    private UnityEngine.GameObject m_CheckSprit;
    private long m_Money1;
    private long m_Money2;
    private long m_Money3;
    private long m_Money4;

    List<CItem> m_ShowItemList = new List<CItem>();
    List<UIItemCtrl> m_SelectList = new List<UIItemCtrl>();
    /// <summary>
    /// Shared player data that supplies the decomposable items, the already-unlocked item ids, the
    /// sorting, and the check run before sending.
    /// </summary>
    CardExpandData CardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;

    private string DECOMPOSE_EFFECT_NAME = "WS_UI_SWzhanjia_fenjie_01";
    int MaskQuily = 2;

    /// <summary>
    /// Number of grid slots built on each rebuild; items past the first 60 get no slot, and slots
    /// past the item count are shown empty.
    /// </summary>
    const int BAGCOUNT = 60;
    int bitNum;
    List<int> alreadyUnLockItemList;
    /// <summary>
    /// Set by the select-all toggle; while it is true, InitItemList puts every filled slot into the
    /// selection.
    /// </summary>
    bool bSeletBtnAll;

    public override void Awake()
    {
        // Computed once here and handed to each slot's ChangeItem on every rebuild.
        bitNum = Utils.GetBitNumOfItemShowTypeList((int)EShowItemModuleType.EBT_CardExpandDecom);

        Init();

        m_ShowItemList.AddRange(CardExpandData.GetDecomposeItemList());
        InitItemList();
        m_CheckSprit.SetActive(false);
        // Registers the success listener; OnDestroy calls OnDisable to remove it again.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CardExpandIDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CardExpandIDecomposeSuccess, OnDecomposeSuccess);
    }
    
    public override void OnDestroy()
    {
        // Removes the built slots before the references and lists are dropped.
        NGUITools.DestroyChildren(itemRoot01.transform);
        m_MoneyLabel1 = null;
        m_MoneyLabel2 = null;
        m_MoneyLabel3 = null;
        m_MoneyLabel4 = null;
        m_ScrollView = null;
        m_Grid = null;
        m_DecomposeBtn = null;
        itemRoot01 = null;
        m_SelectList.Clear();
        m_CacheSelectList.Clear();
        m_ShowItemList.Clear();
        OnDisable();
    }

    private void Init()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        AttributeList attr = GetAttrList();
        // Widget order in the attribute list is fixed: scroll view, grid, title, effect anchor,
        // slot prefab; labels 0 to 3 map to the four money totals.
        m_ScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[2], true);
        m_title.Init(UIConfig.CardExpandUI_Decompose, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_EffectPoint = attr.m_lstGameObj[3];
        m_ItemPrefab = attr.m_lstGameObj[4];

        m_MoneyLabel1 = attr.m_lstLabel[0];
        m_MoneyLabel2 = attr.m_lstLabel[1];
        m_MoneyLabel3 = attr.m_lstLabel[2];
        m_MoneyLabel4 = attr.m_lstLabel[3];

        
        m_DecomposeBtn = attr.m_lstUIButton[0];
        m_SelectAllBtn = attr.m_lstUIButton[1];
        UIEventListener.Get(m_DecomposeBtn.gameObject).onClick = DecomposeBtnOnClick;
        UIEventListener.Get(attr.m_lstUIButton[1].gameObject).onClick = SelectAllBtn;
        
        // The child named True is the select-all checkmark, and its active state is what
        // SelectAllBtn(GameObject) reads as the toggle state.
        m_CheckSprit = m_SelectAllBtn.gameObject.transform.Find("True").gameObject;
    }

    void UpdateAlreadyUnLockItemList()
    {
        alreadyUnLockItemList = new List<int>();
        alreadyUnLockItemList = CardExpandData.GeteBatchAlreadyUnLockItemList();
    }

    //已经解锁的分解道具   或者   易名符（API:200）默认状态选中  
    void InitItemList()
    {
        // Rebuilds every slot. Items whose table UseParam is 200 come first, then the rest, and
        // each group is sorted on its own; for example A(200), B, C(200) become the sorted pair A
        // and C followed by B.
        UpdateAlreadyUnLockItemList();

        // Refreshes the labels from the current selection before the slots are rebound.
        UpdateSelectMoney();

        List<CItem> transItemList = new List<CItem>();
        List<CItem> items = new List<CItem>();
        List<CItem> showitems = new List<CItem>();

        for (int i = 0; i < m_ShowItemList.Count; i++)
        {
            int useApi = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ShowItemList[i].ItemId).UseParam;  
            if (useApi == 200)//易名符
                items.Add(m_ShowItemList[i]);
            else
                showitems.Add(m_ShowItemList[i]);
        }

        CardExpandData.SortFenJieItem(items);
        CardExpandData.SortFenJieItem(showitems);

        transItemList.AddRange(items);
        transItemList.AddRange(showitems);

        // Hides the old slots; the loop below then fetches one child from the grid for each of the
        // 60 slots.
        NGUITools.HideChildren(m_Grid, itemRoot01);

        int count = transItemList.Count;
        for (int i = 0; i < BAGCOUNT; i++)
        {
            UnityEngine.GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj, true);

            if (i < count)
            {
                // Select-all mode adds each filled slot here, but the highlight for these is set
                // in SelectAllBtn() after the loop.
                if (bSeletBtnAll && !m_SelectList.Contains(itemCtrl))
                {
                    m_SelectList.Add(itemCtrl);
                }

                itemCtrl.ChangeItem(transItemList[i], bitNum);
                UIEventListener.Get(obj).onClick = OnSelectItem;

                
                // Unlocked items and UseParam 200 items are preselected on every rebuild, so
                // turning select-all off does not deselect them.
                if (alreadyUnLockItemList.Contains(itemCtrl.Item.ItemId) || DataInstance<Tab_CommonItem>.Instance.GetDataById(itemCtrl.Item.ItemId).UseParam == 200)
                {
                    if (!m_SelectList.Contains(itemCtrl))
                    {
                        m_SelectList.Add(itemCtrl);
                    }

                    itemCtrl.SetSelect(true);
                    UpdateSelectMoney();
                }



            }
            else
            {
                itemCtrl.ChangeItem(null);
            }
        }
        // Marks the whole selection as selected once all slots are bound.
        if (bSeletBtnAll)
        {
            SelectAllBtn();
        }

        // Reposition lays out the rebuilt grid, and ResetPosition scrolls back to the start.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void SelectAllBtn()
    {
        // Sets the highlight on each slot already in m_SelectList; the totals are recomputed from
        // the whole list on each pass.
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            m_SelectList[i].SetSelect(true);
            UpdateSelectMoney();
        }
    }

    void UpdateSelectMoney()
    {
        // Totals start from zero on each call and are summed from the whole selection.
        m_Money1 = 0;
        m_Money2 = 0;
        m_Money3 = 0;
        m_Money4 = 0;
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            UIItemCtrl sel = m_SelectList[i];
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(sel.Item.ItemId);
            // Each selected slot adds UseParam times its stack count to the bucket chosen by
            // UseParamSec; for example UseParam 50 and count 3 add 150. Types outside the four
            // cases add nothing.
            long count = item.UseParam * m_SelectList[i].Item.ItemCount;
            switch (item.UseParamSec)
            {
                case (int)Money.EBT_BindCoin:
                    m_Money1 += count;
                    break;

                case (int)Money.EBT_CrystalBindGold:
                    m_Money2 += count;
                    break;

                case (int)Money.EBT_Gold:
                    m_Money3 += count;
                    break;

                case (int)Money.EPT_Crystal:
                    m_Money4 += count;
                    break;

                default:
                    break;
            }
            
        }

        // Labels 1 to 4 map in order to bound coin, crystal bound gold, gold and crystal.
        m_MoneyLabel1.text = GetMoneyBigCount(m_Money1);
        m_MoneyLabel2.text = GetMoneyBigCount(m_Money2);
        m_MoneyLabel3.text = GetMoneyBigCount(m_Money3);
        m_MoneyLabel4.text = GetMoneyBigCount(m_Money4);

    }
    public static string GetMoneyBigCount(long nMoney)
    {
        // Picks the largest unit the amount reaches and appends that unit's dictionary suffix;
        // below 1,000,000 the plain number is returned. From 1,000,000 up to 100,000,000 the value
        // is divided by 10,000, so 2,500,000 shows as 250 with suffix 1663033, while 300,000,000
        // shows as 3 with suffix 1663032. Integer division drops the remainder.
        if (nMoney / 10000000000000000 > 0)
        {
            nMoney /= 10000000000000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663030);
        }
        else if (nMoney / 1000000000000 > 0)
        {
            nMoney /= 1000000000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663031);
        }
        else if (nMoney / 100000000 > 0)
        {
            nMoney /= 100000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663032);
        }
        else if (nMoney / 1000000 > 0)
        {
            nMoney /= 10000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663033);
        }
        return nMoney.ToString();
    }

    void OnSelectItem(UnityEngine.GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_INTERFACE.UI_BUTTON, 1f);
        UIItemCtrl itemUI = CheckAndAddComp<UIItemCtrl>(go, true);
        // Clicks on slots with no control, no item or a negative guid change nothing.
        if (itemUI == null)
        {
            return;
        }

        if (itemUI.Item == null)
        {
            return;
        }

        if (itemUI.Item.ItemGuid < 0)
        {
            return;
        }

        // Toggles the slot in or out of the selection.
        if (itemUI.IsSelect)
        {
            m_SelectList.Remove(itemUI);
            itemUI.SetSelect(false);
        }
        else
        {
            if (!m_SelectList.Contains(itemUI))
            {
                m_SelectList.Add(itemUI);
            }

            itemUI.SetSelect(true);
        }

        // The checkmark shows once the selected count reaches the number of listed items; for
        // example 4 listed and 4 selected turns it on.
        bool allSelect = (m_SelectList.Count >= m_ShowItemList.Count);
        m_CheckSprit.SetActive(allSelect);

        UpdateSelectMoney();
    }
    //分解按钮
    void DecomposeBtnOnClick(UnityEngine.GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_INTERFACE.UI_BUTTON_CONFIRM_BTN01, 1f);
        // An empty selection shows a tip and sends nothing.
        if (m_SelectList.Count == 0)
        {
            MessageTipManager.ShowTips(1190012);
            return;
        }

        // When the data check on the selection returns true, a confirm box asks first and ClickOk
        // sends on OK; otherwise the request goes out at once.
        if (CardExpandData.ContionsUnLockDataMoeny(m_SelectList))
        {
            string str = StrDictionary.GetClientDictionaryString(1190011);
            string title = StrDictionary.GetClientDictionaryString(1662401);
            MessageBoxLogic.OpenOKCancelBox(str, title, ClickOk);
            return;
        }

        SendMsg();
    }

    void ClickOk()
    {
        SendMsg();
    }

    void SendMsg()
    {
        // Sends the guid of each selected item in one request; the delay value is set once for
        // each selected item.
        List<long> list = new List<long>();

        for (int i = 0; i < m_SelectList.Count; i++)
        {
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            list.Add(m_SelectList[i].Item.ItemGuid);
        }

        CG_DecomposeXianYuZhiYi cGMsg = new CG_DecomposeXianYuZhiYi();
        cGMsg.DecomposeList.AddRange(list);
        NetworkSystem.Instance.SendMessage(cGMsg);
    }
    //响应分解协议
    void OnDecomposeSuccess()
    {
        //播放特效，撞击
        for (int j = 0; j < m_SelectList.Count; j++)
        {
            // The per-slot effect is skipped only when the mission flag is set and the item
            // quality is 4 or more; the sound plays for every slot.
            if (!(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage) && m_SelectList[j].Item.GetQuality() >= 4))
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shenpu_07_tunshi", m_SelectList[j].gameObject, 0, "WS_UI_shenpu_07_tunshi", (int)RS.UIPanel, null, false);
            }
            
            GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_INTERFACE.UI_ITEM_SUXING_FENJIE, 1f);
        }

        // The effects above play on the decomposed slots; the list is then rebuilt from the bag.
        m_ShowItemList.Clear();
        m_ShowItemList.AddRange(CardExpandData.GetDecomposeItemList());
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            // Clears the old slots' highlight before the selection list is emptied and the slots
            // are rebound.
            m_SelectList[i].SetSelect(false);
        }
        m_SelectList.Clear();
        InitItemList();

        // After the center effect starts, the window fades by reversing its TweenAlpha over one
        // second and closes when the fade ends; without a TweenAlpha the window stays open.
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_ui_shenwen_06", m_EffectPoint, 0, "WS_ui_shenwen_06", (int)RS.UIPanel, null, false);
        TweenAlpha ta = gameObject.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            ta.duration = 1f;
            ta.SetOnFinished(OnCloseBtnClick);
            ta.PlayReverse();
        }

    }

    public void OnCloseBtnClick()
    {
        // Fires the update event before the window is closed.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, null);
        UIManager.CloseUI(UIConfig.CardExpandUI_Decompose);
    }


    void SelectAllBtn(UnityEngine.GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_INTERFACE.UI_BUTTON_CONFIRM_BTN01, 1f);
        // The checkmark's current state decides which way the toggle goes.
        if (m_CheckSprit.activeSelf)
        {
            m_CheckSprit.SetActive(false);
            bSeletBtnAll = false;
            // Turning off empties the selection and zeroes the totals; the rebuild below then
            // preselects unlocked and UseParam 200 items again.
            m_SelectList.Clear();
            UpdateSelectMoney();
        }
        else
        {
            m_CheckSprit.SetActive(true);
            // Turning on relies on the rebuild below to add every filled slot.
            bSeletBtnAll = true;
        }

        InitItemList();
    }
    
    
}
