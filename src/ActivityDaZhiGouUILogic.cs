/*
 * Drives the direct-purchase activity window. Awake binds widgets, registers for the open and
 * daily-update events, creates an update timer, and loads the activity stored in
 * CurOpenDaZhiGouBaseID when that is positive. OnInitData finds the server entry, gift row and
 * reward row for a base id, then fills the price, artwork, preview model, item list, purchase
 * counter and claim red point. Update keeps the countdown to the stored end time current. The
 * buttons start payment, send a claim request, show the skill tip or close the window.
 */
using Garrevex;
using System;
using UnityEngine;
using Games.GlobeDefine;

public class ActivityDaZhiGouUILogic : ComponentBase
{
    private ActivityDaZhiGouData ActivityDaZhiGouData => GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData;
    #region BindComponent

    UIScrollView m_ItemScrollView;
    UIGrid m_ItemGrid;
    GameObject m_ItemInfo;
    GameObject m_GetBtnRedPoint;
    UISprite m_SpriteDes;
    UISprite m_TopSpriteDes;
    UISprite m_SkillIcon;
    UISprite m_AwardBG;
    UISprite m_CloseSpr;
    UITexture m_BG;
    UITexture FakeTexture;

    Games.FakeObject.FakeObject FakeObj;
    UILabel m_BuyBtnLabel;

    UILabel m_LimitLabel;
    UILabel m_TimeLable;
    GameObject m_HasBuyObj;
    GameObject m_BuyBtnObj;

    #endregion

    /// <summary>
    /// Created under a bound parent in InitInspector; SetBackgroundAndIcon passes it the show row's
    /// Combat value.
    /// </summary>
    CombatShow CombatList;
    /// <summary>
    /// Activity id of the entry on display; UpdateRedPoint checks rewards against it.
    /// </summary>
    private int m_CurActivityID;
    private int m_SkillID;

    private bool m_IsBought;
    private bool m_IsUpdateTime;

    Tab_IapGiftReward m_IapGiftReward;
    Tab_ActivityDaZhiGouReward m_DaZhiGouReward;
    Tab_RMB m_RMB;

    GameObject m_skillObj;

    /// <summary>
    /// Before any OnInitData this holds the default DateTime, so CountDown shows the ended text at
    /// once.
    /// </summary>
    DateTime endtime;

    #region 方法集

    public override void Awake()
    {
        // InitVar runs first so FakeObj exists before OnDestroy or UpdateFakeObj uses it.
        // InitInspector must come before OnInitData, which writes into the bound widgets. OnEnable
        // is called here to register both event handlers while the window is built.
        InitVar();
        InitInspector();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        if (this.ActivityDaZhiGouData.CurOpenDaZhiGouBaseID > 0)
        {
            OnInitData(this.ActivityDaZhiGouData.CurOpenDaZhiGouBaseID);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenDaZhiGouUI, OnInitData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DaZhiGouDailyUpdate, UpdateRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenDaZhiGouUI, OnInitData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DaZhiGouDailyUpdate, UpdateRedPoint);
    }

    public override void OnDestroy()
    {
        if(FakeObj!=null)
            FakeObj.HideFakeObj(true);
        // OnDisable is reused here to unregister both event handlers when the window is destroyed.
        OnDisable();
    }

    /// <summary>
    /// The seconds field last written to the countdown label; -1 forces the first write.
    /// </summary>
    Int32 nTime1 = -1;
    public override void Update()
    {
        CountDown();
    }

    private void InitVar()
    {
        FakeObj = new Games.FakeObject.FakeObject();
    }

