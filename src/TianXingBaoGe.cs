/*
 * Drives a timed reward panel: it sets up the reward list, a countdown, a progress bar and a
 * purchase panel, then sends requests and reacts to their results. Awake binds the widget list by
 * fixed index before anything else runs, and OnEnable reads the current reward row (vTab) that the
 * display methods below index into. Each request result arrives through JianBaoRet. It plays
 * pooled fly effects and refreshes the money and purchase-button state. In auto mode it also
 * schedules the next request, so auto mode runs as a chain of request and result until a failure,
 * the top reward, disable or the end time stops it.
 */
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


public class TianXingBaoGe : ComponentBase
{
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    UILabel m_TimeLabel;
    UIItemCtrl m_HighItemCtrl;
    UIProgressBar m_Exp;
    UILabel m_ExpLabel;

    UIButton m_Button_1;//立即天行
    GameObject m_Button_2;//取消自动天行
    GameObject m_AutoBtn_2;//自动天行中
    UIButton m_AutoBtn;//自动天行
    GameObject m_ItemObj;
    UILabel m_DescLabel;

    GameObject m_RecordLabel;
    UIScrollView m_RecordScrollView;
    UIGrid m_RecordGrid;

    UILabel m_ButtonLabel;

    //特效
    GameObject m_Effect;             //点击特效
    /// <summary>
    /// Holds the 11 objects taken from indices 16 to 26 in InitAttr; m_AvailableItemFly1List is
    /// refilled from this list on every OnEnable.
    /// </summary>
    List<GameObject> ItemFly1List;   //一二等奖飞入特效
    List<GameObject> ItemFly2List;   //其他奖励飞入特效
    /// <summary>
    /// Free-object pools for the fly effects. An object leaves its queue when an effect starts and
    /// returns only when the matching FlyClear coroutine recycles it.
    /// </summary>
    Queue<GameObject> m_AvailableItemFly1List = new Queue<GameObject>();
    Queue<GameObject> m_AvailableItemFly2List = new Queue<GameObject>();

    UILabel m_ButtonLabel_2;

    UIButton m_SuiPianBtn;//碎片直购按钮(光碎)
    GameObject m_SuiPianPanel;//碎片直购面板
    GameObject m_ItemObj2;
    UILabel m_Cost;
    UIButton m_OkBtn;
    UIButton m_CancalBtn;
    GameObject m_SuiPianRedPoint;

    UILabel m_SuiPianBtnCost;
    UILabel m_Desc;

    GameObject itemRoot02; 
    GameObject itemRoot01;
    bool IsAutoJianBao = false;  //标记是否要自动天行提交

    Tab_SYHTianXingBaoGe vTab;     //天行记录限定额外奖励表

    private int nOldExp;
    /// <summary>
    /// Starts at -1 so the first UpdateTime call always draws, because TimeSpan.Seconds never
    /// equals -1 while time remains.
    /// </summary>
    private int m_lastSecond = -1;
    private int m_BitNum;
    IEnumerator m_enum;

    GameObject m_AutoJianBaoAddEffect;       //自动天行成功增加次数特效
    GameObject m_JianBaoBarEffect;           //光子条粒子特效
    GameObject m_ClearEffect;                //进度条清空特效
    GameObject m_HighItemEffect;             //高级奖励一闪特效

    //特效池
    string EFFECT_NINGJU = "WS_UI_TXBG_ningju_01";
    int m_CostMoney = -1;
    
