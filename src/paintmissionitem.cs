/*
 * Drives one row of a painting-mission list: it shows the mission's name, description, experience
 * and progress, and picks which of three buttons to show from the player's reward data. InitItem
 * fills the row from a table entry, and UpdateCurState repeats the same state logic when an update
 * event names this row's ID. Both compute SortIndex so a containing list can order the rows. The
 * "be strong" button follows a get-path table entry to open a panel, path-find to a target, or
 * jump to an activity. The claim button sends a reward request to the server.
 */
using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// Controls are filled lazily from an AttributeList by fixed index, so InitItem must run before any
/// click handler or update event touches them.
/// </summary>
class PaintMissionItem: ComponentBase
{
    private GameObject m_BeStrongBtn;
    private UILabel m_CurProgress;
    private UILabel m_missionName;
    private UILabel m_missionDesc;
    private UILabel m_addExpCount;
    /// <summary>
    /// Holds state rank times 100 plus the mission ID: rank 1 is claimable, 2 is in progress and 3
    /// is claimed. Example: mission 7 that is claimable gives 107 and once claimed gives 307, so an
    /// ascending sort puts claimed rows last.
    /// </summary>
    private int m_SortIndex;
    /// <summary>
    /// Has a setter, so a caller can overwrite the value computed by InitItem or UpdateCurState
    /// until one of them runs again.
    /// </summary>
    public int SortIndex
    {
        get
        {
            return m_SortIndex;
        }
        set
        {
            m_SortIndex = value;
        }
    }

    private GameObject m_lingQuBtn;

    private GameObject m_allreadyGetBtn;

    /// <summary>
    /// -1 means no mission is bound, and UpdateCurState and LingQuBtnOnClick both use this ID.
    /// </summary>
    private int m_curId = -1;
    private GameObject m_lingQuEffectRoot;

    /// <summary>
    /// Set by InitItem and may be null. BeStrongBtnOnClick checks for null, and UpdateCurState
    /// relies on the ID guard because m_curId is -1 whenever this is null.
    /// </summary>
    private Tab_ShenWangZhanJiaPaintingMiss m_MissionBase;