    private void InitInspector()
    {
        var attr = GetAttrList();
        var gameObjList = attr.m_lstGameObj;
        m_ItemScrollView = gameObjList[0].GetComponent<UIScrollView>();
        m_ItemGrid = gameObjList[1].GetComponent<UIGrid>();
        m_ItemInfo = gameObjList[2];
        m_GetBtnRedPoint = gameObjList[3];

        var combatObj = NGUITools.AddChild(gameObjList[6], gameObjList[7]);
        CombatList = CheckAndAddComp<CombatShow>(combatObj);
        var labelList = attr.m_lstLabel;
        m_BuyBtnLabel = labelList[0];
        m_LimitLabel = labelList[1];
        m_TimeLable = labelList[2];
        var spriteList = attr.m_lstSprite;
        m_SpriteDes = spriteList[0];
        m_SkillIcon = spriteList[1];
        m_AwardBG = spriteList[2];
        m_TopSpriteDes = spriteList[3];
        var textureList = attr.m_lstTexture;
        m_BG = textureList[0];
        FakeTexture = textureList[1];
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        var buttonList = attr.m_lstUIButton;
        buttonList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        buttonList[1].onClick.Add(new EventDelegate(OnBuyBtnClick));
        buttonList[2].onClick.Add(new EventDelegate(OnGetBtnClick));
        buttonList[3].onClick.Add(new EventDelegate(OnSkillBtnClick));
        m_CloseSpr = buttonList[0].GetComponent<UISprite>();
        m_skillObj = buttonList[3].gameObject;

        m_HasBuyObj = gameObjList[5];
        m_BuyBtnObj = buttonList[1].gameObject;

    }

    public void CountDown()
    {
        DateTime serverTime = ServerTimeHelper.GetCurDateTime();

        // Once the end time is reached, the label shows a fixed ended string and the method
        // returns early from then on.
        if (serverTime >= endtime)
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
            return;
        }

        TimeSpan span = endtime - serverTime;
        // Only the seconds field is compared, so the label is rebuilt only when that field
        // changes. With 1 day, 2 h, 3 min and 4 s left, the label shows all four parts; under one
        // day the day part is dropped.
        if (nTime1 != span.Seconds)
        {
            nTime1 = span.Seconds;
            if (span.Days != 0)
            {
                m_TimeLable.text = span.Days.ToString() + Utils.Day + span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else
            {
                m_TimeLable.text = span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
        }
    }

    private void OnInitData(int baseId)
    {
        // The base id and end time are stored before any lookup can fail, so both stay set even
        // when the method returns early.
        this.ActivityDaZhiGouData.CurOpenDaZhiGouBaseID = baseId;
        endtime = this.ActivityDaZhiGouData.GetActivityEndTimeByBaseId(baseId);

        Tab_IapGift curAct = null;

        WELTATROActivityTrigger curServerCfg = this.ActivityDaZhiGouData.GetActivityDataByBaseId(baseId);
        if (curServerCfg == null)
            return;

        this.m_CurActivityID = curServerCfg.ActivityId;
        //1.平台充值 通过activityId建立的对应关系
        var list = DataInstance<Tab_IapGift>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_IapGift tab = list[i];
            // Uses the same gift row rule as ActivityDaZhiGouData.IsBought(int): the activity id
            // must match, the world level range is inclusive, and the first match wins.
            if (tab.IapId == this.m_CurActivityID && (tab.WorldLvList[0] <= curServerCfg.WorldLv && tab.WorldLvList[1] >= curServerCfg.WorldLv))
            {
                curAct = tab;
                break;
            }
        }

        //2.大直购京东发货的奖励 通过activityId建立的对应关系
        var rewardList = DataInstance<Tab_ActivityDaZhiGouReward>.Instance.ListData;
        m_DaZhiGouReward = null;
        for (int i = 0; i < rewardList.Count; i++)
        {
            Tab_ActivityDaZhiGouReward tab = rewardList[i];
            if (tab.TriggerId == m_CurActivityID)
            {
                m_DaZhiGouReward = tab;
                break;
            }
        }

        // The reward row search above runs even when no gift row matched, so m_DaZhiGouReward may
        // still be set from this activity.
        if (curAct == null)
            return;

        // Only the first RmbIdList entry is used to find the gift reward.
        m_IapGiftReward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(curAct.RmbIdList[0]);
        if (m_IapGiftReward == null)
            return;

        //3.界面数据
        m_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGiftReward.RmbId);
        if (m_RMB == null) return;

