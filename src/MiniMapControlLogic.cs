/*
 * Swaps the screen corner between a mini map and an activity rank panel, and runs the rotating
 * menu button beside them. Awake resolves child objects, picks the first layout from the current
 * scene's class row, then registers event handlers. Each Show* handler sets four flags
 * (IsShowCopyScenePanel, IsHideMiniMap, IsNormalState, IsGuildBattle), which SetState, SetMiniMap
 * and ChangeMiniMapPanel read later to choose which TweenPosition to play forwards or backwards.
 * m_bIsOpen tracks whether the menu rotation and MiniMapTweenRight sit in their forward pose.
 * Every frame, CheckToClose watches clicks or touches and calls MenuBtnOnClick when an open menu
 * is tapped away from tagged objects.
 */
using Garrevex;
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 右下角菜单按钮
/// </summary>
public class MiniMapControlLogic : ComponentBase
{
    private GameObject MiniMapPanel;  //<小地图UI
    private CopySceneRankUILogic CopyScenePanel;  //<活动相关UI
    private GameObject CountDownPanel;  //<活动倒计时
    private GameObject ChangeBtnOpen;  //<切换按钮
    private GameObject ChangeBtnClose;  //<切换按钮
    private GameObject ArtifactEffectPrefab;  //<影光对应的层级特效
    private Transform ArtifactEffectParent;  //<影光对应的层级特效父节点
    private TweenPosition MiniMapTweenTop;  //<小地图位置
    private TweenPosition MiniMapTweenRight;  //<小地图位置
    private TweenPosition CopySceneTweenTop;  //<活动相关UI位置
    private TweenPosition CopySceneTweenRight;  //<活动相关UI位置
    private TweenRotation m_MenuTweenRotation;  //<右菜单按钮的旋转动作
    private GameObject MapBtn;  //<右菜单按钮
    /// <summary>
    /// True after any activity view is shown except the guild dinner view; ChangeMiniMapPanel uses
    /// it to choose between toggling through SetState and hiding the map through SetMiniMap.
    /// </summary>
    private bool IsShowCopyScenePanel = false;  //<UI按钮显示活动相关UI
    /// <summary>
    /// When true, the normal layout is the activity panel; SetState shows the opposite of this
    /// layout while IsNormalState is false.
    /// </summary>
    private bool IsHideMiniMap = false;   //UI按钮隐藏小地图
    private GameObject ArtifactEffect;
    private Vector3 artifactEffectPosition = Vector3.zero;

    /// <summary>
    /// False only while the user has toggled to the alternate panel; every Show* method and
    /// SetMiniMap(false) put it back to true.
    /// </summary>
    private bool IsNormalState = true;   //UI切换按钮状态
    /// <summary>
    /// While true, ShowCountDown ignores hide requests; ShowGuildBattle and ShowBossScenePanel set
    /// it.
    /// </summary>
    private bool IsGuildBattle = false;
    private bool m_bIsSpecial = true;   //是否是特殊切换按钮，特殊按钮是不能主动点击
    private GameObject m_ChangeLineBtn = null;
    private GameObject m_RedPoint;

    public override void Awake()
    {
        // InitAttr must run first, because the Show* call below plays tweens and sets panels that
        // InitAttr looks up.
        InitAttr();

        m_PhysicHelper = GameManager.gameManager.PhysicHelper;

        // World boss scenes and class types 3 and 9 open with the boss layout; every other type,
        // and a scene id with no table row, opens with the mini map.
        int sceneId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Tab_SceneClass sceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneId);
        if (null != sceneClassData)
        {
            if (Utils.IsInWorldBossScene(sceneId) || sceneClassData.Type == 3 || sceneClassData.Type == 9)        //<全球场景
            {
                ShowBossScenePanel();
            }
            else
            {
                ShowMiniMapPanel();
            }
        }
        else
        {
            ShowMiniMapPanel();
        }

