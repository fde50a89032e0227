/*
 * Runs the prayer-draw activity window. Awake sends an ActivityPray request for the configured
 * activity, wires the UI, and registers for draw, record and point events. It then picks the
 * Tab_ActivityPray row matching the activity id and world level. That row drives the six reward
 * grids, the cost displays and every draw; with no match, draw and help clicks stop after their
 * sound. Each draw compares the backpack count of the cost item with the draw size and asks for
 * confirmation with a shortfall price unless IsOption is set. It then sends through
 * ActivityPrayData, and multi-draw results open screen 807.
 */
using Games.Item;
using UnityEngine;
using System;
using System.Collections.Generic;
using Garrevex;

public class ActivityPrayUILogic : ComponentBase
{
    UIGrid m_ItemGrid1;
    UIGrid m_ItemGrid2;
    UIGrid m_ItemGrid3;
    UIGrid m_ItemGrid4;
    UIGrid m_ItemGrid5;
    UIGrid m_ItemGrid6;
    GameObject m_ItemInfo;
    UIScrollView m_RecordScrollView;
    UIGrid m_RecordGrid;
    GameObject m_RecordInfo;
    GameObject m_ComBtnParent;
    GameObject m_HuiBtnParent;
    GameObject m_ChangeRedPoint;
    UIItemCtrl m_OneNeedItem;
    UIItemCtrl m_TenNeedItem;
    UIItemCtrl m_FiftyNeedItem;
    UILabel m_TimeLable;
    UILabel m_MyCoinValue;
    UILabel m_OneDrawMoney;
    UILabel m_TenDrawMoney;
    UILabel m_OneBtnLabel;
    UILabel m_TenBtnLabel;
    UILabel m_FiftyDrawMoney;
    UILabel m_FiftyBtnLabel;
    /// <summary>
    /// Read through on each access, so the panel always sees the current object on PlayerDataPool.
    /// </summary>
    private ActivityPrayData ActivityPrayData { 
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityPrayData;
        }
    }
    /// <summary>
    /// Computed once from Utils.GetBitNumOfItemShowTypeList(20100) and passed with the cost item to
    /// each ChangeItem call in UpdateCostItemCount.
    /// </summary>
    private int m_BitNum;
    private int m_CurActivityID;
    private Tab_ActivityPray m_CurPrayConfig;
    /// <summary>
    /// Draw sizes for the larger and ten-draw buttons, read from UITool in OnInitData. Both stay 0
    /// when no config row matches.
    /// </summary>
    private int m_MoreTimes;
    private int m_TenTimes;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(20100);
        m_CurActivityID = GameManager.gameManager.ServerCfg.ActivityPrayActivityId;
        // Action 0 with the server's configured activity id is sent before any UI wiring in this
        // method.
        CG_ActivityPray_Ask msg = new CG_ActivityPray_Ask();
        msg.Action = 0;
        msg.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(msg);
        InitInspector();
        // OnEnable is called directly so the four event handlers are registered. OnDestroy calls
        // OnDisable to remove them again.
        OnEnable();
        OnInitData();
        // Called again here because OnInitData returns before its own call when no config row
        // matches.
        CheckChangeRedPoint();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        // Fired with true on open; OnCloseBtnClick fires the same event with false.
        CEventManager.Instance.FireEvent(EEventType.Event_StopAllProperty, true);
    }

    void InitInspector()
    {
        AttributeList list = GetAttrList();
        List<GameObject> lstobj = list.m_lstGameObj;
        m_ItemGrid1 = lstobj[0].GetComponent<UIGrid>();
        m_ItemGrid2 = lstobj[1].GetComponent<UIGrid>();
        m_ItemGrid3 = lstobj[2].GetComponent<UIGrid>();
        m_ItemGrid4 = lstobj[3].GetComponent<UIGrid>();
        m_ItemGrid5 = lstobj[4].GetComponent<UIGrid>();
        m_ItemGrid6 = lstobj[5].GetComponent<UIGrid>();
        m_ItemInfo = lstobj[6];
        m_RecordScrollView = lstobj[7].GetComponent<UIScrollView>();
        m_RecordGrid = lstobj[8].GetComponent<UIGrid>();
        m_RecordInfo = lstobj[9];
        m_ComBtnParent = lstobj[10];
        m_HuiBtnParent = lstobj[11];
        m_ChangeRedPoint = lstobj[12];
        m_OneNeedItem = CheckAndAddComp<UIItemCtrl>(lstobj[13]);
        m_TenNeedItem = CheckAndAddComp<UIItemCtrl>(lstobj[14]);
        m_FiftyNeedItem = CheckAndAddComp<UIItemCtrl>(lstobj[15]);

        List<UILabel> lstLable = list.m_lstLabel;
        m_TimeLable = lstLable[0];
        m_MyCoinValue = lstLable[1];
        m_OneDrawMoney = lstLable[2];
        m_TenDrawMoney = lstLable[3];
        m_OneBtnLabel = lstLable[4];
        m_TenBtnLabel = lstLable[5];
        m_FiftyDrawMoney = lstLable[6];
        m_FiftyBtnLabel = lstLable[7];

        List<UIButton> lstBtn = list.m_lstUIButton;
        lstBtn[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        lstBtn[1].onClick.Add(new EventDelegate(OnHelpClick));
        lstBtn[2].onClick.Add(new EventDelegate(OnOneDrawBtnClick));
        lstBtn[3].onClick.Add(new EventDelegate(OnTenDrawBtnClick));
        lstBtn[4].onClick.Add(new EventDelegate(OnChangeBtnClick));
        lstBtn[5].onClick.Add(new EventDelegate(OnClickMask));
        lstBtn[6].onClick.Add(new EventDelegate(OnFiftyDrawBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityPrayRecordUpdate, UpdateRecordList);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_ActivityPrayDrawOne, UpdateOneByMessage);
        CEventManager.Instance.RegisterEvent<List<CItem>>(EEventType.Event_ActivityPrayDrawTen, UpdateTenByMessage);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateActivityPrayPoint, UpdateMyCoinValue);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityPrayRecordUpdate, UpdateRecordList);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_ActivityPrayDrawOne, UpdateOneByMessage);
        CEventManager.Instance.UnRegisterEvent<List<CItem>>(EEventType.Event_ActivityPrayDrawTen, UpdateTenByMessage);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateActivityPrayPoint, UpdateMyCoinValue);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Seconds component of the last remaining time shown. The starting value of -1 forces the
    /// first tick to write the label.
    /// </summary>
    int nTime1 = -1;
    public void CountDown()
    {
        DateTime endTime1 = GameManager.gameManager.ServerCfg.ActivityPrayEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime < endTime1)
        {
            TimeSpan ts1 = endTime1 - curTime;
            // The label is rebuilt only when the seconds field changes. For example, 1 day 2 h 3
            // min 4 s is written as each number followed by its Utils unit string; when Days is 0,
            // the day part is left out.
            if (nTime1 != ts1.Seconds)
            {
                nTime1 = ts1.Seconds;
                if (ts1.Days == 0)
                {
                    m_TimeLable.text = ts1.Hours.ToString() + Utils.Hour + ts1.Minutes.ToString() + Utils.Minute + ts1.Seconds.ToString() + Utils.Second;
                }
                else
                {
                    m_TimeLable.text = ts1.Days.ToString() + Utils.Day + ts1.Hours.ToString() + Utils.Hour + ts1.Minutes.ToString() + Utils.Minute + ts1.Seconds.ToString() + Utils.Second;
                }
            }
        }
        else
        {
            // Once the end time is reached, the label shows entry 1671001 on every tick.
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    void OnInitData()
    {
        int worldLevel = GameManager.gameManager.ServerCfg.ActivityPrayWorldLevel;

        List<Tab_ActivityPray> lstData = DataInstance<Tab_ActivityPray>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            Tab_ActivityPray configData = lstData[i];
            // The first row in table order wins. Both world-level bounds are inclusive, so level
            // 60 matches a row with min 40 and max 60.
            if (configData.TriggerId == m_CurActivityID && configData.WorldLvMin <= worldLevel && worldLevel <= configData.WorldLvMax)
            {
                m_CurPrayConfig = configData;
                break;
            }
        }
        if (m_CurPrayConfig == null)
        {
            return;
        }

        m_MoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();
        // The ten-draw and larger-draw labels both format entry 30211014 with their draw count
        // from UITool.
        UIManager.SetLabel(m_OneBtnLabel, StrDictionary.GetClientDictionaryString(m_CurPrayConfig.ButtonOnce));
        UIManager.SetLabel(m_TenBtnLabel, StrDictionary.GetClientDictionaryString(30211014, m_TenTimes));
        UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString(30211014, m_MoreTimes));
        InitItemList();
        UpdateCostItemCount();
        UpdateMyCoinValue();
        CheckChangeRedPoint();
    }


    void InitItemList()
    {
        if (m_CurPrayConfig == null)
        {
            return;
        }
        // ShowItem points to a Tab_ActivityPrayShow row whose six id/count list pairs fill the six
        // grids in order.
        Tab_ActivityPrayShow data = DataInstance<Tab_ActivityPrayShow>.Instance.GetDataById(m_CurPrayConfig.ShowItem);
        if (data == null)
        {
            return;
        }
        CreateItemInfo(data.FirstRowIDList, data.FirstRowNumList, m_ItemGrid1);
        CreateItemInfo(data.SecondRowIDList, data.SecondRowNumList, m_ItemGrid2);
        CreateItemInfo(data.ThirdRowIDList, data.ThirdRowNumList, m_ItemGrid3);
        CreateItemInfo(data.FourRowIDList, data.FourRowNumList, m_ItemGrid4);
        CreateItemInfo(data.FiveRowIDList, data.FiveRowNumList, m_ItemGrid5);
        CreateItemInfo(data.SixRowIDList, data.SixRowNumList, m_ItemGrid6);
    }
    /// <summary>
    /// Fills vGrid with one item cell per valid id/count pair, reusing existing children by index
    /// and hiding any left over. vNumList must be at least as long as vIDList.
    /// </summary>
    void CreateItemInfo(List<int> vIDList, List<int> vNumList, UIGrid vGrid)
    {
        int count = 0;
        GameObject go;
        for (int i = 0; i < vIDList.Count; i++)
        {
            int id = vIDList[i];
            int num = vNumList[i];
            // Pairs with a negative id or a count of 0 or less take no slot. For example, ids
            // [5,-1,7] with counts [1,1,0] show only item 5 and hide every child from index 1 on.
            if (id >= 0 && num > 0)
            {
                go = UITool.GetOrCreateGo(count, vGrid.transform, m_ItemInfo);
                go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
                CItem cItem = new CItem();
                cItem.ItemId = id;
                cItem.ItemCount = num;
                itemCtrl.ChangeItem(cItem);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                count++;
            }    
        }

        UITool.SetChildActiveFalse(count, vGrid.transform);
        vGrid.Reposition();
    }

    void UpdateRecordList()
    {
        // Runs on Event_ActivityPrayRecordUpdate and rebuilds the list from
        // ActivityPrayData.RecordData each time.
        WELTATROPrayRecordData recordData = ActivityPrayData.RecordData;
        if (recordData == null)
        {
            return;
        }
        int count = 0;
        GameObject recordGo;
        for (int i = 0; i < recordData.RecordList.Count; i++ )
        {
            WELTATROPrayRecordUnit recordUnit = recordData.RecordList[i];
            if (recordUnit == null)
            {
                continue;
            }
            recordGo = UITool.GetOrCreateGo(count, m_RecordGrid.transform, m_RecordInfo);
            Tab_CommonItem column = DataInstance<Tab_CommonItem>.Instance.GetDataById(recordUnit.ItemId);
            // When the item row is missing, count does not advance, so the next record reuses and
            // overwrites the same child.
            if (column == null)
            {
                continue;
            }
            // Each line formats entry 30211001 with the player name and the item name.
            string str = StrDictionary.GetClientDictionaryString(30211001, recordUnit.UserName, column.Name);
            UIManager.SetLabel(recordGo.GetComponent<UILabel>(), str);
            count++;
        }
        UITool.SetChildActiveFalse(count, m_RecordGrid.transform);
        m_RecordGrid.Reposition();
    }

    void UpdateCostItemCount()
    {
        if (m_CurPrayConfig == null)
        {
            return;
        }
        // All three cost displays share one CItem holding the current backpack count. Only their
        // need counts differ: 1, m_TenTimes and m_MoreTimes.
        int itemId = m_CurPrayConfig.CostItem;
        int drawMoneyCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        CItem cItem = new CItem();
        cItem.ItemId = itemId;
        cItem.ItemCount = drawMoneyCount;
        m_OneNeedItem.SetNeedCount(1);
        m_OneNeedItem.ChangeItem(cItem, m_BitNum);
        m_OneNeedItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        m_TenNeedItem.SetNeedCount(m_TenTimes);
        m_TenNeedItem.ChangeItem(cItem, m_BitNum);
        m_TenNeedItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        m_FiftyNeedItem.SetNeedCount(m_MoreTimes);
        m_FiftyNeedItem.ChangeItem(cItem, m_BitNum);
        m_FiftyNeedItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        //不足显示ui，足够隐藏ui
        int drawCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        // Price labels show only on a shortfall, priced as PrayPrice times the missing items.
        // Example: PrayPrice 20, ten-draw size 10 and 3 held gives 20 * (10 - 3) = 140. The
        // one-draw label shows PrayPrice alone, since it appears only when 0 are held.
        m_OneDrawMoney.gameObject.SetActive(drawCount < 1);
        m_TenDrawMoney.gameObject.SetActive(drawCount < m_TenTimes);

        if (drawCount < 1)
        {
            UIManager.SetLabel(m_OneDrawMoney, m_CurPrayConfig.PrayPrice.ToString());
        }
        if (drawCount < m_TenTimes)
        {
            UIManager.SetLabel(m_TenDrawMoney, (m_CurPrayConfig.PrayPrice * (m_TenTimes - drawCount)).ToString());
        }

        m_FiftyDrawMoney.gameObject.SetActive(drawCount < m_MoreTimes);
        if (drawCount < m_MoreTimes)
        {
            UIManager.SetLabel(m_FiftyDrawMoney, (m_CurPrayConfig.PrayPrice * (m_MoreTimes - drawCount)).ToString());
        }
    }

    void UpdateMyCoinValue()
    {
        // Also runs on Event_UpdateActivityPrayPoint, so the pray-point total follows server
        // updates.
        int count = GameManager.gameManager.PlayerDataPool.Money.GetMoney_PrayPoint();
        UIManager.SetLabel(m_MyCoinValue, count.ToString());
    }

    /// <summary>
    /// The drawn item is ignored; this handler only refreshes the cost displays.
    /// </summary>
    void UpdateOneByMessage(CItem item)
    {
        UpdateCostItemCount();
    }

    /// <summary>
    /// Handles both multi-draw sizes, because the ten-draw and larger-draw buttons both send
    /// through SendTenDrawMessage.
    /// </summary>
    void UpdateTenByMessage(List<CItem> nRoll)
    {
        UpdateCostItemCount();
        // The results event is fired from the ShowUI(807) callback rather than right away. hotList
        // holds one 0 per rolled item.
        UIManager.ShowUI(807, (bool bSync, object[] vPrama) =>
        {
            List<int> hotList = new List<int>();
            for (int i = 0; i < nRoll.Count; i++)
            {
                hotList.Add(0);
            }
            // The score counts the rolled items, so the larger draw (same draw message) scores its
            // own count, as the handler does with screen 807 open.
            int score = m_CurPrayConfig.PrayScore * nRoll.Count;
            CEventManager.Instance.FireEvent(EEventType.Event_InitActivityPrayShowPanel, nRoll, hotList, score, false);
        });
    }

    void CheckChangeRedPoint()
    {
        // m_ChangeRedPoint is shown exactly when ActivityPrayData.CheckChangeShopRedPoint returns
        // true.
        bool isShow = ActivityPrayData.CheckChangeShopRedPoint();
        m_ChangeRedPoint.SetActive(isShow);
    }


    void OnOneDrawBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurPrayConfig == null)
        {
            return;
        }
        int itemId = m_CurPrayConfig.CostItem;
        int drawCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        // The prompt appears only when the cost item is short and IsOption is false; otherwise the
        // draw is sent at once. The box gets OneOptionOkClick as its callback and the text of
        // entry 2471 as its option.
        if (drawCount < 1 && ActivityPrayData.IsOption == false)
        {
            string message = StrDictionary.GetClientDictionaryString(30211003, m_CurPrayConfig.PrayPrice);
            string option = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(message, null, OneOptionOkClick, null, option);
            return;
        }
        OneOptionOkClick(true);
    }

    /// <summary>
    /// A non-null param is converted to bool and stored in IsOption. Once it is true, every draw
    /// button skips the shortfall prompt.
    /// </summary>
    void OneOptionOkClick(object param)
    {
        if (param != null)
        {
            ActivityPrayData.IsOption = Convert.ToBoolean(param);
        }
        ActivityPrayData.SendOneDrawMessage();
    }

    void OnTenDrawBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurPrayConfig == null)
        {
            return;
        }
        int tenTimes = m_TenTimes;
        int itemId = m_CurPrayConfig.CostItem;
        int drawCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        // The prompt price is PrayPrice * (tenTimes - drawCount), the same sum UpdateCostItemCount
        // shows on m_TenDrawMoney.
        if (drawCount < tenTimes && ActivityPrayData.IsOption == false)
        {
            string message = StrDictionary.GetClientDictionaryString(30211003, m_CurPrayConfig.PrayPrice * (tenTimes - drawCount));
            string option = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(message, null, TenOptionOkClick, null, option);
            return;
        }
        TenOptionOkClick(true);
    }

    void TenOptionOkClick(object param)
    {
        if (param != null)
        {
            ActivityPrayData.IsOption = Convert.ToBoolean(param);
        }
        ActivityPrayData.SendTenDrawMessage(m_TenTimes);
    }

    void OnFiftyDrawBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurPrayConfig == null)
        {
            return;
        }
        // The larger draw has an extra UITool.CanDrawFifty check. When it fails, tip 3112 shows
        // and nothing is sent.
        if (!UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }
        int itemId = m_CurPrayConfig.CostItem;
        int drawCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        if (drawCount < m_MoreTimes && ActivityPrayData.IsOption == false)
        {
            string message = StrDictionary.GetClientDictionaryString(30211003, m_CurPrayConfig.PrayPrice * (m_MoreTimes - drawCount));
            string option = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(message, null, FiftyOptionOkClick, null, option);
            return;
        }
        FiftyOptionOkClick(true);
    }

    void FiftyOptionOkClick(object param)
    {
        if (param != null)
        {
            ActivityPrayData.IsOption = Convert.ToBoolean(param);
        }
        // The larger draw goes through the same ten-draw message, with m_MoreTimes as the count.
        ActivityPrayData.SendTenDrawMessage(m_MoreTimes);
    }

    void OnClickMask()
    {
    }

    void OnChangeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(808);
    }

    void OnHelpClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurPrayConfig == null)
        {
            return;
        }
        // The dictionary text holds line breaks as a backslash followed by n. They are turned into
        // real newlines before display.
        string text = StrDictionary.GetClientDictionaryString(m_CurPrayConfig.ProbailityDisplay).Replace("\\n", "\n");
        string title = StrDictionary.GetClientDictionaryString(30211013);
        HelpTipsUI.OpenWaitBox(text, title);
    }

    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Undoes the StopAllProperty event fired with true in Awake, then closes UI 806.
        CEventManager.Instance.FireEvent(EEventType.Event_StopAllProperty, false);
        UIManager.CloseUI(806);
    }

}
