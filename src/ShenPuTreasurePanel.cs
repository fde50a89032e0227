/*
 * Runs a lottery-style draw panel: it lays out reward slots from the Tab_HunJiangXunBao row for
 * the current page, shows ticket counts, prices, a progress bar and a free-draw countdown, and
 * sends draw requests to the server. OnClickOne and OnClickTen may first ask for confirmation,
 * then reach OnClickOk, which sends CG_HunJiangXunBao_Ask. Results come back as events:
 * Event_ShowHunJiangXunBaoItem starts the spinning highlight in TreasureItemEff, which ends by
 * opening UI 251 with the won item, while Event_ShowTreasureShowPanel hands a whole item list to
 * that UI. ThisItemIdList and ThisItemNumList, filled by InitItemList, give the slot order that
 * the spin, the end-seat lookup and the result lists all index into.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ShenPuTreasurePanel : ComponentBase
{
    public GameObject m_ItemList; //奖励列表
    public UILabel m_TreasureValue; //寻宝值
    public GameObject m_PlayEffect1; //特效1
    public GameObject m_PlayEffect2; //特效2
    public GameObject m_PlayEffect3; //特效3
    public GameObject m_OneMask; //点击单抽遮罩
    public GameObject m_TenMask; //点击十连抽遮罩
    public UILabel m_CountLabel; //道具数量
    private UILabel m_JiFenValue; //积分兑换数量
    private int nEndItemId = 0; //最终序号id
    /// <summary>
    /// Random source for the lap count in PlayItemEffect.
    /// </summary>
    private System.Random example = new System.Random();

    /// <summary>
    /// Lap limit for TreasureItemEff, set by PlayItemEffect before each spin.
    /// </summary>
    private int nNum;
    /// <summary>
    /// Seat currently lit by the spin; it wraps modulo the child count of m_ItemList, so seat 0
    /// marks the start of a new lap.
    /// </summary>
    private int nNowSeat = 0;
    private int nStarNum = 0;

    private int nEndSeatIndex = 0; //最终序列所在序号
    /// <summary>
    /// Seat of the won item, recorded while the fast laps pass it; the slow lap uses it to stretch
    /// the last steps.
    /// </summary>
    private int nEndSeat = 0;
    /// <summary>
    /// Set by OnClickShowItem to cut a running spin short; cleared by PlayItemEffect and
    /// OnClickOne.
    /// </summary>
    private bool IsStop = false;
    private CItem vShowItem = new CItem();
    private const int TreasureItemId = 1000040;
    private int nAddTreasureMoney = 0;
    private int nAddRuneMoney = 0;

    /// <summary>
    /// Last treasure value read by SetXunBaoValue; UpdateShowPanel forwards it to the result UI.
    /// </summary>
    private int m_TreasureValueInt;
    private int m_BitNum;

    public StarSoulData HunJiangdata
    {
        get { return GameManager.gameManager.PlayerDataPool.StarSoulData; }
    } 

    /// <summary>
    /// End of the free-draw cooldown, set in UpdateFreeCount and counted down in Update.
    /// </summary>
    private DateTime vThisEndTime;
    /// <summary>
    /// Seconds component drawn last, so Update only rewrites the label when it changes; -1 forces
    /// the first redraw.
    /// </summary>
    private int nTime1 = -1;
    private UILabel m_FreeCountDownLbl;
    private UILabel m_FreeCountDownLbl2;
    private UILabel m_OneLabel;
    private UILabel m_TenLabel;
    private GameObject m_ButtonRedPoint;
    private GameObject m_TenRedPoint;
    /// <summary>
    /// Page whose Tab_HunJiangXunBao row the panel shows; set in InitVariable and used for every
    /// table lookup, label choice and draw request.
    /// </summary>
    private EHunJiangXunBaoPage PageId;
    private List<int> ThisItemIdList;
    private List<int> ThisItemNumList;

    private UISlider slider;
    private UILabel sliderProgress;
    private GameObject sliderEffect;
    private GameObject oneBtnSpMoney;
    private GameObject oneBtnSpTicket;
    private GameObject tenBtnSpMoney;
    private GameObject tenBtnSpTicket;
    private UILabel m_money1;
    private UILabel m_money2;

    /// <summary>
    /// Binds widgets by position in the attribute lists, so the indices must follow the prefab's
    /// list order. The button handlers go on each mask's "Bg" sibling, while the masks themselves
    /// skip the spin when clicked.
    /// </summary>
    private void InitInspector()
    {
        // Display bit count handed to every UIItemCtrl.ChangeItem call in InitItemList.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6309);

        AttributeList vAttr = GetAttrList();
        var gameObjs = vAttr.m_lstGameObj;
        m_ItemList = gameObjs[0];
        m_TreasureValue = gameObjs[1].GetComponent<UILabel>();
        m_PlayEffect1 = gameObjs[2];
        m_PlayEffect2 = gameObjs[3];
        m_PlayEffect3 = gameObjs[4];

        m_OneMask = gameObjs[5];
        m_TenMask = gameObjs[6];

        m_ButtonRedPoint = gameObjs[7];

        slider = gameObjs[8].GetComponent<UISlider>();

        oneBtnSpMoney = gameObjs[9];
        oneBtnSpTicket = gameObjs[10];
        tenBtnSpMoney = gameObjs[11];
        tenBtnSpTicket = gameObjs[12];

        sliderEffect = gameObjs[13];
        m_TenRedPoint = gameObjs[14];

        m_CountLabel = vAttr.m_lstLabel[0];
        m_OneLabel = vAttr.m_lstLabel[1];
        m_TenLabel = vAttr.m_lstLabel[2];
        m_FreeCountDownLbl = vAttr.m_lstLabel[3];
        sliderProgress = vAttr.m_lstLabel[4];
        m_money1 = vAttr.m_lstLabel[5];
        m_money2 = vAttr.m_lstLabel[6];
        m_FreeCountDownLbl2 = vAttr.m_lstLabel[7];
        m_JiFenValue = vAttr.m_lstLabel[8];

        // The draw buttons are the masks' "Bg" siblings. Clicking a mask while it is active
        // (during a spin) opens the result at once.
        UIEventListener.Get(m_OneMask.transform.parent.Find("Bg").gameObject).onClick = OnClickOne;
        UIEventListener.Get(m_OneMask).onClick = OnClickShowItem;
        UIEventListener.Get(m_TenMask.transform.parent.Find("Bg").gameObject).onClick = OnClickTen;
        UIEventListener.Get(m_TenMask).onClick = OnClickShowItem;
    }

    /// <summary>
    /// Order matters: InitVariable creates the item lists and sets PageId, and InitInspector binds
    /// the labels, before OnEnable and Init read them.
    /// </summary>
    public override void Awake()
    {
        InitVariable();
        InitInspector();
        // Called directly so the event handlers are registered and OnShow has run before Init
        // draws the panel.
        OnEnable();
        Init();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitVariable()
    {
        nEndSeat = 0;
        nEndSeatIndex = 0;
        PageId = EHunJiangXunBaoPage.Type_Normal;
        IsStop = false;
        ThisItemIdList = new List<int>();
        ThisItemNumList = new List<int>();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);

        // Each RegisterEvent here has a matching UnRegisterEvent in OnDisable with the same type
        // arguments and delegate; change both together.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_ShowHunJiangXunBaoItem, PlayItemEffect);
        CEventManager.Instance.RegisterEvent<List<CItem>, int, int, int>(EEventType.Event_ShowTreasureShowPanel,
            ShowTreasureShowPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureValue, SetXunBaoValue);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHunJiangXunBaoFreeCount, UpdateFreeCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureMoney, UpdateJiFenMoney);

        OnShow();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_ShowHunJiangXunBaoItem, PlayItemEffect);
        CEventManager.Instance.UnRegisterEvent<List<CItem>, int, int, int>(EEventType.Event_ShowTreasureShowPanel,
            ShowTreasureShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureValue, SetXunBaoValue);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowHunJiangXunBaoFreeCount, UpdateFreeCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureMoney, UpdateJiFenMoney);

        // On leave, every slot's Select marker is switched off so no highlight remains from a
        // spin.
        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        for (int i = 0; i < vHunJiangXunBaoTab.ItemIDList.Count; i++)
        {
            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(false);
        }
    }

    public override void OnDestroy()
    {
        // Unregisters the event handlers so a destroyed panel no longer receives events.
        OnDisable();
    }

    public void OnShow()
    {
        UpdateFreeCount();

        // Stores the page in the shared player data before asking the server to open the shop
        // panel.
        GameManager.gameManager.PlayerDataPool.HunJiangXunBaoPage = (int) PageId;
        CG_OpenTreasureShopPanel_Ask vMsg = new CG_OpenTreasureShopPanel_Ask();
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    private void Init()
    {
        UpdateCountShow();
        SetXunBaoValue();
        InitMoneyShow();
        UpdateFreeCount();

        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        // Slot content comes from the page row; with no row the slots keep their prefab state.
        InitItemList(vHunJiangXunBaoTab.ItemIDList, vHunJiangXunBaoTab.ItemNumList);
    }

    private void InitItemList(List<int> ItemId, List<int> ItemNum)
    {
        // Copies the table lists, so later index lookups in PlayItemEffect, TreasureItemEff and
        // UpdateShowPanel match the slot order.
        ThisItemIdList.Clear();
        ThisItemIdList.AddRange(ItemId);
        ThisItemNumList.Clear();
        ThisItemNumList.AddRange(ItemNum);
        for (int index = 0; index < ItemId.Count; index++)
        {
            // Star count stays 0 for items with no Tab_EquipAttr row.
            int nStar = 0;
            Tab_EquipAttr vTab_EquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(ItemId[index]);
            if (vTab_EquipAttr != null)
            {
                nStar = vTab_EquipAttr.StarCount;
            }

            CItem vItem = new CItem();
            vItem.ItemId = ItemId[index];
            vItem.StartCount = nStar;
            vItem.ItemCount = ItemNum[index];

            Tab_CommonItem vItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId[index]);
            // A missing Tab_CommonItem row stops the whole method, so later slots stay unfilled
            // and PlayEffect is not reached.
            if (vItemTab == null)
            {
                return;
            }

            // Slots 0 to 2 nest their item widget under an extra "GameObject" child; every other
            // slot holds it directly.
            if (index == 0 || index == 1 || index == 2)
            {
                this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(index + "/GameObject/SquareItemBig").gameObject,
                    true, null).ChangeItem(vItem, m_BitNum);
                this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(index + "/GameObject/SquareItemBig").gameObject,
                    true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(index + "/SquareItemBig").gameObject, true, null)
                    .ChangeItem(vItem, m_BitNum);
                this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(index + "/SquareItemBig").gameObject, true, null)
                    .SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            GameObject vObj = m_ItemList.transform.Find(index + "/Select").gameObject;
            // The selection effect is created only once per slot, when Select has no child yet, so
            // repeated Init calls add no copies.
            if (vObj.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_04", vObj, 0, "BG_FirstEffect", -1, null,
                    false);
            }

            // The name label gets a quality color prefix followed by the item name.
            string vColor = Utils.GetFellowNameColor(vItemTab.Quality);
            m_ItemList.transform.Find(index + "/Name").GetComponent<UILabel>().text = vColor + vItemTab.Name;
            m_ItemList.transform.Find(index + "/Select").gameObject.SetActive(false);
        }

        PlayEffect();
    }

    private void SetXunBaoValue()
    {
        m_TreasureValueInt = HunJiangdata.XunBaoValue;
        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        // Progress is value over HighTime: with a value of 30 and HighTime 100, the slider shows
        // 0.3 and the label "30/100". A HighTime of 0 with a value of 0 gives NaN, which is reset
        // to 0.
        float nMaxTime = vHunJiangXunBaoTab.HighTime;
        float nNow = m_TreasureValueInt / nMaxTime;
        if (float.IsNaN(nNow))
        {
            nNow = 0;
        }

        slider.value = nNow;

        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(m_TreasureValueInt);
        sb.Append("/");
        sb.Append(nMaxTime);
        string vValue = sb.ToString();
        MyStrBuilder.Recycle(sb);

        sliderProgress.text = vValue;
        // The slider effect shows only when some treasure value has been gathered.
        sliderEffect.SetActive(m_TreasureValueInt != 0);

        // Also refreshes the ticket count and button prices, since the value event can arrive
        // after a draw has used tickets.
        UpdateCountShow();
        
        InitMoneyShow();
    }

    /// <summary>
    /// Each button shows the ticket count if the backpack holds enough, otherwise the currency
    /// price for the draws the held tickets do not cover.
    /// </summary>
    private void InitMoneyShow()
    {
        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        Tab_ShopItem vTab_ShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vHunJiangXunBaoTab.ShopItemId);
        if (vTab_ShopItem == null)
        {
            return;
        }

        // Counts the shop row's ItemID in the backpack; this count picks which price sprite each
        // button shows.
        int nHaveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_ShopItem.ItemID);

        if (vTab_ShopItem == null)
        {
            return;
        }

        Tab_CommonItem vTab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab_ShopItem.ItemID);
        if (vTab_CommonItem == null)
        {
            return;
        }

        //一次消耗钱
        int OneCount = 1;
        // With at least one ticket the single button reads 1, meaning one ticket; otherwise it
        // shows PayGold.
        if (nHaveItemCount < 1)
        {
            OneCount = vTab_ShopItem.PayGold;
        }

        oneBtnSpMoney.SetActive(nHaveItemCount < 1);
        oneBtnSpTicket.SetActive(nHaveItemCount >= 1);


        //十连消耗钱
        int TenCount = 8;
        // Example: 5 tickets held and PayGold 100 show 300, meaning only the missing draws are
        // priced in currency.
        if (nHaveItemCount < 8)
        {
            TenCount = (8 - nHaveItemCount) * vTab_ShopItem.PayGold;
        }

        // The ten-draw button takes 8 tickets: from 8 held it shows the ticket sprite and the text
        // 8.
        tenBtnSpMoney.SetActive(nHaveItemCount < 8);
        tenBtnSpTicket.SetActive(nHaveItemCount >= 8);
        m_money1.text = OneCount.ToString();
        m_money2.text = TenCount.ToString();
    }

    public void UpdateCountShow()
    {
        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        // The count label tracks the table row's NeedItemId, which can differ from the shop row's
        // ItemID used for prices.
        int m_ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vHunJiangXunBaoTab.NeedItemId);
        m_CountLabel.text = m_ItemCount.ToString();
    }

    private void UpdateJiFenMoney()
    {
        // The points count also feeds the ten-draw red point, so it is refreshed here as well.
        m_JiFenValue.text = GameManager.gameManager.PlayerDataPool.XunBaoJifenCount.ToString();
        UpdateRedPoint();
    }

    public override void Update()
    {
        // The countdown runs only on the normal page and only while no free draw is available.
        if (PageId != EHunJiangXunBaoPage.Type_Normal)
        {
            return;
        }

        if (HunJiangdata.FreeCount >= 1)
        {
            return;
        }

        DateTime vNow = ServerTimeHelper.GetCurDateTime();
        TimeSpan vTimeSpan = vThisEndTime - vNow;
        // TimeSpan.Seconds is the 0 to 59 component, so the label changes at most once per second.
        if (nTime1 != vTimeSpan.Seconds)
        {
            nTime1 = vTimeSpan.Seconds;

            // From an hour up the label shows hours and minutes, below that minutes and seconds.
            // TimeSpan.Hours ignores whole days.
            if (vTimeSpan.Hours > 0)
            {
                m_FreeCountDownLbl.text =
                    StrDictionary.GetClientDictionaryString(5460, vTimeSpan.Hours.ToString("00"),
                        vTimeSpan.Minutes.ToString("00"));
            }
            else
            {
                m_FreeCountDownLbl.text =
                    StrDictionary.GetClientDictionaryString(5461, vTimeSpan.Minutes.ToString("00"),
                        vTimeSpan.Seconds.ToString("00"));
            }
        }
    }

    void UpdateFreeCount()
    {
        if (PageId == EHunJiangXunBaoPage.Type_Normal)
        {
            // Both countdown labels show only when no free draw remains.
            m_FreeCountDownLbl.gameObject.SetActive(HunJiangdata.FreeCount < 1);
            m_FreeCountDownLbl2.gameObject.SetActive(HunJiangdata.FreeCount < 1);

            if (HunJiangdata.FreeCount > 0)
            {
                m_OneLabel.text = StrDictionary.GetClientDictionaryString(5459, HunJiangdata.FreeCount);
            }
            else
            {
                m_OneLabel.text = StrDictionary.GetClientDictionaryString(5450);
            }
            // Without a free draw the single-draw label moves up 10 units, which leaves room for
            // the countdown labels.
            if (HunJiangdata.FreeCount < 1)
            {
                m_OneLabel.transform.localPosition = new Vector3(0, 10, 0);
            }
            else
            {
                m_OneLabel.transform.localPosition = Vector3.zero;
            }

            m_TenLabel.text = StrDictionary.GetClientDictionaryString(5451);
        }
        else
        {
            m_FreeCountDownLbl.gameObject.SetActive(false);
            m_FreeCountDownLbl2.gameObject.SetActive(false);

            m_OneLabel.text = StrDictionary.GetClientDictionaryString(5452);
            m_TenLabel.text = StrDictionary.GetClientDictionaryString(5453);
        }

        // LastFreeTime is read as DateTime ticks; the cooldown ends 8 hours after it.
        vThisEndTime = new DateTime(HunJiangdata.LastFreeTime).AddHours(8);
        UpdateRedPoint();
    }

    private void UpdateRedPoint()
    {
        if (PageId == EHunJiangXunBaoPage.Type_Normal)
        {
            // The single-draw red point follows the free count; the ten-draw point comes from
            // CheckShenPuXunBaoRedPoint_Ten.
            m_ButtonRedPoint.SetActive(HunJiangdata.FreeCount > 0);
            bool vFlag = CheckShenPuXunBaoRedPoint_Ten();
            m_TenRedPoint.SetActive(vFlag);
            return;
        }

        m_ButtonRedPoint.SetActive(false);
        m_TenRedPoint.SetActive(false);
    }

    /// <summary>
    /// Lights the ten-draw red point when 8 tickets are held, or when the points count covers all 8
    /// draws at PayGold.
    /// </summary>
    bool CheckShenPuXunBaoRedPoint_Ten()
    {
        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return false;
        }

        Tab_ShopItem vTab_ShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vHunJiangXunBaoTab.ShopItemId);
        if (vTab_ShopItem == null)
        {
            return false;
        }

        int nHaveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_ShopItem.ItemID);

        if (vTab_ShopItem == null)
        {
            return false;
        }

        int TenCount = 8;
        if (nHaveItemCount >= 8)
        {
            return true;
        }

        // The full 8 × PayGold is compared whatever tickets are held: with PayGold 100, 800 points
        // are needed.
        if (GameManager.Instance.PlayerDataPool.XunBaoJifenCount >= TenCount * vTab_ShopItem.PayGold)
        {
            return true;
        }

        return false;
    }

    private void PlayItemEffect(int EndItemId, int AddTreasureMoney)
    {
        // Event handler that resets the spin state before each new spin.
        nAddRuneMoney = 0;
        nAddTreasureMoney = AddTreasureMoney;
        IsStop = false;
        nNowSeat = 0;

        nEndItemId = EndItemId;
        // Random.Next(0, 1) returns 0 because its upper bound is exclusive, so nNum becomes 3.
        nNum = example.Next(0, 1);
        nNum += 3;
        // Finds the won item's slot; with duplicate ids the last match wins, and with no match
        // nEndSeatIndex keeps its previous value.
        for (int i = 0; i < ThisItemIdList.Count; i++)
        {
            if (ThisItemIdList[i] == EndItemId)
            {
                nEndSeatIndex = i;
            }
        }

        AddAndProcessCoroutine(TreasureItemEff());
    }

    /// <summary>
    /// Flashes each slot's Select marker in turn for 0.01 s.
    /// </summary>
    public IEnumerator InitItemSelect()
    {
        for (int i = 0; i < m_ItemList.transform.childCount; i++)
        {
            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(true);
            yield return new WaitForSeconds(0.01f);
            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(false);
        }
    }


    public IEnumerator TreasureItemEff()
    {
        // The masks cover the buttons during the spin; clicking them calls OnClickShowItem.
        m_OneMask.SetActive(true);
        m_TenMask.SetActive(true);
        // i counts laps: it rises each time the seat is back at 0. With nNum 3, laps 1 and 2 step
        // fast (nNum - i ≥ 1) and lap 3 steps slowly until the won seat is reached.
        for (int i = 0; i <= nNum;)
        {
            // IsStop is only checked between steps, so a stop takes effect after the current wait.
            if (IsStop)
            {
                break; //中断跳出去
            }

            // Seat 0 marks a new lap. If the slow lap wraps back to 0 without a match, i passes
            // nNum and the loop ends without opening the result UI.
            if (nNowSeat == 0)
            {
                i++;
            }

            if (nNum - i >= 1)
            {
                yield return new WaitForSeconds(0.05f);

                // Switching Select off before on re-enables the marker even when it is already
                // active.
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);

                GameManager.gameManager.SoundManager.PlaySoundEffect(22012);

                nNowSeat++;
                nNowSeat %= m_ItemList.transform.childCount;

                // Records the won seat as the fast laps pass it; the slow lap needs it to time the
                // slow-down.
                if ((nNowSeat >= 0 && nNowSeat < ThisItemIdList.Count) && nEndItemId == ThisItemIdList[nNowSeat])
                {
                    nEndSeat = nNowSeat;
                }
            }
            else
            {
                yield return new WaitForSeconds(0.1f);

                // End seats below 4 are raised by 14 so seats near the end of the ring still count
                // as close. An end seat of 2 becomes 16, so at seat 13 the distance is 3.
                int nRemainderNumber = nEndSeat;
                if (nRemainderNumber < 4)
                {
                    nRemainderNumber += 14;
                }

                // Within 4 seats of the end, each step waits an extra 0.1 + (4 − distance) × 0.05
                // s. A distance of 3 adds 0.15 s and a distance of 0 adds 0.3 s.
                if (nRemainderNumber - nNowSeat <= 4)
                {
                    yield return new WaitForSeconds(0.1f + (4 - (nRemainderNumber - nNowSeat)) * 0.05f);
                }

                // Stops on the first seat that holds the won item id and opens the result after
                // ShowTreasureShowUI's delay.
                if (nEndItemId == ThisItemIdList[nNowSeat])
                {
                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);

                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012);

                    AddAndProcessCoroutine(ShowTreasureShowUI());

                    break;
                }

                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);

                GameManager.gameManager.SoundManager.PlaySoundEffect(22012);

                nNowSeat++;
                nNowSeat %= m_ItemList.transform.childCount;
            }
        }

        // The masks come down however the loop ends, whether stopped, matched or out of laps.
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
    }

    /// <summary>
    /// Returns the first non-null row whose PageId matches, or null when none does; every caller
    /// bails out on null.
    /// </summary>
    private Tab_HunJiangXunBao GetCurHunJiangXunBaoTabByPage(int nPageId)
    {
        List<Tab_HunJiangXunBao> vAll = DataInstance<Tab_HunJiangXunBao>.Instance.ListData;
        Tab_HunJiangXunBao vHunJiangXunBaoTab = null;
        for (int i = 0; i < vAll.Count; i++)
        {
            Tab_HunJiangXunBao vData = vAll[i];
            if (vData == null)
            {
                continue;
            }

            if (vData.PageId == nPageId)
            {
                vHunJiangXunBaoTab = vData;
                break;
            }
        }

        return vHunJiangXunBaoTab;
    }

    public void OnClickOne(GameObject vObj)
    {
        // Clears any earlier stop request before a new draw starts.
        IsStop = false;

        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        Tab_ShopItem vTab_ShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vHunJiangXunBaoTab.ShopItemId);
        if (vTab_ShopItem == null)
        {
            return;
        }

        int nHaveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_ShopItem.ItemID);

        // True when no ticket is held, so the draw would cost PayGold.
        bool bFlag = nHaveItemCount < 1;
        if (PageId == EHunJiangXunBaoPage.Type_Normal)
        {
            // On the normal page a remaining free draw is requested at once, with no confirmation
            // and whatever tickets are held.
            if (HunJiangdata.FreeCount <= 0)
            {
                if (bFlag)
                {
                    string vAskText = StrDictionary.GetClientDictionaryString(5464, vTab_ShopItem.PayGold, 1);
                    MessageBoxLogic.OpenOKCancelBox(vAskText, null, OnClickOk, null, 1, null, NGUIText.Alignment.Left,
                        -1, -1, StrDictionary.GetClientDictionaryString(1990001),
                        StrDictionary.GetClientDictionaryString(1990002), null, null, null, -1);
                }
                else
                {
                    OnClickOk(1);
                }
            }
            else
            {
                OnClickOk(1);
            }
        }
        else
        {
            if (bFlag)
            {
                string vAskText = StrDictionary.GetClientDictionaryString(5465, vTab_ShopItem.PayGold, 1);
                MessageBoxLogic.OpenOKCancelBox(vAskText, null, OnClickOk, null, 1, null, NGUIText.Alignment.Left,
                    -1, -1, StrDictionary.GetClientDictionaryString(1990001),
                    StrDictionary.GetClientDictionaryString(1990002), null, null, null, -1);
                // Other pages also play a sound when the paid confirmation box opens.
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            }
            else
            {
                OnClickOk(1);
            }
        }
    }

    /// <summary>
    /// A ten-draw takes 8 tickets. Below that, the box asks to pay for the missing draws; with 3
    /// tickets and PayGold 50 it shows 250 for 5 draws.
    /// </summary>
    public void OnClickTen(GameObject vObj)
    {
        Tab_HunJiangXunBao vHunJiangXunBaoTab = GetCurHunJiangXunBaoTabByPage((int) PageId);
        if (vHunJiangXunBaoTab == null)
        {
            return;
        }

        Tab_ShopItem vTab_ShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vHunJiangXunBaoTab.ShopItemId);
        if (vTab_ShopItem == null)
        {
            return;
        }

        int nHaveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_ShopItem.ItemID);

        if (nHaveItemCount < 8) //弹出框提示
        {
            string vAskText;
            if (PageId == EHunJiangXunBaoPage.Type_Normal)
            {
                vAskText = StrDictionary.GetClientDictionaryString(5464, (8 - nHaveItemCount) * vTab_ShopItem.PayGold,
                    8 - nHaveItemCount);
            }
            else
            {
                vAskText = StrDictionary.GetClientDictionaryString(5465, (8 - nHaveItemCount) * vTab_ShopItem.PayGold,
                    8 - nHaveItemCount);
            }

            MessageBoxLogic.OpenOKCancelBox(vAskText, null, OnClickOk, null, 2, null, NGUIText.Alignment.Left,
                -1, -1, StrDictionary.GetClientDictionaryString(1990001),
                StrDictionary.GetClientDictionaryString(1990002), null, null, null, -1);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            // The value 2 reaches OnClickOk as the request type, as 1 does for the single draw.
            OnClickOk(2);
        }
    }

    /// <summary>
    /// Confirmation boxes call this with their stored parameter, so param must be a boxed int or
    /// the cast throws.
    /// </summary>
    public void OnClickOk(object param)
    {
        CG_HunJiangXunBao_Ask vMsg = new CG_HunJiangXunBao_Ask();
        vMsg.PageId = (int) PageId;
        vMsg.Type = (int) param;
        NetworkSystem.Instance.SendMessage(vMsg);

        // Clears the warehouse's sorted flag so the drawn items are sorted again there.
        GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = false;
    }

    /// <summary>
    /// Skips the rest of the spin and shows the result panel at once; the coroutine sees IsStop at
    /// its next step and lowers the masks.
    /// </summary>
    public void OnClickShowItem(GameObject vObj)
    {
        IsStop = true;
        UIManager.ShowUI(251, UpdateShowPanel);
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
    }

    /// <summary>
    /// Waits 0.7 s so the final highlight stays visible, then clears it and opens the result UI.
    /// </summary>
    public IEnumerator ShowTreasureShowUI()
    {
        yield return new WaitForSeconds(0.7f);
        m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
        UIManager.ShowUI(251, UpdateShowPanel);
    }

    /// <summary>
    /// Callback from opening UI 251 after a single spin; it builds a one-item result from the won
    /// slot.
    /// </summary>
    private void UpdateShowPanel(bool bSuccess, params object[] param)
    {
        UpdateCountShow();

        List<CItem> vItem = MyListPool<CItem>.Get();
        CItem vCItem = new CItem();
        // Uses the slot index found in PlayItemEffect, so ThisItemIdList must still hold the same
        // order.
        vCItem.ItemId = ThisItemIdList[nEndSeatIndex];
        vCItem.ItemCount = ThisItemNumList[nEndSeatIndex];
        vItem.Add(vCItem);

        List<int> vTypeList = MyListPool<int>.Get();
        // Type 1 marks the slot-0 reward and every other slot gets 0, the same rule
        // ShowTreasureShowPanel applies.
        vTypeList.Add(nEndSeatIndex == 0 ? 1 : 0);
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vItem, vTypeList, nAddTreasureMoney,
            nAddRuneMoney, m_TreasureValueInt, -1);
    }

    /// <summary>
    /// Creates the background effect once per anchor; anchors that already have a child are left
    /// alone.
    /// </summary>
    public void PlayEffect()
    {
        if (m_PlayEffect1.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_PlayEffect1, 0, "BG_FirstEffect", -1,
                null, false);
        }

        if (m_PlayEffect2.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_PlayEffect2, 0, "BG_FirstEffect", -1,
                null, false);
        }

        if (m_PlayEffect3.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_PlayEffect3, 0, "BG_FirstEffect", -1,
                null, false);
        }
    }

    /// <summary>
    /// Handles multi-item results. Each item gets type 1 when its id matches slot 0 of
    /// ThisItemIdList, otherwise 0, including ids missing from the slots.
    /// </summary>
    public void ShowTreasureShowPanel(List<CItem> Item, int nNum_1, int nNum_2, int treasureValue)
    {
        List<int> vTypeList = MyListPool<int>.Get();
        for (int i = 0; i < Item.Count; i++)
        {
            bool vFlag = false;
            for (int j = 0; j < ThisItemIdList.Count; j++)
            {
                if (ThisItemIdList[j] == Item[i].ItemId)
                {
                    vFlag = true;
                    vTypeList.Add(j == 0 ? 1 : 0);
                    break;
                }
            }

            if (!vFlag)
            {
                vTypeList.Add(0);
            }
        }

        // If UI 251 is already open the init event fires directly; otherwise the data rides along
        // with ShowUI and UpdateShowPanel_T fires it on open.
        var ui = UIManager.GetUIByUIInfo(251);
        if (ui != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, Item, vTypeList, nNum_1, nNum_2,
                treasureValue, -1);
        }
        else
        {
            // The argument order here must match the param indices cast in UpdateShowPanel_T.
            UIManager.ShowUI(251, UpdateShowPanel_T, Item, vTypeList, nNum_1, nNum_2, treasureValue,
                -1);
        }
    }

    /// <summary>
    /// Casts the forwarded ShowUI arguments back by position: item list, type list, three ints,
    /// then -1.
    /// </summary>
    private void UpdateShowPanel_T(bool bSuccess, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, (List<CItem>) param[0],
            (List<int>) param[1], (int) param[2], (int) param[3], (int) param[4], (int) param[5]);
    }
}
