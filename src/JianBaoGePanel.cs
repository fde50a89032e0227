/*
 * Drives a panel for a draw event: the left side shows a 3D preview model, progress toward the top
 * prize, a countdown and three draw options, and the right side shows the top prize and the reward
 * grid. The Tab_SYHJianBaoGe row is chosen by a mission-data value and looked up again in each
 * setup method and click handler, along with its Tab_ShopItem price. A draw button stores the draw
 * count in the static m_JianBaoNum and then either opens a confirm box or calls OnClickOK
 * directly, which sends CG_JianBaoGe_Ask with that count. OnEnable sends an info request and
 * subscribes to Event_JianBaoGe, which redraws both sides when it fires.
 */
using System;
using Garrevex;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games.FakeObject;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Every inspector field is filled by position from the attribute list in InitInspector, so the
/// prefab's list order must match the indices used there.
/// </summary>
public class JianBaoGePanel : ComponentBase
{
    #region Inspector属性
    UITexture m_FakeTexture;
    UILabel m_Time;
    UISlider m_Slider;
    GameObject m_Hit;
    UILabel m_Count;
    UILabel m_Tip;
    UILabel m_OneName;
    GameObject m_OneItem;
    UIItemCtrl m_OneItemCtrl;
    UILabel m_OneNum;
    GameObject m_OnePrice;
    UISprite m_OneType;
    UILabel m_OneCost;
    UILabel m_TenName;
    GameObject m_TenItem;
    UIItemCtrl m_TenItemCtrl;
    UILabel m_TenNum;
    GameObject m_TenPrice;
    UISprite m_TenType;
    UILabel m_TenCost;
    UILabel m_FiftyBtnLabel;
    GameObject m_FiftyCostItem;
    UIItemCtrl m_FiftyCostItemCtrl;
    UILabel m_FiftyCostNum;
    GameObject m_FiftyGold;
    UISprite m_FiftyMoneyType;
    UILabel m_FiftyMoneyNum;
    GameObject m_BigItem;
    UIItemCtrl m_BigItemCtrl;
    UIScrollView m_SV;
    UIGrid m_Grid;
    GameObject m_ItemObj;

    /// <summary>
    /// Seconds component of the countdown last drawn. It starts at -1, so the first SetTimeInfo
    /// call redraws unless the component is also -1.
    /// </summary>
    int m_LastSecond;
    FakeObject m_FakeObj;
    /// <summary>
    /// Passed to every ChangeItem call in this panel; computed once from item show type list 2201.
    /// </summary>
    int m_BitNum;
    /// <summary>
    /// Empty node created under the panel and passed with the grid to NGUITools.HideChildren and
    /// GetChild when the reward entries are rebuilt.
    /// </summary>
    GameObject m_ItemRoot01;

    #endregion

    // 任务容器
    Garrevex.MissionContainer m_Missions
    {
        get
        {
            return GameManager.gameManager.MissionManager.Missions;
        }
    }

    // 鉴宝次数
    static int m_JianBaoNum;
    /// <summary>
    /// Count for the third draw option, read once at init from UITool.GetMoreDrawTimes.
    /// </summary>
    int m_MoreTimes;

    #region 初始化
    void InitVariables()
    {
        m_LastSecond = -1;
        m_FakeObj = new FakeObject();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2201);
        m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_JianBaoNum = 1;
        m_MoreTimes = UITool.GetMoreDrawTimes();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> InspectorGameObjectList = attrList.m_lstGameObj;
        List<UILabel> InspectorLabelList = attrList.m_lstLabel;
        List<UIButton> InspectorButtonList = attrList.m_lstUIButton;

        // The texture shows the scene's fake-object camera render target, which is where the
        // preview model built in SetLeftInfo is drawn.
        m_FakeTexture = InspectorGameObjectList[0].GetComponent<UITexture>();
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        m_Time = InspectorGameObjectList[1].GetComponent<UILabel>();
        m_Slider = InspectorGameObjectList[2].GetComponent<UISlider>();

