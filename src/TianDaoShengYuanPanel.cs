/*
 * Runs the TianDaoShengYuan stage-selection screen. It builds one tag per table row, with a
 * cleared or unlocked state taken from mission flags, then highlights and scrolls to the relevant
 * stage, and the Update override shows the remaining daily entries. A tag's active background is
 * the shared selection state: UpdateTagInfo moves it, and the enter and sweep buttons both pick
 * the last tag with that background active to choose the stage. Entering sends a copy-scene
 * request after scene, level, daily-count, cooldown and bag-space checks. Sweeping checks the
 * clear grade first and then opens the mop-up window with the matching copy-scene and activity
 * rows.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class TianDaoShengYuanPanel : ComponentBase
{
    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;

    private GameObject m_CanEnter;

    private GameObject m_NoEnter;

    private GameObject m_Tag;

    private UILabel m_Label;

    private UILabel m_CountLabel;

    private const int MaxShaoDang = 8;

    private UICommonTitle m_ComTitle;

    /// <summary>
    /// Number of stage rows; used as the tag count and as one past the last valid child index.
    /// </summary>
    private int nMaxCount;

    public override void Awake()
    {
        InitAttr();
        nMaxCount = DataInstance<Tab_TianDaoShengYuan>.Instance.ListData.Count;
        OnEnable();
        m_Label.text = StrDictionary.GetClientDictionaryString(190003);
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_CanEnter = attrList.m_lstGameObj[2];
        m_NoEnter = attrList.m_lstGameObj[3];
        m_Tag = attrList.m_lstGameObj[4];
        m_ComTitle = this.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[5]);
        m_ComTitle.Init(374, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_Label = attrList.m_lstLabel[0];
        m_CountLabel = attrList.m_lstLabel[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickShaoDang));
    }

    public override void OnEnable()
    {
        // Each enable asks the server for rank data with OpenType false, then listens for the
        // panel refresh and stage-selection events.
        CG_OpenTianDaoShengYuanRank cG_OpenTianDaoShengYuanRank = new CG_OpenTianDaoShengYuanRank();
        cG_OpenTianDaoShengYuanRank.OpenType = false;
        NetworkSystem.Instance.SendMessage(cG_OpenTianDaoShengYuanRank);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianDaoShengYuanPanel, Init);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ActiveTianDaoShengYuan, UpdateTagInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianDaoShengYuanPanel, Init);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ActiveTianDaoShengYuan, UpdateTagInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_ScrollView = null;
        m_Grid = null;
        m_CanEnter = null;
        m_NoEnter = null;
        m_Tag = null;
        m_Label = null;
        m_CountLabel = null;
    }

    /// <summary>
    /// Tag states: 1 is S cleared, 2 is A cleared, 3 is not cleared (also stage 1), 4 is the
    /// previous stage S cleared, 5 is the previous stage A cleared or the first stage with the
    /// previous one uncleared, and 6 is further locked stages. highlightId ends on the last stage in states
    /// 1, 2 or 4 and is highlighted.
    /// </summary>
    public void Init()
    {
        // flag stays true until the first stage whose predecessor has neither clear flag. That
        // stage sets nId to its ID minus 2, the index MoveTo scrolls toward.
        bool flag = true;
        int highlightId = 1;
        int nId = 1;
        for (int i = 0; i < DataInstance<Tab_TianDaoShengYuan>.Instance.ListData.Count; i++)
        {
            Tab_TianDaoShengYuan tab_TianDaoShengYuan = DataInstance<Tab_TianDaoShengYuan>.Instance.ListData[i];
            if (tab_TianDaoShengYuan == null)
            {
                continue;
            }
            // Tags are added in table order, so child index i is expected to hold stage ID i+1,
            // which the child lookups by highlightId - 1 rely on.
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_Tag);
            TianDaoShengYuanTag cComp = this.CheckAndAddComp<TianDaoShengYuanTag>(go);
            int nState = 3;
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tab_TianDaoShengYuan.MFID_S))
            {
                highlightId = tab_TianDaoShengYuan.ID;
                nState = 1;
            }
            else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tab_TianDaoShengYuan.MFID_A))
            {
                highlightId = tab_TianDaoShengYuan.ID;
                nState = 2;
            }
            else
            {
                nState = 3;
                if (tab_TianDaoShengYuan.ID != 1)
                {
                    Tab_TianDaoShengYuan dataById = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(tab_TianDaoShengYuan.ID - 1);
                    if (dataById != null)
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)dataById.MFID_S))
                        {
                            highlightId = tab_TianDaoShengYuan.ID;
                            nState = 4;
                        }
                        else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)dataById.MFID_A))
                        {
                            nState = 5;
                        }
                        else if (flag)
                        {
                            nState = 5;
                            flag = false;
                            nId = tab_TianDaoShengYuan.ID - 2;
                        }
                        else
                        {
                            nState = 6;
                        }
                    }
                }
            }
            cComp.Init(tab_TianDaoShengYuan.ID, nState);
        }
        m_Grid.Reposition();
        // Example: if stages 1 and 2 are S cleared and stage 3 is not, stage 3 gets state 4 and
        // highlightId 3, so child 2 gets the background. Stage 4 then becomes state 5 with nId 2,
        // and later stages get state 6.
        this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.transform.GetChild(highlightId - 1).gameObject).SetActiveBg(true);
        if (flag)
        {
            // With no locked stage found, scroll toward the last tag.
            nId = nMaxCount - 1;
        }
        MoveTo(nId);
    }

    public override void Update()
    {
        // The mission value packs a refresh day and a count as day*100 + count; for example, 12301
        // is day 123 with one entry used.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eConstTianDaoShengYuanTimes);
        int refreshDay = TimeCheckHelp.CheckRefreshTime(missionDataById / 100, ERefreshType.DailyAtFive);
        int leftTimes = 0;
        int maxTimes = 2;
        // If the stored day differs from the current refresh day, the count is stale and both
        // attempts are available. Otherwise, day 123 with count 1 leaves 1 of 2.
        leftTimes = ((missionDataById / 100 != refreshDay) ? 2 : (2 - (missionDataById % 100)));
        // NGUI color tag; it switches to the second color once no attempts remain.
        string str = "[34BA45]";
        if (leftTimes <= 0)
        {
            str = "[F93F4C]";
        }
        // The pooled builder is recycled right after ToString and must not be touched afterwards.
        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append(str);
        stringBuilder.Append(leftTimes);
        stringBuilder.Append("/");
        stringBuilder.Append(maxTimes);
        string param = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        m_CountLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(46305, param);
    }

    public void MoveTo(int nId)
    {
        GameObject _ = m_Grid.GetChild(nId).gameObject;
        // Aims two tags past nId so the target is not at the edge, capped at the last index.
        int showIndex = nId + 2;
        if (showIndex > nMaxCount - 1)
        {
            showIndex = nMaxCount - 1;
        }
        float scrollX = 0f;
        UIPanel component = m_ScrollView.GetComponent<UIPanel>();
        // Tags are treated as 308 units wide, and scrolling happens only when the target's right
        // edge lies beyond the view width minus the clip offset. Example: nId 2 gives showIndex 4
        // and 1232 units; with view width 900 and offset 0, scrollX is 332 plus 154, so 486. The
        // last stage adds another 154.
        if (component.GetViewSize().x - component.clipOffset.x < (float)(showIndex * 308))
        {
            scrollX = showIndex * 308 - component.GetViewSize().x;
            if (nId == nMaxCount - 1)
            {
                scrollX += 154f;
            }
            scrollX += 154f;
        }
        // SpringPanel animates the scroll view to the negated offset at strength 1000.
        SpringPanel.Begin(m_ScrollView.gameObject, new Vector3(0f - scrollX, 0f, 0f), 1000f);
    }

    public void UpdateTagInfo(int nIndex)
    {
        // Clears every background first so only the chosen stage, at child nIndex - 1, is marked
        // as selected.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.transform.GetChild(i).gameObject).SetActiveBg(false);
        }
        this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.transform.GetChild(nIndex - 1).gameObject).SetActiveBg(true);
        m_NoEnter.SetActive(value: false);
        // Stage 1 is never blocked; other stages show the no-entry marker when their tag's nStage
        // is 5 or 6.
        if (nIndex != 1 && (this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.transform.GetChild(nIndex - 1).gameObject).nStage == 5 || this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.transform.GetChild(nIndex - 1).gameObject).nStage == 6))
        {
            m_NoEnter.SetActive(value: true);
        }
    }

    public void OnClickOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Entry is refused when the current scene has no row, disallows copy scenes, or is of type
        // 2 or scene 101, each case with its own tip.
        Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (dataById == null)
        {
            LogModule.ErrorLog("表 Tab_SceneClass ID 為 " + GameManager.gameManager.RunningScene + " 的數據不存在！");
            return;
        }
        if (!dataById.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (dataById.Type == 2 || dataById.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }
        // If no background is active, index stays 0 and the first stage is used.
        int index = 0;
        for (int i = 0; i < nMaxCount; i++)
        {
            if (this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.GetChild(i).gameObject).ActiveBg.activeSelf)
            {
                index = i;
            }
        }
        // Copy-scene limit rows start at 960 for the first stage; for example, the third tag uses
        // 962.
        Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(index + 960);
        if (dataById2 == null)
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < dataById2.MinLvl)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById2.MDId);
        // The entry is blocked when the count stored today reaches AttendTimes.
        if (TimeCheckHelp.CheckRefreshTime(missionDataById / 100, ERefreshType.DailyAtFive) == missionDataById / 100 && missionDataById % 100 >= dataById2.AttendTimes)
        {
            MessageTipManager.ShowTips(24022);
            return;
        }
        if (GameManager.gameManager.IsCopySceneCD(dataById2.Id, true))
        {
            return;
        }
        // Bag capacity is taken as 500. With fewer than 20 free slots the player must confirm
        // first, and the copy-scene ID travels as the box parameter to OnClickOkOpen.
        if (500 - GameManager.gameManager.PlayerDataPool.BenYuanData.BagList.Count < 20)
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(191103), null, OnClickOkOpen, null, dataById2.Id);
            return;
        }
        CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
        cG_RequestGoToCopyScene.CopySceneId = dataById2.Id;
        NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
    }

    private void OnClickOkOpen(object param)
    {
        CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
        // param is the boxed copy-scene ID passed by OnClickOpen.
        cG_RequestGoToCopyScene.CopySceneId = (int)param;
        NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(374);
    }

    public void OnClickShaoDang()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Same selection lookup as OnClickOpen; the stage table ID is activeIndex + 1.
        int activeIndex = 0;
        for (int i = 0; i < nMaxCount; i++)
        {
            if (this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.GetChild(i).gameObject).ActiveBg.activeSelf)
            {
                activeIndex = i;
            }
        }
        Tab_TianDaoShengYuan dataById = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(activeIndex + 1);
        if (dataById == null)
        {
            return;
        }
        // Mop-up row 10 must exist; it supplies the level limit checked before the clear grade.
        if (DataInstance<Tab_MopUpBase>.Instance.GetDataById(10) == null)
        {
            return;
        }
        int limitLvl = 0;
        Tab_MopUpBase dataById2 = DataInstance<Tab_MopUpBase>.Instance.GetDataById(10);
        if (dataById2 != null)
        {
            limitLvl = dataById2.LimitLvl;
        }
        // An S clear sweeps without asking, an A clear asks for confirmation first, and an
        // uncleared stage only shows a tip.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < limitLvl)
        {
            MessageTipManager.ShowTips(24042, limitLvl);
        }
        else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)dataById.MFID_S))
        {
            OnClickOk(null);
        }
        else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)dataById.MFID_A))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(191101), null, OnClickOk);
        }
        else
        {
            MessageTipManager.ShowTips(191100);
        }
    }

    private void OnClickOk(object param)
    {
        // Repeats the scene checks because this also runs as the confirmation callback.
        Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (dataById == null)
        {
            return;
        }
        if (dataById.Type == 2 || dataById.SceneID == 101)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }
        int index = 0;
        for (int i = 0; i < nMaxCount; i++)
        {
            if (this.CheckAndAddComp<TianDaoShengYuanTag>(m_Grid.GetChild(i).gameObject).ActiveBg.activeSelf)
            {
                index = i;
            }
        }
        Tab_CopySceneLimit vCopySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(index + 960);
        if (vCopySceneLimit == null)
        {
            return;
        }
        // The activity row supplies both the mop-up row for the level limit and Rounds, the daily
        // cap used here in place of the copy-scene AttendTimes.
        Tab_ActivityBase vActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vCopySceneLimit.ActivityID);
        if (vActivityBase == null)
        {
            return;
        }
        Tab_MopUpBase dataById2 = DataInstance<Tab_MopUpBase>.Instance.GetDataById(vActivityBase.MopUpID);
        int limitLvl = 0;
        if (dataById2 != null)
        {
            limitLvl = dataById2.LimitLvl;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < limitLvl)
        {
            MessageTipManager.ShowTips(24042, limitLvl);
            return;
        }
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCopySceneLimit.MDId);
        _ = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCopySceneLimit.BuyAttendTimesMDID);
        int refreshDay = TimeCheckHelp.CheckRefreshTime(missionDataById / 100, ERefreshType.DailyAtFive);
        // Same day*100 + count decoding as Update; the sweep is refused once today's count reaches
        // Rounds.
        if (missionDataById / 100 == refreshDay && missionDataById % 100 >= vActivityBase.Rounds)
        {
            MessageTipManager.ShowTips(24022);
        }
        else if (500 - GameManager.gameManager.PlayerDataPool.BenYuanData.BagList.Count < 8)
        {
            // A sweep needs at least 8 free slots out of the assumed 500.
            MessageTipManager.ShowTips(191102);
        }
        else
        {
            // The event carrying the limit row, the activity row and 0 is fired from the callback
            // passed to ShowUI, not before the call.
            UIManager.ShowUI(225, delegate
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, vCopySceneLimit, vActivityBase, 0);
            });
        }
    }

    public void OnClickHelp()
    {
        // Dictionary text stores line breaks as a backslash followed by n; these are turned into
        // real newlines.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(190001).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(190000));
    }
}
