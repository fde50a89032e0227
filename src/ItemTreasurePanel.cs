/*
 * Drives a panel that spins a highlight around a ring of reward slots and stops on a chosen item.
 * Init picks a config row by player level, fills each slot, and shows ticket or gold costs for
 * three draw sizes. Event_TreasureItemSelect reaches SelectItem, which records the target and
 * starts TreasureItemEff. That coroutine steps nNowSeat round the ring, slows near nEndSeat, then
 * opens UI 251. UpdateShowPanel then fires the result event. IsStop, nNowSeat, nEndSeat and
 * nEndItemId are shared by SelectItem, the coroutine and OnClickShowItem, so clicking a mask
 * mid-spin ends the loop early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Garrevex;

public class ItemTreasurePanel : ComponentBase
{
    public GameObject m_ItemList;
    public UILabel m_TreasureValue;
    public GameObject m_PlayEffect1;
    public GameObject m_PlayEffect2;
    public GameObject m_OneMask;
    public GameObject m_TenMask;
    public GameObject m_FiftyMask;
    public GameObject m_ParentForGoldItem;
    public GameObject m_GoldItem;
    public UILabel m_CountLabel;

    private int nEndItemId;
    private int nNum;
    private int nNowSeat;
    private int nStarNum;
    private int nEndSeat;
    /// <summary>
    /// Set true by OnClickShowItem to make the running TreasureItemEff clear its highlights and
    /// exit; each draw click and SelectItem reset it to false.
    /// </summary>
    private bool IsStop;
    private const int TreasureItemId = 1000010;
    private int nAddTreasureMoney;
    private int nAddRuneMoney;
    /// <summary>
    /// Config row chosen in Init; SelectItem and TreasureItemEff index its ItemIDList by slot
    /// number, so they need Init to have found a row.
    /// </summary>
    private Tab_HuanLeXunBao vThisTab;
    private int m_TreasureValueInt;
    private int m_BitNum;
    private System.Random example = new System.Random();
    /// <summary>
    /// Item passed to the result panel, rebuilt by each SelectItem call.
    /// </summary>
    private CItem vShowItem = new CItem();

    private UISlider slider;
    private UILabel sliderProgress; 
    private GameObject sliderEffect;
    private UILabel m_money1;
    private UILabel m_money2;
    private UILabel m_money3;
    private GameObject oneBtnSpMoney;
    private GameObject oneBtnSpTicket;
    private GameObject tenBtnSpMoney;
    private GameObject tenBtnSpTicket;
    private GameObject fiftyBtnSpMoney;
    private GameObject fiftyBtnSpTicket;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6301);
        // Widgets come from fixed positions in the attribute lists, so the prefab's list order
        // must match these indices; note the fifty-draw mask sits at index 9, after the slider.
        var list = GetAttrList();
        var gList = list.m_lstGameObj;
        m_ItemList = gList[0];
        m_TreasureValue = gList[1].GetComponent<UILabel>();
        m_PlayEffect1 = gList[2];
        m_OneMask = gList[3];
        m_TenMask = gList[4];
        m_FiftyMask = gList[9];
        m_ParentForGoldItem = gList[5];
        m_GoldItem = gList[6];
        m_PlayEffect2 = gList[7];
        slider = gList[8].GetComponent<UISlider>();

        oneBtnSpMoney = gList[10];
        oneBtnSpTicket = gList[11];
        tenBtnSpMoney = gList[12];
        tenBtnSpTicket = gList[13];
        fiftyBtnSpMoney = gList[14];
        fiftyBtnSpTicket = gList[15];
        sliderEffect= gList[16];
        
        m_CountLabel = list.m_lstLabel[0];
        sliderProgress = list.m_lstLabel[1];
        m_money1 = list.m_lstLabel[2];
        m_money2 = list.m_lstLabel[3];
        m_money3 = list.m_lstLabel[4];

        // Each button background starts a draw, while the mask object over it opens the result
        // panel instead, so clicking during a spin skips to the result.
        UIEventListener.Get(m_OneMask.transform.parent.Find("Bg").gameObject).onClick = OnClickOne;
        UIEventListener.Get(m_OneMask).onClick = OnClickShowItem;
        UIEventListener.Get(m_TenMask.transform.parent.Find("Bg").gameObject).onClick = OnClickTen;
        UIEventListener.Get(m_TenMask).onClick = OnClickShowItem;
        UIEventListener.Get(m_FiftyMask.transform.parent.Find("Bg").gameObject).onClick = OnClickFifty;
        UIEventListener.Get(m_FiftyMask).onClick = OnClickShowItem;
        // OnEnable is called here so the event handlers are registered before Init runs.
        OnEnable();
        Init();
    }

    public override void OnEnable()
    {
        OnShow();
        CEventManager.Instance.RegisterEvent<int, WELTATROEquipItem, int, int, int>(EEventType.Event_TreasureItemSelect,
            SelectItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTreasureValue,
            UpdateTreasureValue);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, WELTATROEquipItem, int, int, int>(
            EEventType.Event_TreasureItemSelect, SelectItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTreasureValue,
            UpdateTreasureValue);
    }

    public override void OnDestroy()
    {
        // Unregisters both event handlers so a destroyed panel is no longer called back.
        OnDisable();
    }

    public void OnShow()
    {
        GameManager.gameManager.PlayerDataPool.HunJiangXunBaoPage = -1;
        CG_OpenTreasureItemPanel_Ask vAsk = new CG_OpenTreasureItemPanel_Ask();
        vAsk.Type = 1;
        NetworkSystem.Instance.SendMessage(vAsk);
    }

    private void Init()
    {
        UpdateCountShow();
        InitMoneyShow();
        List<Tab_HuanLeXunBao> tabList = DataInstance<Tab_HuanLeXunBao>.Instance.ListData;
        if (tabList != null && tabList.Count > 0)
        {
            for (int i = 0; i < tabList.Count; i++)
            {
                Tab_HuanLeXunBao vTabHuanLeXunBao = tabList[i];
                if (vTabHuanLeXunBao != null)
                {
                    // The first non-null row is taken whatever its level; after that each row
                    // replaces it until one's ModelTypeId exceeds the player level. With rows at
                    // 1, 30 and 60 and level 45, row 30 is used. This assumes rows are sorted by
                    // ModelTypeId.
                    if (vThisTab == null)
                    {
                        vThisTab = vTabHuanLeXunBao;
                    }
                    else
                    {
                        if (vTabHuanLeXunBao.ModelTypeId > GameManager.gameManager.PlayerDataPool.AttrData.Level)
                        {
                            break;
                        }
                        vThisTab = vTabHuanLeXunBao;
                    }
                }
            }
            if (vThisTab == null)
            {
                return;
            }
            // Slot i shows ItemIDList[i] with count ItemNumList[i], so slot child names must be
            // "0", "1", … in config order.
            for (int i = 0; i < vThisTab.ItemIDList.Count; i++)
            {
                int nStarCount = 0;
                Tab_EquipAttr tab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vThisTab.ItemIDList[i]);
                if (tab != null)
                {
                    nStarCount = tab.StarCount;
                }
                CItem vItem = new CItem();
                vItem.ItemId = vThisTab.ItemIDList[i];
                vItem.StartCount = nStarCount;
                vItem.ItemCount = vThisTab.ItemNumList[i];
                // An item missing from Tab_CommonItem ends Init here, so later slots stay unfilled
                // and PlayEffect and InitItemSelect do not run.
                if (DataInstance<Tab_CommonItem>.Instance.GetDataById(vThisTab.ItemIDList[i])==null)
                {
                    return;
                }
                // Slots 0 and 5 have an extra "GameObject" level in their hierarchy.
                if (i == 0 || i == 5)
                {
                    this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i+"/GameObject/SquareItemBig").gameObject, true, null).ChangeItem(vItem, m_BitNum);
                    this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i+"/GameObject/SquareItemBig").gameObject, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                else
                {
                    this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i+"/SquareItemBig").gameObject, true, null).ChangeItem(vItem, m_BitNum);
                    this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i+"/SquareItemBig").gameObject, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();

                }
                m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(false);
            }
        }

        // InitItemSelect flashes each slot's Select marker for 0.01 s in turn.
        PlayEffect();
        AddAndProcessCoroutine(InitItemSelect());
    }

    public void UpdateTreasureValue(int TreasureValue)
    {
        m_TreasureValueInt = TreasureValue;
        float pro = DataInstance<Tab_ClientConfig>.Instance.GetDataById(6000).Param;
        // Fill is the current value over the configured maximum, such as 250 / 1000 = 0.25 with
        // label "250/1000". 0 / 0 gives NaN, which is reset to an empty bar.
        float value = m_TreasureValueInt / pro;

        if (float.IsNaN(value))
        {
            value = 0;
        }

        slider.value = value;
        sliderProgress.text = m_TreasureValueInt+"/"+pro;
        if (TreasureValue != 0)
        {
            sliderEffect.SetActive(true);
        }
        else
        {
            sliderEffect.SetActive(false);
        }
        UpdateCountShow();
        InitMoneyShow();

    }

    public void UpdateCountShow()
    {
        int vCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
        m_CountLabel.text = vCount.ToString();
    }

    private void InitMoneyShow()
    {
        // Each button shows tickets when the backpack holds enough, otherwise gold. With 3 tickets
        // and PayGold 20 the labels read 1, 200 and 900.
        int vCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);

        Tab_ShopItem vShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(TreasureItemId);
        if (vShopItem == null)
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014) == null)
        {
            return;
        }
        int vCost1 = 1;
        if (vCount < 1)
        {
            vCost1 = vShopItem.PayGold;
        }
        oneBtnSpMoney.SetActive(vCount<1);
        oneBtnSpTicket.SetActive(vCount >= 1);

        int vCost2 = 10;
        if (vCount < 10)
        {
            vCost2 = 10 * vShopItem.PayGold;
        }
        tenBtnSpMoney.SetActive(vCount < 10);
        tenBtnSpTicket.SetActive(vCount >= 10);

        int vCost3 = 45;
        if (vCount < 45)
        {
            vCost3 = 45 * vShopItem.PayGold;
        }
        fiftyBtnSpMoney.SetActive(vCount < 45);
        fiftyBtnSpTicket.SetActive(vCount >= 45);

        m_money1.text = vCost1.ToString();
        m_money2.text = vCost2.ToString();
        m_money3.text = vCost3.ToString();
    }

    public void SelectItem(int ItemId, WELTATROEquipItem EquipItem, int AddTreasureMoney, int AddRuneMoney, int ItemCount)
    {
        nAddRuneMoney = AddRuneMoney;
        nAddTreasureMoney = AddTreasureMoney;
        IsStop = false;
        nNowSeat = 0;
        // Items in this id range stop the spin on slot 7's item rather than their own id.
        if (ItemId>=103040501&& ItemId<=103040506)
        {
            nEndItemId = vThisTab.ItemIDList[7]; 
        }
        else
        {
            nEndItemId = ItemId;
        }
        // Next(0, 1) always returns 0, so nNum is 3: two fast laps, then a slow final lap.
        nNum = example.Next(0, 1);
        nNum += 3;

        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId);
        vShowItem = new CItem();
        // Only equipment gets a real star count; other items use -1 and carry just id and count.
        if (vItem.ClassID == (int)EItemClassID.Equip)
        {
            nStarNum = EquipItem.StarCount;
            vShowItem = new CItem(EquipItem);
        }
        else
        {
            nStarNum = -1;
            vShowItem.ItemId = ItemId;
            vShowItem.ItemCount = ItemCount;
        }
        AddAndProcessCoroutine(TreasureItemEff());
    }

    public IEnumerator InitItemSelect()
    {
        for (int i = 0; i < m_ItemList.transform.childCount; i++)
        {
            m_ItemList.transform.Find(i+"/Select").gameObject.SetActive(true);
            yield return new WaitForSeconds(0.01f);
            m_ItemList.transform.Find(i+"/Select").gameObject.SetActive(false);
        }
    }

    public IEnumerator TreasureItemEff()
    {
        // Masks cover the draw buttons while spinning, so a new draw cannot start until the loop
        // ends or a mask is clicked.
        m_OneMask.SetActive(true);
        m_TenMask.SetActive(true);
        m_FiftyMask.SetActive(true);

        for (int i = 0; i <= nNum;)
        {
            if (IsStop == true)
            {
                int nLastSeat = nNowSeat - 1;
                if (nLastSeat == -1)
                {
                    nLastSeat = m_ItemList.transform.childCount - 1;
                }
                m_ItemList.transform.Find(nLastSeat + "/Select").gameObject.SetActive(false);
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                break;
            }
            // i counts laps: it rises each time the highlight is at slot 0, so with nNum 3 the
            // first two laps run fast and the third slow.
            if (nNowSeat == 0)
            {
                i++;
            }
            // Fast step: wait 0.05 s, move the highlight one slot, and remember the seat holding
            // the target item as nEndSeat.
            if ((nNum - i) >= 1)
            {
                yield return new WaitForSeconds(0.05f);
                int nLastSeat = nNowSeat - 1;
                if (nLastSeat == -1)
                {
                    nLastSeat = m_ItemList.transform.childCount - 1;
                }
                m_ItemList.transform.Find(nLastSeat + "/Select").gameObject.SetActive(false);
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                nNowSeat++;
                nNowSeat %= m_ItemList.transform.childCount;
                // The bounds check guards rings with more children than config entries; nEndSeat
                // is only set here, during the fast laps.
                if (nNowSeat >= 0 && nNowSeat < vThisTab.ItemIDList.Count && nEndItemId == vThisTab.ItemIDList[nNowSeat])
                {
                    nEndSeat = nNowSeat;
                }
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
                // When nEndSeat is below 4, 16 is added so the distance is measured across the
                // wrap. With nEndSeat 2 and nNowSeat 15, vRe is 18, the distance is 3, and the
                // extra wait is 0.1 + 1 × 0.05 = 0.15 s.
                int vRe = nEndSeat;
                if (vRe < 4)
                {
                    vRe += 16;
                }

                // Within four slots of the target, each step waits longer, up to 0.3 s when the
                // highlight is on the target.
                if (vRe - nNowSeat <= 4)
                {
                    yield return new WaitForSeconds(0.1f + (4 - (vRe - nNowSeat)) * 0.05f);
                }

                // On reaching the target slot it stays highlighted, and ShowTreasureShowUI opens
                // the result after 0.7 s.
                if (nEndItemId == vThisTab.ItemIDList[nNowSeat])
                {
                    int nLastSeat = nNowSeat - 1;
                    if (nLastSeat == -1)
                    {
                        nLastSeat = m_ItemList.transform.childCount - 1;
                    }
                    CItem vItem = new CItem();
                    vItem.ItemId = vThisTab.ItemIDList[nNowSeat];
                    vItem.ItemCount = vThisTab.ItemNumList[nNowSeat];
                    m_ItemList.transform.Find(nLastSeat+"/Select").gameObject.SetActive(false);
                    m_ItemList.transform.Find(nNowSeat+"/Select").gameObject.SetActive(true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                    AddAndProcessCoroutine(ShowTreasureShowUI());
                    break;
                }
                else
                {
                    int nLastSeat = nNowSeat - 1;
                    if (nLastSeat == -1)
                    {
                        nLastSeat = m_ItemList.transform.childCount - 1;
                    }
                    m_ItemList.transform.Find(nLastSeat + "/Select").gameObject.SetActive(false);
                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                    nNowSeat++;
                    nNowSeat %= m_ItemList.transform.childCount;
                }
            }
        }
        // Runs after a normal stop and after an IsStop exit, unlocking the draw buttons.
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
        m_FiftyMask.SetActive(false);
    }
    public void OnClickOne(GameObject vObj)
    {
        // The draw size is sent only as the request type, 14, 13 or 12; the spin starts later,
        // when Event_TreasureItemSelect reaches SelectItem.
        IsStop = false;
        CG_Level2PwdShow vAsk = new CG_Level2PwdShow();
        vAsk.type = 14;
        NetworkSystem.Instance.SendMessage(vAsk);
    }
    public void OnClickTen(GameObject vObj)
    {
        IsStop = false;
        CG_Level2PwdShow vAsk = new CG_Level2PwdShow();
        vAsk.type = 13;
        NetworkSystem.Instance.SendMessage(vAsk);
    }
    public void OnClickFifty(GameObject vObj)
    {
        IsStop = false;
        CG_Level2PwdShow vAsk = new CG_Level2PwdShow();
        vAsk.type = 12;
        NetworkSystem.Instance.SendMessage(vAsk);
    }

    public void OnClickShowItem(GameObject vObj)
    {
        // Stops the spin on its next step and opens the result at once with whatever SelectItem
        // stored.
        IsStop = true;
        UIManager.ShowUI(251, UpdateShowPanel);
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
        m_FiftyMask.SetActive(false);
    }

    public IEnumerator ShowTreasureShowUI()
    {
        // The delay lets the final highlight show before it is cleared and the result UI opens.
        yield return new WaitForSeconds(0.7f);
        m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
        UIManager.ShowUI(251, UpdateShowPanel);
    }

    private void UpdateShowPanel(bool bSuccess, object[] param)
    {
        UpdateCountShow();
        // Lists come from the pool, are cleared before use, and are passed with the event, so the
        // result panel reads them there.
        List<CItem> vList = MyListPool<CItem>.Get();
        vList.Clear();
        vList.Add(vShowItem);
        List<int> vIntList = MyListPool<int>.Get();
        vIntList.Add(nStarNum);

        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vList, vIntList, nAddTreasureMoney, nAddRuneMoney,m_TreasureValueInt,0);


    }

    public void OnClickOk(object param)
    {
        CG_TreasureItem_Ask vAsk = new CG_TreasureItem_Ask();
        // param must box an int, or the cast throws.
        vAsk.Type = (int)param;
        NetworkSystem.Instance.SendMessage(vAsk);
        GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = false;
    }

    public void PlayEffect()
    {
        // An effect is only created into an empty container, so repeated Init calls do not stack
        // copies.
        if (m_PlayEffect1.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_01", m_PlayEffect1, 0, "BG_FirstEffect");
        }
        if (m_PlayEffect2.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_01", m_PlayEffect2, 0, "BG_FirstEffect");
        }
    }
}