        // Awake calls OnEnable and Start directly, so handlers are registered and the red point is
        // checked as soon as the layout is chosen.
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void InitAttr()
    {
        // transform.Find returns null for a missing path, and reading .gameObject then throws, so
        // these child paths must exist in the prefab.
        MiniMapPanel = transform.Find("MiniMapPanel").gameObject;

        CountDownPanel =
            transform.Find("CopySceneRankUI/TopRight/Top/CopySceneRank/CopySceneCountDown").gameObject;

        ChangeBtnOpen = transform.Find("ChangePanel/OpenBtn").gameObject;
        ChangeBtnClose = transform.Find("ChangePanel/CloseBtn").gameObject;

        m_RedPoint = transform.Find("MenuBtn/RedPoint").gameObject;

        // The attribute list is read by position: 0 rank panel, 1 effect prefab, 2 effect parent,
        // 3 to 6 the four position tweens, 7 the menu rotation, 8 the mini map, 9 the change line
        // button; reordering the list breaks this mapping.
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        CopyScenePanel = CheckAndAddComp<CopySceneRankUILogic>(lstGameObj[0]);
        ArtifactEffectPrefab = lstGameObj[1];
        ArtifactEffectParent = lstGameObj[2].transform;
        artifactEffectPosition = ArtifactEffectParent.transform.localPosition;

        MiniMapTweenTop = lstGameObj[3].GetComponent<TweenPosition>();
        MiniMapTweenRight = lstGameObj[4].GetComponent<TweenPosition>();
        CopySceneTweenTop = lstGameObj[5].GetComponent<TweenPosition>();
        CopySceneTweenRight = lstGameObj[6].GetComponent<TweenPosition>();

        m_MenuTweenRotation = lstGameObj[7].GetComponent<TweenRotation>();

        m_ChangeLineBtn = lstGameObj[9];

        // Buttons 0 and 1 both toggle through OnChangeBtnClick; button 2 is the menu button and
        // gets a 0.05 ClickTime.
        List<UIButton> lstUIBtn = attrList.m_lstUIButton;
        BtnAddClick(lstUIBtn[0], OnChangeBtnClick);
        BtnAddClick(lstUIBtn[1], OnChangeBtnClick);

        lstUIBtn[2].ClickTime = 0.05f;
        BtnAddClick(lstUIBtn[2], MenuBtnOnClick);

        CheckAndAddComp<MiniMapLogic>(lstGameObj[8]);
    }

    /// <summary>
    /// Appends a new delegate on every call, so wiring the same button twice runs the callback
    /// twice.
    /// </summary>
    private void BtnAddClick(UIButton btn, EventDelegate.Callback call)
    {
        btn.onClick.Add(new EventDelegate(call));
    }

