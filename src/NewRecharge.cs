/*
 * Shows one recharge activity panel: the reward tiers for the activity, the amount still needed to
 * reach the next tier, a countdown to the activity's end and a 3D model rendered into a texture.
 * Awake reads the UI references, sends a recharge query to the server, registers for the init and
 * update events, and reopens the last activity if its id was kept in
 * PlayerDataPool.tmpNewRechargeID. UpdatePanel resolves a base table id to an activity id and then
 * rebuilds the tier list and the model. Configuration and recharge lookups go through
 * NewRechargeData, and each tier row is a NewRechargeItem that the grid sorts by claim state.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;

public class NewRecharge : ComponentBase
{
    private GameObject m_ItemObj;
    private UIGrid m_ItemGrid;
    private UIScrollView m_Scroll;
    private UITexture m_Texture;
    private UISprite m_Sprite;
    private UIButton m_CloseBtn;
    private GameObject m_NextObj;
    private GameObject m_NoNextObj;
    private UILabel m_DescLabel1;
    private UILabel m_TimeLabel;
    private UILabel m_CountLabel;
    private GameObject itemRoot01;
    /// <summary>
    /// First tier of the list built by UpdateRight; its BigFake field supplies the model id used by
    /// InitFakeObj.
    /// </summary>
    private Tab_RechargeNew vCurBaseTab;
    /// <summary>
    /// Once true, Update stops calling UpdateEndTime, so the end text is written only once.
    /// </summary>
    private bool m_bEnd;
    private FakeObject m_FakeObj;
    /// <summary>
    /// Set only when UpdatePanel finds the table row; until then the close button does nothing.
    /// </summary>
    private Tab_ActivityBase baseTab;

    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // Called here so the recharge query is sent and the events are registered as part of
        // Awake.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
        // Restores the activity shown last time; CloseBtnOnClick sets this back to -1, so a panel
        // closed by its button opens empty.
        if(GameManager.gameManager.PlayerDataPool.tmpNewRechargeID > 0)
        {
            UpdatePanel(GameManager.gameManager.PlayerDataPool.tmpNewRechargeID);
        }
    }

    /// <summary>
    /// The indexes into m_lstGameObj and m_lstLabel must match the order of the objects set up for
    /// this panel.
    /// </summary>
    void InitAttr()
    {
        AttributeList attrlist = GetAttrList();
        List<UILabel> uiLabels = attrlist.m_lstLabel;
        m_ItemObj = attrlist.m_lstGameObj[0];
        m_ItemGrid = attrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Scroll = attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_Texture = attrlist.m_lstGameObj[3].GetComponent<UITexture>();
        m_Sprite = attrlist.m_lstGameObj[4].GetComponent<UISprite>();
        m_CloseBtn = attrlist.m_lstGameObj[5].GetComponent<UIButton>();
        m_NextObj = attrlist.m_lstGameObj[6];
        m_NoNextObj = attrlist.m_lstGameObj[7];

        m_DescLabel1 = uiLabels[0];
        m_TimeLabel = uiLabels[1];
        m_CountLabel = uiLabels[2];

        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));

        // The grid orders its rows with CustomCompare each time it is repositioned.
        m_ItemGrid.onCustomSort = CustomCompare;
    }

    public override void OnEnable()
    {
        GetRechargeMsg();
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitNewRecharge, UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateNewRecharge, UpdateRight);
    }

    public override void Update()
    {
        if(m_bEnd == false)
        UpdateEndTime();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitNewRecharge, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateNewRecharge, UpdateRight);
    }

    public override void OnDestroy()
    {
        // Unregisters both events before the model is hidden, so neither event reaches a destroyed
        // panel.
        OnDisable();
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj();
        }
    }

    /// <summary>
    /// Shortcut to the shared NewRechargeData held in the player data pool.
    /// </summary>
    NewRechargeData mNewRecData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.NewRechargeDate;
        }
    }

    /// <summary>
    /// 更新活动结束时间
    /// </summary>
    void UpdateEndTime()
    {
        // Outside the event's open window the label keeps its last text, unless a countdown was
        // already shown, so the end text can follow it. This covers the time before the start,
        // and an unknown id such as the starting -1.
        if (mNewRecData.IsOpenActivityByBaseId(activityId) == false && m_lastSecond == -1)
        {
            return;
        }
        // An unknown activity gets 1970-01-01 as its end time, which is already past, so the end
        // text is shown at once.
        DateTime endTime = mNewRecData.GetEndTime(activityId);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if(endTime > curTime)
        {
            m_bEnd = false;
            TimeSpan timeSpan = endTime - curTime;

            // The label is rebuilt only when the seconds part changes, which avoids rebuilding the
            // text on frames within the same second.
            if(m_lastSecond != timeSpan.Seconds)
            {
                // The largest nonzero unit picks the format: 1 day 0 h 5 min 3 s still shows all
                // four parts, while 0 days 0 h 2 min 9 s shows only "2" + minute + "9" + second.
                if (timeSpan.Days != 0)
                {
                    m_TimeLabel.text = timeSpan.Days.ToString() + Utils.Day + timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString()
                        + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second;
                }
                else if (timeSpan.Hours != 0)
                {
                    m_TimeLabel.text = timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second;
                }
                else if (timeSpan.Minutes != 0)
                {
                    m_TimeLabel.text = timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second;
                }
                else
                {
                    m_TimeLabel.text = timeSpan.Seconds.ToString() + Utils.Second;
                }
                m_lastSecond = timeSpan.Seconds;
            }
        }
        else
        {
            // Reached when the end time is not later than now.
            if (m_bEnd == false)
            {
                m_bEnd = true;
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
            }
        }
    }

    void InitFakeObj()
    {
        // BigFake must hold an integer string, and vCurBaseTab must already be set by UpdateRight.
        int mainPlayerId = int.Parse(vCurBaseTab.BigFake);

        // One FakeObject is kept and initialised again on each panel update instead of being
        // recreated.
        if (m_FakeObj == null)
            m_FakeObj = new FakeObject();

        m_FakeObj.initFakeObject(mainPlayerId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1
                                        , EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

        m_FakeObj.PlayLeisureAnim();
    }

    /// <summary>
    /// Returns the Group of the configured activity with this id, or -1 when there is no
    /// configuration or no match.
    /// </summary>
    private int GetParam2(int activityID)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if(cfg.NewRechargeActivities ==null)
        {
            return -1;
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count;i++)
        {
            if(cfg.NewRechargeActivities[i].ActivityId == activityID)
            {
                return cfg.NewRechargeActivities[i].Group;
            }
        }
        return -1;
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void UpdatePanel(int tabBaseId)
    {
        Tab_ActivityBase tab_ActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(tabBaseId);
        if(tab_ActivityBase == null)
        {
            return;
        }

        // Kept so Awake can reopen this activity the next time the panel is created.
        GameManager.gameManager.PlayerDataPool.tmpNewRechargeID = tabBaseId;
        baseTab = tab_ActivityBase;
        // -1 when no configured activity has this base id.
        activityId = mNewRecData.GetActivityIdByTabId(tabBaseId);
        // UpdateRight must run before InitFakeObj because it sets vCurBaseTab, whose BigFake the
        // model uses.
        UpdateRight();
        InitFakeObj();
        // The model is drawn by the scene's fake-object camera, and its render target is shown in
        // this texture.
        m_Texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
    }
    /// <summary>
    /// 更新右边内容
    /// </summary>
    void UpdateRight()
    {
        // Updates the next-tier counter before the tier rows are rebuilt.
        GetNextCount();

        // Hides the existing rows so that GetChild can reuse them for the new tier list.
        NGUITools.HideChildren(m_ItemGrid, itemRoot01, 0);

        int param2 = mNewRecData.GetParam2(activityId);
        List<Tab_RechargeNew> tabList = mNewRecData.GetTabList(param2, activityId);

        for (int i = 0; i < tabList.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
            NewRechargeItem prize = CheckAndAddComp<NewRechargeItem>(item);
            prize.Init(tabList[i], activityId);
        }
        m_ItemGrid.Reposition();
        m_Scroll.ResetPosition();

        // Keeps the first tier so that InitFakeObj can take the model id from it.
        vCurBaseTab = tabList[0];
    }

    void GetNextCount()
    {
        Tab_RechargeNew nextTab = null;
        // A missing recharge record (-1) counts as 0 recharged.
        int curCount = mNewRecData.GetRechargeCount(activityId) < 0 ? 0 : mNewRecData.GetRechargeCount(activityId);
        int param2 = GetParam2(activityId);
        List<Tab_RechargeNew> tabList = mNewRecData.GetTabList(param2, activityId);
        // Picks the first tier in list order whose amount is at least the current count; with
        // tiers 100, 300 and 600 and a count of 250, it picks 300 and the label shows 50.
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].Glod >= curCount)
            {
                nextTab = tabList[i];
                break;
            }
        }

        // With no such tier, the "no next" object is shown in place of the counter.
        m_NoNextObj.gameObject.SetActive(nextTab == null);
        m_NextObj.gameObject.SetActive(nextTab != null);

        if (nextTab != null)
        {
            m_CountLabel.text = (nextTab.Glod - curCount).ToString();
        }
    }

    /// <summary>
    /// Sorts rows by mHasGotId and then by tabId, both ascending: claimable rows (-1) come first,
    /// unreached rows (0) next and claimed rows (1) last; for example, rows (0, 5) and (-1, 9) give
    /// -1 - 0 &lt; 0, so the claimable row goes first.
    /// </summary>
    int CustomCompare(Transform a, Transform b)
    {
        NewRechargeItem aItem = CheckAndAddComp<NewRechargeItem>(a.gameObject);
        NewRechargeItem bItem = CheckAndAddComp<NewRechargeItem>(b.gameObject);

        if (aItem.mHasGotId != bItem.mHasGotId)
        {
            return aItem.mHasGotId - bItem.mHasGotId;
        }
        else
        {
            return aItem.tabId - bItem.tabId;
        }
    }

    void GetRechargeMsg()
    {
        CG_RechargeActivity_Ask cG_RechargeActivity_Ask = new CG_RechargeActivity_Ask();
        // Action 0 is the query request; NewRechargeItem sends Action 1 to claim a tier.
        cG_RechargeActivity_Ask.Action = 0;
        NetworkSystem.Instance.SendMessage(cG_RechargeActivity_Ask);
    }

    void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        if(baseTab != null)
        {
            UIManager.CloseUI(baseTab.UIID);
            // Clearing the id stops Awake from reopening this activity.
            GameManager.gameManager.PlayerDataPool.tmpNewRechargeID = -1;
        }
    }

    /// <summary>
    /// -1 until UpdatePanel resolves an activity; the config lookups return their not-found values
    /// for it.
    /// </summary>
    int activityId = -1;
    /// <summary>
    /// Seconds part of the last countdown written, or -1 if none has been written yet.
    /// </summary>
    int m_lastSecond = -1;
}
