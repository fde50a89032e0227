/*
 * Drives a daily sign-in panel. Awake wires the widgets from the attribute list. Init fills the
 * left grid with one DailySignItem per sign-in reward row of the current cycle, InitRight fills
 * the right grid with DailySignTag milestones, InitFakeObjShow loads a model drawn into a texture,
 * and UpdateGridPanel scrolls to the row holding the current day. Mission data drives most of it:
 * EMD_RewardTime packs a daily refresh stamp (value / 100) with the days signed this cycle (value
 * % 100), and EMD_AllSignTimes / 30 picks the 30-day cycle. nDays and nRetroactive are kept
 * locally between sign events, and SetSignOK advances them when a sign event arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Garrevex;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.FakeObject;
using Games.Mission;

public class DailySignPanel : ComponentBase
{
    private UIScrollView m_DailyScrollView;
    private UIGrid m_DailyGrid;
    /// <summary>
    /// Passed as the hide root to NGUITools.HideChildren and GetChild when the left grid is
    /// rebuilt; it is created once in Awake.
    /// </summary>
    private GameObject m_ItemHideRoot;
    private GameObject m_SignItem;
    private GameObject itemRoot01;
    private UIGrid m_RightGrid;
    private GameObject m_Tag;
    private UILabel m_RetroactiveLabel;
    private UILabel m_fakeObjName;
    /// <summary>
    /// Makeup signs still offered: days left in the 30-day cycle, capped by 3 minus the makeup
    /// signs already used, never below 0.
    /// </summary>
    private int nRetroactive;
    /// <summary>
    /// Days signed in the current cycle as this panel tracks them; used for the summary label, the
    /// cumulative reward lookup and as the grid index that UpdateGridPanel scrolls to.
    /// </summary>
    private int nDays;
    private UIItemCtrl m_ItemCtrl1;
    private UIItemCtrl m_ItemCtrl2;
    private UIItemCtrl m_ItemCtrl3;
    private UIItemCtrl m_ItemCtrl4;
    private UITexture m_FakeObjTexture;
    private Games.FakeObject.FakeObject Fakeobj;
    /// <summary>
    /// Last scroll position and clip offset written by UpdateGridPanel; the two always hold
    /// opposite Y values.
    /// </summary>
    private Vector2 m_targetPos;
    private Vector2 m_tartgetOffset;
    private int m_offsetY;

    public override void Awake()
    {
        ProfilerUtil.BeginSample("Awake");
        // The list indices used below must match the order configured on the prefab's attribute
        // list.
        AttributeList attr = GetAttrList();

        m_DailyScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_DailyGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        // The hide root sits beside the grid under the same parent and starts inactive, so
        // anything parented to it is not drawn.
        if (null == m_ItemHideRoot)
        {
            m_ItemHideRoot = new GameObject("ItemHideRoot");
            m_ItemHideRoot.transform.parent = m_DailyGrid.transform.parent;
            UIChecker.SetActive(m_ItemHideRoot, false);
        }
        m_SignItem = attr.m_lstGameObj[2];
        m_RightGrid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        m_Tag = attr.m_lstGameObj[4];
        m_RetroactiveLabel = attr.m_lstLabel[0];
        m_fakeObjName = attr.m_lstLabel[1];

        m_ItemCtrl1 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[5]);
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[6]);
        m_ItemCtrl3 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[7]);
        m_ItemCtrl4 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[8]);
        
        m_FakeObjTexture = attr.m_lstTexture[0];
        // The model loaded by InitFakeObjShow is drawn by the scene's fake-object camera, and that
        // camera's render texture is shown in this widget.
        m_FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        Fakeobj = new Games.FakeObject.FakeObject();
        if (itemRoot01 == null) 
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        ProfilerUtil.EndSample();
        // Init must run before UpdateGridPanel because it sets nDays, the index UpdateGridPanel
        // scrolls to.
        ProfilerUtil.BeginSample("Init");
        Init();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("InitRight");
        InitRight();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("InitFakeObjShow");
        InitFakeObjShow();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("UpdateGridPanel");
        UpdateGridPanel();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("OnEnable");
        // Called directly so the panel flag, the event handlers and the scroll run once the fields
        // above exist.
        OnEnable();
        ProfilerUtil.EndSample();
    }

    public override void OnEnable()
    {
        // The flag and both event registrations are undone in OnDisable with the same handlers, so
        // the two methods must stay paired.
        GameManager.gameManager.PlayerDataPool.IsInDailySignPanel = true;
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetDailyDone, SetSignOK);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateSignPanel, SetTagOK);
        // The grid is laid out before UpdateGridPanel reads its children and panel.
        m_DailyGrid.Reposition();
        UpdateGridPanel();
    }

    public override void OnDisable()
    {
        GameManager.gameManager.PlayerDataPool.IsInDailySignPanel = false;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetDailyDone, SetSignOK);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateSignPanel, SetTagOK);
    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Fakeobj is created in Awake; hiding it here takes the model down with the panel.
        if (Fakeobj != null)
        {
            Fakeobj.HideFakeObj(true);
        }
    }

    public void OnShow()
    {
        // Skips the scroll until the base class reports the component initialised, since the grid
        // and scroll view are only assigned in Awake.
        if (IsInited)
        {
            UpdateGridPanel();
        }
    }
    
    void InitRight()
    {
        // Completed-cycle test, shared with Init and GetSignList: the total sign count is a
        // multiple of 30, including 0, and CheckRefreshTime returns the stored stamp unchanged. In
        // that case the previous cycle's milestones are shown, otherwise the current cycle's.
        int rewardData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime);
        int checkRefresh = TimeCheckHelp.CheckRefreshTime(rewardData / 100, ERefreshType.Daily);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) % 30 == 0
            && rewardData / 100 == checkRefresh)
        {
            List<Tab_SignTotalReward> list = DataInstance<Tab_SignTotalReward>.Instance.ListData;
            int j = 0;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_SignTotalReward tab = list[i];
                // Cycle index is AllSignTimes / 30 minus one, clamped to 0..2: 60 gives 1, 0 gives
                // -1 then 0, 120 gives 3 then 2.
                int number = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30;
                number--;
                if (number > 2)
                {
                    number = 2;
                }
                if (number < 0)
                {
                    number = 0;
                }
                // Tab_SignTotalReward IDs carry the cycle in the hundreds. Matching rows fill grid
                // children 0, 1, 2 and so on in table order, so the grid needs at least as many
                // children as there are matching rows.
                if (number == tab.ID / 100)
                {
                    CheckAndAddComp<DailySignTag>(m_RightGrid.GetChild(j).gameObject).Init(tab);
                    j++;
                }
            }
            m_RightGrid.Reposition();
        }
        else
        {
            List<Tab_SignTotalReward> list = DataInstance<Tab_SignTotalReward>.Instance.ListData;
            int j = 0;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_SignTotalReward tab = list[i];
                // No minus one and no lower clamp here: 65 gives 2, 95 gives 3 then 2.
                int number = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30;
                if (number > 2)
                {
                    number = 2;
                }
                if (number == tab.ID / 100)
                {
                    CheckAndAddComp<DailySignTag>(m_RightGrid.GetChild(j).gameObject).Init(tab);
                    j++;
                }
            }
            m_RightGrid.Reposition();
        }
    }

    private void SetTagOK(int nIndex)
    {
        // nIndex is 1-based, so tag 1 is grid child 0.
        DailySignTag dailytag = ComponentFactory.Inst.GetComponent<DailySignTag>(m_RightGrid.GetChild(nIndex - 1).gameObject);
        dailytag.SetOpen();
    }

    void Init()
    {
        int rewardData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime);
        int checkRefresh = TimeCheckHelp.CheckRefreshTime(rewardData / 100, ERefreshType.Daily);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) % 30 == 0
            && rewardData / 100 == checkRefresh)
        {
            ProfilerUtil.BeginSample("init 1");

            // Completed cycle: the label shows all 30 days and no makeup signs. nDays is then
            // reset to 0 after the items are built, so UpdateGridPanel scrolls to the first row.
            nDays = 30;
            nRetroactive = 0;
            m_RetroactiveLabel.text = StrDictionary.GetClientDictionaryString(2040610, nDays, nRetroactive, 0);

            // Old children are hidden first, then one item per reward row is taken from the grid
            // and given its index and row.
            NGUITools.HideChildren(m_DailyGrid, m_ItemHideRoot, 0);
            List<Tab_SignInReward> lister = GetSignList();
            for (int i = 0; i < lister.Count; ++i)
            {
                CheckAndAddComp<DailySignItem>(NGUITools.GetChild(m_DailyGrid, m_ItemHideRoot, m_SignItem)).Init(i, lister[i]);
            }
            nDays = 0;

            ProfilerUtil.EndSample();
        }
        else
        {

            ProfilerUtil.BeginSample("init 2");

            // Day count is the low two digits of EMD_RewardTime, so 1234512 gives 12 days.
            nDays = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100;
            // Remaining days in the cycle, capped by 3 minus the makeup signs used
            // (EMD_RetroactiveTimes % 100) and floored at 0. For example, 12 days and 1 use give
            // min(18, 2) = 2.
            nRetroactive = 30 - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100;
            if (nRetroactive > 3 - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100)
            {
                nRetroactive = 3 - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100;
            }
            if (nRetroactive < 0)
            {
                nRetroactive = 0;
            }
            m_RetroactiveLabel.text = StrDictionary.GetClientDictionaryString(2040610, nDays, nRetroactive, 0);

            NGUITools.HideChildren(m_DailyGrid, m_ItemHideRoot, 0);
            List<Tab_SignInReward> lister = GetSignList();

            ProfilerUtil.EndSample();

            ProfilerUtil.BeginSample("init 3");

            for (int i = 0; i < lister.Count; ++i)
            {
                CheckAndAddComp<DailySignItem>(NGUITools.GetChild(m_DailyGrid, m_ItemHideRoot, m_SignItem)).Init(i, lister[i]);
            }


            ProfilerUtil.EndSample();

            ProfilerUtil.BeginSample("init 4");

            // Only this branch repositions the grid here; OnEnable repositions it in both cases.
            m_DailyGrid.Reposition();

            ProfilerUtil.EndSample();
        }
    }

    private void UpdateGridPanel()
    {
        // Scrolls only when the grid has a child at index nDays and the scroll view carries a
        // UIPanel.
        if (m_DailyGrid.GetChild(nDays) != null && m_DailyScrollView.GetComponent<UIPanel>() != null)
        {
            // The code treats rows as 5 items of 144 units, so the current day's row ends at
            // (nDays / 5 + 1) * 144. If the visible height past the current clip offset is
            // shorter, the panel moves so that this row's bottom meets the view's bottom. For
            // example, nDays 12 with a 300-unit view gives a bottom of 432, a clip offset of -132
            // and a position of 132.
            if (m_DailyScrollView.GetComponent<UIPanel>().GetViewSize().y - m_DailyScrollView.GetComponent<UIPanel>().clipOffset.y < (nDays / 5 + 1) * 144)
            {
                m_tartgetOffset = new Vector2(0, -((nDays / 5 + 1) * 144 - m_DailyScrollView.GetComponent<UIPanel>().GetViewSize().y));
                m_targetPos = new Vector2(0, (nDays / 5 + 1) * 144 - m_DailyScrollView.GetComponent<UIPanel>().GetViewSize().y);
                // Clip offset and local position get opposite values, so the clip window stays in
                // place on screen while the content moves under it.
                m_DailyScrollView.GetComponent<UIPanel>().clipOffset = m_tartgetOffset;
                m_DailyScrollView.transform.localPosition = m_targetPos;
            }
        }
    }

    /// <summary>
    /// Returns, in table order, the Tab_SignInReward rows for one cycle and the player's sign
    /// level.
    /// </summary>
    List<Tab_SignInReward> GetSignList()
    {
        List<Tab_SignInReward> lister1 = new List<Tab_SignInReward>();

        List<Tab_SignInReward> lister = DataInstance<Tab_SignInReward>.Instance.ListData;

        // Cycle index from AllSignTimes / 30. In the completed-cycle case it is lowered by one and
        // clamped to 0..2; otherwise it is only capped at 2, as in InitRight.
        int nTimeIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30;

        int rewardData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime);
        int checkRefresh = TimeCheckHelp.CheckRefreshTime(rewardData / 100, ERefreshType.Daily);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) % 30 == 0
            && rewardData / 100 == checkRefresh)
        {
            nTimeIndex--;
            if (nTimeIndex > 2)
            {
                nTimeIndex = 2;
            }
            if (nTimeIndex < 0)
            {
                nTimeIndex = 0;
            }
            for (int i = 0; i < lister.Count; ++i)
            {
                // Row IDs carry the cycle in the thousands and the level in the hundreds: ID 1203
                // has cycle 1 and level 2, and is kept when EMD_SignLevelIndex is 2.
                if (lister[i].ID / 1000 == nTimeIndex && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SignLevelIndex) == lister[i].ID % 1000 / 100)
                {
                    lister1.Add(lister[i]);
                }
            }
            return lister1;
        }
        else
        {
            if (nTimeIndex > 2)
            {
                nTimeIndex = 2;
            }

            for (int i = 0; i < lister.Count; ++i)
            {
                if (lister[i].ID / 1000 == nTimeIndex && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SignLevelIndex) == lister[i].ID % 1000 / 100)
                {
                    lister1.Add(lister[i]);
                }
            }
            return lister1;
        }
    }

    /// <summary>
    /// Handler for Event_SetDailyDone. It walks the grid in order, acts on the first item whose
    /// HideSignOK or HideRetroactive returns true, then stops. For each item HideSignOK is checked
    /// first.
    /// </summary>
    private void SetSignOK()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        for (int i = 0; i < m_DailyGrid.transform.childCount; i++)
        {
            if (ComponentFactory.Inst.GetComponent<DailySignItem>(m_DailyGrid.GetChild(i).gameObject).HideSignOK())
            {
                // 显示下一个补签按钮
                if (i + 1 < m_DailyGrid.transform.childCount && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100 < 3)
                {
                    ComponentFactory.Inst.GetComponent<DailySignItem>(m_DailyGrid.GetChild(i + 1).gameObject).SetRetroactive(true);
                }
                // When CheckRefreshTime moves the stamp, EMD_RewardTime is rewritten locally with
                // the new stamp and one more day. For example, 1234505 with new stamp 12346
                // becomes 1234606.
                int rewardData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime);
                int nerData = TimeCheckHelp.CheckRefreshTime(rewardData / 100, ERefreshType.Daily);
                if (rewardData / 100 != nerData)
                {
                    GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMD_RewardTime, nerData * 100 + rewardData % 100 + 1);
                }

                nDays++;

                // The cumulative-reward table is keyed by day count plus cycle * 100; a missing row
                // means this day has no milestone.
                Tab_SignTotalReward vTabSign = DataInstance<Tab_SignTotalReward>.Instance.GetDataById(nDays + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30 * 100);
                // A reward request goes out only while the milestone's bit at vTabSign.Index in
                // EMD_SignTatolReward is clear, and nParam1 repeats the lookup ID. AllSignTimes 35
                // and nDays 7 give ID 107; the cycle here is not clamped to 2.
                if (vTabSign != null)
                {
                    if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SignTatolReward), vTabSign.Index))
                    {
                        CG_RewardType vReq = new CG_RewardType();
                        vReq.Type = 12;
                        vReq.nParam1 = nDays + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30 * 100;
                        NetworkSystem.Instance.SendMessage(vReq);
                    }
                }

                if (nRetroactive < 0)
                {
                    nRetroactive = 0;
                }
                m_RetroactiveLabel.text = StrDictionary.GetClientDictionaryString(2040610, nDays, nRetroactive, 0);

                break;
            }
            // Makeup-sign branch: it does the same next-item unlock and milestone check, but
            // spends one of nRetroactive and leaves EMD_RewardTime as it is.
            if (ComponentFactory.Inst.GetComponent<DailySignItem>(m_DailyGrid.GetChild(i).gameObject).HideRetroactive())
            {
                if (i + 1 < m_DailyGrid.transform.childCount && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100 < 3)
                {
                    ComponentFactory.Inst.GetComponent<DailySignItem>(m_DailyGrid.GetChild(i + 1).gameObject).SetRetroactive(true);
                }
                nDays++;
                nRetroactive--;
                if (nRetroactive <= 0)
                {
                    nRetroactive = 0;
                }

                Tab_SignTotalReward vTabSign = DataInstance<Tab_SignTotalReward>.Instance.GetDataById(nDays + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30 * 100);
                if (vTabSign != null)
                {
                    if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SignTatolReward), vTabSign.Index))
                    {
                        CG_RewardType vReq = new CG_RewardType();
                        vReq.Type = 12;
                        vReq.nParam1 = nDays + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) / 30 * 100;
                        NetworkSystem.Instance.SendMessage(vReq);
                    }
                }

                if (nRetroactive < 0)
                {
                    nRetroactive = 0;
                }
                m_RetroactiveLabel.text = StrDictionary.GetClientDictionaryString(2040610, nDays, nRetroactive, 0);

                break;
            }
        }
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(285);
    }

    private void InitFakeObjShow()
    {
        // Client config row 10000 supplies the model: Param is the Tab_FakeObject ID and
        // StringParam the name label. If either row is missing, nothing is shown or changed.
        Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(10000);
        if (null == clientConfig)
        {
            return;
        }

        Tab_FakeObject tabFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(clientConfig.Param);
        if (null == tabFakeObj)
        {
            return;
        }

        m_fakeObjName.text = clientConfig.StringParam;

        // The model is rebuilt only when none is loaded or a different ID is configured, so
        // repeated calls keep the current one and its idle animation.
        if (Fakeobj.FakeObjectById == null || Fakeobj.FakeObjectById.Id != tabFakeObj.Id)
        {
            Fakeobj.initFakeObject(tabFakeObj.Id,
                                    GameManager.gameManager.ActiveScene.FakeObjTrans,
                                    Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                                    -1, -1, -1, -1, -1, -1, -1,
                                    Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow,
                                    null,
                                    null,
                                    -1,
                                    -1,
                                    Games.FakeObject.MODEL_BG_TYPE.NONE,
                                    Games.FakeObject.RENDER_MODE.RDTEX,
                                    Games.FakeObject.ROTATE_TYPE.NONE
                                    );
            Fakeobj.PlayLeisureAnim(true);
        }
    }
}