    /// <summary>
    /// Each registration here is mirrored in OnDisable with the same event type and generic
    /// argument; a handler added here without a matching removal would stay attached. Both the copy
    /// scene finish event and the auto exit event route to OnCopySceneEnd.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMiniMapPanel, ShowMiniMapPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChangeMinMapPanel, ChangeMiniMapPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenCSRankUI, ShowNormalCopyScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGBRankUI, ShowGuildBattle);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMarrySceneUI, ShowMarryScenePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMiniMapBossScene, ShowBossScenePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildDefenceUI, ShowGuildDefence);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildGasRefiningUI, ShowGuildGasRefining);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildDinnerUI, ShowGuildDinner);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CsCountDownControl, ShowCountDown); //<活动倒计时
        CEventManager.Instance.RegisterEvent(EEventType.Event_CsCountDownOpen, OpenCountDown);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowArtifactUIEffect, SetArtifactEffectActive);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CopySceneFinish, OnCopySceneEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnAutoExitShow, OnCopySceneEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_Update_Common_FunctionOpen, Update_Common_FunctionOpen);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, ShowTotalRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseBottomRightMenuByFly);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, CloseBottomRightMenuByWorldBoss);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetMenuOpenState, SetMenuOpenState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowQianFaSceneUI, ShowQianFaMoKuPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMiniMapPanel, ShowMiniMapPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChangeMinMapPanel, ChangeMiniMapPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenCSRankUI, ShowNormalCopyScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGBRankUI, ShowGuildBattle);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMarrySceneUI, ShowMarryScenePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMiniMapBossScene, ShowBossScenePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildDefenceUI, ShowGuildDefence);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildGasRefiningUI, ShowGuildGasRefining);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildDinnerUI, ShowGuildDinner);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CsCountDownControl, ShowCountDown); //<活动倒计时
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CsCountDownOpen, OpenCountDown);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowArtifactUIEffect, SetArtifactEffectActive);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CopySceneFinish, OnCopySceneEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnAutoExitShow, OnCopySceneEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_Update_Common_FunctionOpen, Update_Common_FunctionOpen);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, ShowTotalRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseBottomRightMenuByFly);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, CloseBottomRightMenuByWorldBoss);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetMenuOpenState, SetMenuOpenState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowQianFaSceneUI, ShowQianFaMoKuPanel);
    }
    /// <summary>
    /// Calling OnDisable here removes the handlers even when the object is destroyed without being
    /// disabled first.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 设置菜单展开状态
    /// </summary>
    /// <param name="bState"></param>
    private void SetMenuOpenState(bool bState)
    {
        // Only the flag changes and no tween plays; SetState, OpenCopyScene and SetMiniMapTween
        // then choose their tween direction from this value.
        m_bIsOpen = bState;
    }

    public void OnChangeBtnClick()
    {
        // Plays sound effect 22003 before toggling between the normal and alternate panels.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetState();
    }

    public void OnChangeEnd()
    {
        // The second argument is true only when the map is shown and no activity panel is up,
        // which mirrors the map layout set by ShowMiniMapPanel.
        SetChangeBtn(IsNormalState, !IsHideMiniMap && !IsShowCopyScenePanel);
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, true); 
    }

    private void OnCopySceneEnd()
    {
        // Only acts in the alternate state. It toggles back to normal unless the copy scene row is
        // missing or its type is 1; for example, type 2 with IsNormalState false runs SetState and
        // restores the normal layout.
        if(!IsNormalState)
        {
            //  编队副本
            Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (null != copySceneData && copySceneData.CopySceneType != 1)
            {
                SetState();
            }
        }
    }

    private void SetChangeBtn(bool bOpen, bool bClose = false)
    {
        m_bIsSpecial = bClose;
    }

    /// <summary>
    /// There are three cases. With an activity panel up and a hide request, it toggles back from
    /// the alternate state; unlike OnCopySceneEnd, a missing copy scene row also toggles. Without
    /// an activity panel, it hides or shows the map directly. With an activity panel up and a show
    /// request, nothing happens.
    /// </summary>
    private void ChangeMiniMapPanel(bool bShowMiniMap)
    {
        if (IsShowCopyScenePanel && !bShowMiniMap)
        {
            if (!IsNormalState)
            {
                //  编队副本
                Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
                if(null != copySceneData)
                {
                    if(copySceneData.CopySceneType != 1)
                    {
                        SetState();
                    }
                }
                else
                {
                    SetState();
                }
            }
        }
        else if (!IsShowCopyScenePanel)
        {
            SetMiniMap(!bShowMiniMap);
        }
    }

    private void SetMiniMap(bool bHide)
    {
        // Hiding opens the activity layout. Showing opens the map and forces IsNormalState back to
        // true, so the menu effect event below can fire only from the hide branch while the user
        // is in the alternate state.
        IsHideMiniMap = bHide;

        if (IsHideMiniMap)
        {
            OpenCopyScene();
            SetChangeBtn(true);
        }
        else
        {
            OpenMiniMap();
            IsNormalState = true;
            SetChangeBtn(true, true);
        }

        if (!IsNormalState)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseAllCSRankPanel);
    }
    
    private void SetState()
    {
        // Flips IsNormalState and shows the opposite of the IsHideMiniMap layout. For example,
        // IsHideMiniMap true and IsNormalState true become false, which opens the map and, if the
        // menu is closed, rotates it open; the next call reverses both.
        if (IsNormalState)
        {
            IsNormalState = false;
            if (IsHideMiniMap)
            {
                OpenMiniMap();
            }
            else
            {
                OpenCopyScene();
            }

            SetChangeBtn(false);

            // The m_bIsOpen check keeps the rotation tween from being replayed in the same
            // direction, and Event_BottomRightBtnOnClick fires only when the menu pose actually
            // changes.
            if(!m_bIsOpen)
            {
                m_bIsOpen = true;
                m_MenuTweenRotation.PlayForward();
                MiniMapTweenRight.PlayForward();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }
        else
        {
            IsNormalState = true;
            if (IsHideMiniMap)
            {
                OpenCopyScene();
            }
            else
            {
                OpenMiniMap();
            }

            SetChangeBtn(true);

            if (m_bIsOpen)
            {
                m_bIsOpen = false;
                m_MenuTweenRotation.PlayReverse();
                MiniMapTweenRight.PlayReverse();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }

        // Both branches end by turning the menu effect off and closing every rank panel.
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseAllCSRankPanel);
    }

    private void OpenMiniMap()
    {
        // Mirrors OpenCopyScene: the map's top tween plays backwards and both activity tweens play
        // forwards, and player data records that the activity UI is not current.
        MiniMapTweenTop.PlayReverse();
        CopySceneTweenTop.PlayForward();
        CopySceneTweenRight.PlayForward();

        GameManager.gameManager.PlayerDataPool.IsCopySceneUI = false;
    }

    private void OpenCopyScene()
    {
        // An open menu is closed before the activity panel comes in, except when the copy scene
        // row is missing or has type 1; in those cases the menu stays open.
        if(m_bIsOpen)
        {
            Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (null != copySceneData && copySceneData.CopySceneType != 1)
            {
                m_bIsOpen = false;
                m_MenuTweenRotation.PlayReverse();
                MiniMapTweenRight.PlayReverse();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }

        MiniMapTweenTop.PlayForward();
        CopySceneTweenTop.PlayReverse();
        CopySceneTweenRight.PlayReverse();

        GameManager.gameManager.PlayerDataPool.IsCopySceneUI = true;
    }

    private void SetMiniMapTween(bool end)
    {
        // With NGUI's UITweener, ResetToBeginning snaps to the start of the direction just chosen.
        // So true lands instantly on the pose that OpenCopyScene animates towards, and false lands
        // on the pose that OpenMiniMap animates towards. Disabling the tween then stops any
        // further animation.
        if (end)
        {
            MiniMapTweenTop.PlayReverse();

            // Unlike OpenCopyScene, this path closes an open menu without checking the copy scene
            // type.
            if(m_bIsOpen)
            {
                m_bIsOpen = false;
                m_MenuTweenRotation.PlayReverse();
                MiniMapTweenRight.PlayReverse();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }
        else
        {
            MiniMapTweenTop.PlayForward();
        }

        MiniMapTweenTop.ResetToBeginning();
        MiniMapTweenTop.enabled = false;
    }

    private void ResetCopySceneTween(bool bHide)
    {
        // true plays both map tweens backwards and false plays them forwards. Both activity tweens
        // are then snapped to their forward start and disabled, which is the pose OpenCopyScene
        // animates back to.
        if (bHide)
        {
            MiniMapTweenTop.PlayReverse();
            MiniMapTweenRight.PlayReverse();
        }
        else
        {
            MiniMapTweenTop.PlayForward();
            MiniMapTweenRight.PlayForward();
        }

        CopySceneTweenTop.PlayForward();
        CopySceneTweenTop.ResetToBeginning();
        CopySceneTweenTop.enabled = false;

        CopySceneTweenRight.PlayForward();
        CopySceneTweenRight.ResetToBeginning();
        CopySceneTweenRight.enabled = false;
    }

    private void ShowMiniMapPanel()
    {
        // Restores the map layout: it snaps the map into place, hides the rank root and countdown,
        // and resets all four flags. This path runs from Awake and from Event_OpenMiniMapPanel.
        SetMiniMapTween(false);
        CopyScenePanel.SetRootObjActive(false);
        if (CountDownPanel.activeSelf)
        {
            CountDownPanel.SetActive(false);
        }
        SetChangeBtn(true, true);
        IsShowCopyScenePanel = false;
        IsHideMiniMap = false;
        IsNormalState = true;
        IsGuildBattle = false;
        GameManager.gameManager.PlayerDataPool.IsCopySceneUI = false;
    }

    private void ShowMarryScenePanel()
    {
        // The event is ignored unless the running scene is 116; in that scene the countdown is
        // also shown.
        if (GameManager.gameManager.RunningScene == 116)
        {
            SetMiniMapTween(true);
            CopyScenePanel.SetRootObjActive(true);
            ResetCopySceneTween(false);
            CopyScenePanel.InitMarryInfo();
            if (!CountDownPanel.activeSelf)
            {
                CountDownPanel.SetActive(true);
            }
            SetChangeBtn(true);
            IsShowCopyScenePanel = true;
            IsHideMiniMap = true;
            IsNormalState = true;
            IsGuildBattle = false;
        }
    }

    private void ShowQianFaMoKuPanel()
    {
        // Only the countdown is shown, and only in running scene 601; panels and flags are left
        // unchanged.
        if (GameManager.gameManager.RunningScene == 601)
        {
            if (!CountDownPanel.activeSelf)
            {
                CountDownPanel.SetActive(true);
            }
        }
    }

    private void ShowNormalCopyScene(int nCopySceneId)
    {
        // Shared Show* pattern: snap the map away, activate the rank root, snap the activity
        // tweens, load one view, and set the flags so that the normal layout is the activity
        // panel. This variant leaves the countdown as it is.
        SetMiniMapTween(true);
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);
        CopyScenePanel.InitCSRankUI(nCopySceneId);
        SetChangeBtn(true);
        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    private void ShowGuildBattle()
    {
        SetMiniMapTween(true);
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);
        CopyScenePanel.InitGBRankUI();
        if (CountDownPanel.activeSelf)
        {
            CountDownPanel.SetActive(false);
        }
        SetChangeBtn(true);
        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        // Setting IsGuildBattle makes ShowCountDown ignore hide requests while this view is up.
        IsGuildBattle = true;
    }

    private void ShowBossScenePanel()
    {
        SetMiniMapTween(true);
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);
        CopyScenePanel.InitBossScenePanel();

        // The countdown is shown only when Utils reports a ZhanJiaCS scene class; otherwise it is
        // hidden.
        if (Utils.IsInZhanJiaCS(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            if (!CountDownPanel.activeSelf)
            {
                CountDownPanel.SetActive(true);
            }
        }
        else
        {
            if (CountDownPanel.activeSelf)
            {
                CountDownPanel.SetActive(false);
            }
        }

        SetChangeBtn(true);
        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = true;

        // In scene class 100, while activity 31 is running, the boss view is replaced straight
        // away by the guild gas refining view, which also clears IsGuildBattle.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100 && ActivityUtils.IsActivityTime(31))
        {
            ShowGuildGasRefining();
        }
    }

    private void ShowGuildDefence()
    {
        SetMiniMapTween(true);
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);
        CopyScenePanel.InitGuildDefenceUI();
        SetChangeBtn(true);
        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    private void ShowGuildGasRefining()
    {
        SetMiniMapTween(true);
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);
        CopyScenePanel.InitGuildRefineForceUI();
        SetChangeBtn(true);
        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    private void ShowGuildDinner()
    {
        // Unlike the other views, this one skips SetMiniMapTween and plays the map tweens
        // backwards, while the rank root stays active. The flags record the map layout, so
        // ChangeMiniMapPanel treats this state like the plain map.
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(true);
        CopyScenePanel.InitGuildDinnerUI();
        if(CountDownPanel.activeSelf)
        {
            CountDownPanel.SetActive(false);
        }
        SetChangeBtn(true);
        IsShowCopyScenePanel = false;
        IsHideMiniMap = false;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    private void OpenCountDown()
    {
        // Shows the countdown whatever the current view or IsGuildBattle is.
        if(!CountDownPanel.activeSelf )
        {
            CountDownPanel.SetActive(true);
        }
    }

    private void ShowCountDown(bool bShow)
    {
        // Only hide requests have any effect. For example, false while the countdown is active and
        // no guild battle view is up hides it; true never changes anything.
        if (!IsGuildBattle && !bShow && CountDownPanel.activeSelf != bShow)
        {
            CountDownPanel.SetActive(bShow);
        }
    }

    private void SetArtifactEffectActive(bool bActive)
    {
        // The effect is instantiated once under its parent, and every renderer in it is moved to
        // sorting layer "TYPE_BASE". Later calls reuse that instance, and a false before the first
        // creation does nothing.
        if(bActive)
        {
            if (null == ArtifactEffect)
            {
                ArtifactEffect = GameObject.Instantiate(ArtifactEffectPrefab, ArtifactEffectParent);
                Renderer[] rendereres = ArtifactEffect.GetComponentsInChildren<Renderer>();
                foreach (Renderer render in rendereres)
                {
                    render.sortingLayerName = "TYPE_BASE";
                }
            }

            if (!ArtifactEffect.activeSelf)
            {
                ArtifactEffect.SetActive(true);
            }
        }
        else if(null != ArtifactEffect)
        {
            if (ArtifactEffect.activeSelf)
            {
                ArtifactEffect.SetActive(false);
            }
        }
    }

    void Start()
    {
        // Runs at the end of Awake; the true it passes is discarded, because ShowTotalRedPoint
        // recomputes visibility from the list.
        if (GameManager.gameManager.UpAndRedPointManager.OtherRedPointList.Count > 0)
        {
            ShowTotalRedPoint(true);
        }
    }

    public override void Update()
    {
        // Runs every update, so the outside-tap close check happens each frame.
        CheckToClose();
    }

    private void ShowTotalRedPoint(bool isShow)
    {
        List<int> redpointList = GameManager.gameManager.m_UpAndRedPointManager.m_OtherRedPointList;
        // The argument is overwritten. The point shows when the list is non-empty, unless its only
        // entry is 118: [] hides it, [118] hides it, and [118, 5] shows it.
        isShow = (redpointList.Count > 0 && !(redpointList.Count == 1 && redpointList[0] == 118));
        if(isShow)
        {
            if(!m_RedPoint.activeSelf)
            {
                m_RedPoint.SetActive(true);
            }
        }
        else
        {
            if(m_RedPoint.activeSelf)
            {
                m_RedPoint.SetActive(false);
            }
        }
    }

    private void CloseBottomRightMenuByWorldBoss()
    {
        // Goes through MenuBtnOnClick, which opens UI 860 and does not change m_bIsOpen itself.
        if (m_bIsOpen)
        {
            MenuBtnOnClick();
        }
    }

    private void OnChangeFlyUI()
    {
    }

    private void CloseBottomRightMenuByFly()
    {
        // Forces the closed pose without checking the flag and without firing
        // Event_BottomRightBtnOnClick.
        m_bIsOpen = false;
        m_MenuTweenRotation.PlayReverse();
        MiniMapTweenRight.PlayReverse();
    }

    /// <summary>
    /// 右下角菜单按钮点击
    /// </summary>
    public void MenuBtnOnClick()
    {
        // Only opens UI 860; m_bIsOpen and the menu tweens are not touched here.
        UIManager.ShowUI(860);
    }

    /// <summary>
    /// Cached in Awake, although CheckToClose reads the helper from GameManager directly.
    /// </summary>
    private PhysicHelper m_PhysicHelper;
    /// <summary>
    /// True while the menu rotation and MiniMapTweenRight sit in their forward pose; each path that
    /// plays those tweens checks or sets it so that a direction is not replayed.
    /// </summary>
    private bool m_bIsOpen;

    private void Update_Common_FunctionOpen()
    {
    }

    public void CheckToClose()
    {

        // Editor and standalone builds use the mouse: a left press this frame is raycast, and any
        // hit tagged FunctionMenu or Guide keeps the menu open. Otherwise an open menu closes, but
        // only when no sub UI is showing.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (GameManager.gameManager.PhysicHelper.GetMouseButtonDown(0))
            {
                bool isClose = true;
                hitList = GameManager.gameManager.PhysicHelper.RaycastAll(Input.mousePosition);

                for (int i = 0; i < hitList.Length; i++)
                {
                    if (hitList[i].collider.gameObject.tag.Equals("FunctionMenu")
                        || hitList[i].collider.gameObject.tag.Equals("Guide"))
                    {
                        isClose = false;
                        break;
                    }
                }

                if (isClose && m_bIsOpen && UIManager.Instance().SubUICount() == 0)
                {
                    MenuBtnOnClick();
                }
            }
        }
        else
        {
            // A touch in the Moved, Ended or Stationary phase cancels the close for this frame, so
            // only newly begun or cancelled touches can close the menu. Touches are checked in
            // order, phase first and then raycast. For example, one begun touch that hits nothing,
            // with the menu open and no sub UI, closes it.
            touches = GameManager.gameManager.PhysicHelper.GetTouchs();
            if (touches.Length > 0)
            {
                bool isClose = true;

                for (int i = 0; i < touches.Length; i++)
                {
                    if (touches[i].phase == TouchPhase.Moved
                        || touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Stationary)
                    {
                        isClose = false;
                        break;
                    }

                    hitList2 = GameManager.gameManager.PhysicHelper.RaycastAll(touches[i].position);
                    for (int j = 0; j < hitList2.Length; j++)
                    {
                        if (hitList2[j].collider.gameObject.tag.Equals("FunctionMenu")
                            || hitList2[j].collider.gameObject.tag.Equals("Guide"))
                        {
                            isClose = false;
                            break;
                        }
                    }
                    if (isClose == false)
                    {
                        break;
                    }
                }

                if (isClose && m_bIsOpen && UIManager.Instance().SubUICount() == 0)
                {
                    MenuBtnOnClick();
                }
            }
        }
    }


    /// <summary>
    /// Per-frame buffers that are overwritten on each check and hold the last results between
    /// frames.
    /// </summary>
    private Touch[] touches;
    private RaycastHit[] hitList;
    private RaycastHit[] hitList2;
}