        // Price is divided by 100 before formatting, so a price of 6800 shows as 68.
        UIManager.SetLabel(m_BuyBtnLabel, StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100));//购买界面
        SetBackgroundAndIcon();

        CreateItemList();

        // The purchase counter and red point are refreshed last, using the fields set above.
        UpdateLimitCount();
        UpdateRedPoint();
    }

    /// <summary>
    /// 创建物品列表
    /// </summary>
    private void CreateItemList()
    {
        if (m_IapGiftReward == null) return;

        int index = 0;
        int i = 0;
        for (; i < m_IapGiftReward.ItemIdList.Count; i++)
        {
            var itemId = m_IapGiftReward.ItemIdList[i];
            var itemCount = m_IapGiftReward.ItemCountList[i];
            // A negative id or a non-positive count skips the entry without using a slot, so index
            // counts only the items shown. ItemCountList must be at least as long as ItemIdList.
            if (itemId >= 0 && itemCount > 0)
            {
                GameObject obj = UITool.GetOrCreateGo(index, m_ItemGrid.transform, m_ItemInfo);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = itemId;
                item.ItemCount = itemCount;
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
                itemCtrl.ChangeItem(item);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                index++;
            }
        }

        UITool.SetChildActiveFalse(index, m_ItemGrid.transform);
        m_ItemScrollView.ResetPosition();
        m_ItemGrid.Reposition();
    }

    //计算限购次数
    private void UpdateLimitCount()
    {
        if (m_IapGiftReward == null)
            return;

        int bhaveBought;
        int nowNum;
        m_IsBought = this.ActivityDaZhiGouData.IsBought(m_IapGiftReward, out bhaveBought, out nowNum);

        // bhaveBought receives MaxNum, so the label shows remaining over max: a max of 3 with 1
        // bought reads "2/3". When IsBought leaves both at 0, the label reads "0/0".
        UIManager.SetLabel(m_LimitLabel, string.Format("{0}/{1}", bhaveBought- nowNum, bhaveBought));
       
        // A reached limit hides the buy button and shows the bought marker in its place.
        m_HasBuyObj.gameObject.SetActive(m_IsBought);
        m_BuyBtnObj.gameObject.SetActive(!m_IsBought);
    }

    //设置背景图和技能
    private void SetBackgroundAndIcon()
    {
        if (m_DaZhiGouReward == null)
            return;

        //有描述用描述
        Tab_ActivityDaZhiGouShow showData = DataInstance<Tab_ActivityDaZhiGouShow>.Instance.GetDataById(m_DaZhiGouReward.ShowId);

        if (showData == null)
            return;

        // An empty sprite name hides that description sprite. Otherwise the sprite is set and
        // resized with MakePixelPerfect.
        if (showData.DesSprite == "")
        {
            m_SpriteDes.gameObject.SetActive(false);
        }
        else
        {
            m_SpriteDes.gameObject.SetActive(true);
            UIManager.SetSprite(m_SpriteDes, showData.DesSprite);
            m_SpriteDes.MakePixelPerfect();
        }

        if (showData.TopDesSprite == "")
        {
            m_TopSpriteDes.gameObject.SetActive(false);
        }
        else
        {
            m_TopSpriteDes.gameObject.SetActive(true);
            UIManager.SetSprite(m_TopSpriteDes, showData.TopDesSprite);
            m_TopSpriteDes.MakePixelPerfect();
        }

        UIManager.SetSprite(m_AwardBG, showData.RewardBG);
        UIManager.SetSprite(m_CloseSpr, showData.CloseSpr);

        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/DaZhiGou/" + showData.Texture, m_BG));

        CombatList.SetCombat(showData.Combat, false);

        //按照门派和性别选取形象
        int MenpaiType = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        int SexType = GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        int FakeId = MenpaiType-1;
        if (MenpaiType == 3)
        {
            FakeId = 1 + SexType;
        }
        else if (MenpaiType == 4)
        {
            FakeId = 3 + SexType;
        }

        UpdateFakeObj(showData.FakeObjIDList[FakeId]);

        m_SkillID = showData.SkillID;
        Tab_PassiveSkillBase SkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_SkillID);
        if(SkillBase!=null)
            UIManager.SetSkillIcon(m_SkillIcon, SkillBase.Icon,0);
    }

    private void UpdateFakeObj(int nId)
    {
        // The model is rebuilt only when none exists or its id differs. Reloading the same model
        // id keeps the current model, and its idle animation is started only on a rebuild.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != nId)
        {
            FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1,-1,
                Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE);

            FakeObj.PlayLeisureAnim(true);
        }
    }

    //设置红点
    private void UpdateRedPoint()
    {
        // Called from OnInitData and from the daily update event. Shows the red point when any
        // reward row of the current activity is claimable.
        bool bHave= this.ActivityDaZhiGouData.CanGetRewardByActivityId(m_CurActivityID);
        m_GetBtnRedPoint.SetActive(bHave);
    }

    //点击购买
    private void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        if (m_RMB != null)
        {
            // With a ShopId the item count is 1; otherwise it is Price divided by 10. So a price
            // of 6800 without a ShopId gives 680, while the amount argument passed is 68.
            int iapItemShopCount = m_RMB.ShopId > 0 ? 1 : m_RMB.Price / 10;
            Utils.Pay(m_RMB.Name, m_RMB.ID, 1, m_RMB.Price / 100, m_RMB.Name,
                playerData.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(),
                playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName,
                loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
                playerData.VipLvl.ToString(), m_RMB.PlatformProductId, m_RMB.ShopId, iapItemShopCount.ToString());
        }

        // Payment starts even when no reward row is set; only the tracking event needs one. Reward
        // ids 13 to 17 and 18 to 31 log different events.
        if (m_DaZhiGouReward == null)
            return;

        //打点
        if (m_DaZhiGouReward.Id >= 13 && m_DaZhiGouReward.Id <= 17)
        {
            DotUtil.Inst.Dot(DotType.YunYingHuoDong_DaZhiGou_BtnClick);
        }
        else if (m_DaZhiGouReward.Id >= 18 && m_DaZhiGouReward.Id <= 31)
        {
            DotUtil.Inst.Dot(DotType.YunYingHuoDong_DaZhiGou_BtnClick_SevenDaysPackage);
        }
    }


    //点击领取
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (m_DaZhiGouReward == null)
            return;

        // The claim request carries the reward row id; nothing in this method updates the window.
        CG_RewardType message = new CG_RewardType();
        message.Type = (int)RewardType.DirectBuyActivityReward;
        message.nParam1 = m_DaZhiGouReward.Id;
        NetworkSystem.Instance.SendMessage(message);

        //打点
        if (m_DaZhiGouReward.Id >= 13 && m_DaZhiGouReward.Id <= 17)
        {
            DotUtil.Inst.Dot(DotType.YunYingHuoDong_DaZhiGou_BtnClick_Get);
        }
        else if (m_DaZhiGouReward.Id >= 18 && m_DaZhiGouReward.Id <= 31)
        {
            DotUtil.Inst.Dot(DotType.YunYingHuoDong_DaZhiGou_BtnClick_SevenDaysPackage_Get);
        }
    }

    //技能Tips
    private void OnSkillBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The button's world position is converted into the first UIRoot's local space, and the
        // tip is shown at that position.
        var position =  UIRoot.list[0].transform.InverseTransformPoint(m_skillObj.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, position, m_SkillID);

        if (m_DaZhiGouReward == null)
            return;

        if (m_DaZhiGouReward.Id >= 13 && m_DaZhiGouReward.Id <= 17)
        {
            DotUtil.Inst.Dot(DotType.YunYingHuoDong_DaZhiGou_BtnClick_KanTu);
        }
        else if (m_DaZhiGouReward.Id >= 18 && m_DaZhiGouReward.Id <= 31)
        {
            DotUtil.Inst.Dot(DotType.YunYingHuoDong_DaZhiGou_BtnClick_SevenDaysPackage_KanTu);
        }
    }

    //关闭
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Resetting to -1 stops Awake from reloading this activity the next time the window is
        // built.
        this.ActivityDaZhiGouData.CurOpenDaZhiGouBaseID = -1;

        UIManager.CloseUI(UIInfo.ActivityDaZhiGouUI);
    }
    #endregion
}
