/*
 * Drives a five-day reward panel. Awake picks one Tab_baiwanjijie row from the days elapsed since
 * the configured start time and the player's MenPai and Sex. It then fills a left side (a rendered
 * model, a combat value, one featured item and a claim button) and a right list of BaiWanRightItem
 * rows. Claim state comes from the current day's mission data and is reapplied by SetBtnState
 * whenever Event_UpdateBaiWanState fires while the panel is enabled. The claim button sends
 * CG_BaiWanJiJieAward_Ask with the row ID, and Update keeps a countdown label refreshed.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.Scene;
using Garrevex;
using System;
using System.Text;
using UnityEngine;

public class BaiWanJiJieLogic : ComponentBase
{
    private int m_lastSecond = -1;

    private UITexture m_LeftTexture;
    private UILabel m_CombatNum;
    private UIItemCtrl m_LeftItem;
    private UILabel m_LeftItemName;
    private UIButton m_LeftGetBtn;
    private UIButton m_CloseBtn;
    private UILabel m_RightProgressLabel;
    private UIGrid m_RightGrid;
    private GameObject m_RightItem;
    private UILabel m_CountDownTime;
    private GameObject m_LeftGetRedPoint;
    private UISprite m_UnitOfMeasurement;
    private GameObject m_HasGet;
    /// <summary>
    /// Row chosen by GetCurrentTabId. It stays null when the day falls outside 0 to 4 or the ID has
    /// no row, and InitLeft, InitRight and the claim click all return early in that case.
    /// </summary>
    private Tab_baiwanjijie m_Tab;
    /// <summary>
    /// Empty node under this object that InitRight passes to the NGUITools child helpers. It is
    /// created lazily in both InitInspector and InitRight.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// Value from Utils.GetBitNumOfItemShowTypeList(19000), passed to ChangeItem for the featured
    /// item.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Cached in Awake before GetCurrentTabId runs, because GetDay reads the start time from it.
    /// </summary>
    private ServerConfig vConfig;
    private DateTime vCurTime;
    private DateTime nMaxEndTime;
    private FakeObject FakeObj;

    /// <summary>
    /// Binds widgets by fixed slot index in the attribute list. Slots 0 to 10 must hold, in order:
    /// texture, combat label, item, item name, claim button, close button, progress label, grid,
    /// row template, countdown label and claimed marker. Reordering them in the prefab shifts every
    /// binding.
    /// </summary>
    private void InitInspector()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        AttributeList vAttrList = GetAttrList(); //获得components中简洁的表示方法
        m_LeftTexture = vAttrList.m_lstGameObj[0].GetComponent<UITexture>();
        m_CombatNum = vAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_LeftItem = CheckAndAddComp<UIItemCtrl>(vAttrList.m_lstGameObj[2]);
        m_LeftItemName = vAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_LeftGetBtn = vAttrList.m_lstGameObj[4].GetComponent<UIButton>();
        m_CloseBtn = vAttrList.m_lstGameObj[5].GetComponent<UIButton>();
        m_RightProgressLabel = vAttrList.m_lstGameObj[6].GetComponent<UILabel>();
        m_RightGrid = vAttrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_RightItem = vAttrList.m_lstGameObj[8];
        m_CountDownTime = vAttrList.m_lstGameObj[9].GetComponent<UILabel>();
        // The red point is a child named RedPoint under the claim button, not a slot of its own.
        m_LeftGetRedPoint = m_LeftGetBtn?.transform.Find("RedPoint").gameObject;
        m_HasGet = vAttrList.m_lstGameObj[10];
        m_UnitOfMeasurement = m_CombatNum.transform?.Find("UnitOfMeasurement")?.GetComponent<UISprite>();
        // The model camera renders into this target texture, so showing it here is what displays
        // the FakeObject built in InitLeft.
        m_LeftTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_LeftGetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }
    /// <summary>
    /// Order matters here. vConfig must be set before GetCurrentTabId reads it through GetDay,
    /// widgets must be bound before Init writes to them, and m_Tab must be chosen before Init,
    /// whose steps return early on null.
    /// </summary>
    public override void Awake()
    {
        vConfig = GameManager.gameManager.ServerCfg;
        InitInspector();
        GetCurrentTabId();
        Init();
        // Calls OnEnable directly, which sends the opening request and registers the state
        // listener.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    public override void OnEnable()
    {
        GetMsg();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBaiWanState, SetBtnState);
    }
    public override void Update()
    {
        UpdateEndTime();
    }
    /// <summary>
    /// Counts down to 23:59:59 of the current server day, but only while the configured end time is
    /// still ahead; after that the label shows a fixed dictionary string. The largest non-zero unit
    /// comes first, followed by every smaller unit. At 22:30:15 the span is 1:29:44, so the text is
    /// 1, Utils.Hour, 29, Utils.Minute, 44, Utils.Second.
    /// </summary>
    void UpdateEndTime()
    {
        DateTime nEndTime = GameManager.gameManager.ServerCfg.BaiWanJiJieEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime;
        // Midnight of today plus one day, minus one second, gives the last second of today.
        DateTime zeroToday = new DateTime(curTime.Year, curTime.Month, curTime.Day);
        zeroToday = zeroToday.AddDays(1);
        endTime = zeroToday.AddSeconds(-1);
        if (nEndTime > curTime)
        {
            TimeSpan timeSpan = endTime - curTime;
            // The builder is taken from a pool and handed back right after ToString, so it must
            // not be touched after Recycle.
            StringBuilder sBuilder = MyStrBuilder.Get();
            if (timeSpan.Days > 0)
            {
                sBuilder.Append(timeSpan.Days);
                sBuilder.Append(Utils.Day);
                sBuilder.Append(timeSpan.Hours);
                sBuilder.Append(Utils.Hour);
                sBuilder.Append(timeSpan.Minutes);
                sBuilder.Append(Utils.Minute);
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            else if (timeSpan.Hours > 0)
            {
                sBuilder.Append(timeSpan.Hours);
                sBuilder.Append(Utils.Hour);
                sBuilder.Append(timeSpan.Minutes);
                sBuilder.Append(Utils.Minute);
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            else if (timeSpan.Minutes > 0)
            {
                sBuilder.Append(timeSpan.Minutes);
                sBuilder.Append(Utils.Minute);
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            else
            {
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            var vContent = sBuilder.ToString();
            MyStrBuilder.Recycle(sBuilder);
            m_CountDownTime.text = vContent;
        }
        else
        {
            m_CountDownTime.text = StrDictionary.GetClientDictionaryString(1667049);
        }
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBaiWanState, SetBtnState);
    }
    /// <summary>
    /// Unregisters the listener and destroys the model, so the FakeObject does not outlive the
    /// panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.Destroy();
            FakeObj = null;
        }
    }
    void Init()
    {
        InitLeft();
        InitRight();
    }
    /// <summary>
    /// Builds the preview model from the row's ResPath under the scene's FakeObjTrans in
    /// render-to-texture mode. It then shows the row's combat value and uses the first MaxIiemList
    /// entry as the featured item, so that list must not be empty.
    /// </summary>
    void InitLeft()
    {
        if (m_Tab == null) return;
        FakeObj = new Games.FakeObject.FakeObject();
        FakeObj.initFakeObject(m_Tab.ResPath, GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        FakeObj.PlayLeisureAnim(true);

        m_CombatNum.text = m_Tab.Combat.ToString();
        CItem vCItem = new CItem();
        vCItem.ItemId = m_Tab.MaxIiemList[0];
        m_LeftItem.ChangeItem(vCItem, m_BitNum);
        m_LeftItem.SetBtnOnClickNoneBtn();
        m_LeftItemName.text = vCItem.GetName();

        // Claim state is applied once here and again on each Event_UpdateBaiWanState.
        SetBtnState();

    }
    /// <summary>
    /// Once the reward is claimed, the claimed marker replaces the button. Otherwise the button is
    /// shown, but it is enabled and shows its red point only in Active, so UnFinish gives a visible
    /// but disabled button. Each access to CurActStatus reads the mission data again.
    /// </summary>
    void SetBtnState()
    {
        if (CurActStatus == EBaiWanJiJieState.HasReward)
        {
            UIChecker.SetActive(m_HasGet, true);
            UIChecker.SetActive(m_LeftGetBtn.gameObject, false);

        }
        else
        {
            UIChecker.SetActive(m_HasGet, false);
            UIChecker.SetActive(m_LeftGetBtn.gameObject, true);
            m_LeftGetBtn.isEnabled = CurActStatus == EBaiWanJiJieState.Active;
            m_LeftGetRedPoint.gameObject.SetActive(CurActStatus == EBaiWanJiJieState.Active);
        }
    }

    /// <summary>
    /// Hides the grid's existing children, then gets one child per ItemIdList entry using
    /// m_RightItem as the template, and gives each child the row and its index. The label reads
    /// claimed count over total: 2 entries in BaiWanGetItemList and 5 items gives 2/5.
    /// </summary>
    void InitRight()
    {
        if (m_Tab == null) return;
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        NGUITools.HideChildren(m_RightGrid, itemRoot01);
        for (int i = 0; i < m_Tab.ItemIdList.Count; i++)
        {
            GameObject vChild = NGUITools.GetChild(m_RightGrid.gameObject, itemRoot01, m_RightItem);
            CheckAndAddComp<BaiWanRightItem>(vChild).InitItem(m_Tab, i);
        }

        m_RightProgressLabel.text = GameManager.gameManager.PlayerDataPool.BaiWanGetItemList.Count.ToString() + "/" + m_Tab.ItemIdList.Count.ToString();
    }

    /// <summary>
    /// Counts the positive item IDs in the row that the backpack holds at least one of; IDs of zero
    /// or below are skipped. For IDs 101, 0, 102 with only 101 in the pack, the result is 1.
    /// </summary>
    int GetProgressCount()
    {
        int vCount = 0;
        if (m_Tab == null) return vCount;

        var pack = GameManager.gameManager.PlayerDataPool.BackPack;
        pack.GetList();
        for (int i = 0; i < m_Tab.ItemIdList.Count; i++)
        {
            if (m_Tab.ItemIdList[i] <= 0)
            {
                continue;
            }

            if (pack.GetItemCountByDataId(m_Tab.ItemIdList[i]) >= 1)
            {
                vCount++;
            }
        }
        return vCount;
    }
    /// <summary>
    /// Whole days since the configured start, rounded down. 1.9 days gives 1, and half a day before
    /// the start gives -1, which the callers reject.
    /// </summary>
    int GetDay()
    {
        return (int)Math.Floor((ServerTimeHelper.GetCurDateTime() - vConfig.BaiWanJiJieStartTime).TotalDays);
    }
    /// <summary>
    /// Only days 0 to 4 map to a row. The ID packs refresh type, day, MenPai and Sex into decimal
    /// places: refresh type 1, day 2, MenPai 3 and Sex 1 give 100000 + 30000 + 30 + 1 = 130031. The
    /// fields stay apart only while MenPai is under 100 and Sex is under 10.
    /// </summary>
    void GetCurrentTabId()
    {
        int vDay = GetDay();
        if (vDay >=0 && vDay <=4)
        {
            int nSex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
            int nMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
            int id = (vDay + 1) * 10000 + nMenpai * 10 + nSex + GameManager.gameManager.ServerCfg.BaiWanJiJieRefreshType * 100000;
            var tab = DataInstance<Tab_baiwanjijie>.Instance.GetDataById(id);
            if (tab != null)
            {
                m_Tab = tab;
            }
            else
            {
                LogModule.ErrorLog($"BaiWanJiJieLogic.GetCurrentTabId   {id}该ID在baiwanjijie表中未配置.");
            }
        }
        else
        {
            LogModule.ErrorLog($"BaiWanJiJieLogic.GetCurrentTabId   DAY:{vDay}");
        }
    }

    /// <summary>
    /// The mission data ID is 2702 plus the day, so the range check admits days 0 to 4 (IDs 2702 to
    /// 2706). Any other day gives UnFinish, and the stored mission value is cast straight to the
    /// enum.
    /// </summary>
    EBaiWanJiJieState CurActStatus
    {
        get
        {
            EBaiWanJiJieState vState = EBaiWanJiJieState.UnFinish;
            int vDay = GetDay();
            int missionId = 2702 + vDay;

            if (missionId >= 2702 && missionId <= 2706)
            {
                //如果已发放 令牌值对应 已领取   未完成 对应 UnFinish  完成 对应Active
                vState = (EBaiWanJiJieState)GetMissionMD((EMissionDataId)(missionId));
            }
            return vState;
        }
    }
    int GetMissionMD(EMissionDataId eMissionDataId)
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
    }
    /// <summary>
    /// Closes UI 841, the same ID that BaiWanRightItem caches before it jumps to another panel.
    /// </summary>
    private void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(841);
    }

    /// <summary>
    /// The sound plays before the null check, so a click with no row still plays it but sends
    /// nothing.
    /// </summary>
    private void GetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Tab == null) return;
        CG_BaiWanJiJieAward_Ask sMsg = new();

        sMsg.AwardId = m_Tab.ID;
        NetWorkHelper.Instance.SendMessage(sMsg);
    }
    /// <summary>
    /// Sends the same request type with AwardId -1 instead of a row ID; called from OnEnable.
    /// </summary>
    void GetMsg()
    {
        CG_BaiWanJiJieAward_Ask sMsg = new();
        sMsg.AwardId = -1;
        NetWorkHelper.Instance.SendMessage(sMsg);
    }

}