    /// <summary>
    /// Relies on the attribute list's fixed order. Indices 16–26 and 27–37 give two groups of 11
    /// fly objects, 39 is m_AutoBtn, 40–43 are effects and 44–51 belong to the purchase panel. Any
    /// reordering of the prefab list breaks these lookups.
    /// </summary>
    void InitAttr()
    {
        List<GameObject> objList = GetAttrList().m_lstGameObj;
        m_ScrollView = objList[0].GetComponent<UIScrollView>();
        m_Grid = objList[1].GetComponent<UIGrid>();
        m_TimeLabel = objList[2].GetComponent<UILabel>();
        m_HighItemCtrl = CheckAndAddComp<UIItemCtrl>(objList[3], true, null);

        m_Exp = objList[4].GetComponent<UIProgressBar>();
        m_ExpLabel = objList[5].GetComponent<UILabel>();

        m_Button_1 = objList[6].GetComponent<UIButton>();
        m_Button_2 = objList[7];
        m_AutoBtn_2 = objList[8];
        m_AutoBtn = objList[39].GetComponent<UIButton>();

        m_ItemObj = objList[9];
        m_DescLabel = objList[10].GetComponent<UILabel>();

        m_RecordLabel = objList[11];
        m_RecordScrollView = objList[12].GetComponent<UIScrollView>();
        m_RecordGrid = objList[13].GetComponent<UIGrid>();

        m_ButtonLabel = objList[14].GetComponent<UILabel>();

        //特效
        m_Effect = objList[15];
        ItemFly1List = new List<GameObject>();
        for (int i = 16; i <= 26; i++)
        {
            CheckAndAddComp<ItemFlyEffectLogic>(objList[i], true, null);
            ItemFly1List.Add(objList[i]);
        }
        ItemFly2List = new List<GameObject>();
        for (int i = 27; i <= 37; i++)
        {
            CheckAndAddComp<ItemFlyEffectLogic>(objList[i], true, null);
            ItemFly2List.Add(objList[i]);
        }

        m_ButtonLabel_2 = objList[38].GetComponent<UILabel>();
        m_SuiPianBtn = objList[44].GetComponent<UIButton>();
        m_SuiPianPanel = objList[45];
        m_ItemObj2 = objList[46];
        m_Cost = objList[47].GetComponent<UILabel>();
        m_OkBtn = objList[48].GetComponent<UIButton>();
        m_CancalBtn = objList[49].GetComponent<UIButton>();
        m_SuiPianRedPoint = objList[50];
        m_Desc = objList[51].GetComponent<UILabel>();
        m_SuiPianBtnCost = m_SuiPianBtn.transform.Find("Label2").GetComponent<UILabel>();

        m_SuiPianBtn.onClick.Add(new EventDelegate(SuiPianBtnOnClick));
        m_OkBtn.onClick.Add(new EventDelegate(OKBtnOnClick));
        m_CancalBtn.onClick.Add(new EventDelegate(CancelBtnOnClick));

        // Going by these bindings, m_Button_1 opens the auto-mode confirmation, m_Button_2 stops
        // auto mode, and the object at index 39 (m_AutoBtn) sends a single request.
        UIEventListener.Get(m_Button_1.gameObject).onClick = OnClickAutoJianBao;
        UIEventListener.Get(m_Button_2).onClick = OnClickCanelAutoJianBao;
        UIEventListener.Get(objList[39]).onClick = OnClickJianBao;

        //特效
        m_AutoJianBaoAddEffect = objList[40];
        // These effects start hidden; the Play* methods later re-activate them.
        m_AutoJianBaoAddEffect.SetActive(false);
        m_JianBaoBarEffect = objList[41];
        m_ClearEffect = objList[42];
        m_ClearEffect.SetActive(false);
        m_HighItemEffect = objList[43];
        m_HighItemEffect.SetActive(false);
    }

    public override void Awake()
    {
        // Must run before InitItemList and InitSuiPianZhiGou, which pass m_BitNum to every
        // UIItemCtrl.ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2201);
        InitAttr();
        // The two empty nodes must exist before OnEnable runs. InitItemList passes itemRoot02 and
        // UpdateRecord passes itemRoot01 to the NGUITools child helpers.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        // The event handlers are registered here once per component lifetime and removed only in
        // OnDestroy, so they stay attached while the panel is disabled.
        HandleOnEnable();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    
    void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, bool>(EEventType.Event_JianBao, JianBaoRet);
        CEventManager.Instance.RegisterEvent<List<WELTATROTianXingBaoGeRecord>>(EEventType.Event_UpdateTianXingBaoGeRecord, UpdateRecord);
    }
    
