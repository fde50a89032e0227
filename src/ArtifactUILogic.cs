/*
 * Drives an artifact browsing screen: class tab buttons, a camera carousel whose centred artifact
 * has left and right neighbours, an info panel for those three, a unit detail panel, and a limited
 * box purchase button with a countdown. Awake fills scene references from fixed indexes of the
 * attribute list, subscribes to events, then calls Start, which focuses one of these in order: a
 * pending changed artifact (played as a timed reveal), a cached id, or the first artifact in table
 * order that has a red point. The camera logic calls back OnMoveStart and OnMoveEnd, which set
 * isClicked and the current selection. CanNotClick and the press handlers read isClicked and
 * IsActveArtifact to block input while the carousel moves or a reveal plays. Update refreshes the
 * purchase limit labels each time the server time enters a new thousand, and OnDestroy removes the
 * handlers that HandlerOnEnable registered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

//神兵(神兵，绝学，器灵，魔树，远殆)
class ArtifactUILogic : ComponentBase
{
    /// <summary>
    /// Scene references below are filled in InitAttr from fixed positions in the attribute list, so
    /// they must stay in step with how that list is laid out.
    /// </summary>
    private GameObject ArtifactPrefab;
    private GameObject Left;
    private GameObject Right;
    private GameObject[] TitleList;
    private UIButton[] BtnList;
    private GameObject[] BtnRedPoint;
    private TweenAlpha AlphaStart;
    private GameObject MainPanel;
    private GameObject Background;
    private TweenAlpha InfoTween;
    private GameObject UnitInfoPanel;
    private UILabel Title;
    private UILabel SubTitle;
    private UILabel GetPathName;
    private UILabel NameLabel;
    private GameObject CenterLadder;
    private GameObject CenterRedPoint;
    private GameObject LeftPanel;
    private UILabel LeftSubTitle;
    private UILabel LeftGetPathName;
    private UILabel LeftNameLabel;
    private GameObject LeftRedPoint;
    private GameObject LeftLadder;
    private GameObject RightPanel;
    private UILabel RightSubTitle;
    private UILabel RightGetPathName;
    private UILabel RightNameLabel;
    private GameObject RightRedPoint;
    private GameObject RightLadder;
    private GameObject UnitLogicObj;
    private GameObject ActiveEffectPrefab;
    private Transform ActiveEffectParent;
    private TweenAlpha MainTween;
    /// <summary>
    /// Artifact that last finished moving to the centre; OnMoveEnd sets it and InitArtifactList
    /// clears it to null each time a class is loaded.
    /// </summary>
    private ArtifactMoveControl CurTarget;
    /// <summary>
    /// Pressed follows OnPress; IsDrag is set by OnDrag and cleared on release, when it also
    /// triggers the camera to snap.
    /// </summary>
    private bool Pressed;
    private bool IsDrag;
    private bool IsCameraMoving;
    /// <summary>
    /// True while a changed artifact is waiting for or playing its reveal; ActiveEnd clears it, and
    /// until then CanNotClick blocks clicks and OnPress ignores presses.
    /// </summary>
    private bool IsActveArtifact;
    /// <summary>
    /// True from OnMoveStart until OnMoveEnd, so clicks are ignored while the carousel is moving.
    /// </summary>
    private bool isClicked;
    private ArtifactUnitUILogic UnitLogic;
    private ArtifactUICameraLogic ArtifactCameraLogic;
    private GameObject UnLockEffect;
    private GameObject ActiveEffect;
    private UIPanel BackPanel;
    private UIButton CloseBtn;
    private UIButton CloseUnitBtn;
    private GameObject m_centerCombatRoot;
    private GameObject m_leftCombatRoot;
    private GameObject m_rightCombatRoot;
    private GameObject m_combatPrefab;
    private UILabel m_shenBingBoxLimitDesc;
    private UILabel m_shenBingBoxTiemLimit;
    private GameObject m_buyShenBingBoxGo;
    /// <summary>
    /// Recomputed for each button inside SetButtonUnEnable; it only holds the state of the button
    /// last processed.
    /// </summary>
    private bool m_isOpenCurBtn = true;

    //当前选择的Class
    int CurClassId = 2;
    //选择缓存Id
    int CacheId = -1;
    //当前选择的神兵(也就是居中的神兵)
    int CurSelectId = -1;
    //发生变化的神兵
    int ActiveId = -1;

    /// <summary>
    /// Read from the player data pool on each access rather than cached, so it always reflects the
    /// current player data.
    /// </summary>
    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    /// <summary>
    /// Order matters: InitAttr must run first because every later step uses the fields it fills,
    /// and the reveal flag must be set before Start decides between an animated and a direct jump.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        //是否有神兵发生变化(需要弹出变化界面)
        IsActveArtifact = false;
        // A positive ShowArtifactId marks an artifact that changed; IsActveArtifact then makes
        // Start play the reveal instead of a quick move.
        ActiveId = this.ArtifactData.ShowArtifactId;
        if (ActiveId > 0)
        {
            IsActveArtifact = true;
        }

        Singleton<ArtifactManager>.Instance.InitDic();
        // The reveal effect is created once under its parent and stays hidden until the third step
        // of ShowActive.
        ActiveEffect = GameObject.Instantiate(ActiveEffectPrefab, ActiveEffectParent) as GameObject;
        ActiveEffect.SetActive(false);
        InitPanel();
        isClicked = false;

        // Cached here so Update can keep this panel on its required layer.
        BackPanel = Background.GetComponent<UIPanel>();
        ShowCloseBtn(true);

        // One CombatShow per slot (centre, left, right), each parented under its own root and
        // passed to ResetLadderItem for that slot.
        GameObject centerObj = NGUITools.AddChild(m_centerCombatRoot, m_combatPrefab);
        m_centerCombatShow = CheckAndAddComp<CombatShow>(centerObj);
        GameObject leftObj = NGUITools.AddChild(m_leftCombatRoot, m_combatPrefab);
        m_leftCombatShow = CheckAndAddComp<CombatShow>(leftObj);
        GameObject rightObj = NGUITools.AddChild(m_rightCombatRoot, m_combatPrefab);
        m_rightCombatShow = CheckAndAddComp<CombatShow>(rightObj);
        
        //初始化时获取神兵界面时间
        HandlerOnEnable();
        // Fills the purchase labels now instead of waiting for the first time bucket change in
        // Update.
        UpdateShenBingBoxTime();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    //初始化属性
    private void InitAttr()
    {
        // Five entries each; index i corresponds to class i + 1, the mapping also used by
        // InitPanel, SetButtonUnEnable and UpdateBtnRedPoint.
        TitleList = new GameObject[5];
        BtnRedPoint = new GameObject[5];
        BtnList = new UIButton[5];
        AttributeList attrList = GetAttrList();
        ArtifactPrefab = attrList.m_lstGameObj[0];
        Left = attrList.m_lstGameObj[1];
        Right = attrList.m_lstGameObj[2];
        TitleList[0] = attrList.m_lstGameObj[3];
        TitleList[1] = attrList.m_lstGameObj[4];
        TitleList[2] = attrList.m_lstGameObj[5];
        TitleList[3] = attrList.m_lstGameObj[6];
        // The fifth title, red point and button come from positions 37, 38 and 15, out of sequence
        // with the first four.
        TitleList[4] = attrList.m_lstGameObj[37];
        BtnRedPoint[0] = attrList.m_lstGameObj[7];
        BtnRedPoint[1] = attrList.m_lstGameObj[8];
        BtnRedPoint[2] = attrList.m_lstGameObj[9];
        BtnRedPoint[3] = attrList.m_lstGameObj[10];
        BtnRedPoint[4] = attrList.m_lstGameObj[38];
        AlphaStart = attrList.m_lstGameObj[11].GetComponent<TweenAlpha>();
        MainPanel = attrList.m_lstGameObj[12];
        MainTween = MainPanel.GetComponent<TweenAlpha>();
        Background = attrList.m_lstGameObj[14];
        InfoTween = attrList.m_lstGameObj[16].GetComponent<TweenAlpha>();
        UnitInfoPanel = attrList.m_lstGameObj[17];
        CenterLadder = attrList.m_lstGameObj[18];
        CenterRedPoint = attrList.m_lstGameObj[19];
        LeftPanel = attrList.m_lstGameObj[20];
        LeftRedPoint = attrList.m_lstGameObj[21];
        LeftLadder = attrList.m_lstGameObj[22];
        RightPanel = attrList.m_lstGameObj[23];
        RightRedPoint = attrList.m_lstGameObj[24];
        RightLadder = attrList.m_lstGameObj[25];
        ActiveEffectPrefab = attrList.m_lstGameObj[26];
        ActiveEffectParent = attrList.m_lstGameObj[27].transform;
        UnitLogicObj = attrList.m_lstGameObj[28];

        // Ensures the unit panel object carries ArtifactUnitUILogic before it is shown or
        // initialised.
        UnitLogic = CheckAndAddComp<ArtifactUnitUILogic>(UnitLogicObj);
        m_centerCombatRoot = attrList.m_lstGameObj[32];
        m_leftCombatRoot = attrList.m_lstGameObj[33];
        m_rightCombatRoot = attrList.m_lstGameObj[34];
        m_combatPrefab = attrList.m_lstGameObj[35];
        m_buyShenBingBoxGo = attrList.m_lstGameObj[36];
        // Hidden by default; it is shown only when the current class is ShenBing and the
        // LianHunShop function flag is set.
        m_buyShenBingBoxGo.SetActive(false);

        Title = attrList.m_lstLabel[0];
        SubTitle = attrList.m_lstLabel[1];
        GetPathName = attrList.m_lstLabel[2];
        LeftSubTitle = attrList.m_lstLabel[3];
        LeftGetPathName = attrList.m_lstLabel[4];
        RightSubTitle = attrList.m_lstLabel[5];
        RightGetPathName = attrList.m_lstLabel[6];
        NameLabel = attrList.m_lstLabel[7];
        LeftNameLabel = attrList.m_lstLabel[8];
        RightNameLabel = attrList.m_lstLabel[9];
        m_shenBingBoxLimitDesc = attrList.m_lstLabel[10];
        m_shenBingBoxTiemLimit = attrList.m_lstLabel[11];

        BtnList[0] = attrList.m_lstUIButton[0];
        BtnList[1] = attrList.m_lstUIButton[1];
        BtnList[2] = attrList.m_lstUIButton[2];
        BtnList[3] = attrList.m_lstUIButton[3];
        BtnList[4] = attrList.m_lstUIButton[15];
        // All tab buttons share one handler, which reads the class id from the clicked button's
        // GameObject name.
        for (int i = 0; i < BtnList.Length; i++)
        {
            UIEventListener.Get(BtnList[i].gameObject).onClick = OnArtifactBtnClick;
        }
        CloseBtn = attrList.m_lstUIButton[4];
        CloseBtn.onClick.Add(new EventDelegate(OnCloseBtnClick));
        // Two separate buttons lead to each arrow handler, so either control moves the carousel.
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnLeftBtnClick));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnLeftBtnClick));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnRightBtnClick));
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnRightBtnClick));
        attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnSelectArtifactBtnClick));
        attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnLeftSelectArtifactBtnClick));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnRightSelectArtifactBtnClick));
        attrList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnArtifactUnitBtnClick));
        attrList.m_lstUIButton[14].onClick.Add(new EventDelegate(OnClickBuyShenBingBox));
        CloseUnitBtn = attrList.m_lstUIButton[13];
        CloseUnitBtn.onClick.Add(new EventDelegate(OnCloseUnitPanelBtnClick));

        // Press and drag listeners on buttons 5, 7 and 12 let a drag that starts on them move the
        // camera; assigning with = replaces any earlier press or drag delegate on those objects.
        UIEventListener tempUI = UIEventListener.Get(attrList.m_lstUIButton[5].gameObject);
        tempUI.onPress = OnPress;
        tempUI.onDrag = OnDrag;
        tempUI = UIEventListener.Get(attrList.m_lstUIButton[7].gameObject);
        tempUI.onPress = OnPress;
        tempUI.onDrag = OnDrag;
        tempUI = UIEventListener.Get(attrList.m_lstUIButton[12].gameObject);
        tempUI.onPress = OnPress;
        tempUI.onDrag = OnDrag;
    }

    /// <summary>
    /// Removes exactly the four handlers added in HandlerOnEnable, then calls OnDisable so the HP
    /// effect is restored and the reveal effect hidden even if the object is destroyed while
    /// enabled.
    /// </summary>
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SetPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowArtifactLevelUpPanel, SetLevelUpPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectArtifact, UpdateUnitInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, Start);

        OnDisable();
        // Hides the carousel model object and deactivates the camera logic, which belong to the
        // scene and outlive this UI.
        if (ArtifactCameraLogic != null)
        {
            ArtifactCameraLogic.IsActive = false;
            ArtifactCameraLogic.ArtifactObj.SetActive(false);
        }
        if (UnitLogic != null)
        {
            UnitLogic.HideFakeObj(true);
        }
        RemoveCoroutine(ShowActive());
        // On the first close only, the flag is stored and artifact red points are rechecked, so
        // first-open red points can clear.
        if (!ArtifactData.FirstOpenArtifactUI)
        {
            ArtifactData.FirstOpenArtifactUI = true;
            GameManager.gameManager.UpAndRedPointManager.CheckArtifactRedPoint();
        }
    }

    //开启神兵界面
    private void Start()
    {
        // Also runs whenever Event_SwitchPanel fires, so it must cope with being called more than
        // once.
        Background.SetActive(true);
        MainPanel.SetActive(true);
        if (ActiveId <= 0)
        {
            //检测缓存
            int cacheId = UIManager.GetCacheUIInfo();
            // A cached id is jumped to directly: IsActveArtifact is forced false, so
            // ShowActiveEffect uses QuickMoveTo rather than the reveal.
            if (cacheId > 0)
            {
                ActiveId = cacheId;
                IsActveArtifact = false;
            }
        }
        if (ActiveId > 0)
        {
            //是否有神兵发生变化(需要弹出变化界面)
            ShowActiveEffect();
        }
        else if (!UnitLogic.gameObject.activeSelf)
        {
            // classId starts as the current class; if no artifact has a red point, artifactId
            // stays -1 and nothing moves.
            int artifactId = -1;
            int classId = CurClassId;
            var dataArray = DataInstance<Tab_ArtifactBase>.Instance.ListData;
            // Table order decides priority: the first row with a red point wins, even when several
            // classes have one.
            for (int i = 0; i < dataArray.Count; i++)
            {
                //定位到有红点的神兵
                if (GameManager.gameManager.PlayerDataPool.ArtifactData.CanShowRedPoint(dataArray[i].Id, false))
                {
                    artifactId = dataArray[i].Id;
                    classId = dataArray[i].Class;
                    break;
                }
            }
            if (artifactId > 0)
            {
                CurClassId = classId;
                // Same buy box rule as in SetPanel and ActiveEnd: visible only for ShenBing with
                // LianHunShop open, otherwise hidden.
                if (CurClassId == (int)EArtifactClass.ShenBing)
                {
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.LianHunShop))
                    {
                        m_buyShenBingBoxGo.SetActive(true);
                    }
                }
                else
                {
                    m_buyShenBingBoxGo.SetActive(false);
                }
                // The class is reloaded into the carousel before the camera jumps, so the target
                // artifact exists in the loaded set.
                InitPanel();
                ArtifactCameraLogic.QuickMoveTo(artifactId);
            }
        }

        //神兵强化返回神兵界面
        int returnId = Singleton<ArtifactManager>.Instance.JumpIdForReturn;
        // Resetting to -1 consumes the return id, so a later Start triggered by Event_SwitchPanel
        // does not reopen the level-up panel.
        if (returnId > 0)
        {
            SetLevelUpPanel(returnId);
            Singleton<ArtifactManager>.Instance.JumpIdForReturn = -1;
        }
    }

    /// <summary>
    /// Fires Event_CloseHpEffect on entry; OnDisable fires Event_ShowHpEffect to undo it.
    /// </summary>
    public void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SetPanel);

        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect, null);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowArtifactLevelUpPanel, SetLevelUpPanel);
        //监听选择变化
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectArtifact, UpdateUnitInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, Start);
    }

    /// <summary>
    /// The HP effect is re-shown only when a main player exists.
    /// </summary>
    public override void OnDisable()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect, null);
        }
        ActiveEffect.SetActive(false);
    }

    /// <summary>
    /// Keeps the background panel on layer 26 with the matching sorting layer name, reapplying it
    /// whenever something else changes the layer.
    /// </summary>
    public override void Update()
    {
        if (BackPanel != null && BackPanel.gameObject.layer != 26)
        {
            BackPanel.gameObject.layer = 26;
            BackPanel.sortingLayerName = LayerMask.LayerToName(26);
        }
        // Integer division groups times into thousands: 12345 and 12999 both give 12 and do
        // nothing, 13000 gives 13 and refreshes; the initial -1 divides to 0.
        if (lThisOldTime / 1000 != ServerTimeHelper.CurServerTime / 1000)
        {
            lThisOldTime = ServerTimeHelper.CurServerTime;
            UpdateShenBingBoxTime();
        }
    }
    //标题按钮点击监听
    public void OnArtifactBtnClick(GameObject go)
    {
        // The sound plays before the click checks, so it is heard even when the click is then
        // ignored.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        if (CanNotClick())
        {
            return;
        }
        int id = -1;
        // Tab buttons must be named with their class number, for example a button named 3 selects
        // class 3; any other name is ignored.
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        //检测是否有开启到这个神兵相关功能(神兵是一定会开启的)
        if (!Singleton<ArtifactManager>.Instance.HasThisClass(id))
        {
            return;
        }
        // Each gated class shows a tip and leaves the current class unchanged when its function
        // flag is off; only ShenBing shows the buy box.
        if (id == (int)EArtifactClass.MoShu)
        {
            //魔树
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.ArtifactMoShu))
            {
                MessageTipManager.ShowTips(2002336);
                return;
            }
            m_buyShenBingBoxGo.SetActive(false);
        }
        else if (id == (int)EArtifactClass.ShenBing)
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.LianHunShop))
            {
                MessageTipManager.ShowTips(2459);
                return;
            }
            m_buyShenBingBoxGo.SetActive(true);
        }
        else if (id == (int)EArtifactClass.ZhaoMo)
        {
            //绝学-招魔
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.ArtifactZhaoMo))
            {
                MessageTipManager.ShowTips(2002345);
                return;
            }
            m_buyShenBingBoxGo.SetActive(false);
        }
        else
        {
            m_buyShenBingBoxGo.SetActive(false);
        }
        CurClassId = id;
        InitPanel();
    }
    /// <summary>
    /// Created in Awake, one per carousel slot, and passed to ResetLadderItem.
    /// </summary>
    CombatShow m_centerCombatShow;
    CombatShow m_leftCombatShow;
    CombatShow m_rightCombatShow;
    /// <summary>
    /// Registered with the camera through SetDel; setting isClicked blocks clicks and presses until
    /// OnMoveEnd.
    /// </summary>
    private void OnMoveStart(ArtifactMoveControl target)
    {
        //左右两边神兵的信息面板消失
        InfoTween.PlayForward();
        isClicked = true;
    }
    /// <summary>
    /// Records the centred item and refreshes the panels before releasing the click lock.
    /// </summary>
    private void OnMoveEnd(ArtifactMoveControl target)
    {
        //选中神兵，左右神兵信息标题面板显现
        CurTarget = target;
        SelectArtifact(target);
        InfoTween.PlayReverse();
        isClicked = false;
    }

    //收集神兵信息
    private void SelectArtifact(ArtifactMoveControl target)
    {
        // Left and Right must be activated before UpdateUnitInfo, which reads their activeSelf to
        // decide which side panels to fill.
        CurSelectId = target.CurId;
        bool bLeftActive = false;
        bool bRightActive = false;
        Utils.GetArtifactLeftAndRightActive(CurSelectId, false, out bLeftActive, out bRightActive);
        Left.SetActive(bLeftActive);
        Right.SetActive(bRightActive);
        UpdateUnitInfo();
    }
    /// <summary>
    /// Also runs on Event_SelectArtifact; it returns early without changing anything when
    /// CurSelectId is not in the table, such as the initial -1.
    /// </summary>
    private void UpdateUnitInfo()
    {
        Tab_ArtifactBase tabData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurSelectId);
        if (tabData == null)
        {
            return;
        }
        UIManager.SetLabel(Title, tabData.Title);
        UIManager.SetLabel(NameLabel, tabData.Name);
        UIManager.SetLabel(SubTitle, tabData.SubTitle);
        // The get-path label is hidden for ChangGe artifacts, which show the ladder block instead.
        GetPathName.gameObject.SetActive(tabData.Class != (int)EArtifactClass.ChangGe);
        UIManager.SetLabel(GetPathName, tabData.GetpathName);

        CenterRedPoint.SetActive(ArtifactData.CanShowRedPoint(CurSelectId, true));
        CenterLadder.gameObject.SetActive(tabData.Class == (int)EArtifactClass.ChangGe);

        if (tabData.Class == (int)EArtifactClass.ChangGe)
        {
            ResetLadderItem(CenterLadder.transform, m_centerCombatShow, CurSelectId);
        }

        // These reflect the state set by SelectArtifact for the current centre.
        bool bLeftActive = Left.activeSelf;
        bool bRightActive = Right.activeSelf;

        LeftPanel.SetActive(bLeftActive);
        if (bLeftActive)
        {
            Tab_ArtifactBase LeftData = GetLeftArtifactData(CurSelectId);
            if (LeftData != null)
            {
                UIManager.SetLabel(LeftNameLabel, LeftData.Name);
                UIManager.SetLabel(LeftSubTitle, LeftData.SubTitle);
                LeftGetPathName.gameObject.SetActive(LeftData.Class != (int)EArtifactClass.ChangGe);
                UIManager.SetLabel(LeftGetPathName, LeftData.GetpathName);
                LeftRedPoint.SetActive(ArtifactData.CanShowRedPoint(LeftData.Id, true));
                LeftLadder.gameObject.SetActive(tabData.Class == (int)EArtifactClass.ChangGe);
                if (LeftData.Class == (int)EArtifactClass.ChangGe)
                {
                    ResetLadderItem(LeftLadder.transform, m_leftCombatShow, LeftData.Id);
                }
            }
        }

        RightPanel.SetActive(bRightActive);
        if (bRightActive)
        {
            Tab_ArtifactBase RightData = GetRightArtifactData(CurSelectId);
            if (RightData != null)
            {
                UIManager.SetLabel(RightNameLabel, RightData.Name);
                UIManager.SetLabel(RightSubTitle, RightData.SubTitle);
                RightGetPathName.gameObject.SetActive(RightData.Class != (int)EArtifactClass.ChangGe);
                UIManager.SetLabel(RightGetPathName, RightData.GetpathName);
                RightRedPoint.SetActive(ArtifactData.CanShowRedPoint(RightData.Id, true));
                RightLadder.gameObject.SetActive(tabData.Class == (int)EArtifactClass.ChangGe);
                if (RightData.Class == (int)EArtifactClass.ChangGe)
                {
                    ResetLadderItem(RightLadder.transform, m_rightCombatShow, RightData.Id);
                }
            }
        }
        // Tab red points are refreshed on every panel update, using class i + 1 for tab i.
        UpdateBtnRedPoint();
    }

    /// <summary>
    /// Returns the previous id in the same-type list, clamped at the start: for list 101, 102, 103,
    /// id 103 gives 102 and id 101 gives 101 itself; returns null if nId is not in the table or not
    /// in the list.
    /// </summary>
    private Tab_ArtifactBase GetLeftArtifactData(int nId)
    {
        if (DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId) == null)
        {
            return null;
        }
        int tempIndex = -1;
        Tab_ArtifactBase data = null;
        List<int> tempList = Singleton<ArtifactManager>.Instance.GetSameTypeArtifactListById(nId);
        if (tempList != null)
        {
            for (int i = 0; i < tempList.Count; i++)
            {
                if (nId == tempList[i])
                {
                    // 前一个，如果是第一个则还是自己
                    tempIndex = i <= 0 ? 0 : i - 1;
                    data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(tempList[tempIndex]);
                    break;
                }
            }
        }
        return data;
    }

    /// <summary>
    /// Returns the next id in the same-type list, clamped at the end: for list 101, 102, 103, id
    /// 101 gives 102 and id 103 gives 103 itself; returns null if nId is missing from the table or
    /// list.
    /// </summary>
    private Tab_ArtifactBase GetRightArtifactData(int nId)
    {
        if (DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId) == null)
        {
            return null;
        }
        int tempIndex = -1;
        Tab_ArtifactBase data = null;
        List<int> tempList = Singleton<ArtifactManager>.Instance.GetSameTypeArtifactListById(nId);
        if (tempList != null)
        {
            for (int i = 0; i < tempList.Count; i++)
            {
                if (nId == tempList[i])
                {
                    // 后一个，如果是最后一个则还是自己
                    tempIndex = i >= (tempList.Count - 1) ? (tempList.Count - 1) : i + 1;
                    data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(tempList[tempIndex]);
                    break;
                }
            }
        }
        return data;
    }

    //显示神兵属性面板
    public void OnArtifactUnitBtnClick()
    {
        if (CanNotClick())
        {
            return;
        }
        MainTween.gameObject.SetActive(false);
        ShowCloseBtn(false);
        UnitLogic.gameObject.SetActive(true);
        UnitLogic.PlayRightPanelTween();

        //开始初始化单位信息
        int nType = 1;
        Tab_ArtifactBase tabData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurSelectId);
        if (tabData != null)
        {
            nType = tabData.Class;
        }
        UnitLogic.Init(CurSelectId, false, nType);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1.0f);
    }

    //点击左箭头按钮
    public void OnLeftBtnClick()
    {
        // Needs CurTarget, which OnMoveEnd sets and InitArtifactList clears.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (CanNotClick())
        {
            return;
        }
        Tab_ArtifactBase curArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurTarget.CurId);
        if (curArtifact == null)
        {
            return;
        }
        int targetId = -1;
        var artifacts = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        // Walks the table in order and keeps the last same-class row with a lower id before
        // reaching the current one: with class ids 5, 7, 9 and current 9 the target is 7; if the
        // current is the first, targetId stays -1 and is passed on as is.
        for (int i = 0; i < artifacts.Count; i++)
        {
            if (artifacts[i].Class == curArtifact.Class)
            {
                if (artifacts[i].Id < curArtifact.Id)
                {
                    targetId = artifacts[i].Id;
                }
                if (artifacts[i].Id == curArtifact.Id)
                {
                    break;
                }
            }
        }
        ArtifactCameraLogic.CameraMoveTo(targetId);
    }

    //点击右箭头按钮
    public void OnRightBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (CanNotClick())
        {
            return;
        }
        Tab_ArtifactBase curArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurTarget.CurId);
        if (curArtifact == null)
        {
            return;
        }

        // Rows of the ladder start row's class with an Index beyond that start are skipped, so the
        // ladder is not stepped through past its starting entry.
        Tab_ArtifactBase tab_ArtifactBase = Utils.GetLadderBeginData(); //长歌的起始节点
        int targetId = -1;
        bool bTargetFound = false;
        var artifacts = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        // Finds the first same-class row after the current one in table order; with class ids 5,
        // 7, 9 and current 7 the target is 9, and at the last row no move is made.
        for (int i = 0; i < artifacts.Count; i++)
        {
            if (tab_ArtifactBase != null && tab_ArtifactBase.Class == artifacts[i].Class && artifacts[i].Index > tab_ArtifactBase.Index)
            {
                continue;
            }
            if (artifacts[i].Class == curArtifact.Class)
            {
                if (artifacts[i].Id == curArtifact.Id)
                {
                    //搜寻下一个可用的神兵
                    bTargetFound = true;
                    continue;
                }
                if (bTargetFound)
                {
                    //已经是同种类神兵
                    targetId = artifacts[i].Id;
                    break;
                }
            }
        }
        if (targetId < 0)
        {
            return;
        }
        ArtifactCameraLogic.CameraMoveTo(targetId);
    }

    //点击关闭界面按钮
    public void OnCloseBtnClick()
    {
        // Clearing ShowArtifactId stops the reveal from playing again the next time the screen
        // opens.
        UIManager.CloseUI((int)EUIID.UI_Artifact, true);
        ArtifactData.ShowArtifactId = -1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
    }
    //关闭单位界面按钮
    public void OnCloseUnitPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        if (UnitLogic.IsClock)
        {
            return;
        }
        ShowCloseBtn(true);
        MainTween.gameObject.SetActive(true);
        UnitLogic.PlayerTween(false);
        ActiveId = this.ArtifactData.ShowArtifactId;

        if (ActiveId > 0)
        {
            //开始显示新获得神兵信息
            GetNewShenbingEffect();
        }
        else
        {
            ArtifactCameraLogic.QuickMoveTo(UnitLogic.CurShowId);
        }
    }
    /// <summary>
    /// Toggles selection of the centred artifact through the Tab_ArtifactBase overload.
    /// </summary>
    public void OnSelectArtifactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        Tab_ArtifactBase curData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurSelectId);
        if (curData != null)
        {
            SelectArtifact(curData);
        }
    }
    /// <summary>
    /// Uses the left neighbour found by GetLeftArtifactData, which is the centre itself when it is
    /// first in its list.
    /// </summary>
    public void OnLeftSelectArtifactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        SelectArtifact(GetLeftArtifactData(CurSelectId));
    }
    /// <summary>
    /// Uses the right neighbour found by GetRightArtifactData, which is the centre itself when it
    /// is last in its list.
    /// </summary>
    public void OnRightSelectArtifactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        SelectArtifact(GetRightArtifactData(CurSelectId));
    }
    /// <summary>
    /// Sends a select or deselect request; the local selection list is not changed here. Checks run
    /// in order: selection limit, ChangGe class, activation.
    /// </summary>
    private void SelectArtifact(Tab_ArtifactBase data)
    {
        bool bSelecting = ArtifactData.IsSelectArtifact(data.Id);
        // At most two can be selected: with two already chosen, picking a third shows a tip, while
        // deselecting one of the two passes because bSelecting is true.
        if (!bSelecting && ArtifactData.SelectList.Count >= 2)
        {
            //取消或者能选择的数量以上发信息
            MessageTipManager.ShowTips(71017);
            return;
        }

        //阶梯神兵能选择
        //普通神兵不能调用
        if (data.Class != (int)EArtifactClass.ChangGe)
        {
            return;
        }
        //未获得阶梯神兵的不能点
        if (!ArtifactData.IsArtifactActivated(data.Id))
        {
            return;
        }

        CG_SelectArtifact_Ask ask = new CG_SelectArtifact_Ask();
        ask.Id = data.Id;
        // Inverts the current state, so the same button both selects and deselects.
        ask.IsSelect = !bSelecting;
        NetworkSystem.Instance.SendMessage(ask);
    }
    //按住一个点要滑动
    public void OnPress(GameObject go, bool bPress)
    {
        // Presses are ignored while the camera moves, during a reveal, or when a new press arrives
        // during a carousel move.
        if (IsCameraMoving)
        {
            //相机移动的时候，直接返回
            return;
        }
        if (IsActveArtifact)
        {
            //播放动画，就直接返回
            return;
        }
        if (isClicked == true && bPress == true)
        {
            //点击神兵阶梯左右两侧会有信息显示，那这时候点击箭头会改变神兵位置，神兵位置改变后不应该继续点击
            return;
        }

        Pressed = bPress;
        // On release after a drag, AutoMoveCamera snaps the carousel to an item, which then
        // reports through OnMoveStart and OnMoveEnd.
        if (!Pressed)
        {
            if (IsDrag)
            {
                ArtifactCameraLogic.AutoMoveCamera();
                IsDrag = false;
            }
        }
    }
    //按住后滑动
    public void OnDrag(GameObject go, Vector2 delta)
    {
        // Only the horizontal part of the drag is used, and only while pressed, outside guides and
        // with camera logic present.
        if (GameManager.gameManager.GuideManager.ActiveGuide != null)
        {
            //处在引导中不允许拖动
            return;
        }
        if (!Pressed)
        {
            return;
        }
        if (IsCameraMoving)
        {
            return;
        }
        if (ArtifactCameraLogic != null)
        {
            //设置拖动，拖动结束时会自动对齐
            ArtifactCameraLogic.SetCameraPosX(delta.x);
            IsDrag = true;
        }
    }

    //初始化到圣兵界面
    private void InitPanel()
    {
        // Tab index is class id minus one; InitArtifactList repeats the same button update with
        // the same index.
        SetButtonUnEnable(CurClassId - 1);
        InitArtifactList(CurClassId);
    }
    //初始化数据
    private void InitArtifactList(int nClassId)
    {
        // The first call binds the scene's camera logic and registers the move callbacks; later
        // calls reuse it.
        if (ArtifactCameraLogic == null)
        {
            ArtifactCameraLogic = GameManager.gameManager.ActiveScene.ArtifactCameraLogic;
            ArtifactCameraLogic.Init(true);
            ArtifactCameraLogic.SetDel(OnMoveStart, OnMoveEnd);
            ArtifactCameraLogic.SetObjActive();
        }
        CurTarget = null;

        SetButtonUnEnable(nClassId - 1);
        SetTitleTrue(nClassId - 1);
        // The second argument is true while a changed artifact id is pending, the same condition
        // that leads Start to ShowActiveEffect.
        ArtifactCameraLogic.Init(nClassId, ActiveId > 0);
    }

    //设置按钮状态
    private void SetButtonUnEnable(int nIndex)
    {
        // For each tab i (class i + 1): the current tab is disabled and shows its Height child,
        // the others are enabled and show Normal; NoOpen appears and Height is suppressed when
        // that class's function flag is off. Classes without a flag check count as open. Missing
        // children are skipped.
        for (int i = 0; i < BtnList.Length; i++)
        {
            m_isOpenCurBtn = true;
            int classType = i + 1;
            if (classType == (int)EArtifactClass.ShenBing)
            {
                //检查圣兵功能开关
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.LianHunShop))
                {
                    m_isOpenCurBtn = false;
                }
            }
            else if (classType == (int)EArtifactClass.MoShu)
            {
                //检查魔树功能开关
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.ArtifactMoShu))
                {
                    m_isOpenCurBtn = false;
                }
            }
            else if (classType == (int)EArtifactClass.ZhaoMo)
            {
                //检查绝学功能开关
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.ArtifactZhaoMo))
                {
                    m_isOpenCurBtn = false;
                }
            }
            // With nIndex 1, only the second button is disabled and highlighted; the others stay
            // enabled.
            bool bCur = nIndex != i;
            BtnList[i].isEnabled = bCur;
            Transform transChild = BtnList[i].transform.Find("Normal");
            if (transChild != null)
            {
                transChild.gameObject.SetActive(bCur);
            }

            transChild = BtnList[i].transform.Find("NoOpen");
            if (transChild != null)
            {
                transChild.gameObject.SetActive(!m_isOpenCurBtn);
            }

            transChild = BtnList[i].transform.Find("Height");
            if (transChild != null)
            {
                if (m_isOpenCurBtn)
                {
                    transChild.gameObject.SetActive(!bCur);
                }
                else
                {
                    transChild.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Only the title at nIndex is shown; an index outside 0 to 4 hides them all.
    /// </summary>
    private void SetTitleTrue(int nIndex)
    {
        for (int i = 0; i < TitleList.Length; i++)
        {
            TitleList[i].SetActive(i == nIndex);
        }
    }

    //跳转到界面
    private void SetPanel(int nId)
    {
        // Handles Event_IntegralItemBtnClick; an unknown id leaves CurClassId and CacheId as they
        // were, and a positive CacheId opens the unit panel for it.
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (data != null)
        {
            CurClassId = data.Class;
            CacheId = nId;
        }
        if (CurClassId == (int)EArtifactClass.ShenBing)
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.LianHunShop))
            {
                m_buyShenBingBoxGo.SetActive(true);
            }
        }
        else
        {
            m_buyShenBingBoxGo.SetActive(false);
        }
        InitPanel();
        if (CacheId > 0)
        {
            OnSwitchUnit(CacheId);
        }
    }
    //直接跳转到强化界面
    private void SetLevelUpPanel(int nId)
    {
        // Ignored during a reveal. Opens the unit panel for the id, and for ShenQi artifacts the
        // player owns, switches it to the level-up tab.
        if (IsActveArtifact) return;

        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (data != null)
        {
            CurClassId = data.Class;
            CacheId = nId;
        }
        InitPanel();
        if (CacheId > 0)
        {
            OnSwitchUnit(CacheId);
            if (data != null && data.Class == (int)EArtifactClass.ShenQi)
            {
                //切换到强化界面
                var unitData = ArtifactData.GetArtifactUnitById(CacheId);
                if (unitData != null)
                {
                    UnitLogic.OnLevelUpTabBtnClick();
                }
            }
        }
    }

    //阶梯神兵页面
    private void ResetLadderItem(Transform trans, CombatShow m_CombatShow, int nId)
    {
        // Shows children by name: Select when the artifact is owned, with Arrow when it is
        // selected; Begin when it is the ladder start; End when it is not owned and not the start;
        // CombatRoot always hidden.
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        WELTATROArtifactUnit unit = ArtifactData.GetArtifactUnitById(nId);
        int beginId = ArtifactData.GetLadderBeginArtifactId();

        Transform trans1 = trans.Find("Select");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(unit != null);
            if (unit != null)
            {
                Transform arrow = trans1.Find("Arrow");
                if (arrow != null)
                {
                    arrow.gameObject.SetActive(ArtifactData.IsSelectArtifact(nId));
                }
            }
        }

        trans1 = trans.Find("CombatRoot");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(false);
        }

        trans1 = trans.Find("Begin");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(beginId == nId);
        }

        trans1 = trans.Find("End");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(unit == null && beginId != nId);
        }
    }

    //切换神兵单位
    private void OnSwitchUnit(int nId)
    {
        // Opening goes through OnArtifactUnitBtnClick, so it is still blocked while CanNotClick is
        // true.
        CurSelectId = nId;
        OnArtifactUnitBtnClick();
    }

    //点击无法进行
    private bool CanNotClick()
    {
        //玩家神兵发生变化播放动画的时候不能点击
        //神兵标题面板信息滚动的时候不能点击
        return (isClicked || IsActveArtifact);
    }

    /// <summary>
    /// Loads the changed artifact's class, then either plays the timed reveal or, when no reveal is
    /// wanted, jumps straight to it.
    /// </summary>
    private void ShowActiveEffect()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(ActiveId);
        if (data == null)
        {
            return;
        }
        CurClassId = data.Class;
        InitPanel();
        if (IsActveArtifact)
        {
            AddAndProcessCoroutine(ShowActive());
        }
        else
        {
            ArtifactCameraLogic.QuickMoveTo(ActiveId);
        }
    }

    /// <summary>
    /// Runs for 3.8 seconds: at 0 the fade starts and the model hides while the camera moves; at 1
    /// s the model appears; at 1.8 s the effect and sound play; at 2.8 s the gray is removed; at
    /// 3.8 s ActiveEnd runs.
    /// </summary>
    private IEnumerator ShowActive()
    {
        m_buyShenBingBoxGo.SetActive(false);
        AlphaStart.PlayForward();
        AlphaStart.ResetToBeginning();
        ArtifactCameraLogic.SetModelDisappear(ActiveId, true);
        ArtifactCameraLogic.ActiveMoveTo(ActiveId);
        yield return new WaitForSeconds(1f);
        ArtifactCameraLogic.SetModelActive(ActiveId);
        yield return new WaitForSeconds(0.8f);
        if (ActiveEffect != null)
        {
            ActiveEffect.SetActive(true);
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22020, 1.0f);
        yield return new WaitForSeconds(1f);
        ArtifactCameraLogic.SetGray(false);
        yield return new WaitForSeconds(1f);
        ActiveEnd();
    }

    /// <summary>
    /// Clears the reveal state so clicks resume and the reveal is not replayed, then restores buy
    /// box visibility for the current class.
    /// </summary>
    private void ActiveEnd()
    {
        ActiveEffect.SetActive(false);
        AlphaStart.PlayReverse();
        AlphaStart.ResetToBeginning();
        ArtifactCameraLogic.SetModelDisappear(ActiveId, false);
        IsActveArtifact = false;
        ActiveId = -1;
        ArtifactData.ShowArtifactId = -1;

        if (CurClassId == (int)EArtifactClass.ShenBing)
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.LianHunShop))
            {
                m_buyShenBingBoxGo.SetActive(true);
            }
        }
        else
        {
            m_buyShenBingBoxGo.SetActive(false);
        }

    }

    /// <summary>
    /// Tab i shows the red point for class i + 1.
    /// </summary>
    private void UpdateBtnRedPoint()
    {
        for (int i = 0; i < BtnRedPoint.Length; i++)
        {
            BtnRedPoint[i].SetActive(ArtifactData.CanClassShowRedPoint(i + 1));
        }
    }

    /// <summary>
    /// Static open callback; bSucc is not read and param[0] must be a boxed int or the cast throws.
    /// The id reaches the live screen's SetPanel through the event.
    /// </summary>
    public static void OnOpenUI(bool bSucc, object[] param)
    {
        int nId = (int)param[0];
        //由别的地方发起的
        CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, nId);
    }

    /// <summary>
    /// Same pattern as OnOpenUI, reaching SetLevelUpPanel through Event_ShowArtifactLevelUpPanel.
    /// </summary>
    public static void ShowLevelUpPanel(bool bSucc, object[] param)
    {
        int nId = (int)param[0];
        CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactLevelUpPanel, nId);
    }

    //开始显示新获得神兵信息
    private void GetNewShenbingEffect()
    {
        // Setting the flag first makes ShowActiveEffect play the animated reveal rather than a
        // quick move.
        IsActveArtifact = true;
        ShowActiveEffect();
    }

    //改变UI，显示关闭按钮还是返回按钮
    private void ShowCloseBtn(bool bShow)
    {
        // Exactly one of the two is visible: the close button on the main panel, the back button
        // on the unit panel.
        CloseBtn.gameObject.SetActive(bShow);
        CloseUnitBtn.gameObject.SetActive(!bShow);
    }


    /// <summary>
    /// Starts at -1 so Update's first bucket comparison can trigger a refresh.
    /// </summary>
    private long lThisOldTime = -1;
    /// <summary>
    /// Set by UpdateShenBingBoxTime from the purchase limit check.
    /// </summary>
    private bool m_canShowShenBingBuyPanel = true;
    /// <summary>
    /// Row id looked up in Tab_RMB for the box purchase limit.
    /// </summary>
    int m_BuyGiftBoxRMBID = 1800;

    /// <summary>
    /// Returns silently while Utils.IsInOtherWorld is true; otherwise opens the gift UI if the
    /// limit allows, or shows a tip.
    /// </summary>
    void OnClickBuyShenBingBox()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (Utils.IsInOtherWorld()) return;
        if (m_canShowShenBingBuyPanel)
        {
            UIManager.ShowUI((int)EUIID.UI_ShenBingBoxGift);
        }
        else
        {
            MessageTipManager.ShowTips(2002343);
        }
    }

    /// <summary>
    /// Does nothing when the row is missing. When buying is not allowed it shows a countdown to the
    /// next day; otherwise it shows the count against the maximum.
    /// </summary>
    void UpdateShenBingBoxTime()
    {
        Tab_RMB tabRmb = DataInstance<Tab_RMB>.Instance.GetDataById(m_BuyGiftBoxRMBID);
        if (tabRmb == null)
            return;

        int MaxNum = -1;
        int NowNum = -1;
        if (!CanBuyItemByRefresh(tabRmb, out MaxNum, out NowNum))
        {
            m_canShowShenBingBuyPanel = false;
            UIChecker.SetActive(m_shenBingBoxTiemLimit.gameObject, true);
            UIChecker.SetActive(m_shenBingBoxLimitDesc.gameObject, false);

            var nCurTime = ServerTimeHelper.GetCurDateTime();
            TimeSpan tSpan = nCurTime - nCurTime;
            // Span until the next midnight as computed by GetNextDayDate.
            tSpan = GetNextDayDate() - nCurTime;
            SetTimeByLabel(m_shenBingBoxTiemLimit.GetComponent<UILabel>(), tSpan);
        }
        else
        {
            m_canShowShenBingBuyPanel = true;
            UIChecker.SetActive(m_shenBingBoxTiemLimit.gameObject, false);
            UIChecker.SetActive(m_shenBingBoxLimitDesc.gameObject, true);

            string StateColor = "";
            // One colour tag while NowNum is below MaxNum and another once it reaches MaxNum.
            if (NowNum < MaxNum)
                StateColor = "[34BA45]";
            else
                StateColor = "[F93F4C]";

            m_shenBingBoxLimitDesc.text = StrDictionary.GetClientDictionaryString(2002342, StateColor + NowNum.ToString(), MaxNum);
        }
    }

    /// <summary>
    /// Strips minutes, hours and seconds, but not milliseconds, then adds one day: 14:25:30.400
    /// becomes next day 00:00:00.400.
    /// </summary>
    DateTime GetNextDayDate()
    {
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        dateTime = dateTime.AddMinutes(-dateTime.Minute);
        dateTime = dateTime.AddHours(-dateTime.Hour);
        dateTime = dateTime.AddSeconds(-dateTime.Second);
        return dateTime.AddDays(1);
    }

    /// <summary>
    /// A span of a day or more shows the day text; anything shorter shows hh:mm:ss, for example 3 h
    /// 5 min 9 s as 03:05:09. At exactly midnight the span from GetNextDayDate is a full day.
    /// </summary>
    void SetTimeByLabel(UILabel vLabel, TimeSpan vTimeSpan)
    {
        if (vTimeSpan.Days >= 1)
        {
            vLabel.text = StrDictionary.GetClientDictionaryString(64004, vTimeSpan.Days);
            return;
        }
        // The builder is taken from a pool and returned after ToString, so it must not be used
        // after Recycle.
        StringBuilder strBuilder = MyStrBuilder.Get();
        strBuilder.Append(vTimeSpan.Hours.ToString("00"));
        strBuilder.Append(":");
        strBuilder.Append(vTimeSpan.Minutes.ToString("00"));
        strBuilder.Append(":");
        strBuilder.Append(vTimeSpan.Seconds.ToString("00"));
        string result = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        vLabel.text = result;
    }
    /// <summary>
    /// A negative MDId returns false with both counts 0. Otherwise the mission value divided by
    /// 1000 goes to CheckRefreshTime, and the value divided by 100 is compared with the result; on
    /// a match the last two digits are the count bought, for example 56 from 123456.
    /// </summary>
    bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum)
    {
        int dateStamp = -1;
        int DailyFreshTimeStamp = -1;
        MaxNum = 0;
        NowNum = 0;

        if ((int)vCurRMB.MDId < 0)
            return false;

        MaxNum = vCurRMB.LimitValue;

        dateStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);

        DailyFreshTimeStamp = TimeCheckHelp.CheckRefreshTime(dateStamp / 1000, ERefreshType.Daily);

        // When the stamps differ, NowNum stays 0 and buying is allowed.
        if (dateStamp / 100 == DailyFreshTimeStamp)
        {
            NowNum = dateStamp % 100;
            // With LimitValue 3, a matching value ending in 03 gives NowNum 3 and returns false.
            if ((dateStamp % 100) >= vCurRMB.LimitValue)
            {
                return false;
            }
        }
        return true;
    }

}
