/*
 * Shows the results of a prayer draw and offers the next draw. Awake binds widgets and buttons,
 * registers Init for the panel's init event, picks the first pray config matching the activity id
 * and world level, and labels the buttons with the one, ten and larger draw counts. Each Init
 * copies the result items and either reveals them one per timer tick through ShowItem, or places
 * them all at once through UpdateAwardList when the skip option is on. nIndex, vItemList and
 * m_TimerNum are shared by Init and the timer callback. The draw buttons check the cost item in
 * the backpack, ask for coin payment when it falls short unless ActivityPrayData.IsOption is set,
 * and send through ActivityPrayData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityPrayShowPanel : ComponentBase
{
    private UIGrid m_Grid;
    private UIScrollView m_ScrollView;
    
    private GameObject m_TreasureShowItem;
    /// <summary>
    /// Created as an empty child node in Awake when not already set; passed with the grid to every
    /// HideChildren and GetChild call.
    /// </summary>
    private GameObject itemRoot01;

    private UISprite m_MoneyIcon;
    
    private UILabel m_TreasureMoney;
    private UILabel m_OneBtnLabel;
    private UILabel m_TenBtnLabel;
    private UILabel m_TenBtnLabel2;
    private UILabel m_FiftyBtnLabel;
    
    private GameObject FiftyGroup;
    private GameObject OtherGroup;
    private GameObject m_OptionIcon;
    
    #region 10个物品入场
    /// <summary>
    /// Copies of the event's lists, kept because the originals may be recycled at the end of Init.
    /// </summary>
    private List<Games.Item.CItem> vItemList = new List<Games.Item.CItem>();
    private List<int> vStrNum = new List<int>();
    /// <summary>
    /// Index of the next item ShowItem reveals; each Init resets it to 0.
    /// </summary>
    private int nIndex;
    public bool IsHigh;
    /// <summary>
    /// Id of the reveal timer; it is -1 before the first timer is made.
    /// </summary>
    private int m_TimerNum = -1;
    #endregion
    
    #region 许愿数据
    private int m_CurActivityID;
    private Garrevex.Tab_ActivityPray m_CurPrayConfig;
    /// <summary>
    /// Set after the first Init, so the button group is chosen once from the first result's item
    /// count and kept for later draws.
    /// </summary>
    private bool isSetBtn;
    private int m_MoreTimes;
    private int m_TenTimes;
    #endregion
    
    //选项是否开启
    private bool m_OptionEnable;
    
    private ActivityPrayData ActivityPrayData { get { return GameManager.gameManager.PlayerDataPool.ActivityPrayData; } }

    #region 初始化相关
    
    public override void Awake()
    {
        InitInspector();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        OnEnable();
        
        #region 初始化数据
        m_CurActivityID = GameManager.gameManager.ServerCfg.ActivityPrayActivityId;
        int nWorldLevel = GameManager.gameManager.ServerCfg.ActivityPrayWorldLevel;
        List<Garrevex.Tab_ActivityPray> allActivityPray = Garrevex.DataInstance<Garrevex.Tab_ActivityPray>.Instance.ListData;
        for (int i = 0; i < allActivityPray.Count; i++)
        {
            var config = allActivityPray[i];
            // Same rule as the shop window: the world-level range is inclusive and the first match
            // wins.
            if(config.TriggerId == m_CurActivityID && config.WorldLvMin <= nWorldLevel && nWorldLevel <= config.WorldLvMax)
            {
                m_CurPrayConfig = config;
                break;
            }
        }
        // Without a matching config, the labels and money icon stay as laid out and each draw
        // button returns early.
        if (m_CurPrayConfig == null)
        {
            return;
        }
        m_MoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();
        UIManager.SetLabel(m_OneBtnLabel, StrDictionary.GetClientDictionaryString(m_CurPrayConfig.ButtonOnce));
        // Both ten-draw labels and the larger-draw label share one string id, filled with
        // m_TenTimes or m_MoreTimes.
        UIManager.SetLabel(m_TenBtnLabel, StrDictionary.GetClientDictionaryString((int)EWindowActivityPrayStringID.DrawTenTimeBtnTxt, m_TenTimes));
        UIManager.SetLabel(m_TenBtnLabel2, StrDictionary.GetClientDictionaryString((int)EWindowActivityPrayStringID.DrawTenTimeBtnTxt, m_TenTimes));
        UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString((int)EWindowActivityPrayStringID.DrawTenTimeBtnTxt, m_MoreTimes));
        UIManager.SetSprite(m_MoneyIcon, Utils.GetMoneyIcon(Garrevex.MONEYTYPE.MONEYTYPE_PrayPoint));
        #endregion
    }
    
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<Games.Item.CItem>, List<int>, int, bool>(EEventType.Event_InitActivityPrayShowPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<Games.Item.CItem>, List<int>, int, bool>(EEventType.Event_InitActivityPrayShowPanel, Init);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
    
    private void InitInspector()
    {
        AttributeList attrlist = this.GetAttrList();
        // AttributeList order is fixed. Objects: grid, item template, money icon, normal button
        // group, large button group, scroll view, option icon. Labels: money, one, ten, ten again,
        // large.
        m_Grid = attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = attrlist.m_lstGameObj[1];
        m_MoneyIcon = attrlist.m_lstGameObj[2].GetComponent<UISprite>();
        OtherGroup = attrlist.m_lstGameObj[3];
        FiftyGroup = attrlist.m_lstGameObj[4];
        m_ScrollView = attrlist.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_OptionIcon = attrlist.m_lstGameObj[6];
        m_TreasureMoney = attrlist.m_lstLabel[0];
        m_OneBtnLabel = attrlist.m_lstLabel[1];
        m_TenBtnLabel = attrlist.m_lstLabel[2];
        m_TenBtnLabel2 = attrlist.m_lstLabel[3];
        m_FiftyBtnLabel = attrlist.m_lstLabel[4];
        // Buttons 1 and 3 both run OnClickTen, matching the two ten-draw labels.
        attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOne));
        attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickTen));
        attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickOk));
        attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickTen));
        attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickFifty));
        attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnOptionClick));
    }
    #endregion
    
    private void Init(List<Games.Item.CItem> Item, List<int> StrNum, int AddTreasureMoney, bool isRecycle)
    {
        if (!isSetBtn)
        {
            // More than 20 items shows the large-draw group, otherwise the normal one: 10 items
            // show OtherGroup, 50 show FiftyGroup.
            SetBtnGroup(Item.Count);
            isSetBtn = true;
        }
        nIndex = 0;
        // Previous results are hidden before the new lists are copied in.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        vItemList.Clear();
        vStrNum.Clear();
        vItemList.AddRange(Item);
        // The tip below reads Item[0], so the event must carry at least one item.
        vStrNum.AddRange(StrNum);
        //飘字
        MessageTipManager.ShowItemTips(Item[0].ItemId,1);

        m_TreasureMoney.text = AddTreasureMoney.ToString();

        ResetScrollView();
        
        // Any running reveal timer is stopped first, so it neither advances nIndex beside a new
        // one nor adds slots after the skip option has shown them all.
        RemoveTimer(m_TimerNum);
        if(m_OptionEnable)
        {
            UpdateAwardList();
        }
        else
        {
            // Draws of 30 or more items tick at 0.1, smaller ones at 0.2, so a 50-item draw takes
            // 50 ticks of 0.1 instead of 0.2.
            if (Item.Count >= 30)
            {
                m_TimerNum = CreateAndAddTimer(0, 0.1f, -1, false, ShowItem, null, null, null);
            }
            else
            {
                m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem, null, null, null);
            }
        }
        #region 回收资源

        // Recycled only after the copies above, so callers that pass true must not touch these
        // lists afterwards.
        if (isRecycle)
        {
            MyListPool<Games.Item.CItem>.Recycle(Item);
            MyListPool<int>.Recycle(StrNum);
        }
        #endregion
    }

    private void SetBtnGroup(int count)
    {
        FiftyGroup.SetActive(count > 20);
        OtherGroup.SetActive(count <= 20);
    }

    private void ResetScrollView()
    {
        // A single item sits at the origin; larger draws start from (-288, 82) so ShowItem can
        // shift the grid up as rows fill.
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288, 82, 0);
        }
        //防止停在上次的滚动数据
        m_ScrollView.transform.localPosition = new Vector3(0, 20, 0);
        // Scrolling stays off until every item is shown; ShowItem re-enables it on the last item,
        // and UpdateAwardList re-enables it at once.
        m_ScrollView.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        m_ScrollView.enabled = false;
        
        m_OptionIcon.SetActive(m_OptionEnable);
    }

    private void ShowItem(object o)
    {
        if (vItemList == null)
        {
            return;
        }

        // Runs on the tick after the last item and stops the timer, so no further slots are made.
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }
        GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
        CreateItemInfo(go, vItemList[nIndex]);
        m_Grid.Reposition();
        nIndex++;


        // After the 11th, 21st and later such items appear (nIndex 11, 21 and so on), the grid
        // moves up 264 units. At nIndex 1 the first check holds but the second fails, so the first
        // ten never shift it.
        if (nIndex %10 == 1 && nIndex > 10)
        {
            m_Grid.transform.localPosition += new Vector3(0, 264, 0);
        }
        if (nIndex >= vItemList.Count)
        {
            m_ScrollView.enabled = true;
        }
        // The template must have an EffectPoint child. The effect is attached only when that child
        // has none, so reused slots do not stack effects.
        GameObject tempEffPointObj = go.transform.Find("EffectPoint").gameObject;
        if (tempEffPointObj.transform.childCount == 0)
        {
            //奖品出现时挂上光效
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", tempEffPointObj, 0, CConstant.UIDepth.BG_UI_baoxiang_03, CConstant.DepthStep.FxDepthLarge);
        }

        //音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(CConstant.SoundCommon.ITEM_SHOW_READY4);
    }

    private void CreateItemInfo(GameObject obj, Games.Item.CItem cItem)
    {
        //物品方式展示
        Transform bigBtn = obj.transform.Find("SquareItemBig");
        if (bigBtn != null)
        {
            // Only the child named SquareItemBig is filled, with a show type built from the AllNo2
            // bit.
            int showType = Utils.GetBitNumOfItemShowTypeList((int)Garrevex.eItemShowTypeList.AllNo2);
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(bigBtn.gameObject, true);
            ctrl.ChangeItem(cItem, showType);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }

    //跳过动画时，直接显示全部奖励
    private void UpdateAwardList()
    {
        // Unlike ShowItem, this loop never shifts the grid, and the sound plays once per item
        // within this one call.
        for (int i = 0; i < vItemList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid.transform, itemRoot01, m_TreasureShowItem);
            CreateItemInfo(go, vItemList[i]);
            
            GameObject tempEffPointObj = go.transform.Find("EffectPoint").gameObject;
            if (tempEffPointObj.transform.childCount == 0)
            {
                //奖品出现时挂上光效
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", tempEffPointObj, 0, CConstant.UIDepth.BG_UI_baoxiang_03, CConstant.DepthStep.FxDepthLarge);
            }

            //音效
            GameManager.gameManager.SoundManager.PlaySoundEffect(CConstant.SoundCommon.ITEM_SHOW_READY4);
        }
        m_Grid.Reposition();
        // Scrolling is enabled straight away because every item is already placed.
        m_ScrollView.enabled = true;

    }

    private void OnClickOk()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(CConstant.SoundCommon.BUTTON_CLICK);

        // Closes this panel, the player info window and the activity window together.
        UIManager.CloseUI((int)EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW);
        
        UIManager.CloseUI((int)EUIID.UI_WINDOW_PLEAYERINFO);

        UIManager.CloseUI((int)EUIID.UI_ACTIVITY_WINODW);
    }

    #region 按钮点击

    //1次抽奖
    private void OnClickOne()
    {
        if (m_CurPrayConfig == null)
        {
            return;
        }
        // IsOption skips this box for every draw kind. The direct path below passes true, which
        // also sets IsOption.
        int costItem1 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CurPrayConfig.CostItem);
        //没有道具
        if (costItem1 < 1 && !ActivityPrayData.IsOption)
        {
            string strContext = StrDictionary.GetClientDictionaryString((int)EWindowActivityPrayStringID.UseCoinPrayOnceTxt,m_CurPrayConfig.PrayPrice);
            string strCancel = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(strContext, null,SendMessageOne,null,strCancel);
        }
        else
        {
            SendMessageOne(true);
        }
    }
    
    //1次抽奖协议处理
    private void SendMessageOne(object param)
    {
        if (param != null)
        {
            // Any non-null value from the caller is converted and stored, so the choice persists
            // in ActivityPrayData for later draws.
            ActivityPrayData.IsOption = Convert.ToBoolean(param);
        }
        // Only the single draw closes the windows before sending; the ten and larger draws keep
        // this panel open.
        OnClickOk();
        ActivityPrayData.SendOneDrawMessage();
    }
    
    //10次抽奖
    public void OnClickTen()
    {
        if (m_CurPrayConfig == null)
        {
            return;
        }
        int hasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CurPrayConfig.CostItem);
        //道具不足
        if (hasCount < m_TenTimes && !ActivityPrayData.IsOption)
        {
            // The coin price covers only the shortfall: PrayPrice 100, m_TenTimes 10 and 3 items
            // held give 700.
            string strContext = StrDictionary.GetClientDictionaryString((int)EWindowActivityPrayStringID.UseCoinPrayOnceTxt,m_CurPrayConfig.PrayPrice * (m_TenTimes - hasCount));
            string strCancel = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(strContext, null,SendMessageTen,null, strCancel);
        }
        else
        {
            SendMessageTen(true);
        }
    }

    //10次抽奖协议内容
    private void SendMessageTen(object param)
    {
        if (param != null)
        {
            ActivityPrayData.IsOption = Convert.ToBoolean(param);
        }
        ActivityPrayData.SendTenDrawMessage(m_TenTimes);
    }
    
    //多次抽奖
    private void OnClickFifty()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(CConstant.SoundCommon.BUTTON_CLICK);
        
        if (m_CurPrayConfig == null)
        {
            return;
        }
        int hasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CurPrayConfig.CostItem);
        //道具不足
        if (hasCount < m_MoreTimes && !ActivityPrayData.IsOption)
        {
            // Same shortfall price with m_MoreTimes: PrayPrice 100, 50 needed and 20 held give
            // 3000.
            string strContext = StrDictionary.GetClientDictionaryString((int)EWindowActivityPrayStringID.UseCoinPrayOnceTxt,m_CurPrayConfig.PrayPrice * (m_MoreTimes - hasCount));
            string strCancel = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(strContext, null,FiftyOptionOkClick,null, strCancel);
        }
        else
        {
            FiftyOptionOkClick(true);
        }
    }
    
    //多次抽奖协议内容
    private void FiftyOptionOkClick(object param)
    {
        if (param != null)
        {
            ActivityPrayData.IsOption = Convert.ToBoolean(param);
        }
        // Uses the ten-draw request, with the larger count in Param.
        ActivityPrayData.SendTenDrawMessage(m_MoreTimes);
    }
    
    //按钮选项设置改变
    private void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(CConstant.SoundCommon.BUTTON_HANDLE_IN);
        
        // m_OptionEnable lives only on this panel instance. Only the icon changes now; the reveal
        // mode takes effect when the next Init arrives.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    
    #endregion
}
