/*
 * Runs the main QiYuanBaoGe window. Awake reads the two multi-draw counts into statics, binds the
 * widgets, calls OnEnable and starts an update timer. OnEnable asks the server for the window
 * data. It picks the Tab_SYHQiYuanBaoGe row whose Param matches ServerCfg.QiYuanBaoGeFreshType and
 * builds the model, the free-draw countdown and the reward display from that row. Update counts
 * the countdown down and refreshes the red points. The static draw handlers share m_isInAnim as a
 * lock. Each one sets the lock when it sends a request, and OnEnable clears it. Any draw the
 * player cannot cover with their item count goes through ShortageInNumber.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Games.FakeObject;
using Games.GlobeDefine;
using Garrevex;

public class QiYuanBaoGeUILogic : ComponentBase
{
    //fake object
    UITexture FakeTexture;
    FakeObject FakeObj;
    //Panel
    RewardPreviewPanel m_RewardPreviewPanel;
    AwardRecordPanel m_AwardRecordPanel;
    KeepsakeExchangePanel m_KeepsakeExchangePanel;

    GameObject m_RedPoint1;
    GameObject m_RedPoint10;
    GameObject m_RedPoint50;
    GameObject m_FreeQiYuan; //免费祈愿内容的父物体
    GameObject m_RedPointXinWu;

    UILabel m_FreeTime;//距离免费祈愿时间倒计时
    UILabel m_QiFuLightValue;//祈福之光数量
    UILabel m_QiYuanValueProgress;//祈愿集满了
    UILabel m_RoleName;//从表里获得
    UILabel m_BtnLabel1;
    UILabel m_BtnLabel10;
    UILabel m_BtnLabel50;

    UIProgressBar m_ProgressBar;

    UIItemCtrl m_RewardItemCtrl;//只显示300%的物品
    /// <summary>
    /// Free-draw time left, in seconds. Zero or less means a free draw is available.
    /// </summary>
    double m_LeftTime;
    /// <summary>
    /// The last window reply received through the award record event, passed to AwardRecordPanel.
    /// It is null until that event fires.
    /// </summary>
    Garrevex.GC_OpenQiYuanBaoGe_Ret m_vMsg;

    UIGrid m_rewardShowGrid;
    GameObject m_ItemPre;

    /// <summary>
    /// These are static so the static click handlers can read them. Awake fills them, and they must
    /// be set before any draw handler runs.
    /// </summary>
    static int m_MoreTimes;
    static int m_TenTimes;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickRewardPreview));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickLotteryProbability));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickAwardRecord));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickKeepsakeExchange));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickQiYuan1));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickQiYuan10));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickQiYuan50));
        //fake object
        FakeTexture = attrList.m_lstTexture[0];
        // The model is drawn by the scene's fake-object camera into a render texture, and this UI
        // texture shows that render target.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        //Panel
        m_RewardPreviewPanel = CheckAndAddComp<RewardPreviewPanel>(attrList.m_lstGameObj[0]);
        m_AwardRecordPanel = CheckAndAddComp<AwardRecordPanel>(attrList.m_lstGameObj[1]);
        m_KeepsakeExchangePanel = CheckAndAddComp<KeepsakeExchangePanel>(attrList.m_lstGameObj[2]);

        m_RedPoint1 = attrList.m_lstGameObj[3];
        m_RedPoint10 = attrList.m_lstGameObj[4];
        m_FreeQiYuan = attrList.m_lstGameObj[5];
        m_ProgressBar = attrList.m_lstGameObj[6].GetComponent<UIProgressBar>();
        m_RedPointXinWu = attrList.m_lstGameObj[7];
        m_rewardShowGrid = attrList.m_lstGameObj[9].GetComponent<UIGrid>();
        m_RedPoint50 = attrList.m_lstGameObj[10];
        m_ItemPre = attrList.m_lstGameObj[11];

        m_FreeTime = attrList.m_lstLabel[0];
        m_QiFuLightValue = attrList.m_lstLabel[1];
        m_QiYuanValueProgress = attrList.m_lstLabel[2];
        m_RoleName = attrList.m_lstLabel[3];
        m_BtnLabel1 = attrList.m_lstLabel[4];
        m_BtnLabel10 = attrList.m_lstLabel[5];
        m_BtnLabel50 = attrList.m_lstLabel[6];
    }

    public override void Awake()
    {
        m_MoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();
        InitInspector();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj();
        }
    }

    void Start()
    {
    }

    /// <summary>
    /// Blocks new draw requests from the moment one is sent. The only code here that clears it is
    /// OnEnable.
    /// </summary>
    static public bool m_isInAnim = false;
    public override void OnEnable()
    {
        m_isInAnim = false;
        //点击进来，主动请求数据：包括免费祈愿剩余时间，个人祈福值，综合祈福值，个人选中的综合奖励id，个人获得的奖励记录
        Garrevex.CG_OpenQiYuanBaoGe_Ask vMsg = new Garrevex.CG_OpenQiYuanBaoGe_Ask();
        Garrevex.NetworkSystem.Instance.SendMessage(vMsg);

        //准备模型渲染用的数据
        int vModelId = 0;

        Tab_SYHQiYuanBaoGe vItem = null;
        List<Tab_SYHQiYuanBaoGe> vList = DataInstance<Tab_SYHQiYuanBaoGe>.Instance.ListData;
        // If no row's Param matches, the loop ends on the last row, whose model and lists are then
        // used.
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_SYHQiYuanBaoGe vCurData = vList[i];
            int vID = vCurData.ID;
            vItem = vCurData;
            vModelId = vItem.model;
            if (vItem.Param == GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType)
            {
                break;
            }
        }
        //初始化fakeobject
        FakeObj = new FakeObject();
        FakeObj.initFakeObject
        (
            vModelId,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer,
            -1, -1, -1, -1, -1, -1, -1,
            EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE
        );
        FakeObj.PlayLeisureAnim();

        // DateTime ticks are 100 ns, so multiplying by 10000 treats the stored end time as
        // milliseconds since 0001-01-01. For example, 1000 becomes 10,000,000 ticks, which is one
        // second.
        System.DateTime endTime = new System.DateTime(GameManager.gameManager.PlayerDataPool.QiYuanBaoGeFreeEndTime * 10000);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        TimeSpan time_span = endTime - curTime;
        m_LeftTime = time_span.TotalSeconds;
        //对于物品展示，在这里进行处理
        Games.Item.CItem vItem2 = new Games.Item.CItem();
        vItem2.ItemId = vItem.ItemIdList[0];
        vItem2.ItemCount = 1;
        // The reward display is bound here rather than in InitInspector, and it shows the first id
        // in ItemIdList with a count of 1.
        m_RewardItemCtrl = CheckAndAddComp<UIItemCtrl>(GetAttrList().m_lstGameObj[8]);
        m_RewardItemCtrl.ChangeItem(vItem2, Utils.GetBitNumOfItemShowTypeList(17003));
        m_RewardItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_RewardItemCtrl.SetItemQuality();

        m_RoleName.text = vItem.ShenPuName;
        UpdateQiYuanValue();
        UpdateRedPoint();
        UpdateXinWuRedPoint();

        // When the cached UI info names the exchange panel, the window opens that panel straight
        // away.
        if (UIManager.GetCacheUIInfo() == (int)EFakePanelPacket.EPP_QiYuanBaoGe_ExchangePanel)
        {
            OnClickKeepsakeExchange();
        }

        //注册事件监听
        CEventManager.Instance.RegisterEvent<GC_OpenQiYuanBaoGe_Ret>(EEventType.Event_QiYuanBaoGe_AwardRecord, OnEvent_QiYuanBaoGe_AwardRecord);

        int index = 0;
        // Negative ids are skipped, and index counts only shown items, so cells are packed with no
        // gaps. Existing children are reused and new ones are cloned from m_ItemPre. The count
        // comes from ShowItemNumList[i], using the source index and not the cell index. Example:
        // ids [a, -1, b] over five children fill cells 0 and 1 and hide cells 2 to 4.
        for (int i = 0; i < vItem.ShowItemIdList.Count; i++)
        {
            var itemId = vItem.ShowItemIdList[i];
            if (itemId < 0)
                continue;


            GameObject go;
            if (m_rewardShowGrid.transform.childCount > index)
                go = m_rewardShowGrid.transform.GetChild(index).gameObject;
            else
                go = NGUITools.AddChild(m_rewardShowGrid.transform.gameObject, m_ItemPre, false);

            if (!go.activeSelf)
            {
                go.SetActive(true);
            }

            UIItemCtrl vCtrl = CheckAndAddComp<UIItemCtrl>(go);
            Games.Item.CItem vItem1 = new Games.Item.CItem();
            vItem1.ItemId = vItem.ShowItemIdList[i];
            vItem1.ItemCount = vItem.ShowItemNumList[i];
            vCtrl.ChangeItem(vItem1, Utils.GetBitNumOfItemShowTypeList(17003));
            vCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            vCtrl.SetItemQuality();
            index++;
        }

        for (int i = index; i < m_rewardShowGrid.transform.childCount; i++)
        {
            m_rewardShowGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        UIManager.SetLabel(m_BtnLabel1, "x" + "1");
        UIManager.SetLabel(m_BtnLabel10, "x" + m_TenTimes.ToString());
        UIManager.SetLabel(m_BtnLabel50, "x" + m_MoreTimes.ToString());
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_OpenQiYuanBaoGe_Ret>(EEventType.Event_QiYuanBaoGe_AwardRecord, OnEvent_QiYuanBaoGe_AwardRecord);
    }

    public override void Update()
    {
        if (m_LeftTime > 0)
        {
            // For 3725 seconds, hour is 3725/3600 = 1, minute is (3725-3600)/60 = 2 and second is
            // 3725%60 = 5, giving "01:02:05".
            int hour = (int)m_LeftTime / 3600;
            int minute = ((int)m_LeftTime - hour * 3600) / 60;
            int second = (int)m_LeftTime % 60;

            //[f]免费倒计时[-][d7d3bb]{0}[-]
            m_FreeTime.text = StrDictionary.GetClientDictionaryString(30076011, string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second));
            UIChecker.SetActive(m_FreeTime.gameObject, true);
            UIChecker.SetActive(m_FreeQiYuan, false);
            // Each Update call takes one second off the countdown, so it runs at the rate of the
            // update timer that Awake creates. Free time is recomputed from the end time only in
            // OnEnable.
            m_LeftTime--;
        }
        else
        {
            UIChecker.SetActive(m_FreeTime.gameObject, false);
            UIChecker.SetActive(m_FreeQiYuan, true);
        }

        // The red points are refreshed on every tick, so they follow backpack changes and the end
        // of the countdown.
        UpdateRedPoint();
    }

    void OnClickClose()
    {
        UIManager.CloseUI(652);
    }

    void OnClickRewardPreview()
    {
        UIAnimationUtil.AddPopUIAnimation(ComponentBase.PopAnimationType.MiddleToBig, m_RewardPreviewPanel.gameObject, false);
        m_RewardPreviewPanel.Init();
    }

    void OnClickLotteryProbability()
    {
        List<Tab_SYHQiYuanBaoGe> vList = DataInstance<Tab_SYHQiYuanBaoGe>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_SYHQiYuanBaoGe vCurData = vList[i];
            int vID = vCurData.ID;
            if (vCurData.Param == GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType)
            {
                break;
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        LogModule.DebugLog(GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType);

        // A fresh type of 2 selects string 30076014. Any other value selects 30076015.
        string msg = StrDictionary.GetClientDictionaryString(GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType == 2 ? 30076014 : 30076015);
        string fuhe = StrDictionary.GetClientDictionaryString(30076005);
        HelpTipsUI.OpenWaitBox(msg, fuhe);
    }

    void OnClickAwardRecord()
    {
        // Nothing opens until the award record event has delivered a reply.
        if (m_vMsg == null)
        {
            return;
        }
        m_AwardRecordPanel.SetRootObjActive(true);
        m_AwardRecordPanel.Init(m_vMsg.QiYuanBaoGeBigRecord);
    }

    void OnClickKeepsakeExchange()
    {
        UIAnimationUtil.AddPopUIAnimation(PopAnimationType.MiddleToBig, m_KeepsakeExchangePanel.gameObject, false);
        m_KeepsakeExchangePanel.Init(this);
        // Called explicitly after Init, so the panel's event subscription and template hiding run
        // even if the object was already active.
        m_KeepsakeExchangePanel.OnEnable();
    }

    static public void OnClickQiYuan1() //请求抽一次
    {
        if (m_isInAnim)
        {
            return;
        }

        System.DateTime endTime = new System.DateTime(GameManager.gameManager.PlayerDataPool.QiYuanBaoGeFreeEndTime * 10000);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan time_span = endTime - curTime;
        // While the free time is still counting down, a single draw needs item 105103028, and a
        // shortage goes to ShortageInNumber for one draw of request type 1. Once the time has
        // passed, request type 0 is sent without checking any item.
        if (time_span.TotalSeconds > 0)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028) > 0)
            {
                Garrevex.CG_QiYuanBaoGe_Ask vMsg = new Garrevex.CG_QiYuanBaoGe_Ask();
                vMsg.RequestType = 1; //请求类型0-免费祈愿，1-消耗祈福之光祈愿1，2-消耗祈福之光祈愿10,3-消耗祈福之光祈愿50
                Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
                m_isInAnim = true;
            }
            else
            {
                ShortageInNumber(1, 1);
            }
        }
        else
        {
            Garrevex.CG_QiYuanBaoGe_Ask vMsg = new Garrevex.CG_QiYuanBaoGe_Ask();
            vMsg.RequestType = 0; //请求类型0-免费祈愿，1-消耗祈福之光祈愿1
            Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
            m_isInAnim = true;
        }
    }

    static public void OnClickQiYuan10() //请求抽十次
    {
        if (m_isInAnim)
        {
            return;
        }

        int vCurHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
        if (vCurHaveCount >= m_TenTimes)
        {
            Garrevex.CG_QiYuanBaoGe_Ask vMsg = new Garrevex.CG_QiYuanBaoGe_Ask();
            // A ten-draw count of 10 or less sends type 3, and a larger count sends type 2. The
            // shortage branch passes the same type, so a bought draw matches the one asked for.
            if (m_TenTimes <= 10) vMsg.RequestType = 3;
            else vMsg.RequestType = 2;
            Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
            m_isInAnim = true;
            return;
        }
        else
        {
            if (m_TenTimes <= 10)
            {
                ShortageInNumber(m_TenTimes - vCurHaveCount, 3);
            }
            else
            {
                ShortageInNumber(m_TenTimes - vCurHaveCount, 2); 
            }
        }
    }

    static public void OnClickQiYuan50() //请求抽五十次
    {
        if (m_isInAnim)
        {
            return;
        }

        //先判断是否有抽奖次数
        if (!UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }

        int vCurHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
        if (vCurHaveCount >= m_MoreTimes)
        {
            Garrevex.CG_QiYuanBaoGe_Ask vMsg = new Garrevex.CG_QiYuanBaoGe_Ask();
            vMsg.RequestType = 4;//请求类型0-免费祈愿，1-消耗祈福之光祈愿1，2-消耗祈福之光祈愿10,3-消耗祈福之光祈愿50, 4-消耗300束祈福之光祈愿
            Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
            m_isInAnim = true;
            return;
        }
        else
        {
            ShortageInNumber(m_MoreTimes - vCurHaveCount, 4);
        }
    }

    /// <summary>
    /// Buys the missing items and draws in one step. The price is the PayGold of shop row 1000080
    /// times needCount. For example, a PayGold of 20 with 3 missing costs 60. When
    /// QiYuanBaoGeBuyNotice is set, the request is sent at once if the YuanBao balance covers the
    /// price. Otherwise a confirm box is shown. Its callback checks the balance again when clicked,
    /// and only on success does it store the box option as the new notice flag. When the balance is
    /// short, a tip is shown and the purchase UI opens.
    /// </summary>
    static public void ShortageInNumber(int needCount, int type)
    {
        //缺少需求个数
        Garrevex.Tab_ShopItem vShopItem = Garrevex.DataInstance<Garrevex.Tab_ShopItem>.Instance.GetDataById(1000080);
        int pay = vShopItem.PayGold * needCount;

        if (GameManager.gameManager.PlayerDataPool.QiYuanBaoGeBuyNotice)
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= pay)
            {
                CG_QiYuanBaoGe_Ask vMsg = new CG_QiYuanBaoGe_Ask();
                vMsg.RequestType = type;
                Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
                m_isInAnim = true;
            }
            else
            {
                MessageTipManager.ShowTips(4757);
                Utils.GoToConPurchaseUI(1);
            }
            return;
        }
        Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(105103028);
        MessageBoxLogic.OpenOptionOkCancelBox(StrDictionary.GetClientDictionaryString(7901, item.Name, pay, needCount),
            null, (option) =>
            {
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= pay)
                {
                    Garrevex.CG_QiYuanBaoGe_Ask vMsg = new Garrevex.CG_QiYuanBaoGe_Ask();
                    vMsg.RequestType = type;
                    Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
                    m_isInAnim = true;
                    GameManager.gameManager.PlayerDataPool.QiYuanBaoGeBuyNotice = (bool)option;
                }
                else
                {
                    MessageTipManager.ShowTips(4757);
                    Utils.GoToConPurchaseUI(1);
                }
            }, null, StrDictionary.GetClientDictionaryString(2120031));
    }

    void UpdateQiYuanValue()
    {
        int vVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_QiYuanValueId);//祈福值
        int vQiFuLightValue = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);//祈福之光数量
        //更新祈福值。从背包取祈福之光数量；从任务数据取综合祈福值数量
        m_QiFuLightValue.text = vQiFuLightValue.ToString();
        // The value is shown out of 100 and the bar is clamped to the range 0 to 1. A value of 45
        // gives 0.45. A value of 130 shows "130/100" with a full bar.
        m_QiYuanValueProgress.text = vVal.ToString() + "/100";
        m_ProgressBar.value = Mathf.Clamp01(vVal * 0.01f);
    }

    void UpdateRedPoint() //当倒计时小于1或者背包里有>1<10时显示第一个红点。当背包里有>=10时显示第二个红点。

    {
        int vQiFuLightValue = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);//祈福之光数量
        // The first point shows when a free draw is ready or the player holds between 1 and
        // m_TenTimes - 1 items. The ten-draw and multi-draw points can both be on at once.
        m_RedPoint1.SetActive(m_LeftTime <= 0 || (vQiFuLightValue > 0 && vQiFuLightValue < m_TenTimes));
        m_RedPoint10.SetActive(vQiFuLightValue >= m_TenTimes);
        m_RedPoint50.SetActive(vQiFuLightValue >= m_MoreTimes);
    }

    public void UpdateXinWuRedPoint()
    {
        m_RedPointXinWu.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckXinWuDuiHuanShop());
    }

    void OnEvent_QiYuanBaoGe_AwardRecord(Garrevex.GC_OpenQiYuanBaoGe_Ret vMsg)
    {
        // Only caches the reply. The award record panel reads it the next time it is opened.
        m_vMsg = vMsg;
    }
}
