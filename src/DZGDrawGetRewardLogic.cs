/*
 * Drives a lottery result panel. The player picks a draw count with a button, and the click
 * handler checks the backpack for the shop row's ItemID, may ask the player to confirm a gold cost
 * in a message box, and sends a CG_RongYaoLottery_Ask carrying the count held in the static
 * m_JianBaoNum. Results come back through the Event_DZGDrawItemUpdate event as parallel item and
 * number lists, which SetJianBaoGeTip copies into vItemList and vStrNum. Depending on the
 * m_OptionEnable toggle, these are shown all at once by UpdateAwardList or one per tick of a
 * repeating timer that calls ShowItem. Awake sets things up in a fixed order, and the event is
 * unregistered on disable and destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Games.Item;
using Garrevex;


public class DZGDrawGetRewardLogic : ComponentBase
{
     private MissionContainer m_Missions
    {
        get { return GameManager.gameManager.MissionManager.Missions; }
    }
    private UIPanel m_Panel;
    private UIScrollView m_SV;
    private UIGrid m_Grid;    //其他ItemUI的父节点
    private GameObject m_Item;
    private UILabel m_OneName;
    private UILabel m_TenName;
    private UILabel m_TenName2;
    private UILabel m_FiftyName;
    private GameObject FiftyGroup;
    private GameObject OtherGroup;
    private GameObject m_OptionIcon;
    /// <summary>
    /// Once set, the button group layout is never recomputed for the life of this component.
    /// </summary>
    private bool isSetBtn = false;
    private int m_MoreTimes;
    private bool m_OptionEnable = false;
    private GameObject m_ItemRoot01;
    /// <summary>
    /// vItemList and vStrNum are parallel lists read at the same index; nIndex is the next position
    /// ShowItem will display.
    /// </summary>
    private List<CItem> vItemList = null;
    private List<int> vStrNum = null;
    private int nIndex = 0;
    /// <summary>
    /// Id of the reveal timer, -1 until one has been created.
    /// </summary>
    private int m_TimerNum;
    private int ActivityIndex = -1;
    /// <summary>
    /// Static so the static OnClickOK callback can read the requested draw count; it is also
    /// overwritten with the size of each result list that arrives.
    /// </summary>
    private static int m_JianBaoNum;
    private Tab_RongYaoLottery vTab;
    private const int DrawType1 = 10;//抽奖次数为10
    private const int DrawType2 = 50;//抽奖次数为50
    private const int DrawType3 = 100;//抽奖次数为100
    /// <summary>
    /// 初始化变量
    /// </summary>
    private void InitVariables()
    {
        // Created once and kept across re-initialisation; it is passed to the NGUITools hide and
        // get-child calls as the holder for item entries.
        if (m_ItemRoot01 == null)
        {
            m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        vItemList = new List<CItem>();
        vStrNum = new List<int>();
        m_TimerNum = -1;
        m_JianBaoNum = 1;
    }
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> objList = attrList.m_lstGameObj;
        List<UILabel> labelList = attrList.m_lstLabel;
        List<UIButton> btnList = attrList.m_lstUIButton;

        // Attribute list slots are fixed by index: slot 0 supplies both the panel and the scroll
        // view, slot 1 the grid, slot 2 the item template.
        m_Panel = objList[0].GetComponent<UIPanel>();
        m_SV = objList[0].GetComponent<UIScrollView>();
        m_Grid = objList[1].GetComponent<UIGrid>();
        m_Item = objList[2];
        m_OneName = objList[3].GetComponent<UILabel>();
        m_TenName = objList[4].GetComponent<UILabel>();
        OtherGroup = objList[5];
        FiftyGroup = objList[6];
        m_TenName2 = objList[7].GetComponent<UILabel>();
        m_FiftyName = objList[8].GetComponent<UILabel>();
        m_OptionIcon = objList[9];
        btnList[0].onClick.Add(new EventDelegate(OnOneBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        // Buttons 1 and 3 both run the ten-draw handler, one in each button group.
        btnList[3].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[4].onClick.Add(new EventDelegate(OnFiftyBtnClick));
        btnList[5].onClick.Add(new EventDelegate(OnOptionClick));
    }



    public override void Awake()
    {
        // Order matters: the lists and item root must exist and the widgets must be bound before
        // OnEnable registers the result handler, because SetJianBaoGeTip uses all of them.
        InitVariables();
        Start();
        InitInspector();
        OnEnable();
    }


    private void Start()
    {
        // If no table row matches the activity index, vTab stays null and every draw button
        // handler returns early.
        ActivityIndex = GameManager.gameManager.ServerCfg.DZGDrawActivityIndex;
        Tab_RongYaoLottery Tab = DataInstance<Tab_RongYaoLottery>.Instance.GetDataById(ActivityIndex);
        if (Tab != null)
        {
            vTab = Tab;
        }
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>>(EEventType.Event_DZGDrawItemUpdate, SetJianBaoGeTip);

    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>>(EEventType.Event_DZGDrawItemUpdate, SetJianBaoGeTip);
    }

    public override void OnDestroy()
    {
        // Unregisters the result handler so a destroyed panel is not called back.
        OnDisable();
    }

    public void OnShow()
    { }
    public void OnHide()
    { }

    /// <summary>
    /// 设置钻戒匣鉴宝格界面tip图片
    /// </summary>
    private void SetJianBaoGeTip(List<CItem> Item, List<int> StrNum)
    {
        if (Item == null) return;

        // The draw count becomes the number of items received, e.g. 50 for a fifty-item result.
        m_JianBaoNum = Item.Count;

        // Layout is chosen from the first result only: 50 items (over 20) show FiftyGroup, while
        // 10 items show OtherGroup.
        if (!isSetBtn)
        {
            SetBtnGroup(Item.Count);
            isSetBtn = true;
        }
     
        SetButtonInfo();

        #region 呈现内容

        NGUITools.HideChildren(m_Grid, m_ItemRoot01, 0);

        vItemList.Clear();
        vStrNum.Clear();
        nIndex = 0;
        vItemList.AddRange(Item);
        vStrNum.AddRange(StrNum);

        // An empty result closes the roll window instead of showing anything.
        if (vItemList.Count == 0)
        {
            UIManager.CloseUI((int)JalvoLiaUIEntry.UI_DZG_ROLL_ITEM);
            return;
        }
        // A single item sits at the grid origin; several start from an offset of (-288, 82).
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0f, 0f, 0f);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288, 82, 0f);
        }

        // Scroll view position and clip offset are reset so each new result starts unscrolled.
        m_SV.transform.localPosition = Vector3.zero;
        m_Panel.clipOffset = Vector2.zero;

        //预抽奖
        if (m_OptionEnable)
        {
            // Any reveal timer still running from a previous result is removed first in both
            // branches, so two timers never add entries at once.
            RemoveTimer(m_TimerNum);
            UpdateAwardList();
        }
        else
        {
            RemoveTimer(m_TimerNum);
            // Large results reveal faster: 50 items at 0.1 s take about 5 s, while 10 items at 0.2
            // s take about 2 s.
            if (m_JianBaoNum >= 30)
            {
                m_TimerNum = CreateAndAddTimer(0, 0.1f, -1, false, ShowItem);
            }
            else
            {
                m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem);
            }
        }
        m_OptionIcon.SetActive(m_OptionEnable);

        #endregion
    }

    private void SetBtnGroup(int count)
    {
        FiftyGroup.SetActive(count > 20);
        OtherGroup.SetActive(count <= 20);
    }

    public void ShowItem(object o)
    {
        // The timer keeps firing until every entry is shown; the tick after the last entry removes
        // it.
        if (nIndex >= vItemList.Count)
        {
            //预抽奖关闭Timer
            RemoveTimer(m_TimerNum);
            return;
        }

        GameObject go = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_Item);
        TreasureShowItem it = CheckAndAddComp<TreasureShowItem>(go);
        // vStrNum must hold at least as many entries as vItemList, since both are read at nIndex.
        it.Init(vItemList[nIndex], vStrNum[nIndex]);
        m_Grid.Reposition();
        nIndex += 1;


        #region 播放特效
        GameObject tts2 = go.transform.Find("EffectPoint").gameObject;
        // The effect is created only when the effect point is empty, so an entry that already
        // carries one does not get a second.
        if (tts2.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", tts2, 0, "BG_UI_baoxiang_03");
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22013);

        #endregion
    }

    /// <summary>
    /// Immediate display used when the option toggle is on: every entry is laid out in one pass,
    /// the sound plays once per item, and the grid is repositioned once at the end.
    /// </summary>
    private void UpdateAwardList()
    {
        int count = 0;
        for (int i = 0; i < vItemList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_Item);
            TreasureShowItem it = CheckAndAddComp<TreasureShowItem>(go);
            it.Init(vItemList[i], vStrNum[i]);
            #region 播放特效
            GameManager.gameManager.SoundManager.PlaySoundEffect(22013);
            #endregion
            count++;
        }
        m_Grid.Reposition();
    }

    private void SetButtonInfo()
    {
        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vTab.ShopItemId);
        if (shopItem == null)
            return;

        // Reached only when the shop row for vTab.ShopItemId exists.
        m_MoreTimes = UITool.GetMoreDrawTimes();

    }
    //鉴宝格1
    private void OnOneBtnClick()
    {
        if (vTab == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vTab.ShopItemId);
        if (shopItem == null)
            return;
        // This button requests DrawType1, i.e. 10 draws, and the prompt below appears only when
        // the backpack holds none of the item.
        m_JianBaoNum = DrawType1;

        int cost = shopItem.PayGold;

        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shopItem.ItemID);

        // The prompt is skipped once DZGDrawOption is true. The shown cost is PayGold times the
        // shortfall, e.g. PayGold 20 with 3 items owned for 10 draws gives 20 * 7 = 140.
        if (GameManager.gameManager.PlayerDataPool.DZGDrawOption == false
           && itemCount < 1)
        {
            string sTitle = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, cost * (m_JianBaoNum - itemCount));
            string strCancelBtn = StrDictionary.GetClientDictionaryString(2471);
            // On confirm, the message box calls the static OnClickOK; no cancel callback is given,
            // so cancelling sends no request.
            MessageBoxLogic.OpenOptionOkCancelBox(content, sTitle, OnClickOK, null,
                strCancelBtn, NGUIText.Alignment.Left);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }

        // 请不要去掉这句 ! 某些情况下需要用到
        OnClickOK(true);
    }

    //鉴宝格10
    private void OnTenBtnClick()
    {
        if (vTab == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vTab.ShopItemId);
        if (shopItem == null)
            return;
        m_JianBaoNum = DrawType2;

        int cost = shopItem.PayGold;

        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shopItem.ItemID);

        // Asks for DrawType2 (50) and prompts when fewer than 50 items are owned and DZGDrawOption
        // is false.
        if (GameManager.gameManager.PlayerDataPool.DZGDrawOption == false
           && itemCount < m_JianBaoNum)
        {
            string sTitle = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, cost * (m_JianBaoNum - itemCount));
            string strCancelBtn = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(content, sTitle, OnClickOK, null,
                 strCancelBtn, NGUIText.Alignment.Left);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }

        // Calling OnClickOK(true) both sends the request and sets DZGDrawOption to true.
        OnClickOK(true);
    }

    //向服务器发送消息
    private void GetMsg()
    {
        CG_RongYaoLottery_Ask ask = new CG_RongYaoLottery_Ask();
        ask.Type = 0;                   //抽奖=0、预览=1
        ask.RequestType = m_JianBaoNum;         //抽奖次数
        NetworkSystem.Instance.SendMessage(ask);
    }

    //提示确认窗口确定按钮
    private static void OnClickOK(object param)
    {
        // A non-null param is converted to bool and saved as DZGDrawOption, which the button
        // handlers check to skip the cost prompt on later clicks.
        if (param != null)
        {
            bool bIgnore = Convert.ToBoolean(param);
            GameManager gm = GameManager.gameManager;
            gm.PlayerDataPool.DZGDrawOption = bIgnore;
        }

        CG_RongYaoLottery_Ask ask = new CG_RongYaoLottery_Ask();
        ask.Type = 0;//抽奖=0、预览=1
        // Sends whatever count m_JianBaoNum holds, set by the button handler that ran last.
        ask.RequestType = m_JianBaoNum;//抽奖次数
        NetworkSystem.Instance.SendMessage(ask);
    }

    //鉴宝格50
    private void OnFiftyBtnClick()
    {
        if (vTab == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(vTab.ShopItemId);
        if (shopItem == null)
            return;

        // Requests DrawType3 (100). Since that is at least 30, UITool.CanDrawFifty must allow it,
        // or tip 3112 is shown and nothing is sent.
        m_JianBaoNum = DrawType3;
        if (m_JianBaoNum >= 30)
        {
            if (!UITool.CanDrawFifty())
            {
                MessageTipManager.ShowTips(3112);
                return;
            }
        }

        int cost = shopItem.PayGold;

        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shopItem.ItemID);

        if (GameManager.gameManager.PlayerDataPool.DZGDrawOption == false
           && itemCount < m_JianBaoNum)
        {
            string sTitle = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, cost * (m_JianBaoNum - itemCount));
            string strCancelBtn = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(content, sTitle, OnClickOK, null,
                 strCancelBtn, NGUIText.Alignment.Left);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }

        // 请不要去掉这句 ! 某些情况下需要用到
        OnClickOK(true);
    }
    private void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The toggle only affects results that arrive afterwards: on shows every entry at once,
        // off reveals them by timer.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    //关闭按钮
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Closes the roll window together with the preview, record and pool windows.
        UIManager.CloseUI((int)JalvoLiaUIEntry.UI_DZG_ROLL_ITEM);
        UIManager.CloseUI((int)JalvoLiaUIEntry.UI_DZGItemPreview);
        UIManager.CloseUI((int)JalvoLiaUIEntry.UI_DZGRecord);
        UIManager.CloseUI((int)JalvoLiaUIEntry.OV_TaoJuanPool);
    }
}
