/*
 * Runs a purchase-offer panel. It gets a base id either in Awake, from the shared
 * ActivityDaZhiGouData, or through Event_OpenDaZhiGouUI. OnInitData then looks up the trigger,
 * gift, reward, price and display rows from static tables and fills the price label, background,
 * skill icon, combat value, character model, item grid, purchase count and reward red point.
 * CountDown runs on every Update and shows the time left until the activity's end time. The button
 * handlers hand the offer to Utils.Pay, send a reward-claim message, show a skill tip or close the
 * panel, and the open base id stays in the shared data until the close button clears it.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityBuyMiddleUILogic : ComponentBase
{
    private UIScrollView m_ItemScrollView;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemInfo;
    private GameObject m_GetBtnRedPoint;
    private UISprite m_SpriteDes;
    private UISprite m_SkillIcon;
    private UISprite m_CloseSpr;
    private UITexture m_BG;
    private UITexture FakeTexture;
    private FakeObject FakeObj;
    private UILabel m_BuyBtnLabel;
    private UILabel m_LimitLabel;
    private UILabel m_TimeLable;
    private CombatShow m_Combat;
    private GameObject m_HasBuyObj;
    private GameObject m_BuyBtnObj;

    /// <summary>
    /// Set from the trigger data in OnInitData and stays 0 until then, which is the value
    /// UpdateRedPoint uses if the daily-update event comes first.
    /// </summary>
    private int m_CurActivityID;
    /// <summary>
    /// Passive skill id from the display row; OnSkillBtnClick reads it for the tip.
    /// </summary>
    private int m_SkillID;
    private bool m_IsBought;
    private bool m_IsUpdateTime;

    private Tab_IapGiftReward m_IapGiftReward;
    private Tab_ActivityDaZhiGouReward m_DaZhiGouReward;
    private Tab_RMB m_RMB;
    /// <summary>
    /// The skill button's object; its world position places the skill tip.
    /// </summary>
    GameObject go;

    /// <summary>
    /// Reads through GameManager on every access, so it reflects whatever pool is current at call
    /// time.
    /// </summary>
    ActivityDaZhiGouData ActivityDaZhiGouData { get { return GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData; } }

    public override void Awake()
    {
        // The FakeObject must exist and the widgets must be bound before OnInitData runs, because
        // it writes into both.
        InitVar();
        InitInspector();
        // Called here so the open and daily-update handlers are registered before any data is
        // loaded.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);

        // A base id above zero means a panel was left open (OnCloseBtnClick sets it to -1), so its
        // contents are restored at once.
        if (this.ActivityDaZhiGouData.CurOpenMiddleBaseID > 0)
        {
            OnInitData(this.ActivityDaZhiGouData.CurOpenMiddleBaseID);
        }
    }

    public override void OnEnable()
    {
        // Each registration is matched by an UnRegisterEvent in OnDisable with the same event type
        // and handler.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenDaZhiGouUI, OnInitData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DaZhiGouDailyUpdate , UpdateRedPoint );

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenDaZhiGouUI, OnInitData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DaZhiGouDailyUpdate, UpdateRedPoint);

    }
    /// <summary>
    /// 销毁
    /// </summary>
    public override void OnDestroy()
    {
        // FakeObj is created in InitVar; the model shown through the render texture is hidden
        // before the panel goes away.
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }

        // 如果类中有绑定 需要写
        OnDisable();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public override void Update()
    {
        // Runs every frame, but CountDown rewrites the label only when the seconds value changes.
        CountDown();
    }

    #region 初始化

    private void InitVar()
    {
        FakeObj = new FakeObject();
    }

    private void InitInspector()
    {
        // Widgets are taken from the inspector lists by position, so the order of each list on the
        // prefab must match these indices; reordering binds the wrong objects.
        AttributeList data = this.GetAttrList();
        List<GameObject> Go = data.m_lstGameObj;
        m_ItemScrollView = Go[0].GetComponent<UIScrollView>();
        m_ItemGrid = Go[1].GetComponent<UIGrid>();
        m_ItemInfo = Go[2];
        m_GetBtnRedPoint = Go[3];


        m_Combat = this.CheckAndAddComp<CombatShow>(Go[4], true);
        m_HasBuyObj = Go[5];

        List<UILabel> Label = data.m_lstLabel;
        m_BuyBtnLabel = Label[0];
        m_LimitLabel = Label[1];
        m_TimeLable  = Label[2];

        List<UISprite> Sprite = data.m_lstSprite;
        m_SpriteDes = Sprite[0];
        m_SkillIcon = Sprite[1];

        List<UITexture> Texture = data.m_lstTexture;
        m_BG = Texture[0];

        FakeTexture = Texture[1];
        // The UI texture shows the fake-object camera's render target, which is where the model
        // from UpdateFakeObj appears, since it is created with RENDER_MODE.RDTEX.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        List<UIButton> Btn = data.m_lstUIButton;
        // Buttons by index: 0 closes, 1 buys, 2 claims the reward, 3 shows the skill tip; button
        // 0's sprite and button 1's object are also kept below.
        Btn[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        Btn[1].onClick.Add(new EventDelegate(OnBuyBtnClick));
        Btn[2].onClick.Add(new EventDelegate(OnGetBtnClick));
        Btn[3].onClick.Add(new EventDelegate(OnSkillBtnClick));
        go = Btn[3].gameObject;

        m_CloseSpr = Btn[0].GetComponent<UISprite>();

        m_BuyBtnObj = Btn[1].gameObject;
    }


    /// <summary>
    /// Seconds component written last; -1 makes sure the first call writes the label.
    /// </summary>
    private int nTime1 = -1;
    public void CountDown()
    {
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // endtime is DateTime.MinValue until OnInitData sets it, so before data arrives this
        // branch is skipped and the ended text is shown.
        if (nowTime < endtime)
        {
            TimeSpan span = endtime - nowTime;
            // Comparing only the Seconds component skips repeat work within one second: 59.7 s and
            // then 59.2 s left both give 59, so only the first call updates the label.
            if (nTime1 == span.Seconds)
            {
                return;
            }
            nTime1 = span.Seconds;

            // The day part appears only when non-zero: 1 day 2 h 3 min 4 s gives
            // "1"+Day+"2"+Hour+"3"+Minute+"4"+Second, while 2 h 3 min 4 s starts at the hours.
            if (span.Days != 0)
            {
                m_TimeLable.text = span.Days.ToString() + Utils.Day
                                 + span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else
            {
                m_TimeLable.text = span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }

    }

    System.DateTime endtime;
    private void OnInitData(int baseId)
    {
        // Storing the id first lets Awake restore this panel even if a lookup below fails.
        this.ActivityDaZhiGouData.CurOpenMiddleBaseID = baseId;
        // The end time is set before the early returns, so the countdown runs even when the
        // trigger data is missing.
        endtime = this.ActivityDaZhiGouData.GetActivityEndTimeByBaseId(baseId);

        WELTATROActivityTrigger activityTriggerData = this.ActivityDaZhiGouData.GetActivityDataByBaseId(baseId);
        if (activityTriggerData == null)
            return;
         m_CurActivityID = activityTriggerData.ActivityId;

        Tab_IapGift curIap = null;
        List<Tab_IapGift> iapGiftLst = DataInstance<Tab_IapGift>.Instance.ListData;
        // Takes the first gift row whose IapId matches and whose world-level range holds the
        // trigger's world level, with both bounds inclusive: a range of [30, 50] accepts levels 30
        // through 50. WorldLvList needs at least two entries.
        for (int i = 0; i < iapGiftLst.Count; ++i)
        {
            var iapGift = iapGiftLst[i];
            if (iapGift.IapId == m_CurActivityID
                && iapGift.WorldLvList[0] <= activityTriggerData.WorldLv
                && iapGift.WorldLvList[1] >= activityTriggerData.WorldLv )
            {
                curIap = iapGift;
                break;
            }
        }

        List<Tab_ActivityDaZhiGouReward> zhiGouRewardLst = DataInstance<Tab_ActivityDaZhiGouReward>.Instance.ListData;
        // First reward row for this activity; it drives the display lookup and the claim message.
        for (int i = 0; i < zhiGouRewardLst.Count; ++i)
        {
            var zhigou = zhiGouRewardLst[i];
            if (zhigou.TriggerId == m_CurActivityID)
            {
                m_DaZhiGouReward = zhigou;
                break;
            }
        }
        

        // Each failed lookup from here on stops the setup and leaves the price, visuals, items,
        // limit and red point as they were.
        if (curIap == null)
            return;

        // Only the first entry of RmbIdList is used.
        m_IapGiftReward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(curIap.RmbIdList[0]);
        if (m_IapGiftReward == null)
            return;

        m_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGiftReward.RmbId);
        if (m_RMB == null)
            return;

        // The label uses integer division of Price by 100, so both 600 and 650 show as 6.
        UIManager.SetLabel(m_BuyBtnLabel, StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100));

        #region 设置背景贴图和道具图标

        SetBackgroundAndIcon();

        #endregion

        CreateItemList();

        UpdateLimitCount();

        UpdateRedPoint();
    }
    #endregion

    #region 创建贴图和UI
    /// <summary>
    /// 创建道具列表
    /// </summary>
    private void CreateItemList()
    {
        if (m_IapGiftReward == null)
            return;

        // The next slot to fill; at the end it is the number of filled slots.
        int count = 0;
        // ItemIdList and ItemCountList are parallel, so the count list must be at least as long.
        // Entries with a negative id or a count of zero or less are skipped: ids {5, -1, 7} with
        // counts {2, 3, 0} fill one slot.
        for (int i = 0; i < m_IapGiftReward.ItemIdList.Count; ++i)
        {
            int itemId = m_IapGiftReward.ItemIdList[i];
            int itemNum = m_IapGiftReward.ItemCountList[i];
            if (itemId >= 0 && itemNum > 0)
            {
                var temObj = UITool.GetOrCreateGo(count, m_ItemGrid.transform, m_ItemInfo);

                CItem item = new CItem();
                item.ItemId = itemId;
                item.ItemCount = itemNum;

                var ItemComp = this.CheckAndAddComp<UIItemCtrl>(temObj, true);

                ItemComp.ChangeItem(item);

                ItemComp.SetBtnOnClickNoneBtnAndNoneGetPath();
                count++;
            }
        }

        UITool.SetChildActiveFalse(count, m_ItemGrid.transform);

        // Scroll view and grid are reset after the slots change, so the layout matches the new
        // item count.
        m_ItemScrollView.ResetPosition();
        m_ItemGrid.Reposition();
    }

    private void UpdateLimitCount()
    {
        if (m_IapGiftReward == null)
            return;

        int nLimitCount;
        int nCurLeftLimitCount;
        // IsBought also returns the limit and the count left; the label shows used over limit, so
        // a limit of 3 with 1 left gives "2/3".
        m_IsBought = this.ActivityDaZhiGouData.IsBought(m_IapGiftReward,out nLimitCount , out nCurLeftLimitCount);
        UIManager.SetLabel(m_LimitLabel, string.Format("{0}/{1}", (nLimitCount - nCurLeftLimitCount), nLimitCount));

        // The bought marker and the buy button are set to opposite states.
        m_HasBuyObj.gameObject.SetActive(m_IsBought);
        m_BuyBtnObj.gameObject.SetActive(!m_IsBought);
    }

    private void SetBackgroundAndIcon()
    {
        if (m_DaZhiGouReward == null)
            return;

        // ShowId links the reward row to the display row, which supplies the sprites, background,
        // skill, combat value and model ids.
        Tab_ActivityDaZhiGouShow curTab = DataInstance<Tab_ActivityDaZhiGouShow>.Instance.GetDataById(m_DaZhiGouReward.ShowId);
        if (curTab == null)
            return;

        // 显示专精和描述
        UIManager.SetSprite(m_SpriteDes, curTab.DesSprite);

        // 关闭按钮 专精图片
        UIManager.SetSprite(m_CloseSpr, curTab.CloseSpr);

        // 根据读表加载中间背景图
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/DaZhiGou/" + curTab.Texture, m_BG));

        // 设置技能Icon
        m_SkillID = curTab.SkillID;

        // The icon is set only when the skill id exists in the passive skill table, but m_SkillID
        // is kept either way for the tip.
        var passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_SkillID);
        if (passiveSkill != null)
        {
            UIManager.SetSkillIcon(m_SkillIcon, passiveSkill.Icon);
        }

        // 设置战力数值
        if (m_Combat != null)
        {
            m_Combat.SetCombat(curTab.Combat, false);
        }

        // 设置各门派的模型
        int nMenPaiId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        int nSexId = GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        // The model index comes from MenPai/10 and Sex: by default it is id-1, but ids 3 and 4
        // split by sex. MenPai 12 gives index 0, MenPai 31 with Sex 1 gives index 2, and MenPai 42
        // with Sex 0 gives index 3; FakeObjIDList must cover each reachable index.
        int nShowIndex = nMenPaiId - 1;
        if (nMenPaiId == 3)
        {
            nShowIndex = 1 +  nSexId ;
        }
        else if (nMenPaiId == 4)
        {
            nShowIndex = 3 + nSexId;
        }

        UpdateFakeObj(curTab.FakeObjIDList[nShowIndex]);
    }

    private void UpdateFakeObj(int nId)
    {
        // part 1 : 创建假对象,匹配角色身高，性别，进行模型创建
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != nId)
        {
            // The model is rebuilt only when none exists or its id differs, so reopening with the
            // same id keeps the current model and its animation. A new model is placed under the
            // scene's FakeObjTrans and starts its leisure animation.
            FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1,
                -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
            FakeObj.PlayLeisureAnim();
        }
    }

    #endregion


    #region 红点

    // 获取奖励的红点，与top图标不同，只要购买了就会显示出来
    private void UpdateRedPoint()
    {
       // Also runs on Event_DaZhiGouDailyUpdate, which can arrive before any OnInitData, while
       // m_CurActivityID is still 0.
       bool curRedPoint = this.ActivityDaZhiGouData.CanGetRewardByActivityId(m_CurActivityID);
        // 设置奖励红点
        m_GetBtnRedPoint.SetActive(curRedPoint);
        
    }
    #endregion


    #region 按钮事件
    private void OnBuyBtnClick()
    {
        DotUtil.Inst.Dot(10709);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        PlayerData playerdate = GameManager.gameManager.PlayerDataPool;
        LoginData logindate = GameManager.gameManager.LoginInfo;

        if (m_RMB != null)
        {
            // 6.0需求 所有商品批发成10个
            int nChargeCount = (m_RMB.ShopId > 0) ? 1 : m_RMB.Price / 10;
            // The charge count is 1 when the row has a shop id, otherwise Price/10 by integer
            // division, so Price 600 gives "60". The price passed is Price/100, as on the label.
            // Nothing is sent when no RMB row was found.
            Utils.Pay(m_RMB.Name, m_RMB.ID, 1, m_RMB.Price / 100, m_RMB.Name,
                                                 playerdate.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
                                                 playerdate.MainPlayerBaseAttr.Level, playerdate.MainPlayerBaseAttr.RoleName, logindate.AccData.m_nServerId.ToString(),
                                                 logindate.AccData.m_strServerName, playerdate.VipLvl.ToString(), m_RMB.PlatformProductId,
                                                 m_RMB.ShopId, nChargeCount.ToString(), false);
        }
    }

    private void OnGetBtnClick()
    {
        DotUtil.Inst.Dot(10710);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (m_DaZhiGouReward == null)
            return;

      
        // 领取超值奖励
        CG_RewardType nMag = new CG_RewardType();
        // The reward row's Id names what to claim; when no reward row was loaded, the click only
        // plays its sound.
        nMag.Type = 15;
        nMag.nParam1 = m_DaZhiGouReward.Id;
        NetworkSystem.Instance.SendMessage(nMag);
    }

    private void OnSkillBtnClick()
    {
        DotUtil.Inst.Dot(10711);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Converts the skill button's world position into the first UIRoot's local space so the
        // tip appears beside it; m_SkillID is 0 until a display row is loaded.
        Vector3 tipPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, tipPos, m_SkillID, -1, 1);

    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // -1 keeps Awake from restoring this panel next time, because it restores only ids above
        // zero.
        this.ActivityDaZhiGouData.CurOpenMiddleBaseID = -1;
        UIManager.CloseUI(821);
    }
    #endregion
}