    public override void OnEnable()
    {
        //初始化特效
        if (m_AutoJianBaoAddEffect != null && m_AutoJianBaoAddEffect.activeSelf)
        {
            m_AutoJianBaoAddEffect.SetActive(false);
        }
        if (m_ClearEffect != null && m_ClearEffect.activeSelf)
        {
            m_ClearEffect.SetActive(false);
        }
        if (m_HighItemEffect != null && m_HighItemEffect.activeSelf)
        {
            m_HighItemEffect.SetActive(false);
        }
        // The mission value selects which Tab_SYHTianXingBaoGe row is active. Every later method
        // indexes vTab.ItemIdList[0] and vTab.ItemNumList[0], so it must resolve to a row.
        vTab = DataInstance<Tab_SYHTianXingBaoGe>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TianXingBaoGeRewardId));
        if (vTab == null)
        {
            // With no row, everything below is skipped: no request is sent, the lists are not
            // rebuilt, the fly queues are not refilled and the button enable state is not set.
            return;
        }

        //请求积分
        CG_OpenTianXingBaoGe_Ask request = new CG_OpenTianXingBaoGe_Ask();
        NetworkSystem.Instance.SendMessage(request);
        InitItemList();
        UpdateSuiPianBtn();      //刷新光碎按钮显示
        InitSuiPianZhiGou();     //初始化直购面板显示

        // Caches the count at open time; nOldExp is not read again in this class.
        nOldExp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TianXingBaoGeCount);
        m_DescLabel.text = StrDictionary.GetClientDictionaryString(150002);
        m_ButtonLabel.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2200).Param.ToString();
        m_ButtonLabel_2.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2200).Param.ToString();
        // Rebuilds both pools from the full lists so that every fly object starts out available
        // each time the panel opens.
        m_AvailableItemFly1List.Clear();
        for (int i = 0; i < ItemFly1List.Count; i++)
        {
            m_AvailableItemFly1List.Enqueue(ItemFly1List[i]);
        }
        m_AvailableItemFly2List.Clear();
        for (int i = 0; i < ItemFly2List.Count; i++)
        {
            m_AvailableItemFly2List.Enqueue(ItemFly2List[i]);
        }
        UpdateMoneyInfo();
        // The buttons are enabled while time remains.
        TimeSpan time = GameManager.gameManager.ServerCfg.TianXingBaoGeEndTime - ServerTimeHelper.GetCurDateTime();
        m_AutoBtn.isEnabled = time.TotalSeconds >= 0;
        m_Button_1.isEnabled = time.TotalSeconds >= 0;
    }

    public override void OnDisable()
    {
        //界面关闭时，如果天行还在自动天行，关闭自动天行，防止重复添加协程
        OnClickCanelAutoJianBao(null);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NINGJU);
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int, int, bool>(EEventType.Event_JianBao, JianBaoRet);
        CEventManager.Instance.UnRegisterEvent<List<WELTATROTianXingBaoGeRecord>>(EEventType.Event_UpdateTianXingBaoGeRecord, UpdateRecord);
    }

    public override void Update()
    {
        UpdateTime();
    }
    
    //倒计时显示
    public void UpdateTime()
    {
        // Example: with 1 day 3 h 20 min left, the Days branch shows "1" plus Utils.Day and "3"
        // plus Utils.Hour. With 2 h 5 min left it shows hours and minutes. With 45 s left it shows
        // "0" plus Utils.Minute.
        TimeSpan time = GameManager.gameManager.ServerCfg.TianXingBaoGeEndTime - ServerTimeHelper.GetCurDateTime();
        // TimeSpan.Seconds is only the seconds component (range -59..59), not the total, so this
        // redraws once per wall-clock second; any time past the end shows the "ended" text.
        if (m_lastSecond != time.Seconds && time.Seconds > -2)
        {
            StringBuilder sp = MyStrBuilder.Get();
            if (time.Ticks < 0)
            {
                sp.Append(StrDictionary.GetClientDictionaryString(34615));
                // Past the end time, auto mode is cancelled only if it is running, and both start
                // buttons are disabled for the rest of this opening.
                if (m_AutoBtn_2.activeSelf)
                {
                    OnClickCanelAutoJianBao(null);
                }
                m_AutoBtn.isEnabled = false;
                m_Button_1.isEnabled = false;
            }
            else if (time.Days != 0)
            {
                sp.Append(time.Days);
                sp.Append(Utils.Day);
                sp.Append(time.Hours);
                sp.Append(Utils.Hour);
            }
            else if (time.Hours != 0)
            {
                sp.Append(time.Hours);
                sp.Append(Utils.Hour);
                sp.Append(time.Minutes);
                sp.Append(Utils.Minute);
            }
            else 
            {
                sp.Append(time.Minutes);
                sp.Append(Utils.Minute);
            }
            string str = sp.ToString();
            MyStrBuilder.Recycle(sp);
            m_TimeLabel.text = str;
            m_lastSecond = time.Seconds;
        }
    }

    /// <summary>
    /// IsOk false always ends auto mode. The top reward is recognised only when both the item id
    /// and the count match the first entries of the vTab lists. It re-requests the panel data, ends
    /// auto mode and plays the clear and highlight effects.
    /// </summary>
    public void JianBaoRet(int nItemId, int nItemCount, bool IsOk)
    {
        if (IsOk)
        {
            //最高奖励游动
            if (nItemId == vTab.ItemIdList[0] && nItemCount == vTab.ItemNumList[0])
            {
                CG_OpenTianXingBaoGe_Ask request = new CG_OpenTianXingBaoGe_Ask();
                NetworkSystem.Instance.SendMessage(request);
                OnClickCanelAutoJianBao(null);//获得最高奖励关闭自动天行
                CreateTianXingBaoGe1Effect(nItemId);//播放一等奖飞入特效
                PlayClearEffect();                  //播放清空进度条特效
                PlayHighItemEffect();               //播放高级奖励闪光特效
            }
            else
            {
                //播放飞入特效
                //自动天行时播放特效
                if (IsAutoJianBao)
                {
                    AddAndProcessCoroutine(Wait());
                    PlayAutoClickEffect();
                }
                else //点击天行
                {
                    PlayClickEffect();              //播放粒子特效
                }
                CreateTianXingBaoGe2Effect(nItemId);//播放二等奖飞入特效
            }
        }
        else
        {
            OnClickCanelAutoJianBao(null);
        }

        // Runs for every result, success or failure, so the money labels, progress bar and
        // purchase button always reflect the latest state.
        UpdateMoneyInfo();
        UpdateSuiPianBtn();
    }

    void UpdateMoneyInfo()
    {
        //根据元宝是否足够显示按钮
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >=
            DataInstance<Tab_ClientConfig>.Instance.GetDataById(2200).Param)
        {
            m_ButtonLabel.gameObject.SetActive(true);
            m_ButtonLabel_2.gameObject.SetActive(false);
        }
        else
        {
            m_ButtonLabel.gameObject.SetActive(false);
            m_ButtonLabel_2.gameObject.SetActive(true);
        }

        // The count is scaled against a fixed 600. For example, 150 gives a bar value of 0.25 and
        // the text "150/600", while 0 hides the bar particle effect.
        float percent = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TianXingBaoGeCount) / 600f;

        //光子条不为空时才播放光子特效
        m_JianBaoBarEffect.SetActive(percent != 0);
        m_Exp.value = percent;
        m_ExpLabel.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TianXingBaoGeCount).ToString() + "/" + "600";
    }


    /// <summary>
    /// Sends the next request through OnClickJianBao, so each auto step also plays the button sound
    /// and refreshes the purchase button.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.1f);
        OnClickJianBao(null);
    }
    
    public void CreateTianXingBaoGe1Effect(int nItemId)
    {
        CItem citem = new CItem();
        citem.ItemId = nItemId;
        // The queue must hold an object here, because Queue.Dequeue throws when it is empty.
        // Objects return only after FlyClear_1 waits 1.7 s.
        var item = m_AvailableItemFly1List.Dequeue();
        CheckAndAddComp<ItemFlyEffectLogic>(item, true, null).InitFlyEffect(citem, true);
        m_enum = FlyClear_1(item);
        // m_enum keeps only the most recent fly coroutine.
        AddAndProcessCoroutine(m_enum);
    }

    public void CreateTianXingBaoGe2Effect(int nItemId)
    {
        CItem citem = new CItem();
        citem.ItemId = nItemId;
        // Same pooling as the top-reward effect, but with the second pool and a 1 s return delay
        // in FlyClear_2.
        var item  = m_AvailableItemFly2List.Dequeue();
        CheckAndAddComp<ItemFlyEffectLogic>(item, true, null).InitFlyEffect(citem, true);
        m_enum = FlyClear_2(item);
        AddAndProcessCoroutine(m_enum);
    }
    
    public void RecycleItemFly1(GameObject vObj)
    {
        // Deactivates the object before queueing it, so a reused object starts hidden until
        // InitFlyEffect runs again.
        vObj.SetActive(false);
        m_AvailableItemFly1List.Enqueue(vObj);
    }

    public void RecycleItemFly2(GameObject vObj)
    {
        vObj.SetActive(false);
        m_AvailableItemFly2List.Enqueue(vObj);
    }

    IEnumerator FlyClear_1(GameObject m_go)
    {
        yield return new WaitForSeconds(1.7f);
        RecycleItemFly1(m_go);
    }

    IEnumerator FlyClear_2(GameObject m_go)
    {
        yield return new WaitForSeconds(1f);
        RecycleItemFly2(m_go);
    }

    //跑马灯
    public void UpdateRecord(List<WELTATROTianXingBaoGeRecord> vList)
    {
        // Every record line names the same item, the top reward of the current row. Only the
        // player name differs between entries.
        Tab_CommonItem vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.ItemIdList[0]);
        if (vItemInfo == null)
            return;
        // Existing label children are hidden and then reused through GetChild, so rebuilding the
        // list does not leave lines from the previous record set visible.
        NGUITools.HideChildren(m_RecordGrid, itemRoot01, 0);
        int nHeight = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            var itemLabel = NGUITools.GetChild(m_RecordGrid.gameObject, itemRoot01, m_RecordLabel);
            UILabel desc = itemLabel.GetComponent<UILabel>();
            desc.gameObject.SetActive(true);
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(ColorManager.ItemQualityColor[vItemInfo.Quality]);
            // The url payload is the item id, which OnLabelClick later reads back with
            // GetUrlAtPosition. The space after "url=" is harmless to that parse because
            // int.TryParse accepts leading whitespace.
            sb.Append("[[u][url= ");
            sb.Append(vItemInfo.Id);
            sb.Append("]");
            sb.Append(vItemInfo.Name);
            sb.Append("[/url][/u]][-]");
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            desc.text = StrDictionary.GetClientDictionaryString(150001, vList[i].PlayerName, str);
            // Each line counts as 28 units. For example, 5 records give a drag amount of 140 in
            // SetDragAmount.
            nHeight = nHeight + 28;

            // The listener is cleared before the handler is assigned, because reused label objects
            // would otherwise keep handlers from earlier rebuilds.
            UIEventListener.Get(itemLabel).Clear();
            UIEventListener.Get(itemLabel).onClick = OnLabelClick;
        }
        m_RecordGrid.Reposition();
        m_RecordScrollView.ResetPosition();
        m_RecordScrollView.SetDragAmount(0, nHeight, false);
    }

    //跑马灯label点击Tips
    void OnLabelClick(GameObject go)
    {
        Vector3 worldPos = UICamera.lastWorldPosition;
        string id = go.GetComponent<UILabel>().GetUrlAtPosition(worldPos);
        int itemId = -1;
        // A failed parse leaves itemId at 0, so clicks outside a link or on a non-numeric url
        // return before any sound or tip.
        int.TryParse(id, out itemId);
        if (itemId <= 0)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);//播放音效

        CItem item = new CItem();
        item.ItemId = itemId;
        item.ItemGuid = -1;
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        bool bRight = true;
        // The label position is taken relative to the first UIRoot, which puts the tip on the side
        // toward the screen centre. For example, with x = 200 and a width of 100, the anchor moves
        // to x = 150 and the tip opens leftward (bRight false).
        if (pos.x > 0)
        {
            pos.x -= go.GetComponent<UIWidget>().width / 2;
            bRight = false;
        }
        else
        {
            pos.x += go.GetComponent<UIWidget>().width / 2;
        }
        pos.y += go.GetComponent<UIWidget>().height / 2;
        TipsManager.Instance.ShowCommonItemTips(item, bRight, pos, false, false);
    }

    //列表初始化
    public void InitItemList()
    {
        //1
        CItem citem = new CItem();
        // Entry 0 of the row is shown on its own as the top reward. The grid below starts at index
        // 1, so ItemNumList must be at least as long as ItemIdList.
        citem.ItemId = vTab.ItemIdList[0];
        citem.ItemCount = vTab.ItemNumList[0];
        m_HighItemCtrl.ChangeItem(citem, m_BitNum);
        m_HighItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        UIWidget m_Item = m_HighItemCtrl.transform.GetComponent<UIWidget>();
        if (m_Item != null)
        {
            m_Item.depth = 4;
        }

        //2 
        NGUITools.HideChildren(m_Grid, itemRoot02, 0);

        for (int i = 1; i < vTab.ItemIdList.Count; i++)
        {
            // Negative ids mark unused slots and get no grid cell.
            if (vTab.ItemIdList[i] < 0)
                continue;
            CItem citem2 = new CItem();
            citem2.ItemId = vTab.ItemIdList[i];
            citem2.ItemCount = vTab.ItemNumList[i];
            var itemObj2 = NGUITools.GetChild(m_Grid.gameObject, itemRoot02, m_ItemObj);
            UIItemCtrl item2 = CheckAndAddComp<UIItemCtrl>(itemObj2, true, null);
            item2.gameObject.SetActive(true);
            item2.ChangeItem(citem2, m_BitNum);
            item2.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// 初始化碎片直购面板
    /// </summary>
    private void InitSuiPianZhiGou()
    {
        // Fills the button cost even if the item row lookup below fails. In that case only the
        // panel cost and description stay unchanged.
        m_SuiPianBtnCost.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2201).Param.ToString();

        CItem citem = new CItem();
        citem.ItemId = vTab.ItemIdList[0];
        citem.ItemCount = vTab.ItemNumList[0];
        UIItemCtrl itemSC = CheckAndAddComp<UIItemCtrl>(m_ItemObj2.gameObject, true, null);
        itemSC.ChangeItem(citem, m_BitNum);
        itemSC.SetBtnOnClickNoneBtnAndNoneGetPath();

        //初始化直购面板显示
        var itemCommon = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.ItemIdList[0]);
        if (itemCommon == null) return;
        m_Cost.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2201).Param.ToString();
        m_Desc.text = StrDictionary.GetClientDictionaryString(150005,
            DataInstance<Tab_ClientConfig>.Instance.GetDataById(2201).Param.ToString(), itemCommon.Name, vTab.ItemNumList[0]);
    }

    //刷新直购面板按钮状态
    private void UpdateSuiPianBtn()
    {
        // The purchase button is visible only while this mission flag is set. SetBtnRedPoint reads
        // the same flag.
        bool bState = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_TianXingBaoGeBigRewardFlag);
        m_SuiPianBtn.gameObject.SetActive(bState);
        SetBtnRedPoint();

        CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);

        //天行累计达到600后更新红点数
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTimeLimitActRetPoint);
    }

    //点击停止至尊天行
    public void OnClickCanelAutoJianBao(GameObject obj)
    {
        // Also called with null from OnDisable, JianBaoRet and UpdateTime, so the button sound
        // plays on those paths too. Clearing IsAutoJianBao stops the request chain after any
        // pending Wait.
        PlayPublicBtnSound();
        IsAutoJianBao = false;//按钮状态停止至尊天行
        m_Button_2.SetActive(false);
        m_AutoBtn_2.SetActive(false);
        m_Button_1.gameObject.SetActive(true);
        m_AutoBtn.isEnabled = true;
    }
    //点击开始至尊天行
    public void OnClickAutoJianBao(GameObject obj)
    {
        PlayPublicBtnSound();
        // Auto mode does not start until the confirmation box calls OnClickOk.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(150003), null, OnClickOk);
    }

    void PlayPublicBtnSound()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    void OnClickOk(object param)
    {
        // Switches the buttons to auto mode first. If the mission flag is set, it opens UI 491 and
        // cancels right away, so no request is sent on that path.
        IsAutoJianBao = true;//按钮状态改至 自动天行
        m_Button_2.SetActive(true);
        m_AutoBtn_2.SetActive(true);
        m_Button_1.gameObject.SetActive(false);
        m_AutoBtn.isEnabled = false;
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(491);
            OnClickCanelAutoJianBao(null);
            return;
        }
        // Only this first request comes from here; every later one is queued by JianBaoRet through
        // Wait.
        OnClickJianBao(null);       //即播放一次玩家天行动画；
        UpdateSuiPianBtn();
    }

    //开始天行
    public void OnClickJianBao(GameObject obj)
    {
        PlayPublicBtnSound();
        // Sent with RequestType left at its default, unlike the purchase confirmation, which sets
        // it to 2 on the same message type.
        CG_JianBao_Ask vRequest = new CG_JianBao_Ask();
        NetworkSystem.Instance.SendMessage(vRequest);
        UpdateSuiPianBtn();
    }

    //光碎按钮点击显示
    void SuiPianBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);//播放音效
        m_SuiPianPanel.SetActive(true);
        // Setting this player-pool flag hides the red point from here on, because SetBtnRedPoint
        // requires it to be false.
        GameManager.gameManager.PlayerDataPool.bTianXingBaoGeReward = true;
        SetBtnRedPoint();
    }

    /**********直购碎片**********/
    //点击确认购买碎片
    void OKBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);//播放音效
        CG_JianBao_Ask request = new CG_JianBao_Ask();
        request.RequestType = 2;
        NetworkSystem.Instance.SendMessage(request);

        m_SuiPianPanel.SetActive(false);
        UpdateSuiPianBtn();
    }

    //点击取消碎片直购
    void CancelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);//播放音效
        m_SuiPianPanel.SetActive(false);
        UpdateSuiPianBtn();
    }

    #region 特效显示控制
    //点击天行播放特效
    void PlayClickEffect()
    {
        // The effect is created under the group name EFFECT_NINGJU, which is what lets OnDisable
        // remove every copy by group.
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("WSUIeffect/").Append(EFFECT_NINGJU);
        EffectManager.Instance.CreateEffect(sb.ToString(), m_Effect, 0, EFFECT_NINGJU, 2000);
        
    }
    
    //自动天行成功增加次数特效显示
    void PlayAutoClickEffect()
    {
        // Deactivating first lets a new activation restart the effect even if it is still active
        // from the previous result.
        m_AutoJianBaoAddEffect.SetActive(false);
        m_AutoJianBaoAddEffect.SetActive(true);

    }

    //进度条清空特效
    void PlayClearEffect()
    {
        m_ClearEffect.SetActive(false);
        m_ClearEffect.SetActive(true);
    }

    void PlayHighItemEffect()
    {
        m_HighItemEffect.SetActive(false);
        m_HighItemEffect.SetActive(true);
    }
    
    //红点显示
    void SetBtnRedPoint()
    {
        bool bState = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_TianXingBaoGeBigRewardFlag);
        // The red point shows only when the purchase button is visible (flag set) and the panel
        // has not yet been opened through SuiPianBtnOnClick.
        m_SuiPianRedPoint.SetActive(bState && !GameManager.gameManager.PlayerDataPool.bTianXingBaoGeReward);
    }
    #endregion
}
