/*
 * Runs the client's step-by-step guides. InitGuide puts every guide type row not yet flagged
 * complete into a bucket by its activation type; the row GuideBloodId names is kept whether
 * flagged or not. OnGuideLimitChange moves matching types from those buckets into a wait list.
 * OnUIChange then refreshes a snapshot of the visible UI and either re-shows the current guide or
 * starts one queued guide whose first step's UI is on screen. Only one ActiveGuide is current at a
 * time. NextGuide walks its chain of GuideBase steps, and SetGuideCompleted reports the finish to
 * the server and drops the type from its bucket.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
using Games;

/// <summary>
/// Pairs a guide type row with the GuideBase row of the step now shown; NextGuide builds a fresh
/// instance for every step, so State and MissionId travel with each step object rather than with
/// the guide as a whole.
/// </summary>
public class ActiveGuide
{
    /// <summary>
    /// A State_Inviald instance passes ActiveGuideNode's state gate and becomes current at once.
    /// State_Active is set when the target UI is in the snapshot, and ShowGuideNextFrame and
    /// OnGuideLoad fall back to State_Inviald when that UI is gone.
    /// </summary>
    public enum GuideState
    {
        State_Inviald,
        State_Active,
        State_Completed
    };

    public int GuideId
    {
        // This is the id of the current step's GuideBase row, not of the guide type, and it throws
        // a NullReferenceException when GuideBase is null.
        get { return GuideBase.Id; }
    }

    public GuideState State
    {
        get; set;
    }

    public Tab_GuideBase GuideBase
    {
        get; set;
    }

    public Tab_GuideType GuideType
    {
        get; set;
    }

    /// <summary>
    /// -1 when the guide is not tied to a mission; DisposeMissionGuide compares its argument
    /// against this value.
    /// </summary>
    public int MissionId
    {
        get; set;
    }

    /// <summary>
    /// Every new instance starts in State_Inviald, which is what lets ActiveGuideNode put it in
    /// place of whatever guide is current.
    /// </summary>
    public ActiveGuide(Tab_GuideType vGuideType, Tab_GuideBase vGuideBase)
    {
        State = GuideState.State_Inviald;
        GuideBase = vGuideBase;
        GuideType = vGuideType;
        MissionId = -1;
    }

    public ActiveGuide(Tab_GuideType vGuideType, Tab_GuideBase vGuideBase, int nMissionId)
    {
        State = GuideState.State_Inviald;
        GuideBase = vGuideBase;
        GuideType = vGuideType;
        MissionId = nMissionId;
    }
}

public class GuideManager
{
    //激活的指引存在等待列表中,一次只能激活一个引导
    private List<int> m_WaitGuides = new List<int>();

    /// <summary>
    /// Guide types still waiting to be triggered, grouped by their GuideType column cast to the
    /// activation enum. The lists come from MyListPool; SetGuideCompleted removes completed types
    /// and recycles a list once it is empty.
    /// </summary>
    private Dictionary<GameDefine_Globe.EGuideActiveType, List<Tab_GuideType>> m_dictGuideTypes = new Dictionary<GameDefine_Globe.EGuideActiveType, List<Tab_GuideType>>();

    /// <summary>
    /// Null when no guide is running; OnUIChange then starts a guide from the wait list instead of
    /// refreshing this one.
    /// </summary>
    private ActiveGuide m_CurrentActiveGuide;

    /// <summary>
    /// Set true by OnGuideLoad for two specific step and type pairs; this class only ever sets it
    /// to true.
    /// </summary>
    public bool DelayShow;

    /// <summary>
    /// UI name to root GameObject for what is on screen, rebuilt by each OnUIChange. A guide step
    /// is only shown when its GuideBase.UIName is a key here.
    /// </summary>
    private Dictionary<string, GameObject> m_CurrentActiveUILayer = new Dictionary<string, GameObject>();

    private Dictionary<string, GameObject> m_OtherUILayers = new Dictionary<string, GameObject>(); //其他UI界面(场景界面除外)

    public ActiveGuide ActiveGuide
    {
        get { return m_CurrentActiveGuide; }
        set { m_CurrentActiveGuide = value; }
    }

    public void InitGuide()
    {
        // A type counts as completed when the mission flag with the same numeric id is set, so
        // guide type ids double as flag ids.
        List<Tab_GuideType> vGuideTypeList = DataInstance<Tab_GuideType>.Instance.ListData;
        for (int i = 0; i < vGuideTypeList.Count; ++i)
        {
            var vGuideType = vGuideTypeList[i];
            if (vGuideType == null)
                continue;
            // GuideUnSave keeps the GuideBloodId type bucketed even after its flag is set, so it
            // can trigger again.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vGuideType.Id) == false
                || GuideUnSave(vGuideType.Id))
            {
                List<Tab_GuideType> eventTypes;
                GameDefine_Globe.EGuideActiveType eGuideActiveType = (GameDefine_Globe.EGuideActiveType)vGuideType.GuideType;
                if (!m_dictGuideTypes.TryGetValue(eGuideActiveType, out eventTypes))
                {
                    // Buckets are created lazily, so an activation type with no pending guides has
                    // no key at all.
                    eventTypes = MyListPool<Tab_GuideType>.Get();
                    m_dictGuideTypes.Add(eGuideActiveType, eventTypes);
                }
                eventTypes.Add(vGuideType);
            }
        }

        // The guide panel is loaded up front only when at least one guide can still trigger;
        // OnGuideLoad runs as its callback.
        if (m_dictGuideTypes.Count > 0)
            UIManager.ShowUI(UIInfo.GuidePanel, OnGuideLoad, -1);
    }


    /// <summary>
    /// True only while the current guide shows the first step of its type (GuideBase.Id equals the
    /// type's GuideID, the step ExecWaitGuids and ActiveMissionGuide start from) and the type's
    /// OpenDepUI is 2.
    /// </summary>
    public bool ShowNeedUI()
    {
        if (m_CurrentActiveGuide != null && m_CurrentActiveGuide.GuideType.OpenDepUI == 2 && m_CurrentActiveGuide.GuideBase.Id == m_CurrentActiveGuide.GuideType.GuideID)
            return true;

        return false;
    }


    /// <summary>
    /// An activation event carrying nParam queues every bucketed type of that activation type whose
    /// Param equals nParam and whose flag is still clear. A queued type replaces a running
    /// triggered guide, and OnUIChange always runs afterwards, even when no bucket exists for the
    /// type.
    /// </summary>
    public void OnGuideLimitChange(GameDefine_Globe.EGuideActiveType eGuideActiveType, int nParam)
    {
        bool bChange = false;

        List<Tab_GuideType> pValue;
        if (m_dictGuideTypes.TryGetValue(eGuideActiveType, out pValue))
        {
            for (int m = 0; m < pValue.Count; m++)
            {
                var vGuideType = pValue[m];

                if (IsCanActive(vGuideType, nParam) == true)
                {
                    AddWaitGuide(vGuideType.Id);
                    bChange = true;
                }
            }

            // Dropping the current guide here lets the following OnUIChange start a queued guide
            // instead; the dropped guide is not re-queued by this step.
            if (bChange && m_WaitGuides.Count > 0 && m_CurrentActiveGuide != null && IsTriggerGuide(m_CurrentActiveGuide.GuideType))
            {
                LogModule.WarningLog("replace guide" + m_CurrentActiveGuide.GuideId.ToString());
                m_CurrentActiveGuide = null;

                UIManager.CloseUI(UIInfo.GuidePanel);
            }
        }

        OnUIChange();
    }

    /// <summary>
    /// Duplicates are ignored, and insertion order matters because ExecWaitGuids scans from the
    /// end, so the most recently added type is tried first.
    /// </summary>
    public void AddWaitGuide(int nGuideTypeId)
    {
        if (!m_WaitGuides.Contains(nGuideTypeId))
            m_WaitGuides.Add(nGuideTypeId);
    }

    public bool IsTriggerGuide(Tab_GuideType vGuideType)
    {
        // Any type with an activation type other than -1 counts, plus id 7, the same value as
        // GuideLookEquipId.
        return vGuideType.GuideType != -1 || vGuideType.Id == 7;
    }

    /// <summary>
    /// Entry point for re-evaluating guides whenever the UI changes: it rebuilds the visible-UI
    /// snapshot and then either re-shows the current guide or starts a waiting one.
    /// </summary>
    public void OnUIChange()
    {
        // While UI loads are pending the snapshot would be incomplete, so nothing is evaluated
        // until a later call.
        if (UIManager.Instance().DicWaitLoad.Count > 0)
        {
            return;
        }

        // When input is not filtered, only the scene UI counts as visible, so only guides whose
        // step targets the scene UI can show.
        if (UIManager.IsFilterInput() == true)
            m_CurrentActiveUILayer = UIManager.Instance().GetAcitiveUILayer(true);
        else
        {
            m_CurrentActiveUILayer = new Dictionary<string, GameObject>();
            m_CurrentActiveUILayer.Add(UIPathData.GetUIPathData(UIInfo.SceneUI).name, UIManager.GetUIByUIInfo(UIInfo.SceneUI));
        }

        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
            return;

        // The GuideBloodId guide may proceed in copy scenes and while network messages are held
        // back; every other guide waits in both cases.
        if (m_CurrentActiveGuide == null || m_CurrentActiveGuide.GuideType.Id != GuideBloodId)
        {
            if (mainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE)
                return;


            if (NetworkSystem.Instance.CanProcessMsg == false)
                return;
        }

        // Only when no guide is current are waiting guides considered, so a running guide blocks
        // the queue until it is disposed or replaced.
        if (m_CurrentActiveGuide == null)
            ExecWaitGuids();
        else
        {
            ActiveGuideNode(m_CurrentActiveGuide);
        }
    }

    /// <summary>
    /// Starts at most one waiting guide. Entries stay in m_WaitGuides here and are removed only
    /// when OnGuideLoad shows them.
    /// </summary>
    private void ExecWaitGuids()
    {
        if (m_WaitGuides.Count == 0)
            return;

        // Walking backwards gives priority to the latest queued type; for a wait list [3, 8], type
        // 8 is tried before 3.
        for (int i = m_WaitGuides.Count - 1; i >= 0; --i)
        {
            var vGuideType = DataInstance<Tab_GuideType>.Instance.GetDataById(m_WaitGuides[i]);
            if (vGuideType == null)
                continue;

            // A FuncId other than -1 requires that bit to be set in the player's FunctionOpen
            // flags; otherwise the type stays queued for a later call.
            if (vGuideType.FuncId != -1)
            {
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, vGuideType.FuncId) == false)
                    continue;
            }

            var vGuideBase = DataInstance<Tab_GuideBase>.Instance.GetDataById(vGuideType.GuideID);
            // The first step's UI must already be in the snapshot, so a queued guide waits until
            // its screen is open.
            if (vGuideBase != null && m_CurrentActiveUILayer != null && m_CurrentActiveUILayer.ContainsKey(vGuideBase.UIName))
            {
                ActiveGuideNode(new ActiveGuide(vGuideType, vGuideBase));
                // Stopping after the first match keeps the single-active-guide rule.
                break;
            }
        }
    }

    /// <summary>
    /// Starts a mission-bound guide directly from its first step, skipping the wait list, the
    /// bucket and the function-open check. Because the new instance is State_Inviald, it replaces
    /// any current guide.
    /// </summary>
    public void ActiveMissionGuide(int nGuidTypeId, int nMissionId)
    {
        Tab_GuideType vGuideType = DataInstance<Tab_GuideType>.Instance.GetDataById(nGuidTypeId);
        if (vGuideType == null)
            return;
        Tab_GuideBase vGuideBase = DataInstance<Tab_GuideBase>.Instance.GetDataById(vGuideType.GuideID);
        if (vGuideBase == null)
            return;

        ActiveGuideNode(new ActiveGuide(vGuideType, vGuideBase, nMissionId));
    }

    /// <summary>
    /// A guide already past the invalid state is not restarted while the guide panel is visible. If
    /// its UI is gone, a UI change event is raised so the check runs again; if that event ended the
    /// guide, it stays ended.
    /// </summary>
    public void ActiveGuideNode(ActiveGuide vGuide)
    {
        if (vGuide == null)
            return;

        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            return;

        if (vGuide.State != ActiveGuide.GuideState.State_Inviald)
        {
            if (m_CurrentActiveUILayer != null)
            {
                if (!m_CurrentActiveUILayer.ContainsKey(vGuide.GuideBase.UIName) ||
                    !m_CurrentActiveUILayer[vGuide.GuideBase.UIName].activeInHierarchy)
                    CEventManager.Instance.FireEvent(EEventType.Event_UIChangeNotify);
            }
            if (m_CurrentActiveGuide == null)
                return;

            if (UIManager.GetUIByUIInfo(UIInfo.GuidePanel) && UIManager.GetUIByUIInfo(UIInfo.GuidePanel).activeInHierarchy)
                return;
        }
        m_CurrentActiveGuide = vGuide;

        // Without the target UI the guide stays current but the panel closes, so the next
        // OnUIChange hands it back here to retry.
        if (m_CurrentActiveUILayer != null &&
            m_CurrentActiveUILayer.ContainsKey(m_CurrentActiveGuide.GuideBase.UIName))
        {
            m_CurrentActiveGuide.State = ActiveGuide.GuideState.State_Active;
            // GuideManager is a plain class and cannot run coroutines itself, so
            // StartCoroutineManager hosts ShowGuideNextFrame.
            StartCoroutineManager.inst.StartCoroutine(ShowGuideNextFrame());
        }
        else
        {
            UIManager.CloseUI(UIInfo.GuidePanel);
        }
    }

    /// <summary>
    /// Opens the guide panel for the current guide, re-reading m_CurrentActiveGuide after the wait,
    /// so a guide cleared or replaced in the meantime is handled as it stands then.
    /// </summary>
    private IEnumerator ShowGuideNextFrame()
    {
        if (m_CurrentActiveGuide != null && m_CurrentActiveGuide.GuideBase != null)
        {
            var uiPath = UIPathData.GetUIPathData(UIInfo.SceneUI);
            if (uiPath != null)
            {
                // Guides on the scene UI show in the same frame; any other UI gets one frame to
                // finish building before the check.
                if (!m_CurrentActiveGuide.GuideBase.UIName.Equals(uiPath.name))
                    yield return new WaitForEndOfFrame();

                // The wait can end with the guide disposed, for example by NextGuide or
                // DisposeMissionGuide.
                if (m_CurrentActiveGuide == null || m_CurrentActiveGuide.GuideBase == null)
                    yield break;

                if (m_CurrentActiveUILayer != null &&
               m_CurrentActiveUILayer.ContainsKey(m_CurrentActiveGuide.GuideBase.UIName))
                {
                    UIManager.ShowUI(UIInfo.GuidePanel, OnGuideLoad);
                }
                else
                {
                    // Resetting to State_Inviald lets the next ActiveGuideNode call show this
                    // guide again without hitting the panel-visible gate.
                    m_CurrentActiveGuide.State = ActiveGuide.GuideState.State_Inviald;
                }
            }
        }
        else
            LogModule.WarningLog("guide is null?" + m_CurrentActiveGuide?.ToString() + ":" + (m_CurrentActiveGuide != null ? (m_CurrentActiveGuide.GuideBase?.ToString() ?? "") : "-"));

        yield return 0;
    }

    /// <summary>
    /// Callback after the guide panel loads. It shows the current step only if the target UI is
    /// still present and active in the hierarchy; otherwise it closes the panel and marks the guide
    /// State_Inviald.
    /// </summary>
    void OnGuideLoad(bool bSuccessed, object[] param)
    {
        if (m_CurrentActiveUILayer != null && m_CurrentActiveGuide != null && m_CurrentActiveUILayer.ContainsKey(m_CurrentActiveGuide.GuideBase.UIName) &&
            m_CurrentActiveUILayer[m_CurrentActiveGuide.GuideBase.UIName].activeInHierarchy)
        {
            //临时代码辅助界面关闭
            if (UIManager.GetUIByUIInfo(UIInfo.MenuPanel) != null)
            {
                UIManager.CloseUI(UIInfo.MenuPanel);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_CloseChatWindow);

            // These id pairs set flags that other systems read; the numbers come from the guide
            // tables.
            int nGuideId = m_CurrentActiveGuide.GuideBase.Id;
            int nGuideType = m_CurrentActiveGuide.GuideType.Id;
            if (nGuideId == 40 && nGuideType == 4)
            {
                GameManager.gameManager.PlayerDataPool.IsOnTowerGuide = true;
            }
            else if ((nGuideId == 41 && nGuideType == 4) || (nGuideId == 11 && nGuideType == 1))
            {
                // This goes through GameManager's GuideManager rather than this instance.
                GameManager.gameManager.GuideManager.DelayShow = true;
            }

            // Listeners receive the type row, the step row, the mission id (-1 if none) and the
            // target UI GameObject, in that order.
            CEventManager.Instance.FireEvent(EEventType.Event_SetGuide,
                m_CurrentActiveGuide.GuideType,
                m_CurrentActiveGuide.GuideBase,
                m_CurrentActiveGuide.MissionId,
                m_CurrentActiveUILayer[m_CurrentActiveGuide.GuideBase.UIName]);

            //新手指引激活后,引导结束前都已经出列
            if (this.ActiveGuide != null && m_WaitGuides.Contains(this.ActiveGuide.GuideType.Id))
            {
                // Removing the type here, and not when it starts, keeps it queued if its panel
                // never loads. The OpenDepUI handling below therefore runs only for a guide that
                // came through the wait list.
                m_WaitGuides.Remove(this.ActiveGuide.GuideType.Id);

                // OpenDepUI 1 opens the menu button, 2 refreshes function-open state, and any
                // other value does nothing.
                switch (this.ActiveGuide.GuideType.OpenDepUI)
                {
                    case 1:
                        OpenDepUI(this.ActiveGuide.GuideType.OpenDepUI);
                        break;
                    case 2:
                        CEventManager.Instance.FireEvent(EEventType.Event_Update_Common_FunctionOpen);
                        break;
                }

                if (this.ActiveGuide.GuideBase.Id == 70)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowMissionPanelByTween);
                    return;
                }
            }
        }
        else
        {
            // Closing the panel and invalidating the guide lets the next OnUIChange retry it once
            // its UI is back.
            UIManager.CloseUI(UIInfo.GuidePanel);

            if (m_CurrentActiveGuide != null)
                m_CurrentActiveGuide.State = ActiveGuide.GuideState.State_Inviald;
        }
    }

    /// <summary>
    /// Fires the open-menu event when BitOperator reports flag index 1 of nId as set; it is only
    /// called with OpenDepUI value 1.
    /// </summary>
    void OpenDepUI(int nId)
    {
        if (BitOperator.GetBitFlag(nId, 1))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenMenuBtn);
        }
    }

    public void DisposeCurrentGuide()
    {
        // Unlike DisposeMissionGuide, this also closes the guide panel; the wait list and buckets
        // are left as they are.
        LogModule.WarningLog("dispose guide");

        m_CurrentActiveGuide = null;
        UIManager.CloseUI(UIInfo.GuidePanel);
    }

    /// <summary>
    /// Advances past vGuideBase. A FinishGuide step reports completion right away, while the chain
    /// can still continue. NextID -1 on a non-finishing step reports completion and ends the guide.
    /// Otherwise the next step starts as a fresh State_Inviald ActiveGuide.
    /// </summary>
    public void NextGuide(Tab_GuideType vGuideType, Tab_GuideBase vGuideBase, int nMissionId)
    {
        if (vGuideBase == null)
            return;
        if (vGuideType == null)
            return;
        if (vGuideBase.FinishGuide)
        {
            SetGuideCompleted(vGuideType.Id);
        }

        if (vGuideBase.NextID == -1 && !vGuideBase.FinishGuide) //-1 end
        {
            SetGuideCompleted(vGuideType.Id);

            DisposeCurrentGuide();
            return;
        }

        // A NextID with no table row falls through to the end below, which reports completion only
        // if this step has not already done so, then disposes.
        var vNextGuideBase = DataInstance<Tab_GuideBase>.Instance.GetDataById(vGuideBase.NextID);
        if (vNextGuideBase != null)
        {
            ActiveGuideNode(new ActiveGuide(vGuideType, vNextGuideBase, nMissionId));
            return;
        }

        if (!vGuideBase.FinishGuide)
            SetGuideCompleted(vGuideType.Id);
        DisposeCurrentGuide();
    }

    /// <summary>
    /// True only for a type whose completion flag is clear and whose Param equals the event
    /// parameter; for Param 5 and nParam 5 with the flag clear, the type is queued.
    /// </summary>
    private bool IsCanActive(Tab_GuideType vGuideType, int nParam)
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vGuideType.Id))
            return false;
        return nParam == vGuideType.Param;
    }

    /// <summary>
    /// Reports completion and removes the type from its activation bucket. -1 is ignored.
    /// </summary>
    public void SetGuideCompleted(int nGuideId)
    {
        if (nGuideId == -1)
            return;

        // Guide type 1 also reports an SDK tracking event, and does so even when its flag is
        // already set.
        if (nGuideId == 1)
        {
            SdkEvent.DotAdjustTrack("YOUR_ADJUST_EVENT_TOKEN");
        }

        // The request and bucket removal happen only while the flag is clear; this method does not
        // set the flag itself.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)nGuideId) == false)
        {
            CG_GuideCompleted proto = new CG_GuideCompleted();

            proto.nGuideId = nGuideId;

            NetworkSystem.Instance.SendMessage(proto);

            var vGuideType = DataInstance<Tab_GuideType>.Instance.GetDataById(nGuideId);
            if (vGuideType != null)
            {
                GameDefine_Globe.EGuideActiveType eGuideActiveType = (GameDefine_Globe.EGuideActiveType)vGuideType.GuideType;

                List<Tab_GuideType> eventTypes;
                if (m_dictGuideTypes.TryGetValue(eGuideActiveType, out eventTypes))
                {
                    // Removing the row object relies on it being the same instance InitGuide
                    // bucketed, both coming from the same table data.
                    eventTypes.Remove(vGuideType);

                    if (eventTypes.Count == 0)
                    {
                        // An emptied bucket goes back to the pool and its key is dropped, so
                        // OnGuideLimitChange no longer finds that activation type.
                        MyListPool<Tab_GuideType>.Recycle(eventTypes);
                        m_dictGuideTypes.Remove(eGuideActiveType);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears the current guide only when it belongs to the given mission and leaves the panel
    /// open. Passing -1 clears any guide not tied to a mission.
    /// </summary>
    public void DisposeMissionGuide(int nMissionId)
    {
        if (m_CurrentActiveGuide != null && m_CurrentActiveGuide.MissionId == nMissionId)
            m_CurrentActiveGuide = null;
    }

    private bool GuideUnSave(int nId)
    {
        // Only GuideBloodId qualifies, which makes InitGuide keep it bucketed regardless of its
        // flag.
        return (nId == GuideBloodId);
    }

    #region special
    /// <summary>
    /// OnUIChange exempts this guide type from the copy-scene and network-hold checks.
    /// </summary>
    public const int GuideBloodId = 33;
    public void CreateGuideBlood(int nMissionId)
    {
    }


    public void DisposeGuideBlood(int nMissionId)
    {
    }

    #endregion

    #region create_special_guide
    /// <summary>
    /// The same value as the literal 7 that IsTriggerGuide treats as a triggered guide.
    /// </summary>
    public const int GuideLookEquipId = 7;

    /// <summary>
    /// Queues the guide only while its flag is clear. It does not call OnUIChange, so the guide
    /// starts on the next UI change.
    /// </summary>
    public void CreateSpecialGuide(int nGuideId)
    {
        if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)nGuideId))
        {
            AddWaitGuide(nGuideId);
        }
    }
    #endregion

}
