/*
 * Runs the NPC conversation window: when an event delivers an NPC, it points the camera at that
 * NPC, shows its name and descriptions, then either uses the NPC's own dialog text or asks the
 * server for script options, which arrive through a second event. CheckDialogState then chooses
 * between the option board and the mission board: a top-layer NPC with an acceptable or completed
 * mission opens the mission board, and anything else lists the sorted options. Clicking an option
 * sends a script request, opens another UI or offers a round mission. The mission board accepts or
 * submits the current mission and shows its rewards. State shared across these steps lives in
 * m_ObjNpc, currentMissionUnit, sectionItemList and m_DialogState. Every close goes through
 * TweenCloseDialog, whose m_bClosed flag lets only one reverse tween and close callback run until
 * new data arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Mission;
using Garrevex;
using UnityEngine;
using Games.Item;

public class NpcDialogLogic : ComponentBase
{
    private const int SECTION_MAX_COUNT = 4;
    /// <summary>
    /// Awake fills these widget references by fixed index from the attribute list, so reordering
    /// that list in the prefab changes which widget each field refers to.
    /// </summary>
    UILabel npcName;

    UILabel npcDefaultText;

    UILabel bigNpcName1;
    UILabel bigNpcName2;

    GameObject sectionBoard;

    GameObject missionBoard;

    GameObject sectionContainer;

    UIButton submitButton;

    GameObject doubleExpButton;

    GameObject bouns;

    GameObject itemContainer;

    GameObject m_SelectIcon;

    GameObject m_Arrow;

    GameObject m_Bg;

    GameObject m_AutoBtn;

    UILabel m_TimeLabel;

    /// <summary>
    /// NPC being talked to. SetNpc compares against it to spot a reopen for the same NPC, and
    /// CleanUp sets it back to null on disable.
    /// </summary>
    Obj_NPC m_ObjNpc = null;

    Tab_RoleBaseAttr m_RoleBaseAttr = null;

    /// <summary>
    /// Dialog row reached through the role's DialogID. SetData fills it and SetNativeData reads its
    /// Dialog text, so SetNativeData relies on SetData having run first.
    /// </summary>
    Tab_NpcDialog m_NpcDialog;

    int m_nCurNpcId;

    /// <summary>
    /// Script id from the dialog row. A value of -1 means the NPC uses its local dialog text
    /// instead of asking the server.
    /// </summary>
    int m_nScriptId;

    GameObject m_CenterClick;

    /// <summary>
    /// Options for the section board. SetNativeData clears it and SetEventRequesetData refills it.
    /// InitSectionList sorts it in place and binds entry i to child i of sectionContainer, and the
    /// auto paths click entry 0.
    /// </summary>
    List<SectionItem> sectionItemList = new List<SectionItem>();

    /// <summary>
    /// Set by SwitchDialog from the isMain flag. CheckDialogState looks at the NPC's missions only
    /// while this is true, so a sub-layer of options never jumps to the mission board.
    /// </summary>
    bool isTopLayer = true;

    /// <summary>
    /// Guard for TweenCloseDialog so the reverse tween and its close callback start once. Every
    /// entry point that loads new data sets it back to false.
    /// </summary>
    bool m_bClosed = false;

    /// <summary>
    /// 当前显示的页数
    /// </summary>
    private int m_CurTextIndex = 0;

    private UIList.ListClickDelegate clickDelegate;

    private UIList.ItemChangeDelegate itemChangeDelegate;

    private DialogState currentDialogState = DialogState.State_Sections;

    /// <summary>
    /// Mission shown on the mission board. CheckDialogState, OpenMissionDialog and
    /// OnMissionSectionClick set it, and the submit, double-exp and auto-click paths read it.
    /// </summary>
    MissionUnit currentMissionUnit;

    /// <summary>
    /// Board currently shown, written by SetBoardActive. OnFuncBtnClick switches on it to decide
    /// what the auto button does.
    /// </summary>
    private DialogState m_DialogState = DialogState.State_Sections;

    private string effectName = "WSUIeffect/WS_UI_jingyan_02";

    /// <summary>
    /// Bit value worked out in Awake for the dialog extra-reward show type and passed to every
    /// reward slot's ChangeItem call.
    /// </summary>
    private int m_BitNum = 0;

    /// <summary>
    /// DelayStart fills the two tween fields one frame after Awake; until then they are null, and
    /// TweenCloseDialog checks for that.
    /// </summary>
    private TweenPosition m_TweenPos = null;
    private TweenAlpha m_TweenAlpha = null;
    private GameObject m_TweenRoot = null;
    private GameObject Anchors = null;
    private UILabel DescriptionAboveLab;
    private UILabel DescribedBelowLab;
    private UIButton QingXuanSubmitButton;
    private int m_BtnNum = -1;
    /// <summary>
    /// Text index sent with mission accept and submit. OnMissionUnitClick parses it from the
    /// clicked button's name and falls back to 1.
    /// </summary>
    private int m_SelectTextNum = -1;

    private enum DialogState
    {
        State_Sections = 0,
        State_Mission = 1,
    }

    /// <summary>
    /// Orders options so that missions come first, higher state before lower and then lower
    /// missionId, and the remaining entries follow by ascending index. Mixed pairs return
    /// y.missionId - x.missionId: a mission with id 5 against a plain entry (-1) gives -1 - 5 = -6,
    /// so the mission sorts first for any missionId above -1.
    /// </summary>
    class SectionItemCompare : IComparer<SectionItem>
    {
        public int Compare(SectionItem x, SectionItem y)
        {

            if (x.missionId != -1 && y.missionId != -1)
            {
                if (x.state == y.state)
                {
                    return x.missionId - y.missionId;
                }
                else
                {
                    return y.state - x.state; // 由大到小
                }
            }

            if (x.missionId == -1 && y.missionId == -1)
            {
                return x.index - y.index;
            }

            return y.missionId - x.missionId;
        }
    }


	

    /// <summary>
    /// Gathers widgets, hooks click handlers, hides both boards until data arrives, registers
    /// events through OnEnable, starts the delayed entry animation and a one-second update timer.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrs = GetAttrList();
        npcName = attrs.m_lstLabel[0];
        npcDefaultText = attrs.m_lstLabel[1];
        m_TimeLabel = attrs.m_lstLabel[2];
        bigNpcName1 = attrs.m_lstLabel[3];
        bigNpcName2 = attrs.m_lstLabel[4];

        DescriptionAboveLab = attrs.m_lstLabel[5];
        DescribedBelowLab = attrs.m_lstLabel[6];
        m_Bg = attrs.m_lstGameObj[2];
        m_AutoBtn = attrs.m_lstGameObj[3];
        sectionBoard = attrs.m_lstGameObj[4];

        missionBoard = attrs.m_lstGameObj[5];

        sectionContainer = attrs.m_lstGameObj[6];

        submitButton = attrs.m_lstUIButton[0];

        doubleExpButton = attrs.m_lstGameObj[7];

        bouns = attrs.m_lstGameObj[8];

        itemContainer = attrs.m_lstGameObj[9];

        m_SelectIcon = attrs.m_lstGameObj[10];
        m_Arrow = attrs.m_lstGameObj[11];

        m_CenterClick = attrs.m_lstUIButton[2].gameObject;
        QingXuanSubmitButton = attrs.m_lstUIButton[4];

        // The large center click area acts like the submit button and goes to
        // OnMissionButtonClick.
        UIEventListener.Get(m_CenterClick).onClick = this.OnMissionButtonClick;

        CEventManager.Instance.FireEvent(EEventType.Event_CloseTakePhotoUI, null);

        attrs.m_lstUIButton[3].onClick.Add(new EventDelegate(OnCloseClick, attrs.m_lstUIButton[3].gameObject));

        // Both boards start hidden. SetBoardActive shows exactly one of them once SetData,
        // SetEventRequesetData or OpenMissionDialog supplies content.
        if (sectionBoard.activeSelf)
        {
            sectionBoard.SetActive(false);
        }

        if (missionBoard.activeSelf)
        {
            missionBoard.SetActive(false);
        }

        

        // The QingXuan reward button appears only when the running scene id equals 1650. Its hint
        // effect child appears only when, in that scene, SubmitType is also above zero.
        QingXuanSubmitButton.gameObject.SetActive(GameManager.Instance.RunningScene == 1650);
        QingXuanSubmitButton.gameObject.transform.Find("WS_UI_anniutishi_01_small").gameObject.SetActive(GameManager.Instance.RunningScene == 1650 && GameManager.gameManager.PlayerDataPool.CSQingXuanData.SubmitType > 0);
        UIEventListener.Get(QingXuanSubmitButton.gameObject).onClick = this.QingXuanSubmitBtnClick;
        // init config
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EDialogExReward);

        m_TweenRoot = attrs.m_lstGameObj[0];
        Anchors = attrs.m_lstGameObj[1];

        UIEventListener.Get(doubleExpButton).onClick = this.OnDoubleExpClick;
        // The effect is created under the double-exp button, so it shows or hides together with
        // that button.
        EffectManager.Instance.CreateEffect(effectName, doubleExpButton, 0, effectName, -1, null, false);

        // Calls OnEnable directly so the three event handlers are registered as part of Awake.
        OnEnable();

        AddAndProcessCoroutine(DelayStart());
        m_bClosed = false;
        // 每秒更新
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Hides the tween root for one frame and brings it back at the end of the frame with the chat
    /// entry animation. Only after this does it fetch the alpha and position tweens that the close
    /// and replay paths use.
    /// </summary>
    IEnumerator DelayStart()
    {
        if (m_TweenRoot.activeSelf)
        {
            m_TweenRoot.SetActive(false);
        }

        yield return new WaitForEndOfFrame();
        m_TweenRoot.SetActive(true);
        UIAnimationUtil.AddNpcChatAnimation(m_TweenRoot, Anchors);
        m_TweenAlpha = m_TweenRoot.GetComponent<TweenAlpha>();
        m_TweenPos = m_TweenRoot.GetComponent<TweenPosition>();
    }

    /// <summary>
    /// Prepares the screen for a chat by closing tip windows and sliding the main UI away, then
    /// subscribes to the three events that feed this window: NPC data, server script options and
    /// direct mission open.
    /// </summary>
    public override void OnEnable()
    {
        GameManager.SwitchProfile(true);
        UIManager.CloseAllTipUI();
        UIManager.CloseMainUIByMove();
        CEventManager.Instance.RegisterEvent<Obj_NPC>(EEventType.Event_SetNpcData, SetData); // 打开NPC对话界面
        CEventManager.Instance.RegisterEvent<List<Struct_ScriptEventItem>, bool>(EEventType.Event_SetNpcScriptRequst, SetEventRequesetData); // 设置NPC对话界面和选项面板
        CEventManager.Instance.RegisterEvent<Obj_NPC, MissionUnit>(EEventType.Event_OpenMissionDialog, OpenMissionDialog); // 打开NPC任务面板
    }

    /// <summary>
    /// Undoes OnEnable and SetNpc: ends the camera chat and the dialog shader keywords, closes the
    /// patrol selector, restores the main UI, resets GM-triggered hide states, unsubscribes the
    /// events, tells the NPC the dialog closed, and clears the boards.
    /// </summary>
    public override void OnDisable()
    {
        GameManager.SwitchProfile(false);
        if (null != CameraLogic.Instance)
        {
            CameraLogic.Instance.EndChat();
            Shader.DisableKeyword("FAKEOBJ_ON");
            Shader.DisableKeyword("NPCDIALOG_ON");
        }

        if (UIManager.GetUIByUIInfo(UI_Index.PatrolSelectUI))
        {
            UIManager.CloseUI(UI_Index.PatrolSelectUI);
        }

        // ResetMainUIBySpecial runs after the patrol selector is closed, so the main UI is
        // restored only once no selector remains.
        UIManager.ResetMainUIBySpecial();

        if (GameManager.gameManager.PlayerDataPool.IsClosingAllUIByGM)
        {
            //重置GM关闭主角名
            GameManager.gameManager.PlayerDataPool.IsClosingAllUIByGM = false;
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, false, false);
        }

        if (GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId > 0)
        {
            //重置
            GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = -1;
            CEventManager.Instance.FireEvent(EEventType.Event_RestAllMainUIOnDebugGM, null);
        }

        CEventManager.Instance.UnRegisterEvent<Obj_NPC>(EEventType.Event_SetNpcData, SetData);
        CEventManager.Instance.UnRegisterEvent<List<Struct_ScriptEventItem>, bool>(EEventType.Event_SetNpcScriptRequst, SetEventRequesetData);
        CEventManager.Instance.UnRegisterEvent<Obj_NPC, MissionUnit>(EEventType.Event_OpenMissionDialog, OpenMissionDialog);
        if (sectionContainer.activeSelf)
        {
            sectionContainer.SetActive(false);
        }

        // CleanUp below sets m_ObjNpc to null, so when OnDestroy runs this teardown a second time
        // the NPC is not notified again.
        m_ObjNpc?.OnCloseDialog();

        CleanUp();
    }

    /// <summary>
    /// Hides both boards and forgets the NPC. The next SetData for the same NPC then counts as new
    /// and rebuilds everything instead of only replaying the tween.
    /// </summary>
    private void CleanUp()
    {
        if (sectionBoard.activeSelf)
        {
            sectionBoard.SetActive(false);
        }

        if (missionBoard.activeSelf)
        {
            missionBoard.SetActive(false);
        }

        this.m_ObjNpc = null;

        npcDefaultText.text = "";
    }

    /// <summary>
    /// Repeats the OnDisable teardown so camera, shader keywords and event subscriptions are reset
    /// even when the object is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Counts Update calls while the cooldown for script 20005 is running. OnScriptSectionClick
    /// shows 5 minus this count as the remaining wait.
    /// </summary>
    float m_FixedTime = 0f;
    /// <summary>
    /// When m_FixedTime reaches 5, both cooldown flags are cleared and the counter resets, so a
    /// fresh cooldown can start on the next click of script 20005.
    /// </summary>
    public override void Update()
    {
      
        if (m_bIsUpdate == true)
        {
            m_FixedTime++;
        }
      
        if (m_FixedTime >= 5)
        {
            m_bIsTime = false;
            m_bIsUpdate = false;
            m_FixedTime = 0;
        }


    }
    bool m_bIsUpdate = false;//判断是否计时
    bool m_bIsTime = false;//判断是否超过5秒
    /// <summary>
    /// Each section auto-click countdown takes the next serial. When a countdown ends and finds a
    /// newer serial, it does nothing, so only the most recent countdown clicks.
    /// </summary>
    int m_AutoClickSectionSerial = 0;//当前有效的选项自动点击倒计时

    /// <summary>
    /// Records the state, shows one board and hides the other, fills it, then starts that board's
    /// auto-click countdown. For State_Mission, currentMissionUnit must be set before this call.
    /// </summary>
    private void SetBoardActive(DialogState state)
    {
        // The time label is hidden on every switch; InitMissionUI turns it on again only for a
        // completed mission that has no bonus row.
        if (m_TimeLabel.gameObject.activeSelf)
            m_TimeLabel.gameObject.SetActive(false);
        m_DialogState = state;

        switch (state)
        {
            case DialogState.State_Sections:
                if (!sectionBoard.activeSelf)
                {
                    sectionBoard.SetActive(true);
                }

                if (missionBoard.activeSelf)
                {
                    missionBoard.SetActive(false);
                }
                InitSectionUI();
                AutoClickSection();
                break;
            case DialogState.State_Mission:
                if (sectionBoard.activeSelf)
                {
                    sectionBoard.SetActive(false);
                }

                if (!missionBoard.activeSelf)
                {
                    missionBoard.SetActive(true);
                }
                InitMissionUI(currentMissionUnit);
                AutoClickMission();
                break;
        }
    }
    /// <summary>
    /// 晴轩领取战地合作奖励
    /// </summary>
    public void QingXuanSubmitBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)OperateDefine_Globe.ESoundEffect.UI_Click, 1f);


        if (GameManager.gameManager.PlayerDataPool.CSQingXuanData.SubmitType == 0)
        {
            MessageTipManager.ShowTips(1170056);
            return;
        }
        else if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(1170058);
            return;
        }
        else
        {
            MessageTipManager.ShowTips(1170057);
        }

        CG_SubmitBattlefieldCollect res = new CG_SubmitBattlefieldCollect();

        NetworkSystem.Instance.SendMessage(res);

        UIManager.CloseUI(UI_Index.NpcDialogUI,true);

    }


    /// <summary>
    /// For the NPC already shown, only the slide-out and slide-in tween replays. A new NPC gets its
    /// description labels, the camera chat focus, the dialog shader keyword and possibly a greeting
    /// sound.
    /// </summary>
    private void SetNpc(Obj_NPC vNpc)
    {
        
        if( vNpc == m_ObjNpc)
        {
            PlatTween2();
            return;
        }
        m_RoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vNpc.BaseAttr.RoleBaseID);
        

        if (null != m_RoleBaseAttr)
        {
            DescriptionAboveLab.text = StrDictionary.GetClientDictionaryString(m_RoleBaseAttr.DescriptionAbove);
            // Each description label is enabled only when its string id is above zero, so an id of
            // 0 or -1 hides the label.
            DescriptionAboveLab.enabled = (m_RoleBaseAttr.DescriptionAbove > 0);
            DescribedBelowLab.text = StrDictionary.GetClientDictionaryString(m_RoleBaseAttr.DescribedBelow);
            DescribedBelowLab.enabled = (m_RoleBaseAttr.DescribedBelow > 0);
        }

        m_ObjNpc = vNpc;

        if (null != m_ObjNpc)
        {
            CameraLogic.Instance.BeginChat(m_ObjNpc.gameObject.transform);
            if (m_ObjNpc.ObjEffectLogic != null)
            {
                m_ObjNpc.ObjEffectLogic.IsChating = true;
            }

            Shader.EnableKeyword("NPCDIALOG_ON");
            Shader.DisableKeyword("FAKEOBJ_ON");

            if (DataInstance<Tab_CharModel>.Instance.GetDataById(vNpc.ModelID) != null)
            {
                Tab_NPCSounds npcSounds = DataInstance<Tab_NPCSounds>.Instance.GetDataById(vNpc.BaseAttr.RoleBaseID);
                if (npcSounds != null && npcSounds.SoundID != -1)
                {
                    // The greeting plays only when more than 8 seconds have passed since this NPC
                    // last played one. If it last played at 10s, a reopen at 15s stays silent and
                    // one at 19s plays and records 19.
                    if (Time.time - m_ObjNpc.LastTimePlaySound > 8.0f)
                    {
                        m_ObjNpc.LastTimePlaySound = Time.time;
                        GameManager.gameManager.SoundManager.PlayerNpcSound(npcSounds.SoundID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the full name to npcName and splits it across the two large labels: "ABC" becomes "A"
    /// and "BC". A one-character or empty name sets bigNpcName1 only and leaves bigNpcName2 with
    /// whatever it held before.
    /// </summary>
    private void SetNpcName(string name)
    {
        npcName.text = name;

        if (name.Length > 1)
        {
            // 多字
            UIManager.SetLabel(bigNpcName1, name.Substring(0, 1));
            UIManager.SetLabel(bigNpcName2, name.Substring(1));
        }
        else
        {
            // 单字
            UIManager.SetLabel(bigNpcName1, name);
        }
    }

    /// <summary>
    /// Event handler that opens the window straight onto the mission board for a given mission. The
    /// board is set only when the NPC's role row exists; mission id 1 also sends a behavior log
    /// that the dialog was shown.
    /// </summary>
    public void OpenMissionDialog(Obj_NPC objNpc, MissionUnit missionUnit)
    {
        m_bClosed = false;
        SetNpc(objNpc);

        m_RoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objNpc.BaseAttr.RoleBaseID);
        if (m_RoleBaseAttr != null)
        {
            m_nCurNpcId = objNpc.BaseAttr.RoleBaseID;

            SetNpcName(m_RoleBaseAttr.Name);
            this.currentMissionUnit = missionUnit;
            SetBoardActive(DialogState.State_Mission);
        }
        if (m_ObjNpc != null)
        {
            m_ObjNpc.OnShowDialog();
        }

        if (missionUnit.MissionId == 1)
        {
            CG_PrintBehaviorLog res = new CG_PrintBehaviorLog();
            res.LogId = (int)PlayerBehaviorLog.ShowNpcMissionDialog;
            NetworkSystem.Instance.SendMessage(res);
        }

    }

    void PlatTween2()
    {
        StartCoroutineManager.inst.StartCoroutine(PlayPingPongTween());
    }

    /// <summary>
    /// Waits one frame, plays both tweens backwards, waits the position tween's duration plus
    /// delay, then plays them forward again, so a reopen for the same NPC visibly slides out and
    /// back.
    /// </summary>
    IEnumerator PlayPingPongTween()
    {
        yield return new WaitForEndOfFrame();
        // Clears any close callback left on the position tween so the reverse here does not close
        // the dialog.
        m_TweenPos.onFinished.Clear();
        m_TweenPos.PlayReverse();
        m_TweenAlpha.PlayReverse();
		yield return new WaitForSeconds(m_TweenPos.duration + m_TweenPos.delay);
        m_TweenPos.PlayForward();
        m_TweenAlpha.PlayForward();
    }
    /// <summary>
    /// Plays the entry tweens backwards and attaches the callback to the position tween, so the
    /// callback runs when that tween finishes reversing. Later calls return at once until new data
    /// clears m_bClosed.
    /// </summary>
    void TweenCloseDialog(EventDelegate.Callback callback)
    {
        if (m_bClosed)
        {
            return;
        }

        m_bClosed = true;
        if (null != m_TweenPos)
        {
            m_TweenPos.onFinished.Clear();
            m_TweenPos.SetOnFinished(callback);
            m_TweenPos.PlayReverse();
        }

        if (null != m_TweenAlpha)
        {
            m_TweenAlpha.PlayReverse();
        }
    }

    /// <summary>
    /// Event handler for opening the window on an NPC. It does nothing when that NPC is already
    /// shown. Otherwise it sets up the NPC and then uses local text when the script id is -1, or
    /// sends the NPC's server id in a default-event request.
    /// </summary>
    public void SetData(Obj_NPC objNpc)
    {
        m_bClosed = false;
        if (m_ObjNpc != objNpc)
        {
            SetNpc(objNpc);

            m_RoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objNpc.BaseAttr.RoleBaseID);
            // Looks up the dialog row through the role row fetched just above, with no null check
            // on either.
            m_NpcDialog = DataInstance<Tab_NpcDialog>.Instance.GetDataById(m_RoleBaseAttr.DialogID);

            m_nScriptId = m_NpcDialog.ScriptId;
            m_nCurNpcId = objNpc.BaseAttr.RoleBaseID;
            SetNpcName(m_RoleBaseAttr.Name);

            if (m_ObjNpc != null)
            {
                m_ObjNpc.OnShowDialog();
            }

            if (m_nScriptId == -1)
            {
                // 无关联脚本的NPC,用其本身的对话数据
                if (sectionContainer.activeSelf)
                {
                    sectionContainer.SetActive(false);
                }

                SetNativeData(objNpc);
            }
            else
            {
                // 非本地NPC
                CG_ScriptDefaultEvent checkScriptId = new CG_ScriptDefaultEvent();
                checkScriptId.npcId = objNpc.ServerID;
                NetworkSystem.Instance.SendMessage(checkScriptId);
            }
        }
    }

    /// <summary>
    /// Clears all options and shows the dialog row's text. With an empty list, InitSectionList
    /// binds the background and auto button to close the window.
    /// </summary>
    public void SetNativeData(Obj_NPC objNpc)
    {
        sectionItemList.Clear();

        npcDefaultText.text = StrDictionary.GetClientString_WithNameSex(m_NpcDialog.Dialog); ;

        SwitchDialog();
    }



    /// <summary>
    /// Event handler for server options. Script-id items become options and text items set the main
    /// text, so the last text item in the list wins. isMain decides whether the mission board may
    /// take over.
    /// </summary>
    public void SetEventRequesetData(List<Struct_ScriptEventItem> itemList, bool isMain)
    {
        m_bClosed = false;
        if (!sectionContainer.activeSelf)
        {
            sectionContainer.SetActive(true);
        }

        sectionItemList.Clear();

        for (int i = 0; i < itemList.Count; i++)
        {
            Struct_ScriptEventItem item = itemList[i];
            switch ((ENUM_EVENT_ITEM_TYPE)item.type)
            {
                case ENUM_EVENT_ITEM_TYPE.EVENT_ITEM_TYPE_SCRIPT_ID:
                    sectionItemList.Add(DataToSectionItem(item));
                    break;
                case ENUM_EVENT_ITEM_TYPE.EVENT_ITEM_TYPE_TEXT:
                    npcDefaultText.text = StrDictionary.GetServerDictionaryFormatString(item.strString);
                    break;
            }
            
        }

        SwitchDialog(isMain);

    }

    /// <summary>
    /// Stores the layer flag before CheckDialogState reads it, then shows whichever board that
    /// check picks.
    /// </summary>
    private void SwitchDialog(bool isMain = true)
    {
        this.isTopLayer = isMain;
        DialogState state = CheckDialogState();
        SetBoardActive(state);
    }

    /// <summary>
    /// On the top layer, scans the NPC's mission list in order, skipping last-round missions, and
    /// takes the first that is invalid, failed or completed. With [accepted A, completed B], B
    /// becomes the current mission. The pooled list is recycled on both exits, so no reference to
    /// it may be kept.
    /// </summary>
    DialogState CheckDialogState()
    {
        if (isTopLayer && m_ObjNpc != null)
        {
            List<MissionUnit> missionUnitList = GameManager.gameManager.MissionManager.GetNpcMissionList(m_ObjNpc);
            for (int i = 0; i < missionUnitList.Count; i++)
            {
                MissionUnit missionUnit = missionUnitList[i];
                if (GameManager.gameManager.MissionManager.IsLastRoundMission(missionUnit.MissionId))
                {
                    continue;
                }
                if (missionUnit.State == EMission_State.Mission_Invalid ||
                    missionUnit.State == EMission_State.Mission_Failed ||
                    missionUnit.State == EMission_State.Mission_Completed)
                {
                    currentMissionUnit = missionUnit;
                    MyListPool<MissionUnit>.Recycle(missionUnitList);
                    return DialogState.State_Mission;
                }
            }
            MyListPool<MissionUnit>.Recycle(missionUnitList);
        }
        return DialogState.State_Sections;
    }

    private void InitSectionUI()
    {
        InitSectionList();
    }

    /// <summary>
    /// Sorts the options. With options present, the center click and auto button act on the first
    /// one; with none, the background and auto button close the window. Then child i shows option i
    /// and extra children are hidden, so options beyond the child count are not displayed.
    /// </summary>
    private void InitSectionList()
    {
        sectionItemList.Sort(new SectionItemCompare());

        if (sectionItemList.Count > 0)
        {
            if (!sectionContainer.activeSelf)
            {
                sectionContainer.SetActive(true);
            }
            UIEventListener.Get(m_AutoBtn).onClick = this.OnFuncBtnClick;

            if (!m_CenterClick.gameObject.activeSelf)
            {
                m_CenterClick.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_CenterClick.gameObject.activeSelf)
            {
                m_CenterClick.gameObject.SetActive(false);
            }
            // The background click is bound only here and is not reassigned on other paths, so it
            // keeps closing the window after it is first bound.
            UIEventListener.Get(m_Bg).onClick = this.OnCloseClick;
            UIEventListener.Get(m_AutoBtn).onClick = OnCloseClick;

        }

        Transform t = sectionContainer.transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            GameObject itemGo = t.GetChild(i).gameObject;
            if (i < sectionItemList.Count)
            {
                UIEventListener.Get(itemGo).onClick = this.OnSectionClick;

                if (!itemGo.activeSelf)
                {
                    itemGo.SetActive(true);
                }

                NpcSectionItem npcSectionItem = this.CheckAndAddComp<NpcSectionItem>(itemGo);
                if (npcSectionItem != null)
                {
                    SectionItem item = sectionItemList[i];
                    npcSectionItem.Init(item);

                    itemGo.GetComponentInChildren<UILabel>().text = item.text;
                }
            }
            else
            {
                if (itemGo.activeSelf)
                {
                    itemGo.SetActive(false);
                }
            }
        }
    }




    /// <summary>
    /// Converts a server event item into a plain option: missionId -1 marks it as a non-mission
    /// entry for the sort. An item with a specified uiId other than -1 becomes a custom-function
    /// entry; any other item becomes a script entry with uiId -1.
    /// </summary>
    private SectionItem DataToSectionItem(Struct_ScriptEventItem data)
    {
        SectionItem item = new SectionItem();
        item.index = data.index;
        item.scriptId = data.scriptId;
        item.state = data.state;

        item.text = StrDictionary.GetServerDictionaryFormatString(data.strString);
        item.missionId = -1;
        if (data.uiIdSpecified && data.uiId != -1)
        {
            item.type = (int)SectionItemType.EventCustomFunc;
            item.uiId = data.uiId;
        }
        else
        {
            item.type = (int)SectionItemType.EventScript;
            item.uiId = -1;
        }
        item.platformId = data.platformId;

        return item;
    }
    /// <summary>
    /// 关闭对话界面UI
    /// </summary>
    public void OnCloseClick(GameObject go)
    {
        if(GameManager.TipFrameCount != -1)
        {
            GameManager.TipFrameCount = -1;
            return;
        }

        TweenCloseDialog(CloseDialog);
    }

    void CloseDialog()
    {
        UIManager.CloseUI(UI_Index.NpcDialogUI);
    }

    /// <summary>
    /// The NpcSectionItem on the clicked child holds the option that InitSectionList gave it, so
    /// the click runs that option's action.
    /// </summary>
    public void OnSectionClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)OperateDefine_Globe.ESoundEffect.UI_Click, 1f);

        NpcSectionItem npcSectionItem = this.CheckAndAddComp<NpcSectionItem>(go);
        if (npcSectionItem != null)
        {
            SectionItem item = npcSectionItem.SectionItem;
            OnSectionItemClick(item);
        }
    }

    /// <summary>
    /// Dispatches on the option type; any other type value is ignored.
    /// </summary>
    private void OnSectionItemClick(SectionItem item)
    {
        switch (item.type)
        {
            case (int)SectionItemType.MissionHandle:
                OnMissionSectionClick(item);
                break;
            case (int)SectionItemType.EventScript:
                OnScriptSectionClick(item);
                break;
            case (int)SectionItemType.EventCustomFunc:
                OnCustomFuncClick(item);
                break;
        }
    }

    /// <summary>
    /// Runs a client-side action chosen by the option's uiId. For these entries platformId carries
    /// either the team target id or the round-mission config id.
    /// </summary>
    private void OnCustomFuncClick(SectionItem item)
    {
        switch ((EDialogCustomFunc)item.uiId)
        {
            case EDialogCustomFunc.Func_Jump_TeamPlatformUI:
                {
                    Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                    if (mainPlayer != null)
                    {
                        // In a team, the team UI opens on the panel for that target; out of a
                        // team, it opens with the target id preset instead.
                        if (mainPlayer.IsInTeam())
                        {
                            // 已有队伍，转跳队伍界面
                            UIManager.ShowUI(UI_Index.TeamRootUI, MyTeamUILogic.ShowTargetPanel, item.platformId);
                        }
                        else
                        {
                            UIManager.ShowUI(UI_Index.TeamRootUI, TeamRootUILogic.SetTargetId, item.platformId);
                        }
                    }

                }
                break;
            case EDialogCustomFunc.Func_Jump_TowerPanel:
                {
                    // 转跳镇妖塔
                    UIManager.ShowUI(UI_Index.TowerSelectUI);
                }
                break;
            case EDialogCustomFunc.Func_RoundMission:
                {
                    // Collects the config's display items, skipping -1 entries, and opens a
                    // confirm box showing the mission name, cost and money type. The config row is
                    // passed as the parameter of both buttons.
                    int missionRoundConfigId = item.platformId;
                    Tab_MissionRoundConfig data = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(
                        missionRoundConfigId);
                    if (data != null)
                    {
                        List<CItem> showItemList = new List<CItem>();
                        for (int j = 0; j < data.ShowItemIDList.Count; j++)
                        {
                            int itemId = data.ShowItemIDList[j];
                            if (itemId != -1)
                            {
                                CItem cItem = new CItem();
                                cItem.ItemId = itemId;
                                showItemList.Add(cItem);
                            }
                        }

                        string title = StrDictionary.GetClientDictionaryString_WithNameSex((int)HardCodedStringId.MissionPopTitle,
                            data.Name);
                        MessageBoxLogic.OpenOKCancelBox(
                            StrDictionary.GetClientDictionaryString_WithNameSex((int)HardCodedStringId.MissionPrompt, data.Name,
                                data.GetMissionCost, Utils.GetMoneyName((Garrevex.MONEYTYPE)data.GetMissionCostType)),
                            title,
                            OnRoundMissionEnsureClick,
                            OnRoundMissionCancelClick, data, data, NGUIText.Alignment.Center, -1, -1, null, null, null,
                            StrDictionary.GetClientDictionaryString((int)HardCodedStringId.MissionPossibleGet), showItemList);
                    }

                }
                break;
        }
    }

    /// <summary>
    /// Runs the accept on StartCoroutineManager rather than on this component.
    /// </summary>
    void OnRoundMissionEnsureClick(object param)
    {
        StartCoroutineManager.inst.StartCoroutine(DelayOnRoundMissionEnsure(param));
    }

    /// <summary>
    /// Starts the close tween and waits its duration before acting. The cost check passes when cost
    /// is zero or less, or money covers it: cost 100 with 80 held shows the shortfall tip, while
    /// 120 held accepts the round mission by config id.
    /// </summary>
    IEnumerator DelayOnRoundMissionEnsure(object param)
    {
        TweenCloseDialog(CloseDialog);
        yield return new WaitForSeconds(m_TweenPos.duration);

        Garrevex.Tab_MissionRoundConfig roundConfig = param as Garrevex.Tab_MissionRoundConfig;
        if (roundConfig != null)
        {
            long curMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(roundConfig.GetMissionCostType);
            if (roundConfig.GetMissionCost > 0 && curMoney < roundConfig.GetMissionCost)
            {
                MessageTipManager.ShowTips((int) HardCodedStringId.MissionNotEnough,
                    Utils.GetMoneyName((Garrevex.MONEYTYPE) roundConfig.GetMissionCostType));
            }
            else
            {
                GameManager.gameManager.MissionManager.Mission_Accept(-1, null, roundConfig.Id, 1);
            }
        }

    }

    private void OnRoundMissionCancelClick(object param)
    {

    }

    /// <summary>
    /// Script 20005 has a cooldown: the first click starts it and clicks during it only show the
    /// remaining wait. Other scripts send the request at once with the NPC's server id (-1 if no
    /// NPC), script id and index. Options with state -2 also close the window.
    /// </summary>
    private void OnScriptSectionClick(SectionItem item)
    {
        if (item.scriptId == 20005 && m_bIsTime == true)
        {
            MessageTipManager.ShowTips(10312, 5 - (int)m_FixedTime);
            return;
        }

        if(item.scriptId == 20005 && m_bIsTime == false)
        {
            m_bIsUpdate = true;
            m_bIsTime = true;
        }
        // 发送选择
        CG_ScriptEventRequest res = new CG_ScriptEventRequest()
        {
             npcId = m_ObjNpc == null ? -1 : m_ObjNpc.ServerID,
             scriptId = item.scriptId,
             exIndex = item.index,
        };
        NetworkSystem.Instance.SendMessage(res);

        if (item.state == -2)
        {
            TweenCloseDialog(CloseDialog);
        }

    }

    /// <summary>
    /// Only states 0, 2 and 3 switch to the mission board, with a fresh MissionUnit built from the
    /// option's id and state. Other states and -1 ids leave the board unchanged.
    /// </summary>
    private void OnMissionSectionClick(SectionItem item)
    {
        if (item.missionId != -1)
        {
            if (item.state == 0 || item.state == 3 || item.state == 2)
            {
                this.currentMissionUnit = new MissionUnit(item.missionId);
                this.currentMissionUnit.State = (EMission_State)item.state;
                SetBoardActive(DialogState.State_Mission);
            }
        }
    }

    private int GetSubmitBtnName()
    {
        return m_BtnNum;
    }

    /// <summary>
    /// Sets up the mission board from the mission's dictionary and base rows and returns early if
    /// either is missing. Invalid or failed missions show accept text and an accept label;
    /// completed ones show done text and, if a bonus row exists, the submit button. Accepted
    /// missions keep the previous text. Rewards are always refreshed at the end when both rows
    /// exist.
    /// </summary>
    private void InitMissionUI(MissionUnit missionUnit)
    {
        UIEventListener.Get(m_AutoBtn).onClick = OnFuncBtnClick;

        Tab_MissionDictionary missionAttr = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(missionUnit.MissionId);
        if (missionAttr == null)
        {
            return;
        }

        Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionUnit.MissionId);
        if (missionBase == null)
        {
            return;
        }

        if (m_SelectIcon.activeSelf != missionAttr.DialogGuide)
        {
            m_SelectIcon.SetActive(missionAttr.DialogGuide);
        }

        if (m_Arrow.activeSelf != missionAttr.DialogArrow)
        {
            m_Arrow.SetActive(missionAttr.DialogArrow);
        }
        UIEventListener.Get(submitButton.gameObject).onClick = OnMissionButtonClick;

        switch (missionUnit.State)
        {
            case EMission_State.Mission_Invalid:
            case EMission_State.Mission_Failed:
                npcDefaultText.text = StrDictionary.GetClientString_WithNameSex(missionAttr.MissionAcceptDesc);
                submitButton.GetComponentInChildren<UILabel>().text = StrDictionary.GetClientDictionaryString_WithNameSex(11425);
                if (doubleExpButton.activeSelf)
                {
                    doubleExpButton.gameObject.SetActive(false);
                }
                break;
            case EMission_State.Mission_Completed:
                npcDefaultText.text = GetMissionDoneDesc(missionUnit);

                Tab_MissionBonus bonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(missionBase.BonusID);
                // With no bonus row, both buttons hide and the countdown label and arrow show, so
                // completing relies on the center click or the auto countdown.
                if (bonus == null)
                {
                    if (doubleExpButton.activeSelf)
                    {
                        doubleExpButton.SetActive(false);
                    }
                    if (submitButton.gameObject.activeSelf)
                    {
                        submitButton.gameObject.SetActive(false);
                    }

                    if (!m_TimeLabel.gameObject.activeSelf)
                        m_TimeLabel.gameObject.SetActive(true);

                    if (!m_Arrow.activeSelf)
                        m_Arrow.SetActive(true);
                }
                else
                {
                    if (m_TimeLabel.gameObject.activeSelf)
                        m_TimeLabel.gameObject.SetActive(false);

                    if (m_Arrow.activeSelf)
                        m_Arrow.SetActive(false);

                    if (!submitButton.gameObject.activeSelf)
                    {
                        submitButton.gameObject.SetActive(true);
                    }
                    // The double-exp button shows only when the bonus row has a double cost other
                    // than -1.
                    doubleExpButton.gameObject.SetActive(bonus.DoubleBonusCost != -1);

                }

                break;
        }


        InitBonus(missionUnit.MissionId);
    }

    /// <summary>
    /// Writes BtnAText to the first button and, unless MissionDoneText is "-1", BtnBText to the
    /// second. Both buttons end up hidden on every branch.
    /// </summary>
    private void SetMissionBtnLabel(UIButton btn_1 ,UIButton btn_2, MissionUnit vMissionUnit)
    {
        if(null != vMissionUnit)
        {
            Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(vMissionUnit.MissionId);
            Tab_MissionDictionary vMissionAttr = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vMissionUnit.MissionId);

            if(null != vMissionBase && null != vMissionAttr)
            {
                btn_1.GetComponentInChildren<UILabel>().text = vMissionAttr.BtnAText;



                if (btn_1.gameObject.activeSelf)
                {
                    btn_1.gameObject.SetActive(false);
                }

                if (vMissionAttr.MissionDoneText.Equals("-1"))
                {
                    if (btn_2.gameObject.activeSelf)
                    {
                        btn_2.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (btn_2.gameObject.activeSelf)
                    {
                        btn_2.gameObject.SetActive(false);
                    }
                    btn_2.GetComponentInChildren<UILabel>().text = vMissionAttr.BtnBText;
                }


            }
        }

    }

    /// <summary>
    /// Training-tower missions (logic type 14) with Param[11] equal to 100 use the string whose id
    /// is in Param[13]. Otherwise Param[16] chooses MissionDoneDesc when it is 1 and
    /// MissionDoneText for any other value. The result is an empty string when either row is
    /// missing.
    /// </summary>
    private string GetMissionDoneDesc(MissionUnit vMissionUnit)
    {
        if (null != vMissionUnit)
        {
            Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(vMissionUnit.MissionId);
            Tab_MissionDictionary vMissionAttr = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vMissionUnit.MissionId);

            if (null != vMissionBase && null != vMissionAttr)
            {
                if (vMissionBase.LogicType == 14) // 训练塔任务特殊全通过提示
                {
                    if (vMissionUnit.Param[11] == 100) // 全通过
                        return StrDictionary.GetClientDictionaryString_WithNameSex(vMissionUnit.Param[13]);
                }

                if(vMissionUnit.Param[16] != 1) // Param16 是否有奖励信息
                {
                    return StrDictionary.GetClientString_WithNameSex(vMissionAttr.MissionDoneText);
                }
                else
                {
                    return StrDictionary.GetClientString_WithNameSex(vMissionAttr.MissionDoneDesc);
                }
                
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Fills the reward grid from the mission bonus list: slot i shows reward i and extra slots are
    /// hidden. With no rewards the whole panel hides. The pooled list is recycled afterwards.
    /// </summary>
    private void InitBonus(int nMissionId)
    {
        Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        if (missionBase != null)
        {
            List<IdAndCount> retObj = GameManager.gameManager.MissionManager.GetMissionBonus(missionBase);

            if (retObj != null && retObj.Count > 0)
            {
                if (!bouns.activeSelf)
                {
                    bouns.SetActive(true);
                }

                Transform t = itemContainer.transform;
                for (int i = 0; i < t.childCount; ++i)
                {
                    GameObject itemGo = t.GetChild(i).gameObject;
                    if (i < retObj.Count)
                    {
                        //化神奖励类型的数量为0时不显示，避免问号
                        if (!GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(retObj[i].m_Id))
                        {
                            // A hidden entry still uses up its slot index, so later rewards keep
                            // their positions instead of moving up.
                            itemGo.gameObject.SetActive(false);
                            continue; 
                        }

                        if (!itemGo.activeSelf)
                        {
                            itemGo.SetActive(true);
                        }

                        //定义一个变量记录物品id
                        int id = retObj[i].m_Id;

                        long count = retObj[i].m_Count;
                        GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
                        UIItemCtrl h_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemGo);

                        if (h_itemCtrl.gameObject)
                        {
                            CItem h_currentItem = new CItem();
                            h_currentItem.ItemId = id;
                            // The long count is cast to int for the item; the gold, bind gold and
                            // 150000034 entries then get their label from the full long value
                            // instead.
                            h_currentItem.ItemCount = (int)count;
                            h_itemCtrl.ChangeItem(h_currentItem, m_BitNum);
                            // Only items with an equipment attribute row get the custom tip click;
                            // all other items have their button and get-path actions removed.
                            if (h_currentItem.GetEquipAttrTab != null)
                            {
                                h_itemCtrl.ClearButtonClick();
                                UIEventListener.Get(h_itemCtrl.gameObject).onClick = this.ItemBtnOnClick;
                            }
                            else
                            {
                                h_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                            }

                            if ((ENUM_BindMoneyType)h_currentItem.ItemId == ENUM_BindMoneyType.ENUM_BindMoneyType_BindGold ||
                                (ENUM_BindMoneyType)h_currentItem.ItemId == ENUM_BindMoneyType.ENUM_BindMoneyType_Gold ||
                                h_currentItem.ItemId == 150000034)
                            {
                                string strItemCount = h_itemCtrl.GetBigValueString(count, id);
                                h_itemCtrl.SetCountLabel(strItemCount);
                            }
                        }
                    }
                    else
                    {
                        if (itemGo.activeSelf)
                        {
                            itemGo.SetActive(false);
                        }
                    }
                }

                // Repositions the grid after the visibility changes so the shown slots are packed.
                itemContainer.GetComponent<UIGrid>().Reposition();
            }
            else
            {
                if (bouns.activeSelf)
                {
                    bouns.SetActive(false);
                }
            }
            MyListPool<IdAndCount>.Recycle(retObj);
        }
    }

    /// <summary>
    /// Converts the item's position into UI root space and shifts it by half the widget size to its
    /// top-left corner for the tip. A 100x80 widget moves 50 left and 40 up.
    /// </summary>
    private void ItemBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)OperateDefine_Globe.ESoundEffect.UI_Click, 1f);

        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(vGo);

        Vector3 change = UIRoot.list[0].transform.InverseTransformPoint(vGo.transform.position);
        change.x -= vGo.GetComponent<UIWidget>().width/2f;
        change.y += vGo.GetComponent<UIWidget>().height/2f;
        Singleton<TipsManager>.Instance.ShowCustomPosCommonEquipTips(change, false, itemCtrl.Item, null);
    }

    /// <summary>
    /// 点击任务按钮
    /// </summary>
    public void OnMissionButtonClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)OperateDefine_Globe.ESoundEffect.UI_Click, 1f);
               

        if (currentMissionUnit == null)
        {
            LogModule.ErrorLog("currentMissionUnit not init");
            CloseDialog();
            return;
        }

        if (currentMissionUnit.MissionId == 1)
        {
            CG_PrintBehaviorLog res = new CG_PrintBehaviorLog();
            res.LogId = (int)PlayerBehaviorLog.ClickNpcMissionDialog;
            res.Param = currentMissionUnit.MissionId;
            NetworkSystem.Instance.SendMessage(res);
        }

        OnMissionUnitClick(currentMissionUnit, go);
    }

    /// <summary>
    /// The clicked object's name, if it parses as an integer, selects the text index, otherwise 1.
    /// The action follows currentMissionUnit's state, not vUnit's: invalid or failed missions are
    /// accepted after the close tween unless 20 or more missions are held, completed ones are
    /// submitted, and accepted ones do nothing.
    /// </summary>
    private void OnMissionUnitClick(MissionUnit vUnit, GameObject go = null)
    {
        if (go != null)
        {
            // 选择文字播放的索引
            if (!Int32.TryParse(go.name.ToString(), out m_SelectTextNum))
            {
                m_SelectTextNum = 1;
            }
        }
        else
        {
            m_SelectTextNum = 1;
        }

        switch (currentMissionUnit.State)
        {
            case EMission_State.Mission_Invalid:
            case EMission_State.Mission_Failed:
                if (GameManager.gameManager.MissionManager.GetCurrentMissionCount() >= 20)
                {
                    MessageTipManager.ShowTips(11401);
                }
                else
                {
                    TweenCloseDialog(DelayMission_Accept);
                }

                // The accept sound plays even when the 20-mission limit blocks the accept.
                GameManager.gameManager.SoundManager.PlaySoundEffect((int)OperateDefine_Globe.ESoundEffect.MissionAccept, 1f);
                break;
            case EMission_State.Mission_Completed:
                TweenCloseDialog(DelayMission_Submit);
                GameManager.gameManager.SoundManager.PlaySoundEffect((int)OperateDefine_Globe.ESoundEffect.MissionSubmit, 1f);
                break;
            case EMission_State.Mission_Accepted:
                break;
        }
    }

    /// <summary>
    /// Sends the accept with the chosen text index. Missions with DimChangeOnAccept other than -1
    /// push the player's ShowDialogInterval 0.2 seconds ahead, then the UI closes.
    /// </summary>
    void DelayMission_Accept()
    {
        GameManager.gameManager.MissionManager.Mission_Accept(currentMissionUnit.MissionId,OnMissionAccept,-1, m_SelectTextNum);
        Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(currentMissionUnit.MissionId);
        if (vMissionBase != null && vMissionBase.DimChangeOnAccept != -1)
        {
            Singleton<ObjManager>.Instance.MainPlayer.ShowDialogInterval = Time.time + 0.2f;
        }

        CloseDialog();
    }

    /// <summary>
    /// Closes the UI first and then submits without the double flag, using the chosen text index.
    /// </summary>
    void DelayMission_Submit()
    {
        CloseDialog();
        GameManager.gameManager.MissionManager.Mission_Submit(currentMissionUnit.MissionId,OnMissionCompleted, -1, false, m_SelectTextNum);
    }

    /// <summary>
    /// 双倍经验按钮
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnDoubleExpClick(GameObject go)
    {
        if (currentMissionUnit == null)
        {
            return;
        }

        Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(currentMissionUnit.MissionId);
        if (vMissionBase == null)
        {
            return;
        }

        Tab_MissionBonus vMissionBonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(vMissionBase.BonusID);
        if (vMissionBonus == null)
        {
            return;
        }

        if (vMissionBonus.DoubleBonusCost == -1)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < vMissionBonus.DoubleBonusCost)
        {
            MessageTipManager.ShowTips(11413);
            return;
        }
        OnDoubleExpMissionSubmit();
    }

    /// <summary>
    /// 确认是否直接使用双倍经验服务
    /// </summary>
    /// <param name="obj">Object.</param>
    private void OnOptionOkClick(object obj)
    {
        if (currentMissionUnit == null)
        {
            return;
        }

        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            if (Convert.ToBoolean(obj))
            {
                GameManager.gameManager.MissionManager.DoubleExpOption = true;
            }
            OnDoubleExpMissionSubmitEnsure();
        }
    }


    /// <summary>
    /// 双倍经验提交
    /// </summary>
    private void OnDoubleExpMissionSubmit(int mType = -1, int baseMoneyType = -1)
    {
        if (currentMissionUnit == null)
        {
            return;
        }

        Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(currentMissionUnit.MissionId);
        if (vMissionBase == null)
        {
            return;
        }

        Tab_MissionBonus vMissionBonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(vMissionBase.BonusID);
        if (vMissionBonus == null)
        {
            return;
        }
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            if (!GameManager.gameManager.MissionManager.DoubleExpOption)
            {
                string cancel = StrDictionary.GetClientDictionaryString_WithNameSex(11415);
                MessageBoxLogic.OpenOptionOkCancelBox(StrDictionary.GetClientDictionaryString_WithNameSex(11414, vMissionBonus.DoubleBonusCost)
                    , null, OnOptionOkClick, null, cancel, NGUIText.Alignment.Left, -1, -1, null, null);
            }
            else
            {
                OnDoubleExpMissionSubmitEnsure();
            }
        }

    }

    /// <summary>
    /// 点击双倍经验后的回调
    /// </summary>
    private void OnDoubleExpMissionSubmitEnsure()
    {
        TweenCloseDialog(OnDoubleExpMissionSubmitEnsureDel);
    }


    /// <summary>
    /// 提交任务并关闭当前界面
    /// </summary>
    private void OnDoubleExpMissionSubmitEnsureDel()
    {
        if (currentMissionUnit == null)
        {
            return;
        }

        Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(currentMissionUnit.MissionId);
        if (vMissionBase == null)
        {
            return;
        }

        Tab_MissionBonus vMissionBonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(vMissionBase.BonusID);
        if (vMissionBonus == null)
        {
            return;
        }

        GameManager.gameManager.MissionManager.Mission_Submit(currentMissionUnit.MissionId, OnMissionCompleted, -1, true, 1);
        UIManager.CloseUI(UI_Index.NpcDialogUI);
    }

    #region 任务接取回调
    void OnMissionAccept(int missionId)
    {

        
    }
    #endregion

    #region 任务交付回调
    void OnMissionCompleted(int missionId)
    {


    }
    #endregion

    #region 已竟自动点击

    /// <summary>
    /// Scans every accepted mission for one whose target NPC is the current NPC. A plain mission
    /// clicks the first option after 8 seconds, and a round mission whose VIP requirement the
    /// player meets after 2 seconds. The scan stops at the first countdown started; a round mission
    /// that fails the VIP check lets the scan move on.
    /// </summary>
    private void AutoClickSection()
    {
        if (sectionItemList == null || sectionItemList.Count <= 0)
        {
            return;
        }

        Dictionary<int, MissionUnit> missionDic = GameManager.gameManager.MissionManager.Missions.MissionDict;
        foreach (int id in missionDic.Keys)
        {
            MissionUnit missionUnit = missionDic[id];
            if (missionUnit != null)
            {
                if (m_ObjNpc == null)
                {
                    continue;
                }
                Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(id);
                if (vMissionBase == null)
                {
                    continue;
                }

                if (missionUnit.State == EMission_State.Mission_Accepted)
                {
                    if (vMissionBase.SubId != -1)
                    {

                        Garrevex.Tab_MissionRoundConfig data =DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(vMissionBase.SubId);
                        if (data != null && data.VipNeed != -1 &&
                            GameManager.gameManager.PlayerDataPool.VipLvl >= data.VipNeed &&
                            m_ObjNpc.RoleBaseId == GameManager.gameManager.MissionManager.GetMissionTargetNpcId(missionUnit, vMissionBase))
                        {
                            AddAndProcessCoroutine(AutoClickSectionAfterWait(sectionItemList[0], 2));
                            break;
                        }
                    }
                    else
                    {
                        if (m_ObjNpc.RoleBaseId ==
                            GameManager.gameManager.MissionManager.GetMissionTargetNpcId(missionUnit, vMissionBase))
                        {
                            AddAndProcessCoroutine(AutoClickSectionAfterWait(sectionItemList[0], 8));
                            break;
                        }
                        
                    }
                }
            }
        }
    }
  
    /// <summary>
    /// 自动点击次级界面
    /// </summary>
    private IEnumerator AutoClickSectionAfterWait(SectionItem vSectionItem, int nWaitTime)
    {
        int nSerial = ++m_AutoClickSectionSerial;
        m_TimeLabel.gameObject.SetActive(false);
        m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11441, nWaitTime);
        int nLeftTime = nWaitTime;
        for (int i = 0; i < nWaitTime; i++)
        {
            yield return new WaitForSeconds(1f);
            nLeftTime--;
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11441, nLeftTime);
        }
        if (nSerial != m_AutoClickSectionSerial)
        {
            yield break;
        }
        OnSectionItemClick(vSectionItem);
    }

    /// <summary>
    /// Starts the mission auto-submit: 2 seconds for round missions whose VIP requirement is met
    /// and 5 seconds for plain missions. Round missions that fail the VIP check get no countdown.
    /// </summary>
    private void AutoClickMission()
    {
        MissionUnit missionUnit = this.currentMissionUnit;
        if (missionUnit != null)
        {
            if (m_ObjNpc == null)
            {
                return;
            }
            Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionUnit.MissionId);
            if (vMissionBase != null)
            {
                if (vMissionBase.SubId != -1)
                {
                    Tab_MissionRoundConfig data = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(vMissionBase.SubId);

                    if (data != null && data.VipNeed != -1 &&
                        GameManager.gameManager.PlayerDataPool.VipLvl >= data.VipNeed)
                    {
                        AddAndProcessCoroutine(AutoClicMissionAfterWait(missionUnit, 2));
                        return;
                    }
                }
                else
                {
                    AddAndProcessCoroutine(AutoClicMissionAfterWait(missionUnit, 5));
                }
            }
        }
    }

  
    /// <summary>
    /// 自动点击任务
    /// </summary>
    private IEnumerator AutoClicMissionAfterWait(MissionUnit vMissionUnit, int nWaitTime)
    {
        submitButton.GetComponentInChildren<UILabel>().text = StrDictionary.GetClientDictionaryString((int)HardCodedStringId.AutoCommitText, nWaitTime);
        m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11441, nWaitTime);
        int nLeftTime = nWaitTime;
        for (int i = 0; i < nWaitTime; i++)
        {
            yield return new WaitForSeconds(1f);
            nLeftTime--;
            submitButton.GetComponentInChildren<UILabel>().text = StrDictionary.GetClientDictionaryString((int)HardCodedStringId.AutoCommitText, nLeftTime);
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11441, nLeftTime);
        }

        if (currentMissionUnit.MissionId == 1)
        {
            CG_PrintBehaviorLog res = new CG_PrintBehaviorLog();
            res.LogId = (int)PlayerBehaviorLog.AutoClickNpcMissionDialog;
            res.Param = currentMissionUnit.MissionId;
            NetworkSystem.Instance.SendMessage(res);
        }
        OnMissionUnitClick(vMissionUnit);
    }
	

    #endregion


    /// <summary>
    /// On the section board it clicks the first option after sorting. On the mission board it logs
    /// mission 1 and acts on the current mission with text index 1.
    /// </summary>
    public void OnFuncBtnClick(GameObject go)
    {
        switch (m_DialogState)
        {
            case DialogState.State_Sections:
                // 自动选择第一个脚本
                if (sectionItemList.Count > 0)
                {
                    SectionItem item = sectionItemList[0];
                    if (item != null)
                    {
                        OnSectionItemClick(item);
                    }
                }

                break;
            case DialogState.State_Mission:

                if (currentMissionUnit.MissionId == 1)
                {
                    CG_PrintBehaviorLog res = new CG_PrintBehaviorLog();
                    res.LogId = (int)PlayerBehaviorLog.ClickNpcMissionDialog;
                    res.Param = currentMissionUnit.MissionId;
                    NetworkSystem.Instance.SendMessage(res);
                }
                OnMissionUnitClick(currentMissionUnit);
                break;
        }
    }
}