        m_Hit = InspectorGameObjectList[3];
        m_Count = InspectorGameObjectList[4].GetComponent<UILabel>();
        m_Tip = InspectorGameObjectList[5].GetComponent<UILabel>();

        m_OneName = InspectorGameObjectList[6].GetComponent<UILabel>();
        m_OneItem = InspectorGameObjectList[7];
        m_OneItemCtrl = CheckAndAddComp<UIItemCtrl>(m_OneItem, true);
        m_OneItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_OneItemCtrl.NoneBtnOnClick));
        m_OneNum = InspectorGameObjectList[8].GetComponent<UILabel>();
        m_OnePrice = InspectorGameObjectList[9];
        // Indices 20 to 27 come after the grid entries (16 to 19), so a new slot in this group
        // needs its own index and not the next one in sequence.
        m_OneType = InspectorGameObjectList[20].GetComponent<UISprite>();
        m_OneCost = InspectorGameObjectList[10].GetComponent<UILabel>();

        m_TenName = InspectorGameObjectList[11].GetComponent<UILabel>();
        m_TenItem = InspectorGameObjectList[12];
        m_TenItemCtrl = CheckAndAddComp<UIItemCtrl>(m_TenItem, true);
        m_TenItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_TenItemCtrl.NoneBtnOnClick));
        m_TenNum = InspectorGameObjectList[13].GetComponent<UILabel>();
        m_TenPrice = InspectorGameObjectList[14];
        m_TenType = InspectorGameObjectList[21].GetComponent<UISprite>();
        m_TenCost = InspectorGameObjectList[15].GetComponent<UILabel>();

        m_FiftyCostItem = InspectorGameObjectList[22];
        m_FiftyCostItemCtrl = CheckAndAddComp<UIItemCtrl>(m_FiftyCostItem, true);
        m_FiftyCostItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_FiftyCostItemCtrl.NoneBtnOnClick));
        this.m_FiftyBtnLabel = InspectorGameObjectList[23].GetComponent<UILabel>();
        m_FiftyCostNum = InspectorGameObjectList[24].GetComponent<UILabel>();
        m_FiftyGold = InspectorGameObjectList[25];
        m_FiftyMoneyType = InspectorGameObjectList[26].GetComponent<UISprite>();
        m_FiftyMoneyNum = InspectorGameObjectList[27].GetComponent<UILabel>();

        m_BigItem = InspectorGameObjectList[16];
        m_BigItemCtrl = CheckAndAddComp<UIItemCtrl>(m_BigItem, true);
        // Unlike the three cost items, the top prize uses the handler that shows neither buttons
        // nor an obtain path.
        m_BigItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_BigItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath));

        m_SV = InspectorGameObjectList[17].GetComponent<UIScrollView>();
        m_Grid = InspectorGameObjectList[18].GetComponent<UIGrid>();
        m_ItemObj = InspectorGameObjectList[19];

        // Button order in the list is close, single draw, multi draw, and the third option.
        InspectorButtonList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        InspectorButtonList[1].onClick.Add(new EventDelegate(OnOneBtnClick));
        InspectorButtonList[2].onClick.Add(new EventDelegate(OnTenBtnClick));
        InspectorButtonList[3].onClick.Add(new EventDelegate(OnFiftyBtnClick));
    }


    #endregion

    /// <summary>
    /// Calls OnEnable and Start directly after setup, so the info request, the event subscription
    /// and the first draw all happen during Awake. The inspector fields must be set first because
    /// OnShow writes to them.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();

        OnEnable();
        Start();
    }

	void Start () 
	{
        OnShow();
	}

    public override void OnEnable()
    {
        GetMsg();
        CEventManager.Instance.RegisterEvent(EEventType.Event_JianBaoGe, UpdatePanelInfo);
    }

    // Update timer.
    public override void Update()
    {
        SetTimeInfo();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JianBaoGe, UpdatePanelInfo);
    }

    /// <summary>
    /// Only hides the preview model; m_FakeObj is created in InitVariables and is not cleared here.
    /// </summary>
    void Dispose()
    {
        if (null != m_FakeObj)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Hides the model, then unsubscribes from Event_JianBaoGe by calling OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }

    public void OnShow()
    {
        SetLeftInfo();
        SetRightInfo();
    }

    public void OnHide()
    {
    }

    /// <summary>
    /// Fills the preview, the progress bar and the three cost options from the current table row.
    /// If the row or its shop item is missing, it returns early and leaves the earlier widgets as
    /// they were.
    /// </summary>
    void SetLeftInfo()
    {
        int id = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        Tab_SYHJianBaoGe temp = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if(temp == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            return;
        }
        LogModule.DebugLog("=====SYHJianBaoGe==============="+temp.ID.ToString());

        #region Fake Obj
        // Rebuilds the model only when none exists or the row's FakeObjId differs from the loaded
        // one; otherwise it just shows the existing one again.
        if (null == m_FakeObj.FakeObjectById || m_FakeObj.FakeObjectById.Id != temp.FakeObjId)
        {
            m_FakeObj.initFakeObject(temp.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans
                , GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1,-1, -1
                , EFakeObjActivityAvatarType.Type_UIShow);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
        #endregion

        // 设置珍品的进度条
        int totalNum = temp.MaxTime-1;
        int curNum = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeValueId);
        float progress = (float)curNum / totalNum;
        m_Slider.value = progress;
        if(totalNum == curNum)
        {
            m_Hit.SetActive(true);
        }
        else
        {
            m_Hit.SetActive(false);
        }
        UIManager.SetLabel(m_Count, StrDictionary.GetClientDictionaryString(30212003, temp.MaxTime - curNum));
        UIManager.SetLabel(m_Tip, StrDictionary.GetClientDictionaryString(30212006));

        // 左侧的3个选项
        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(temp.ShopItemId);
        if(null == shopItem)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            return;
        }

        // One shop price and money type serve all three options; each draw costs one CostItem, and
        // money covers any shortfall.
        MONEYTYPE price_type = (MONEYTYPE)shopItem.GoldType;
        int price = shopItem.PayGold;

        UIManager.SetLabel(m_OneName, StrDictionary.GetClientDictionaryString(30212000, 1));
        CItem itemData = new CItem();
        itemData.ItemId = temp.CostItem;
        itemData.ItemCount = 1;
        m_OneItemCtrl.ChangeItem(itemData, m_BitNum);
        m_OneItemCtrl.ClearQualityEffect();
        int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItem);
        // NGUI color tags mark the required count in one color when the bag covers it and in
        // another when it doesn't. The price row is shown only in the second case.
        if(haveItemCount >= 1)
        {
            UIManager.SetLabel(m_OneNum, "[1b7f27ff]" + 1);
            m_OnePrice.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_OneNum, "[bc1523ff]" + 1);
            m_OnePrice.SetActive(true);
            UIManager.SetSprite(m_OneType, Utils.GetMoneyIcon(price_type));
            UIManager.SetLabel(m_OneCost, price.ToString());
        }

        UIManager.SetLabel(m_TenName, StrDictionary.GetClientDictionaryString(30212000, temp.BuyManyTime));
        m_TenItemCtrl.ChangeItem(itemData, m_BitNum);
        m_TenItemCtrl.ClearQualityEffect();
        if (haveItemCount >= temp.BuyManyTime)
        {
            UIManager.SetLabel(m_TenNum, "[1b7f27ff]" + temp.BuyManyTime);
            m_TenPrice.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_TenNum, "[bc1523ff]" + temp.BuyManyTime);
            m_TenPrice.SetActive(true);
            UIManager.SetSprite(m_TenType, Utils.GetMoneyIcon(price_type));
            // Only the missing items are charged. For example, price 20, BuyManyTime 10 and 3
            // owned give 20*(10-3)=140.
            UIManager.SetLabel(m_TenCost, (price * (temp.BuyManyTime - haveItemCount)).ToString());
        }

        UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString(30212000, m_MoreTimes));
        m_FiftyCostItemCtrl.ChangeItem(itemData, m_BitNum);
        m_FiftyCostItemCtrl.ClearQualityEffect();
        if (haveItemCount >= m_MoreTimes)
        {
            UIManager.SetLabel(m_FiftyCostNum, "[1b7f27ff]" + m_MoreTimes);
            m_FiftyGold.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_FiftyCostNum, "[bc1523ff]" + m_MoreTimes);
            m_FiftyGold.SetActive(true);
            UIManager.SetSprite(m_FiftyMoneyType, Utils.GetMoneyIcon(price_type));
            // Same shortfall rule with m_MoreTimes. For example, price 20, m_MoreTimes 50 and 3
            // owned give 940.
            UIManager.SetLabel(m_FiftyMoneyNum, (price * (m_MoreTimes - haveItemCount)).ToString());
        }
    }

    /// <summary>
    /// Redraws the countdown only when the TimeSpan's Seconds component changes, and that component
    /// cycles 0 to 59 even when the format leaves seconds out.
    /// </summary>
    void SetTimeInfo()
    {
        TimeSpan ts = GameManager.gameManager.ServerCfg.JianBaoGeEndTime - ServerTimeHelper.GetCurDateTime();
        // Past the end time, Seconds turns negative. From 0 to about -1.99 s the branch below
        // writes the expired string; after that Seconds is -2 or lower, so redrawing stops and the
        // label keeps that text.
        if (m_LastSecond != ts.Seconds && ts.Seconds > -2)
        {
            StringBuilder time_sb = MyStrBuilder.Get();
            // The format narrows with the remaining time. For example, 1 day 2 h 3 m shows days,
            // hours and minutes, while 4 m 5 s shows minutes and seconds.
            if (ts.Days > 0)
            {
                time_sb.Append(ts.Days);
                time_sb.Append(Utils.Day);
                time_sb.Append(ts.Hours);
                time_sb.Append(Utils.Hour);
                time_sb.Append(ts.Minutes);
                time_sb.Append(Utils.Minute);
            }
            else if (ts.Hours > 0)
            {
                time_sb.Append(ts.Hours);
                time_sb.Append(Utils.Hour);
                time_sb.Append(ts.Minutes);
                time_sb.Append(Utils.Minute);
                time_sb.Append(ts.Seconds);
                time_sb.Append(Utils.Second);
            }
            else if (ts.Minutes > 0)
            {
                time_sb.Append(ts.Minutes);
                time_sb.Append(Utils.Minute);
                time_sb.Append(ts.Seconds);
                time_sb.Append(Utils.Second);
            }
            else if (ts.Ticks >= 0)
            {
                time_sb.Append(ts.Seconds);
                time_sb.Append(Utils.Second);
            }
            else
            {
                time_sb.Append(StrDictionary.GetClientDictionaryString(34615));
            }

            string sTime = time_sb.ToString();
            // The builder is converted to a string before it goes back to the pool.
            MyStrBuilder.Recycle(time_sb);
            m_Time.text = StrDictionary.GetClientDictionaryString(30212008, sTime);
            m_LastSecond = ts.Seconds;
        }
    }

    /// <summary>
    /// Index 0 of ItemIdList and ItemNumList is the top prize, and later indices fill the grid. The
    /// two lists are read in parallel by the same index.
    /// </summary>
    void SetRightInfo()
    {
        int id = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        Tab_SYHJianBaoGe temp = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (temp == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            return;
        }

        //【大奖】
        CItem item = new CItem();
        item.ItemId = temp.ItemIdList[0];
        item.ItemCount = temp.ItemNumList[0];
        m_BigItemCtrl.ChangeItem(item,  m_BitNum);
        LogModule.DebugLog("=====鉴宝阁=大奖====="+item.ItemId.ToString()+ "==名字==" + item.GetName());
        //【奖励道具列表】
        NGUITools.HideChildren(m_Grid, m_ItemRoot01);
        for (int i = 1; i < temp.ItemIdList.Count; i++)
        {
            // Negative ids are skipped, so they leave no grid entry.
            if (temp.ItemIdList[i] >= 0)
            {
                CItem tempItem = new CItem();
                tempItem.ItemId = temp.ItemIdList[i];
                tempItem.ItemCount = temp.ItemNumList[i];
                GameObject o = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_ItemObj);
                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(o, true);
                ctrl.gameObject.SetActive(true);
                ctrl.ChangeItem(tempItem,  m_BitNum);
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // Reposition runs after activation so the grid lays out only the visible entries.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Event_JianBaoGe handler; it redraws both sides from the current mission data.
    /// </summary>
    void UpdatePanelInfo()
    {
        SetLeftInfo();
        SetRightInfo();
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(819);
    }

    /// <summary>
    /// The single draw asks for confirmation only when JianBaoGeOption is false and no CostItem is
    /// owned; the box shows the price of one draw.
    /// </summary>
    void OnOneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int id = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        Tab_SYHJianBaoGe temp = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (temp == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            return;
        }

        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(temp.ShopItemId);
        if (null == shopItem)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            return;
        }

        // Set before OnClickOK can run, because the confirm box calls OnClickOK later, and that
        // call reads this static.
        m_JianBaoNum = 1; //鉴宝次数
        int price = shopItem.PayGold;
        int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItem);
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && haveItemCount < 1)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, price);
            string sureBtnText = StrDictionary.GetClientDictionaryString(2471);
            // There is no cancel handler, so cancelling sends nothing.
            MessageBoxLogic.OpenOptionOkCancelBox(content, title, OnClickOK, null, sureBtnText);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            // Passing true also stores true in JianBaoGeOption, and later clicks with too few
            // items then skip the confirmation box.
            OnClickOK(true);
        }
    }

    void OnTenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int id = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        Tab_SYHJianBaoGe temp = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (temp == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            return;
        }

        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(temp.ShopItemId);
        if (null == shopItem)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            return;
        }

        // The multi-draw count comes from the table's BuyManyTime, and the box price is the same
        // shortfall cost shown on the left.
        m_JianBaoNum = temp.BuyManyTime; //鉴宝次数
        int price = shopItem.PayGold;
        int dataItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItem);

        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && dataItemCount < temp.BuyManyTime)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, price * (temp.BuyManyTime - dataItemCount));
            string sureBtnText = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(content, title, OnClickOK, null, sureBtnText);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            OnClickOK(true);
        }
    }

    void OnFiftyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int id = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        Tab_SYHJianBaoGe temp = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (temp == null)
        { 
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            return;
        }

        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(temp.ShopItemId);
        if (null == shopItem)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", temp.ShopItemId));
            return;
        }

        //判断背包是否足够容纳50个道具
        if (!UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }

        // m_JianBaoNum takes the count read at init, not a table value.
        m_JianBaoNum = m_MoreTimes; //鉴宝次数
        int price = shopItem.PayGold;
        int dataItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItem);
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && dataItemCount < m_JianBaoNum)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, price * (m_JianBaoNum - dataItemCount));
            string sureBtnText = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(content, title, OnClickOK, null, sureBtnText);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            OnClickOK(true);
        }
    }

    /// <summary>
    /// Sends the info request with RequestType -1, which differs from every draw count the buttons
    /// set.
    /// </summary>
    void GetMsg()
    {
        CG_JianBaoGe_Ask msg = new CG_JianBaoGe_Ask();
        msg.RequestType = -1;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Static so it can be the confirm-box callback. A non-null argument is stored as
    /// JianBaoGeOption, and the request then uses whatever m_JianBaoNum the last button click set.
    /// </summary>
    static void OnClickOK(object param)
    {
        if (null != param)
        {
            bool isOption = Convert.ToBoolean(param);
            GameManager.gameManager.PlayerDataPool.JianBaoGeOption = isOption;
        }

        CG_JianBaoGe_Ask msg = new CG_JianBaoGe_Ask();
        msg.RequestType = m_JianBaoNum;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