    /// <summary>
    /// Binds the controls only on the first call, using vScripy as the guard so the click delegates
    /// are added once. Index 0 of the GameObject list is not read. The effect root is hidden on
    /// every call, so a claim effect from an earlier binding does not carry over.
    /// </summary>
    void InitInspector()
    {
        if(vScripy == null)
        {
            vScripy = GetAttrList();
            var goList = vScripy.m_lstGameObj;
            m_missionName = goList[1].GetComponent<UILabel>();
            m_missionDesc = goList[2].GetComponent<UILabel>();
            m_CurProgress = goList[3].GetComponent<UILabel>();
            m_BeStrongBtn = goList[4];
            m_lingQuBtn = goList[5];
            m_allreadyGetBtn = goList[6];
            m_lingQuEffectRoot = goList[7];
            m_addExpCount = goList[8].GetComponent<UILabel>();

            // Button 0 opens the get-path jump and button 1 sends the reward claim. The order must
            // match the AttributeList set up on the prefab.
            vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(BeStrongBtnOnClick));
            vScripy.m_lstUIButton[1].onClick.Add(new EventDelegate(LingQuBtnOnClick));
        }
        m_lingQuEffectRoot.SetActive(false);
    }

    /// <summary>
    /// Stays null until the first InitInspector call, and is what makes that binding run once.
    /// </summary>
    private AttributeList vScripy;

    /// <summary>
    /// Registers for the update event as soon as the component wakes, through the same method
    /// OnEnable uses.
    /// </summary>
    public override void Awake()
    {
        OnEnable();
    }

    public override void OnEnable() 
    {
        // The handler takes an int mission ID and ignores IDs other than m_curId.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePaintMissionItemState, UpdateCurState);
    }

    public override void OnDisable() 
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePaintMissionItemState, UpdateCurState);
    }
    /// <summary>
    /// Calls OnDisable so the update handler is removed when the object is destroyed.
    /// </summary>
    public override void OnDestroy() 
    {
        OnDisable();
    }

    /// <summary>
    /// The numeric values match the case labels in BeStrongBtnOnClick's switch on the path type.
    /// </summary>
    enum EGetPathType
    {
        Type_OpenUI = 0,            //打开面板或活动界面（具体处理要参考具体面板UI界面）
        Type_AutoFindWay = 1,       //自动寻路（处理流程见文档描述）
        Type_Activity = 2,          //前往限时活动
        Type_CardHeCheng = 3,       //跳转卡牌合成
        Type_PeiShiHeCheng = 4,     //佩饰合成 charm合成
        Type_ActivityAndCopySceneEnterUI = 5,   //跳转限时活动面板 随后直接打开相应副本进入界面
    };  

    /// <summary>
    ///  更新当前状态
    /// </summary>

    void UpdateCurState(int id)
    {
        // Only the row bound to the event's ID reacts, so one broadcast can update a single row
        // among many.
        if(m_curId == id)
        {
            // Reads the reward record again so the row reflects the latest count and RewStatus.
            var curData = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetWELTATROPaintingRewData(m_curId);
            // server data

            bool isLingQu = curData.RewStatus == 1;//服务器数据
            // 大于 隐藏  领取 灰色 领取
            if(curData.num >= m_MissionBase.MissNum)
            {
                // NGUI color markup: the current count and the "/target" part get separate color
                // tags, and this tag differs from the in-progress one. Example: num 5 and MissNum
                // 5 gives "5/5" in the completed color.
                m_CurProgress.text = string.Format("[34BA45]{0}[-][FFE9C0]/{1}[-]", curData.num, m_MissionBase.MissNum);
                m_BeStrongBtn.SetActive(false);
                // RewStatus 1 means the reward has already been claimed, so the claimed marker
                // replaces the claim button.
                if(isLingQu)
                {
                    m_SortIndex = 3;
                    m_allreadyGetBtn.SetActive(true);
                    m_lingQuBtn.SetActive(false);
                }
                else
                {
                    m_SortIndex = 1;
                    m_allreadyGetBtn.SetActive(false);
                    m_lingQuBtn.SetActive(true);
                }
            }
            else
            {
                // The target is not reached, for example 3 of 5, so the row ranks between
                // claimable (1) and claimed (3).
                m_SortIndex = 2;
                m_CurProgress.text = string.Format("[F93F4C]{0}[-][FFE9C0]/{1}[-]", curData.num, m_MissionBase.MissNum);
                // 小于 显示 灰色领取 去变强
                m_BeStrongBtn.SetActive(true);
            }

            // 已完成排最后
            m_SortIndex = m_SortIndex * 100 + m_curId;
        }
    }

    /// <summary>
    /// The row may be null. In that case the item only wires its controls and keeps its previous
    /// text and buttons, and its ID goes back to -1 so update events match no entry.
    /// </summary>
    public void InitItem(Garrevex.Tab_ShenWangZhanJiaPaintingMiss vMissionBase)
    {
        // Runs before the null check, so controls and click handlers are wired even when no row is
        // given.
        InitInspector();
        // The row is stored first so click handlers see null and return early when no mission is
        // bound.
        m_MissionBase = vMissionBase;
        if(m_MissionBase == null)
        {
            m_curId = -1;
            return;
        }

        m_missionName.text = vMissionBase.MissName;
        m_missionDesc.text = vMissionBase.Desc;
        m_addExpCount.text = vMissionBase.AddExp.ToString();

        // Clears all three buttons before the state branch, because each branch only turns on the
        // buttons it needs. A reused row therefore drops its earlier state.
        SetAllBtnFalse();

        // Must be set before the reward lookup and before any later update event, since both use
        // this ID.
        m_curId = vMissionBase.ID;

        // The reward record is keyed by the mission ID. Its num is compared with MissNum, and its
        // RewStatus decides claimed or not.
        var curData = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetWELTATROPaintingRewData(m_curId);
        bool isLingQu = curData.RewStatus == 1;//服务器数据
        // The comparison uses >=, so a count above the target also counts as complete and shows
        // as, for example, "6/5".
        if(curData.num >= m_MissionBase.MissNum)
        {
            m_CurProgress.text = string.Format("[34BA45]{0}[-][FFE9C0]/{1}[-]", curData.num, m_MissionBase.MissNum);
            m_BeStrongBtn.SetActive(false);
            if(isLingQu)
            {
                m_SortIndex = 3;
                m_allreadyGetBtn.SetActive(true);
                m_lingQuBtn.SetActive(false);
            }
            else
            {
                m_SortIndex = 1;
                m_allreadyGetBtn.SetActive(false);
                m_lingQuBtn.SetActive(true);
            }
        }
        else
        {
            m_SortIndex = 2;
            m_CurProgress.text = string.Format("[F93F4C]{0}[-][FFE9C0]/{1}[-]", curData.num, m_MissionBase.MissNum);
            m_BeStrongBtn.SetActive(true);
        }

        // 已完成排最后
        m_SortIndex = m_SortIndex * 100 + vMissionBase.ID;
    }

    /// <summary>
    /// Hides all three action buttons. The progress label and texts are left unchanged.
    /// </summary>
    private void SetAllBtnFalse()
    {
        m_BeStrongBtn.SetActive(false);
        m_allreadyGetBtn.SetActive(false);
        m_lingQuBtn.SetActive(false);
    }

    /// <summary>
    /// 点击领取触发
    /// </summary>
    public void SetLingQuEffet()
    {
        m_lingQuEffectRoot.SetActive(true);
    }

    /// <summary>
    /// Plays the click sound before any checks, so it sounds even when no mission is bound. Each
    /// path, except the locked-function and missing-card returns, ends by closing panels 470, 471
    /// and 474.
    /// </summary>
    public void BeStrongBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        if(m_MissionBase == null)
        {
            return;
        }

        // The mission's GetPathBaseId selects a row of the get-path table. When that row is
        // missing, only the final panel closes run.
        Tab_GetPathBase m_Data = DataInstance<Tab_GetPathBase>.Instance.GetDataById(m_MissionBase.GetPathBaseId);
        //前往方式表
        if (m_Data != null)
        {
            int param;
            // z先检测跳转功能是否开放
            if (m_Data.FuncBaseID != -1 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_Data.FuncBaseID))
            {
                // For function 83 the tip depends on ChangeJobLevel, with one tip each for levels
                // 0, 1 and 2. Other levels show no tip.
                if (m_Data.FuncBaseID == 83)
                {
                    param = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
                    switch (param)
                    {
                        case 0: MessageTipManager.ShowTips(350009); break;
                        case 1: MessageTipManager.ShowTips(350010); break;
                        case 2: MessageTipManager.ShowTips(350011); break;
                    }
                }
                else
                {
                    // Other locked functions show the tip ID taken from that function's own table
                    // row, if the row exists.
                    Tab_FunctionBase curFuncData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FuncBaseID);
                    if (curFuncData != null)
                    {
                        MessageTipManager.ShowTips(curFuncData.LockedTipsID);
                    }
                }
                // Returning here also skips the closing of panels 470, 471 and 474 at the end.
                return;
            }

            switch (m_Data.type)
            {
                // Type 0 opens a panel: panels 331 and 351 are closed first, then OnOpenUI routes
                // on ParamList[0].
                case 0:
                    UIManager.CloseUI(331, true);    //183活动界面
                    if (UIManager.GetUIByUIInfo(351))  //任务界面
                    {
                        UIManager.CloseUI(351, true);
                    }
                    OnOpenUI(m_Data);
                    //打开这个界面之后把所有的TipUI界面关闭
                    UIManager.CloseAllTipUI();
                    break;
                case 1:
                    // For auto path-finding, ParamList[0], [2] and [3] build the target point, and
                    // ParamList[1] is handed to OnSelectNPC once the path completes.
                    AutoSearchPoint point = new AutoSearchPoint(m_Data.ParamList[0], m_Data.ParamList[2], m_Data.ParamList[3]);
                    point.ChangeSenceType = 2;
                    GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2f, OnSelectNPC, new object[] { m_Data.ParamList[1] });
                    //寻怪界面不进行界面层数的异常处理
                    UIManager.CloseAllTipUI();
                    // After the path is built, the most recently cached UI ID is popped and
                    // closed, then the current UI, so the player returns to the scene.
                    if (UIManager.Instance().m_CacheLastUIIds.Count > 0)
                    {
                        UIManager.CloseUI(UIManager.Instance().m_CacheLastUIIds.Pop());
                    }
                    if (UIManager.Instance().m_CurUIId != -1)
                    {
                        UIManager.CloseUI(UIManager.Instance().m_CurUIId);
                    }
                    break;
                case 2:
                    // Type 2 jumps to an activity inside panel 142. If 142 is already open the
                    // jump event fires at once; otherwise it fires from the show callback after
                    // the panel loads.
                    UIManager.CloseUI(360, true); //福利大厅界面
                    if (UIManager.GetUIByUIInfo(142) != null)
                    {
                        // When ParamList[0] is a welfare-hall activity, the jump targets activity
                        // 56 instead of the table's ID. The same choice is repeated in the
                        // callback.
                        if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ParamList[0]))
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56, null);
                        }
                        else
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0], null);
                        }
                    }
                    else
                    {
                        UIManager.ShowUI(142, (bSync, vParam) =>
                        {
                            if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ParamList[0]))
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56, null);
                            }
                            else
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0], null);
                            }
                        });
                    }
                    if (UIManager.GetUIByUIInfo(270) != null)
                    {
                        // Panel 270 is hidden by moving it to (5000, 5000) rather than being
                        // closed.
                        UIManager.GetUIByUIInfo(270).transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    //打开这个界面之后把所有的TipUI界面关闭
                    UIManager.CloseAllTipUI();
                    break;
                case 3:
                    int CardId = m_Data.ParamList[0];
                    Tab_CardBase data = DataInstance<Tab_CardBase>.Instance.GetDataById(CardId);
                    // An unknown card ID returns before the panel closes at the end of the method.
                    if (data == null) return;

                    var curType = CardGamePanel.GetCurrentTab();
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel, null);
                    // 打开合成界面，并选择对应页签
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowCardCompoundDlg, data.ID, null);
                    break;
                case 4:
                    // Type 4 opens panel 211 and, once it has loaded, sets the inlay item to
                    // ParamList[0]. Panel 427 is moved off-screen.
                    UIManager.ShowUI(211, (bool bSync, System.Object[] vParam) =>
                    {
                        GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_Data.ParamList[0];
                    });
                    if (UIManager.GetUIByUIInfo(427) != null)//道具仓库
                    {
                        UIManager.GetUIByUIInfo(427).transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    break;
                case 5:
                    // JumpItemLevel is stored before the panels open, so the panels opened in the
                    // callbacks can read it.
                    GameManager.gameManager.PlayerDataPool.JumpItemLevel = m_Data.ParamList[1];
                    // The panels open in a chain: 142 first, which fires the activity jump, then
                    // inside its callback panel 314 opens and receives the enter-panel selection
                    // with the activity row for ParamList[0].
                    UIManager.ShowUI(142, (bSync, vParam) =>
                    {//142福利大厅
                        CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0], null);
                        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ParamList[0]);
                        UIManager.ShowUI(314, (bSync1, vParam1) =>
                        {
                        CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, Games.GlobeDefine.ECopySceneEnterType.Type_TaiGuJiTanXu, vData);
                        });
                    });
                    if (UIManager.GetUIByUIInfo(270) != null)
                    {
                        UIManager.GetUIByUIInfo(270).transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    //打开这个界面之后把所有的TipUI界面关闭
                    UIManager.CloseAllTipUI();
                    break;
                default:
                    break;
            }
            // This fires only when panel 230 is open, and only after a path type has been handled.
            if(UIManager.GetUIByUIInfo(230))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetJumpIdForReturn, null);//设置小我界面的全局返回索引值
            }
        }

        // These closes run whether or not the get-path row existed.
        UIManager.CloseUI(470, true);
        UIManager.CloseUI(471, true);
        UIManager.CloseUI(474, true);
    }

    /// <summary>
    /// ParamList[0] is a UI ID that picks the case, and ParamList[1] and [2] give per-panel options
    /// such as a tab index. Cases that break fall through to the shared close and hide steps at the
    /// end. Cases that return skip them.
    /// </summary>
    void OnOpenUI(Tab_GetPathBase vData)
    {
        Tab_GetPathBase m_Data = vData;
        // -1 means there is no panel to open. The method then returns before any of the closing
        // steps.
        if (vData.ParamList[0] == -1)
        {
            return;
        }
        else
        {
            switch (vData.ParamList[0])
            {
                case 107:
                    UIManager.ShowUI(107, null);
                    // Opening panel 107 may also call the tip-UI toggle with false when
                    // HaveSopThreeTipPanel is set.
                    if (UIManager.Instance().HaveSopThreeTipPanel)
                    {
                        UIManager.Instance().CloseOrOpenTipUI(false);
                    }
                    break;

                case 142://活动界面
                    UIManager.ShowUI(142, (bSync, vParam) =>
                    {
                        // Panel 142 opened this way asks for its activity list with argument 1
                        // once loaded.
                        CEventManager.Instance.FireEvent(EEventType.Event_InitActivityItemList, 1);
                    });
                    break;

                case 250:   //每日任务
                    // For panel 250, ParamList[1] -1 just opens it. 1 needs the tower mission
                    // value of at least 101, otherwise tip 1662125 shows. Any other value is
                    // cached as the sub-panel and switched to after load.
                    if (vData.ParamList[1] == -1)
                    {
                        UIManager.ShowUI(250, null);
                    }
                    else
                    {
                        if (vData.ParamList[1] == 1)
                        {
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= 101) //剑气寻梦
                            {
                                UIManager.ShowUI(250, (bSync, vParam) =>
                                {
                                    UIManager.AddCacheUIInfo(1);
                                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                                });
                            }
                            else
                            {
                                MessageTipManager.ShowTips(1662125);
                            }
                        }
                        else
                        {
                            UIManager.ShowUI(250, (bSync, vParam) =>
                            {
                                UIManager.AddCacheUIInfo(vData.ParamList[1]);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                    }
                    break;
                case 211:
                    UIManager.ShowUI(211, null);//行踪暗器界面
                    break;
                case 231:
                    {
                        // Returning here skips the shared closing steps when the player is in
                        // another world. ParamList[1] is passed to the world-boss open callback.
                        if (Utils.IsInOtherWorld(true))
                            return;//玩家在其他世界里
                        UIManager.ShowUI(231, new UILoadTask.OnOpenUIDelegate(WorldBossUILogic.OnItemBtnClick), vData.ParamList[1]);
                    }
                    break;

                case 16:
                    // For panel 16 only options 1 and 4 act: 1 opens panel 861 at the achievement
                    // view, and 4 caches 4 on panel 77 and selects that tab. Any other value opens
                    // nothing.
                    if (m_Data.ParamList[1] == 1)
                    {
                        UIManager.ShowUI(861, (bSuccess, objs) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchToAchievementPanel, -1);
                        });
                    }
                    else if (m_Data.ParamList[1] == 4)
                    {
                        UIManager.AddCacheUIInfoToUI(77, 4);
                        UIManager.ShowUI(77, (bSuccess, objs) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 4/*施礼*/);
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowJuHunDecomposePanel);
                        });
                    }
                    break;


                case 309:
                    // The other-world check returns before the level check, so neither tip nor
                    // panel appears.
                    if (Utils.IsInOtherWorld(true))
                        return;//玩家在其他世界里
                    if (m_Data.ParamList[1] == 4)
                    {
                        // Option 4 of panel 309 needs level 100 or more. Below that, tip 14516
                        // shows and the method returns, skipping the shared closing steps.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
                        {
                            MessageTipManager.ShowTips(14516);
                            return;
                        }
                        UIManager.ShowUI(309, (bSync, vParam) =>
                        {//铜钱
                            UIManager.AddCacheUIInfoToUI(309, m_Data.ParamList[1]);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }
                    else
                    {
                        UIManager.ShowUI(309, (bSync, vParam) =>
                        {//铜钱
                            UIManager.AddCacheUIInfoToUI(309, m_Data.ParamList[1]);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }

                    break;

                case 286:
                    // Option 3 opens panel 286 and then raises its event. Any other option just
                    // opens the panel.
                    if (m_Data.ParamList[1] == 3)
                    {
                        UIManager.ShowUI(286, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowShenQiRenZhu);
                        });
                    }
                    else
                    {
                        UIManager.ShowUI(286, null);
                    }
                    break;

                case 256:
                    UIManager.ShowUI(256, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI(256, m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                    break;

                case 45:
                    // If panel 45 is closed it is shown and the sub-panel (ParamList[1], or 0 when
                    // -1) is cached right away instead of in the load callback.
                    if (UIManager.GetUIByUIInfo(45) == null)
                    {
                        UIManager.ShowUI(45, (bSync, vParam) =>
                        {
                        }, null);
                        if (m_Data.ParamList[1] != -1)
                        {
                            UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                        }
                        else
                        {
                            UIManager.AddCacheUIInfo(0);
                        }
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    }
                    else
                    {
                        // If panel 45 is already open, the card shop source is recorded from the
                        // current tab and the panel switches to its gain tab.
                        var curType = CardGamePanel.GetCurrentTab();
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel, null);
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseChapterDetailPanel, null);//关闭卡牌魂界随机显示面板
                        if (curType == CardGamePanel.TabType.CardExpand)
                        {
                            GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromCardTab;
                        }
                        else if (curType == CardGamePanel.TabType.CardSlot)
                        {
                            GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromStarPictureTab;
                            GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel = true;
                        }
                        CEventManager.Instance.FireEvent(EEventType.Event_SetCardGamePanelTab, (int)CardGamePanel.TabType.CardGain);
                    }
                    break;

                case 49:
                    UIManager.AddCacheUIInfoToUI(49, m_Data.ParamList[1]);
                    UIManager.ShowUI(49, null);
                    break;


                case 230:
                    // The shown artifact ID is reset to -1 before panel 230 opens on the cached
                    // sub-panel ParamList[1].
                    GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = -1;
                    UIManager.ShowUI(230, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                    break;

                case 86:
                    UIManager.ShowUI(86, (bSync, vParam) =>
                    {
                        // ParamList[1] picks the event: 0 sends the pet soul panel ParamList[2], 1
                        // sends an item click with ParamList[2]. Other values open the panel only.
                        if (m_Data.ParamList[1] == 0)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowPetSoulPanel, m_Data.ParamList[2]);
                        }
                        if (m_Data.ParamList[1] == 1)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, m_Data.ParamList[2]);
                        }
                    });
                    break;

                case 92:
                    UIManager.ShowUI(92, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, m_Data.ParamList[1]);
                    });
                    break;

                case 17:
                    UIManager.AddCacheUIInfoToUI(17, m_Data.ParamList[1]);
                    UIManager.ShowUI(17, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                    break;

                case 341:
                    UIManager.ShowUI(341, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, m_Data.ParamList[1]);
                    });
                    break;

                case 77:
                    UIManager.AddCacheUIInfoToUI(77, m_Data.ParamList[1]);
                    UIManager.ShowUI(77, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                    break;

                case 100:
                    UIManager.ShowUI(100, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, m_Data.ParamList[1]);
                    });
                    break;

                case 169:
                    // Panels 169 and 512 need a guild ID of 1 or more, otherwise tip 1671026 shows
                    // and the panel stays closed.
                    if (GameManager.gameManager.PlayerDataPool.GuildId >= 1L)
                    {
                        UIManager.ShowUI(169, null);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(1671026);
                    }
                    break;

                case 506:
                    {
                        DestinyUI.jumpId = m_Data.ParamList[1];
                        // Both ParamList[1], set as a static jump ID before opening, and
                        // ParamList[2], cached after load, reach panel 506.
                        UIManager.ShowUI(506, (bSync, vParam) =>
                        {
                            UIManager.AddCacheUIInfoToUI(506, m_Data.ParamList[2]);
                        });
                        break;
                    }
                case 313:
                    {
                        if (m_Data.ParamList[1] == 1)
                        {
                            DateTime curTime = ServerTimeHelper.GetCurDateTime();
                            // The cutoff uses only the server open date, at midnight. Example: a
                            // server opened on day D at 15:00 gives a cutoff of D+7 at 00:00, and
                            // from then on option 1 shows tip 2080013.
                            DateTime kaifutime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                            DateTime kaifutime2 = kaifutime.AddDays(7);
                            if (curTime >= kaifutime2)
                            {
                                MessageTipManager.ShowTips(2080013);
                                // This break leaves the outer switch, so the shared closing steps
                                // still run.
                                break;
                            }
                            else if (UIManager.GetUIByUIInfo(313))
                            {
                                // Before the cutoff, option 1 only raises the discount-shop event
                                // when panel 313 is already open, and opens nothing otherwise.
                                CEventManager.Instance.FireEvent(EEventType.Event_OpenKaiFuActivityZheKouShop, null);
                            }
                        }
                        else if (m_Data.ParamList[1] == 2)
                        {
                            UIManager.ShowUI(313, null);
                        }
                        break;
                    }


                case 512:
                    if (GameManager.gameManager.PlayerDataPool.GuildId >= 1L)
                    {
                        UIManager.ShowUI(512, null);

                    }
                    else
                    {
                        MessageTipManager.ShowTips(1671026);
                    }

                    break;

                case 515://  东瀛远征界面

                    {
                        var serverConfig = GameManager.gameManager.ServerCfg;
                        var curTime = ServerTimeHelper.GetCurDateTime();
                        // The window is half-open: start inclusive, end exclusive. Outside it tip
                        // 2003127 shows instead of opening the panel.
                        if (curTime >= serverConfig.CardTreasureHuntStartTime && curTime < serverConfig.CardTreasureHuntEndTime)
                        {
                            UIManager.ShowUI(m_Data.ParamList[0], null);
                            break;
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2003127);
                            break;
                        }
                    }

                case 516://  卡牌翻牌界面
                    {
                        var curTime = ServerTimeHelper.GetCurDateTime();
                        if (curTime >= GameManager.gameManager.ServerCfg.CardJiBanActivityStartTime && curTime < GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                        {
                            // Inside the window this only acts when panel 516 is already open;
                            // otherwise nothing opens.
                            if (UIManager.GetUIByUIInfo(516) != null)
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_CardChangeTabToFanPai);
                                break;
                            }
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2003127);
                            break;
                        }
                        break;
                    }
                case 340:
                    {
                        var curTime = ServerTimeHelper.GetCurDateTime();
                        // ParamList[1] 1 checks the shop window and 2 the drop window, each
                        // half-open. Other values do nothing.
                        switch (m_Data.ParamList[1])
                        {
                            case 1:
                                {
                                    if (curTime >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && curTime < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
                                    {
                                        UIManager.ShowUI(340, (bSync, vParam) =>
                                        {
                                            CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
                                        });
                                        break;
                                    }
                                    else
                                    {
                                        MessageTipManager.ShowTips(2003127);
                                        break;
                                    }
                                }
                            case 2:
                                {
                                    if (curTime >= GameManager.gameManager.ServerCfg.FestivalDropStart3 && curTime < GameManager.gameManager.ServerCfg.FestivalDropEnd3)
                                    {
                                        UIManager.ShowUI(340, (bSync, vParam) =>
                                        {
                                            CEventManager.Instance.FireEvent(EEventType.Event_OpenDrop3);
                                        });
                                        break;
                                    }
                                    else
                                    {
                                        MessageTipManager.ShowTips(2003127);
                                        break;
                                    }
                                }
                        }
                        break;
                    }
                case 519://符魔战甲
                    {
                        UIManager.ShowUI(519, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2);
                        });
                        break;
                    }
                case 385://灵魂嵌入
                    {
                        UIManager.ShowUI(385, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, m_Data.ParamList[1]);
                        });
                        break;
                    }
                case 587://主玩法技能
                    {
                        // Panel 587 needs ChangeJobLevel 5 or higher, otherwise tip 8521 shows.
                        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel >= 5)
                        {
                            UIManager.ShowUI(587, null);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(8521);
                        }
                        break;
                    }
                case 572:
                    {
                        UIManager.ShowUI(572, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SetShopId, (int)ShopView.MstoreView.tabType_Mshop, 2030641, 25721, 25722);

                        });
                        break;
                    }
                case 592:
                    {
                        // If panel 592 is open the sub-panel switch happens at once; otherwise the
                        // same steps run in the show callback.
                        if (UIManager.GetUIByUIInfo(592) != null)
                        {
                            UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        }
                        else
                        {
                            UIManager.ShowUI(592, (bSync, vParam) =>
                            {
                                UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);

                            });
                        }
                        break;
                    }
                case 586://挂机页扫荡
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SetNeedShowScene, false);
                        UIManager.ShowUI(586, null);
                        break;
                    }
                case 525:
                    {
                        // Panel 525 opens nothing here, but the shared closing steps below still
                        // run.
                        break;
                    }
                default:
                    // Any other ID opens the panel named by ParamList[0] with no callback.
                    UIManager.ShowUI(m_Data.ParamList[0], null);//否则默认打开类型表里填写的界面
                    break;
            }
        }
        // Reached by every case that breaks. These panels are hidden by moving them to (5000,
        // 5000), while the listed IDs are closed.
        if (UIManager.GetUIByUIInfo(167))
        {
            UIManager.GetUIByUIInfo(167).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        UIManager.CloseUI(78, true);
        UIManager.CloseUI(283, true);
        UIManager.CloseUI(157, true);
        UIManager.CloseUI(213, true);
        UIManager.CloseUI(352, true);
        UIManager.CloseUI(296, true);
        UIManager.CloseUI(360, true);
        if (UIManager.GetUIByUIInfo(314))
        {
            UIManager.GetUIByUIInfo(314).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(225))
        {
            UIManager.GetUIByUIInfo(225).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(331))
        {
            UIManager.GetUIByUIInfo(331).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(326))
        {
            UIManager.GetUIByUIInfo(326).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(399))
        {
            UIManager.GetUIByUIInfo(399).transform.localPosition = new Vector3(5000, 5000, 0);
        }
    }
    
    /// <summary>
    /// 寻怪完毕会触发
    /// </summary>
    /// <param name="vParams"></param>
    private void OnSelectNPC(object[] vParams)
    {
        // vParams[0] is the ParamList[1] value boxed by the auto path-finding branch and must be
        // an int for this cast.
        int id = (int)vParams[0];
        // The ID is matched as a role base ID among characters in the scene. If none is found,
        // nothing is selected.
        Games.LogicObj.Obj_Character monsterBaseObj = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(id, true);//寻找怪物
        if (monsterBaseObj != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(monsterBaseObj, true);//自动选择打他
        }
    }

    void LingQuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Claims the reward for m_curId with type 1. The row's buttons change only when
        // UpdateCurState later runs for this ID.
        CG_GetPaintingReward req = new CG_GetPaintingReward();
        req.TabId = m_curId;
        req.Type = 1;
        Garrevex.NetworkSystem.Instance.SendMessage(req);
    }
}
