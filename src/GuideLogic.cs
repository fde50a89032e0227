/*
 * Runs the tutorial-guide overlay. When an Event_SetGuide event arrives, InitGuide stores the step
 * row, finds the target control under the given parent object with one of several finder methods,
 * and anchors four mask sprites around that control's BoxCollider. Each frame Update, and the
 * LateUpdate it calls itself, watch the mask-center widget. They size the highlight icons and
 * arrow, cut a hole in the background texture through its ClipRange0 material vector (optionally
 * shrinking it in over time), and show the dialog and voice about 0.1 seconds later. Clicks come
 * in through UICamera.onClickAfter and either advance the step via GuideManager.NextGuide, arm the
 * two-click skip button, or end the guide; a target not yet on screen is retried every half second
 * when the row allows it.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
#endregion

/// <summary>
/// 引导
/// </summary>
public class GuideLogic : ComponentBase
{
    #region TY

    /// <summary>
    /// When true, a missing target makes GenerateCloneBox clear m_bInit so Update keeps retrying;
    /// when false the guide is disposed at once. InitGuide copies it from the row's NeedRetry.
    /// </summary>
    private bool m_bNeedRetry = true;
    private UIAnchor m_Anchor;

    private GameObject m_BgSprite;

    private GameObject m_BgInfo;

    private GameObject m_Dialog;
    private GameObject m_DialogBg;
    private UILabel m_Label;
    private GameObject m_DialogRoot;


    private GameObject m_Node;


    private GameObject m_SkipGameObj;

    /// <summary>
    /// Seconds since the skip button appeared; -1 means the timer is off. Update hides the button
    /// and resets m_nSkipCount once it passes 3.
    /// </summary>
    private float m_fSkipDelay = -1;

    private GameObject m_MaskLeft;
    private GameObject m_MaskRight;
    private GameObject m_MaskTop;
    private GameObject m_MaskBottom;
    private GameObject m_MaskCenter;
    private GameObject m_MaskGroup;
    private GameObject m_Effect;
    private TweenScale m_SelectIconTween;
    private UISprite m_SelectIcon;
    private UISprite m_SelectIcon2;
    private GameObject m_SelectArrow;

    /// <summary>
    /// Arrow objects from attribute slots 0 to 3; ShowArrow hides them all before picking one by
    /// index.
    /// </summary>
    private List<GameObject> m_ArrowList = new List<GameObject>();

    /// <summary>
    /// Current step row; null means no step, which OnGuideInput and OnSkipSecondClick check before
    /// using it.
    /// </summary>
    private Tab_GuideBase m_GuideBase;

    private Tab_GuideType m_GuideType;

    private GameObject m_Arrow;
    /// <summary>
    /// Step lifetime in milliseconds from the row's LiveTime; -1 turns the timeout in Update off.
    /// </summary>
    private int m_nLiveTime;

    /// <summary>
    /// Seconds counted toward m_nLiveTime. InitGuide starts it at -1, so a LiveTime of 2000 ends
    /// the guide after about 3 seconds.
    /// </summary>
    private float m_fLiveDelay;

    /// <summary>
    /// 0 until OnSkipFirstClick shows the skip button, then 1 until the 3-second window closes.
    /// </summary>
    private int m_nSkipCount;

    /// <summary>
    /// Copy of the row's UIType; value 2 lets a joystick drag advance the step, after which Update
    /// sets it to -1 so that happens once.
    /// </summary>
    private int m_UIType;

    /// <summary>
    /// Texture whose material clip range cuts the highlight hole; null when BgAlpha is 0 or less,
    /// or after ClearMask, and LateUpdate then does nothing.
    /// </summary>
    private UITexture m_BgTexture;

    /// <summary>
    /// Collider of the located target; the four mask sprites are anchored to its transform.
    /// </summary>
    private BoxCollider m_BoxCollider;

    /// <summary>
    /// Widget on the MaskCenter object; its position and size drive the icons, arrow, clip hole and
    /// dialog placement.
    /// </summary>
    private UIWidget m_MaskCenterSprite;

    private int m_nMissionId;

    /// <summary>
    /// Set while the next step is being requested so OnUIChangeNotify does not end the guide during
    /// that switch; InitGuide clears it.
    /// </summary>
    private bool m_bIsShowNext;

    /// <summary>
    /// True once InitGuide accepts a step; GenerateCloneBox sets it false when the target is
    /// missing and a retry is allowed, which sends Update into its retry branch.
    /// </summary>
    private bool m_bInit;

    /// <summary>
    /// Parent object passed with the step, kept so the retry and SetGuideBeautyVisible can call
    /// InitGuide again with the same arguments.
    /// </summary>
    private GameObject m_Go;
    #endregion

    #region MonoBehaviour

    /// <summary>
    /// awake
    /// </summary>
    public override void Awake()
    {
        // Child lookups run before OnEnable registers the listeners, since every handler uses
        // these references.
        SetAttributes();
        alreadyPlayGuideSound = new List<int>();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void SetAttributes()
    {
        m_BgSprite = transform.Find("Bg").gameObject;

        m_BgInfo = transform.Find("BgInfo").gameObject;

        m_Node = transform.Find("Node").gameObject;

        m_SkipGameObj = transform.Find("AnchorTop/Skip").gameObject;

        m_MaskLeft = transform.Find("MaskGroup/MaskLeft").gameObject;
        m_MaskRight = transform.Find("MaskGroup/MaskRight").gameObject;
        m_MaskTop = transform.Find("MaskGroup/MaskTop").gameObject;
        m_MaskBottom = transform.Find("MaskGroup/MaskBottom").gameObject;
        m_MaskCenter = transform.Find("MaskGroup/MaskCenter").gameObject;
        m_MaskGroup = transform.Find("MaskGroup").gameObject;
        m_Effect = transform.Find("Effect").gameObject;
        m_SelectIcon = transform.Find("MaskGroup/MaskCenter/IconRoot/SelectIcon").GetComponent<UISprite>();
        m_SelectIconTween = m_SelectIcon.transform.GetComponent<TweenScale>();

        m_SelectIcon2 = transform.Find("MaskGroup/MaskCenter/IconRoot/SelectIcon2").GetComponent<UISprite>();

        // Editor-assigned slots: 0 to 3 arrows, 4 the anchor, 5 the select arrow, 6 to 9 the
        // dialog parts, 10 the object shown while the mask tween plays.
        AttributeList plist = GetAttrList();

        m_ArrowList.Add(plist.m_lstGameObj[0]);
        m_ArrowList.Add(plist.m_lstGameObj[1]);
        m_ArrowList.Add(plist.m_lstGameObj[2]);
        m_ArrowList.Add(plist.m_lstGameObj[3]);
        m_Anchor = plist.m_lstGameObj[4].GetComponent<UIAnchor>();
        m_SelectArrow = plist.m_lstGameObj[5];
        m_Dialog = plist.m_lstGameObj[6];
        m_DialogRoot = plist.m_lstGameObj[7];
        m_DialogTween = m_DialogRoot.GetComponent<TweenAlpha>();
        m_DialogBg = plist.m_lstGameObj[8];
        m_DialogBgSp = m_DialogBg.GetComponent<UISprite>();
        m_Label = plist.m_lstGameObj[9].GetComponent<UILabel>();

        m_TempMask = plist.m_lstGameObj[10];

        // Clearing first keeps repeated setup from stacking a second handler; this button gives
        // the confirming skip click.
        plist.m_lstUIButton[0].onClick.Clear();
        plist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkipSecondClick));
    }

    /// <summary>
    /// Clears the delay flags held by GuideManager and the player data pool, then replays InitGuide
    /// with the stored step, so a step that InitGuide held back because DelayShow was set now gets
    /// built.
    /// </summary>
    private void SetGuideBeautyVisible(bool bShow)
    {
        GameManager.gameManager.GuideManager.DelayShow = false;
        GameManager.gameManager.PlayerDataPool.IsOnTowerGuide = false;
        InitGuide(m_GuideType, m_GuideBase, m_nMissionId, m_Go);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_GuideType, Tab_GuideBase, int, GameObject>(EEventType.Event_SetGuide,
            InitGuide);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UIChangeNotify, OnUIChangeNotify);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetGuideBeautyVisible,
            SetGuideBeautyVisible);

        // Installs the click hook as the single global UICamera.onClickAfter handler, replacing
        // any other; OnDisable sets it back to null.
        UICamera.onClickAfter = OnGuideInput;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_GuideType, Tab_GuideBase, int, GameObject>(
            EEventType.Event_SetGuide, InitGuide);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UIChangeNotify, OnUIChangeNotify);

        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetGuideBeautyVisible,
            SetGuideBeautyVisible);

        UICamera.onClickAfter = null;
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Update
    /// </summary>
    public override void Update()
    {
        // Pressing 1 logs the dialog's offset from the mask center, minus the background width in
        // mirrored mode, which gives back the DialogPosX and DialogPosY that ShowDialog added,
        // with z -200.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            if (m_GuideBase.DialogMirror)
            {
                LogModule.DebugLog(m_DialogRoot.transform.localPosition - m_MaskCenterSprite.transform.localPosition
                                   - new Vector3(m_DialogBgSp.width, 0));
            }
            else
            {
                LogModule.DebugLog(m_DialogRoot.transform.localPosition -
                                   m_MaskCenterSprite.transform.localPosition);
            }
        }

        // A held-back step does nothing until SetGuideBeautyVisible runs InitGuide again.
        if (m_DelayShow)
        {
            return;
        }

        // Retry branch: the step has not been built yet, usually because GenerateCloneBox did not
        // find the target.
        if (!m_bInit)
        {
            if (m_bNeedRetry)
            {
                if (m_Go)
                {
                    if (m_Dialog != null)
                    {
                        m_Dialog.SetActive(false);
                    }

                    // After more than half a second of waiting, if the row's UIName is among the
                    // active layers the whole setup is retried; if the layer list exists but lacks
                    // that name the guide is dropped.
                    m_Delay += Time.deltaTime;
                    if (m_Delay > 0.5f)
                    {
                        Dictionary<string, GameObject> activeLayers = UIManager.Instance().GetAcitiveUILayer(true);
                        if (activeLayers != null)
                        {
                            if (activeLayers.ContainsKey(m_GuideBase.UIName))
                            {
                                InitGuide(m_GuideType, m_GuideBase, m_nMissionId, m_Go);
                                m_Delay = 0f;
                                return;
                            }

                            GameManager.gameManager.GuideManager.DisposeCurrentGuide();
                        }
                    }
                }
            }

            return;
        }

        // Once the network layer stops accepting messages the guide ends; this repeats each frame
        // while that holds.
        if (!NetworkSystem.Instance.CanProcessMsg)
        {
            FinishGuide();
        }

        // For guide type 33 all object animations are paused again every 0.2 seconds while the
        // step is up, alongside the movement cancel done in InitGuide.
        if (m_GuideType != null && m_GuideType.Id == 33)
        {
            m_Interval += Time.deltaTime;
            if (m_Interval > 0.2)
            {
                Singleton<ObjManager>.Instance.PauseAllObjAnim(true, true);
                m_Interval = 0;
            }
        }

        // Seconds in m_fLiveDelay are compared against the millisecond limit divided by 1000.
        if (m_nLiveTime != -1)
        {
            m_fLiveDelay += Time.deltaTime;

            if (m_fLiveDelay >= m_nLiveTime / 1000f)
            {
                FinishGuide();
            }
        }

        // Three seconds after the first click on a Guide-tagged object the button hides and the
        // count resets, so a later click arms the skip again.
        if (m_fSkipDelay != -1)
        {
            m_fSkipDelay += Time.deltaTime;

            if (m_fSkipDelay > 3f)
            {
                m_SkipGameObj.SetActive(false);
                m_fSkipDelay = -1;
                m_nSkipCount = 0;
            }
        }

        // Joystick steps advance when the player drags the stick instead of clicking a target.
        if (m_UIType == 2 && JoyStickLogic.Instance().IsOnDragMove)
        {
            m_UIType = -1;
            GameManager.gameManager.GuideManager.NextGuide(m_GuideType, m_GuideBase, m_nMissionId);
        }

        // Mask, icon and dialog layout run after any finish or advance above in the same frame.
        LateUpdate();
    }

    /// <summary>
    /// Called for every UI click. Clicks are dropped while the mask tween runs, while the step is
    /// held back, on the temporary mask, or with no step loaded.
    /// </summary>
    private void OnGuideInput(GameObject go)
    {
        if (m_IsChangeing)
        {
            return;
        }

        if (m_DelayShow)
        {
            return;
        }

        if (go == m_TempMask)
        {
            return;
        }

        if (m_GuideBase == null)
        {
            return;
        }

        // Info steps advance on any click once the mask is cleared.
        if (m_GuideBase.IsInfoGuide)
        {
            ClearMask();
            AddAndProcessCoroutine(StartGuideOnNextFrame());
        }
        else
        {
            // A click on a Guide-tagged object does not advance: the first one shows the skip
            // button when allowed, and each one pulses the highlight icon.
            if (go.tag.Equals("Guide"))
            {
                if (m_nSkipCount == 0)
                {
                    OnSkipFirstClick();
                }

                StartCoroutineManager.inst.StartCoroutine(StatPlayClickTween());
            }
            else
            {
                ClearMask();
                // Row 21 ends the whole guide on this click instead of asking for a next step.
                if (m_GuideBase.Id == 21)
                {
                    GameManager.gameManager.GuideManager.DisposeCurrentGuide();
                }
                else
                {
                    AddAndProcessCoroutine(StartGuideOnNextFrame());
                }
            }
        }
    }

    private IEnumerator StartGuideOnNextFrame()
    {
        // Raised before the yield so UI changes caused by this click during the current frame do
        // not finish the guide; NextGuide runs after the frame is rendered.
        m_bIsShowNext = true;
        yield return new WaitForEndOfFrame();
        GameManager.gameManager.GuideManager.NextGuide(m_GuideType, m_GuideBase, m_nMissionId);
    }

    private void LateUpdate()
    {
        // Needs the mask center, the background texture and a collider or widget; with m_BgTexture
        // null (zero BgAlpha or after ClearMask) nothing below runs.
        if (m_MaskCenter == null || m_BgTexture == null || m_BoxCollider == null && m_MaskCenterSprite == null)
        {
            return;
        }

        // Layout waits until GenerateCloneBox has anchored the masks for this step.
        if (!bStartSetMask)
        {
            return;
        }

        // Layout is redone only when the mask center moves or resizes; ClearMask resets the cache
        // to position zero and size 1, so the first frame after a reset almost always counts as a
        // change.
        if (m_CachedPos != m_MaskCenterSprite.transform.position || m_MaskCenterSprite.width != m_CachedWidth ||
            m_MaskCenterSprite.height != m_CachedHeight)
        {
            bStartShowDialog = true;
            m_CachedPos = m_MaskCenterSprite.transform.position;
            m_CachedWidth = m_MaskCenterSprite.width;
            m_CachedHeight = m_MaskCenterSprite.height;

            // Icons sit at MaskOffX/MaskOffY from the center and grow by the width and height
            // offsets: a 100x40 center with offsets 20 and 10 gives a 120x50 icon and a 115x45
            // inner icon.
            m_SelectIcon.transform.localPosition =
                new Vector3(m_GuideBase.MaskOffX, m_GuideBase.MaskOffY);
            m_SelectIcon2.transform.localPosition = m_SelectIcon.transform.localPosition;

            m_SelectIcon.width = m_MaskCenterSprite.width + m_GuideBase.MaskOffWidth;
            m_SelectIcon.height = m_MaskCenterSprite.height + m_GuideBase.MaskOffHeight;
            m_SelectIcon2.width = m_SelectIcon.width - 5;
            m_SelectIcon2.height = m_SelectIcon.height - 5;

            // Without a mask the highlight shows at once and the dark texture is hidden; with a
            // tweening mask the arrow and icon stay hidden until PlayMaskTween ends.
            if (!m_GuideBase.ShowMask)
            {
                if (m_Arrow)
                {
                    m_Arrow.SetActive(true);
                }

                m_SelectIcon.gameObject.SetActive(true);
                m_BgTexture.gameObject.SetActive(false);
            }
            else
            {
                if (m_Arrow)
                {
                    m_Arrow.SetActive(!m_GuideBase.MaskPlayTween);
                }

                m_SelectIcon.gameObject.SetActive(!m_GuideBase.MaskPlayTween);

                MaskCenterOnChange();
            }

            m_SelectIcon2.gameObject.SetActive(m_SelectIcon.gameObject.activeSelf);

            if (m_Arrow)
            {
                // Snaps the arrow to the mask center in world space, then shifts it by
                // ArrowPosX/ArrowPosY in local space.
                m_Arrow.transform.position = m_MaskCenterSprite.transform.position;
                m_Arrow.transform.localPosition +=
                    new Vector3(m_GuideBase.ArrowPosX, m_GuideBase.ArrowPosY);
            }
        }

        // The dialog follows about 0.1 seconds after a layout change, so it is placed against the
        // moved mask center.
        if (bStartShowDialog)
        {
            TimeDelay += Time.deltaTime;
            if (TimeDelay > 0.1f)
            {
                ShowDialog(m_GuideBase);
                TimeDelay = 0;
                bStartShowDialog = false;
            }
        }

        // The shrinking hole advances one step per frame until PlayMaskTween clears m_IsChangeing.
        if (m_IsChangeing)
        {
            if (m_GuideBase.ShowMask)
            {
                PlayMaskTween();
            }
        }
    }

    public List<int> alreadyPlayGuideSound;

    /// <summary>
    /// Clip values from MaskCenterOnChange: an offset and scale per axis that map texture-local
    /// points into the hole's -1 to 1 box.
    /// </summary>
    private float m_fClipX;
    private float m_fClipY;
    private float m_fClipWidth;
    private float m_fClipHeight;
    private bool m_bNeedRefeshMask;
    private Vector3 m_CachedPos;
    private int m_CachedWidth;
    private int m_CachedHeight;
    /// <summary>
    /// Tween progress, raised by deltaTime divided by the row's MaskChangeTime; ClearMask resets it
    /// to 0.
    /// </summary>
    private float m_MaskChangeTime;
    /// <summary>
    /// True while the hole is shrinking in; clicks are dropped and LateUpdate steps the tween.
    /// </summary>
    private bool m_IsChangeing;
    private UISprite m_DialogBgSp;
    private TweenAlpha m_DialogTween;

    /// <summary>
    /// Shown for the length of the mask tween; OnGuideInput ignores clicks on it.
    /// </summary>
    private GameObject m_TempMask;

    /// <summary>
    /// Entry point for each step, called from the event, from SetGuideBeautyVisible and from the
    /// retry in Update. m_bInit is set first so GenerateCloneBox can clear it, and the old step's
    /// voice is stopped before m_GuideBase is replaced. A null row or an active DelayShow stops
    /// setup early; a missing target with retries allowed stops it right after the search.
    /// </summary>
    private void InitGuide(Tab_GuideType vGuideType, Tab_GuideBase vGuideBase, int nMissionId, GameObject vParentGo)
    {
        m_bInit = true;
        bStartSetMask = false;

        m_bIsShowNext = false;

        m_nMissionId = nMissionId;
        m_Go = vParentGo;

        // Every new step starts with the overlay panel fully opaque.
        gameObject.GetComponent<UIPanel>().alpha = 1;

        m_GuideType = vGuideType;

        if (m_GuideBase != null && m_GuideBase.SoundID != -1)
            GameManager.gameManager.SoundManager.StopSoundEffect(m_GuideBase.SoundID);

        m_GuideBase = vGuideBase;
        if (m_GuideBase == null)
        {
            return;
        }

        m_DelayShow = GameManager.gameManager.GuideManager.DelayShow;
        if (m_DelayShow)
        {
            return;
        }

        m_bNeedRetry = vGuideBase.NeedRetry;
        GenerateCloneBox(vGuideBase, vParentGo);

        if (!m_bInit)
        {
            return;
        }

        if (vGuideType.Id == 33) ///取消玩家移动操作（为了让玩家从传送门进入新手村站立不动）
        {
            Singleton<ObjManager>.Instance.MainPlayer.CancelAllMoveOpt(false, false);
        }

        m_SkipGameObj.SetActive(false);

        m_nLiveTime = vGuideBase.LiveTime;
        m_fLiveDelay = -1;

        // Info steps turn on a near-transparent full background (alpha 0.01), keeping it active
        // without visibly darkening the screen.
        if (m_GuideBase.IsInfoGuide)
        {
            m_BgInfo.SetActive(true);
            m_BgInfo.GetComponent<UISprite>().alpha = 0.01f;
        }
        else
        {
            m_BgInfo.SetActive(false);
        }

        m_MaskGroup.SetActive(true);
        m_BgSprite.SetActive(true);

        m_BgTexture = m_BgSprite.GetComponent<UITexture>();
        // BgAlpha is a percentage, so 60 gives 0.6; at 0 or below the texture reference is
        // dropped, no hole is cut and LateUpdate does no layout for this step.
        m_BgTexture.alpha = m_GuideBase.BgAlpha / 100f;
        if (m_BgTexture.alpha <= 0)
        {
            m_BgTexture = null;
        }

        m_MaskCenterSprite = m_MaskCenter.GetComponent<UIWidget>();

        // Arrow and dialog start hidden; LateUpdate and ShowDialog reveal them once the mask
        // center is laid out.
        m_SelectArrow.SetActive(false);
        m_Dialog.SetActive(false);
        ShowArrow(vGuideBase);

        m_nSkipCount = 0;
        m_fSkipDelay = -1;

        // Trigger guides are marked completed as soon as their step is set up, before the player
        // clicks.
        if (GameManager.gameManager.GuideManager.IsTriggerGuide(vGuideType))
        {
            GameManager.gameManager.GuideManager.SetGuideCompleted(vGuideType.Id);
        }
    }

    /// <summary>
    /// Plays a voice only when the id changes, so repeated ShowDialog calls for the same step do
    /// not restart it.
    /// </summary>
    public int CurrentSoundsId
    {
        // An id of -1 (no voice) stops the previous voice and does not block a later one.
        set
        {
            if (currentSoundsId != value)
            {
                currentSoundsId = value;
                GameManager.gameManager.SoundManager.PlayGuideSound(currentSoundsId);
            }
        }
    }

    private void ShowDialog(Tab_GuideBase vGuideBase)
    {
        // nCount counts calls since ClearMask; only the first plays the voice and the 0.1-second
        // fade-in, later layout changes just move the dialog.
        nCount++;
        if (nCount == 1)
        {
            CurrentSoundsId = vGuideBase.SoundID;

            m_DialogTween.from = 0;
            m_DialogTween.to = 1;
            m_DialogTween.duration = 0.1f;
            m_DialogTween.PlayForward();
            m_DialogTween.ResetToBeginning();
        }

        m_Dialog.SetActive(vGuideBase.IsShowDialog);
        if (vGuideBase.IsShowDialog)
        {
            m_Label.text =
                StrDictionary.GetClientDictionaryString_WithNameSex(vGuideBase.TextID);
            // Mirrored dialogs flip the background horizontally, move the label 110 units left and
            // add the background width to the offset; the Alpha1 log in Update subtracts that
            // width again.
            if (vGuideBase.DialogMirror)
            {
                m_DialogBg.transform.localScale = new Vector3(-1, 1, 1);
                m_Label.transform.localPosition = new Vector3(-110f, 0, 0);
                m_DialogRoot.transform.localPosition = m_MaskCenterSprite.transform.localPosition
                                                       + new Vector3(vGuideBase.DialogPosX + m_DialogBgSp.width,
                                                           vGuideBase.DialogPosY, -200);
            }
            else
            {
                m_DialogBg.transform.localScale = new Vector3(1, 1, 1);
                m_Label.transform.localPosition = Vector3.zero;

                // The dialog sits DialogPosX/DialogPosY from the mask center at z -200.
                m_DialogRoot.transform.localPosition = m_MaskCenterSprite.transform.localPosition +
                                                       new Vector3(vGuideBase.DialogPosX, vGuideBase.DialogPosY,
                                                           -200);
            }
        }
    }

    //------------------------------------------------------------
    private void ShowArrow(Tab_GuideBase vGuideBase)
    {
        // Hides all four list arrows. A row value of -1 means no arrow, and 3 uses m_SelectArrow
        // instead of the fourth list entry.
        if (m_ArrowList != null)
        {
            for (int i = 0; i < m_ArrowList.Count; i++)
            {
                m_ArrowList[i].SetActive(false);
            }
        }

        if (vGuideBase.IsShowArrow == -1)
        {
            m_Arrow = null;

            return;
        }

        if (m_ArrowList != null && vGuideBase.IsShowArrow < m_ArrowList.Count)
        {
            if (vGuideBase.IsShowArrow == 3)
            {
                m_Arrow = m_SelectArrow;
            }
            else
            {
                m_Arrow = m_ArrowList[vGuideBase.IsShowArrow];
            }

            // The chosen arrow stays hidden here; LateUpdate or PlayMaskTween shows it.
            // ArrowRotate is in degrees about the z axis.
            m_Arrow.SetActive(false);
            if (vGuideBase.ArrowMirror)
            {
                m_Arrow.transform.localScale = new Vector3(-1, 1, 1);
            }
            else
            {
                m_Arrow.transform.localScale = new Vector3(1, 1, 1);
            }

            m_Arrow.transform.localRotation = Quaternion.AngleAxis(vGuideBase.ArrowRotate, Vector3.forward);
        }
    }

    //------------------------------------------------------------
    private void GenerateCloneBox(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        GameObject go = null;

        m_UIType = vGuideBase.UIType;
        // Picks a finder from the row's UIType; joystick steps reuse the path finder.
        switch ((GameDefine_Globe.EGuidBtnLogicType)vGuideBase.UIType)
        {
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_PathFind:
                go = FindGameObjectByPath(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_ItemIdFind:
                go = FindGameObjectByItemId(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_JoyStickFind:
                go = FindGameObjectByPath(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_MissionFind:
                go = FindGameObjectByMissionId(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_ActivityIdFind:
                go = FindGameObjectByActiveId(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_ActivityTypeFind:
                go = FindGameObjectByActiveType(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_TopRightMenu:
                go = FindGameObjectByTopRightId(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_NpcSectionItem:
                go = FindGameObjectByScriptId(vGuideBase, vParentGo);
                break;
            case GameDefine_Globe.EGuidBtnLogicType.BtnLogic_RuneItem:
                go = FindGameObjectByRuneChildIndex(vGuideBase, vParentGo);
                break;

        }

        // The target only counts when it is active in the hierarchy; an inactive one takes the
        // not-found path.
        if (go && go.activeInHierarchy)
        {
            m_BoxCollider = GetBoxCollider(vGuideBase, go);
            if (m_BoxCollider != null)
            {
                // Anchoring needs a widget on the target, so one is added and sized from the
                // collider, with Abs turning a size of (-80, 30) into 80x30.
                if (!m_BoxCollider.gameObject.GetComponent<UIWidget>())
                {
                    UIWidget widget = m_BoxCollider.gameObject.AddComponent<UIWidget>();
                    widget.width = (int)Mathf.Abs(m_BoxCollider.size.x);
                    widget.height = (int)Mathf.Abs(m_BoxCollider.size.y);
                }

                // Relative 0 and 1 pick the target's left/bottom and right/top edges: the left
                // mask ends at the target's left edge over its height, the right mask starts at
                // its right edge, the top mask ends at its top and the bottom mask starts at its
                // bottom, leaving the target uncovered.
                m_MaskLeft.GetComponent<UISprite>().rightAnchor.Set(m_BoxCollider.transform, 0, 0);
                m_MaskLeft.GetComponent<UISprite>().topAnchor.Set(m_BoxCollider.transform, 1, 0);
                m_MaskLeft.GetComponent<UISprite>().bottomAnchor.Set(m_BoxCollider.transform, 0, 0);
                m_MaskLeft.GetComponent<UISprite>().ResetAndUpdateAnchors();

                m_MaskRight.GetComponent<UISprite>().leftAnchor.Set(m_BoxCollider.transform, 1, 0);
                m_MaskRight.GetComponent<UISprite>().topAnchor.Set(m_BoxCollider.transform, 1, 0);
                m_MaskRight.GetComponent<UISprite>().bottomAnchor.Set(m_BoxCollider.transform, 0, 0);
                m_MaskRight.GetComponent<UISprite>().ResetAndUpdateAnchors();

                m_MaskTop.GetComponent<UISprite>().bottomAnchor.Set(m_BoxCollider.transform, 1, 0);
                m_MaskTop.GetComponent<UISprite>().ResetAndUpdateAnchors();

                m_MaskBottom.GetComponent<UISprite>().topAnchor.Set(m_BoxCollider.transform, 0, 0);
                m_MaskBottom.GetComponent<UISprite>().ResetAndUpdateAnchors();

                bStartSetMask = true;

                // With ShowClickMask the four masks take clicks themselves, so clicks outside the
                // target land on a mask.
                m_MaskLeft.GetComponent<BoxCollider>().enabled = vGuideBase.ShowClickMask;
                m_MaskRight.GetComponent<BoxCollider>().enabled = vGuideBase.ShowClickMask;
                m_MaskTop.GetComponent<BoxCollider>().enabled = vGuideBase.ShowClickMask;
                m_MaskBottom.GetComponent<BoxCollider>().enabled = vGuideBase.ShowClickMask;
            }
            else
            {
                // A target without a collider completes and drops the guide type so it is not
                // shown again.
                GameManager.gameManager.GuideManager.SetGuideCompleted(m_GuideType.Id);
                GameManager.gameManager.GuideManager.DisposeCurrentGuide();
                LogModule.ErrorLog("Not Find Box Collider,id is" + vGuideBase.Id);
            }
        }
        else
        {
            // With retries allowed only m_bInit is cleared and Update tries again later; otherwise
            // the guide is dropped and the path is logged.
            if (m_bNeedRetry)
            {
                m_bInit = false;
            }
            else
            {
                GameManager.gameManager.GuideManager.DisposeCurrentGuide();
                LogModule.ErrorLog("Not Find Path,id is" + vGuideBase.Id + ",Path is" + vGuideBase.ParamList[0]);
            }

            // For trigger guides whose mission flag (looked up by guide type id) is still unset,
            // the type is queued as waiting, whether the step retries or was dropped.
            if (m_GuideType != null)
            {
                if (GameManager.gameManager.GuideManager.IsTriggerGuide(m_GuideType))
                {
                    if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(
                            (EMissionFlagId)m_GuideType.Id))
                    {
                        GameManager.gameManager.GuideManager.AddWaitGuide(m_GuideType.Id);
                    }
                }
            }
        }
    }

    /// <summary>
    /// ParamList[1] names a child path under the target; "Nil", or UIType 7, takes the first
    /// BoxCollider on the target or its children. Returns null when the child path is missing.
    /// </summary>
    private BoxCollider GetBoxCollider(Tab_GuideBase vGuideBase, GameObject vParent)
    {
        BoxCollider collider = null;
        if (vGuideBase.UIType == 7)
        {
            collider = vParent.GetComponentInChildren<BoxCollider>();
        }
        else if (vGuideBase.ParamList[1].Equals("Nil"))
        {
            collider = vParent.GetComponentInChildren<BoxCollider>();
        }
        else
        {
            Transform childTransform = vParent.transform.Find(vGuideBase.ParamList[1]);
            if (childTransform)
            {
                collider = childTransform.GetComponent<BoxCollider>();
            }
        }

        return collider;
    }

    //------------------------------------------------------------
    private GameObject FindGameObjectByPath(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        // ParamList[0] is a path relative to the parent. Paths mentioning TopRightMenu open that
        // menu first, and ArtifactUI paths reset ShowArtifactId to -1 before the search.
        if (vGuideBase.ParamList[0].Contains("TopRightMenu"))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnMenuOpen);
        }

        if (vGuideBase.ParamList[0].Contains("ArtifactUI"))
        {
            GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = -1;
        }

        // A path equal to the parent's own name returns the parent itself.
        if (vParentGo.name.Equals(vGuideBase.ParamList[0]))
        {
            return vParentGo;
        }

        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            return tranOut.gameObject;
        }

        return null;
    }

    /// <summary>
    /// Looks under the ParamList[0] path for the mission shortcut whose mission id equals
    /// ParamList[2], falling back to the first shortcut; returns null only if the path or all
    /// shortcuts are missing. Convert.ToInt32 throws FormatException for non-numeric text.
    /// </summary>
    private GameObject FindGameObjectByMissionId(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        GameObject newGo = null;
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowLeftMissionPanel);
            var outgo = tranOut.gameObject;
            var msis = ComponentFactory.Inst.GetComponentsInChildren<MissionShortCutItem>(outgo);
            for (int i = 0; i < msis.Count; i++)
            {
                var msi = msis[i];
                var missionUnit = msi.MissionUnit;
                if (missionUnit != null)
                {
                    if (missionUnit.MissionId == Convert.ToInt32(vGuideBase.ParamList[2]))
                    {
                        newGo = msi.gameObject;
                        break;
                    }
                }
            }

            if (newGo == null && msis.Count > 0)
            {
                newGo = msis[0].gameObject;
            }
        }

        return newGo;
    }

    /// <summary>
    /// Returns the first ActivityItem under the ParamList[0] path whose Id equals ParamList[2],
    /// with no fallback.
    /// </summary>
    private GameObject FindGameObjectByActiveId(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            var outgo = tranOut.gameObject;
            var msis = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(outgo);
            for (int i = 0; i < msis.Count; i++)
            {
                var msi = msis[i];
                if (msi != null)
                {
                    if (msi.Id == Convert.ToInt32(vGuideBase.ParamList[2]))
                    {
                        return msi.gameObject;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Same search as the activity id finder, over ActivityTypeItem components.
    /// </summary>
    private GameObject FindGameObjectByActiveType(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            var outgo = tranOut.gameObject;
            var msis = ComponentFactory.Inst.GetComponentsInChildren<ActivityTypeItem>(outgo);
            for (int i = 0; i < msis.Count; i++)
            {
                var msi = msis[i];
                if (msi != null)
                {
                    if (msi.Id == Convert.ToInt32(vGuideBase.ParamList[2]))
                    {
                        return msi.gameObject;
                    }
                }
            }
        }

        return null;
    }


    /// <summary>
    /// Matches the NPC section item on both scriptId (ParamList[1]) and index (ParamList[2]); both
    /// strings are parsed again for each item.
    /// </summary>
    private GameObject FindGameObjectByScriptId(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            var outgo = tranOut.gameObject;
            var msis = ComponentFactory.Inst.GetComponentsInChildren<NpcSectionItem>(outgo);
            for (int i = 0; i < msis.Count; i++)
            {
                var msi = msis[i];
                if (msi != null)
                {
                    if (msi.SectionItem.scriptId == int.Parse(vGuideBase.ParamList[1]) &&
                        msi.SectionItem.index == int.Parse(vGuideBase.ParamList[2]))
                    {
                        return msi.gameObject;
                    }
                }
            }
        }

        return null;
    }

    //------------------------------------------------------------
    private GameObject FindGameObjectByTopRightId(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        // The menu-open event fires before the search, even when the path turns out to be missing.
        CEventManager.Instance.FireEvent(EEventType.Event_OnMenuOpen);
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            GameObject outgo = tranOut.gameObject;
            var msis = ComponentFactory.Inst.GetComponentsInChildren<GameMenuItem>(outgo);
            for (int i = 0; i < msis.Count; i++)
            {
                var msi = msis[i];
                if (msi != null)
                {
                    if (msi.Id == Convert.ToInt32(vGuideBase.ParamList[2]))
                    {
                        return msi.gameObject;
                    }
                }
            }
        }

        return null;
    }

    //------------------------------------------------------------
    private GameObject FindGameObjectByItemId(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);
        if (tranOut)
        {
            GameObject outgo = tranOut.gameObject;
            // Matches the item control whose item id equals ParamList[2]; controls holding no item
            // are skipped.
            var msis = ComponentFactory.Inst.GetComponentsInChildren<UIItemCtrl>(outgo);
            for (int i = 0; i < msis.Count; i++)
            {
                var msi = msis[i];
                if (msi != null && msi.Item != null)
                {
                    if (msi.Item.ItemId == int.Parse(vGuideBase.ParamList[2]))
                    {
                        return msi.gameObject;
                    }
                }
            }
        }

        return null;
    }

    private GameObject FindGameObjectByRuneChildIndex(Tab_GuideBase vGuideBase, GameObject vParentGo)
    {
        // Returns the first child of the path object, or null when the path is missing or has no
        // children.
        Transform tranOut = vParentGo.transform.Find(vGuideBase.ParamList[0]);

        if (tranOut && tranOut.childCount > 0)
        {
            return tranOut.GetChild(0).gameObject;
        }

        return null;
    }

    //------------------------------------------------------------
    public void OnGuideClick()
    {
    }

    //------------------------------------------------------------
    public void OnSkipFirstClick()
    {
        // Arms only once per skip window and only on CanSkip rows; starting the timer at 0 lets
        // Update hide the button after 3 seconds.
        if (m_nSkipCount != 0)
        {
            return;
        }

        if (!m_GuideBase.CanSkip)
        {
            return;
        }

        m_nSkipCount++;
        m_SkipGameObj.SetActive(true);

        m_fSkipDelay = 0;
    }

    /// <summary>
    /// Bound to the skip button in SetAttributes; ends the guide through FinishGuide, so the row's
    /// FinishOnSkip decides whether it counts as completed.
    /// </summary>
    public void OnSkipSecondClick()
    {
        if (m_GuideBase == null)
        {
            return;
        }

        if (!m_GuideBase.CanSkip)
        {
            return;
        }

        m_SkipGameObj.SetActive(false);
        m_fSkipDelay = -1;

        FinishGuide();
    }

    private void FinishGuide()
    {
        // FinishOnSkip rows also mark the guide type completed before disposing; others are only
        // disposed. Called on skip, on timeout, on network loss and on UI change.
        if (m_GuideBase.FinishOnSkip)
        {
            if (m_GuideType != null)
            {
                GameManager.gameManager.GuideManager.SetGuideCompleted(m_GuideType.Id);
            }

            GameManager.gameManager.GuideManager.DisposeCurrentGuide();
        }
        else
        {
            GameManager.gameManager.GuideManager.DisposeCurrentGuide();
        }

        m_DelayShow = false;
    }

    //------------------------------------------------------------
    private void OnUIChangeNotify()
    {
        // Any UI change while no next step is pending ends the guide.
        if (!m_bIsShowNext)
        {
            FinishGuide();
        }
    }

#endregion

#region TY

    /// <summary>
    /// 将遮罩全黑
    /// </summary>
    private void ClearMask()
    {
        // Only acts while a background texture is held. Resets the clip to (1,1,1,1), hides icons,
        // arrow, dialog, skip button and background, and drops the texture and collider so
        // LateUpdate idles until the next InitGuide; nCount 0 makes the next dialog fade in and
        // play its voice again.
        if (m_BgTexture != null)
        {
            m_BgTexture.gameObject.SetActive(false);
            m_fClipX = 1f;
            m_fClipY = 1f;
            m_fClipWidth = 1f;
            m_fClipHeight = 1f;
            // Each material write is wrapped in hiding and reshowing the texture object, the same
            // pattern MaskCenterOnChange and PlayMaskTween use.
            m_BgTexture.material.SetVector(ShaderProp.ClipRange0, new Vector4(1, 1, 1, 1));
            m_BgTexture.gameObject.SetActive(true);
            m_BgTexture = null;
            m_BoxCollider = null;
            m_IsChangeing = false;
            m_MaskChangeTime = 0f;
            m_CachedPos = Vector3.zero;
            m_SelectIcon.gameObject.SetActive(false);

            m_SelectIcon2.gameObject.SetActive(false);
            m_SelectArrow.SetActive(false);
            m_Dialog.SetActive(false);

            m_CachedWidth = 1;
            m_CachedHeight = 1;
            m_SkipGameObj.SetActive(false);

            m_BgSprite.SetActive(false);

            nCount = 0;
        }
    }

    /// <summary>
    /// 修改遮罩参数
    /// </summary>
    private void MaskCenterOnChange()
    {
        // Half sizes include the row's size offsets; a zero or negative result stops here instead
        // of dividing by it.
        float maskCenterHalfWidth = (m_MaskCenterSprite.width + m_GuideBase.MaskOffWidth) / 2f;
        float maskCenterHalfHeight = (m_MaskCenterSprite.height + m_GuideBase.MaskOffHeight) / 2f;
        if (maskCenterHalfWidth <= 0 || maskCenterHalfHeight <= 0)
        {
            return;
        }

        // The center is moved into the texture's local space so the clip values use the same
        // coordinates as the texture.
        Vector3 maskcenterPos = m_BgTexture.transform.InverseTransformPoint(m_MaskCenter.transform.position);

        // These make p * width + x equal (p - center) / half. Example: center at (200, -50), zero
        // offsets, 100x40 gives x -4, y 2.5, width 0.02, height 0.05; a point at x 250 maps to 1,
        // the hole's right edge.
        m_fClipX = -(maskcenterPos.x + m_GuideBase.MaskOffX) / maskCenterHalfWidth;
        m_fClipY = -(maskcenterPos.y + m_GuideBase.MaskOffY) / maskCenterHalfHeight;
        m_fClipWidth = 1 / maskCenterHalfWidth;
        m_fClipHeight = 1 / maskCenterHalfHeight;

        // With MaskPlayTween the values are only stored; PlayMaskTween applies them scaled each
        // frame.
        if (m_GuideBase.MaskPlayTween) //进入放大状态
        {
            m_IsChangeing = true;
        }
        else
        {
            m_BgTexture.gameObject.SetActive(false);
            m_BgTexture.material.SetVector(ShaderProp.ClipRange0,
                new Vector4(m_fClipX, m_fClipY, m_fClipWidth, m_fClipHeight));
            m_BgTexture.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 改变遮罩的大小
    /// </summary>
    private void PlayMaskTween()
    {
        m_TempMask.SetActive(true);
        // Progress rises by deltaTime over the row's MaskChangeTime; scale falls from MaskMaxScale
        // to 1. With 0.5 seconds and a max of 3, after 0.25 seconds progress is 0.5 and scale 2.
        m_MaskChangeTime += 1f / m_GuideBase.MaskChangeTime * Time.deltaTime;
        //scale[1 - maxScale]
        float scale = Mathf.Lerp(m_GuideBase.MaskMaxScale, 1, m_MaskChangeTime);

        m_BgTexture.gameObject.SetActive(false);
        // Dividing all four values by scale keeps the center and multiplies the half-size: p * w /
        // s + x / s = (p - c) / (half * s), so at scale 2 the hole is twice the target.
        m_BgTexture.material.SetVector(ShaderProp.ClipRange0,
            new Vector4(m_fClipX, m_fClipY, m_fClipWidth, m_fClipHeight) / scale);
        m_BgTexture.gameObject.SetActive(true);

        // Mathf.Lerp clamps progress at 1, so scale reaches exactly 1 and this end branch runs; it
        // reveals the highlight and hides the temporary mask.
        if (Mathf.Approximately(scale, 1))
        {
            if (m_Arrow != null)
            {
                m_Arrow.SetActive(true);
            }

            m_SelectIcon.gameObject.SetActive(true);
            m_SelectIcon2.gameObject.SetActive(true);
            m_IsChangeing = false;

            m_TempMask.SetActive(false);
        }
    }

    /// <summary>
    /// Scales the icon from 1 to 2 over the tween's duration, then back to 1; it runs on
    /// StartCoroutineManager, not on this component.
    /// </summary>
    private IEnumerator StatPlayClickTween() //点击缩小放大
    {
        m_SelectIconTween.from = Vector3.one;
        m_SelectIconTween.to = Vector3.one * 2f;
        m_SelectIconTween.ResetToBeginning();
        m_SelectIconTween.PlayForward();

        yield return new WaitForSeconds(m_SelectIconTween.duration);

        m_SelectIconTween.from = Vector3.one * 2f;
        m_SelectIconTween.to = Vector3.one;
        m_SelectIconTween.ResetToBeginning();
        m_SelectIconTween.PlayForward();
    }
    #endregion

    /// <summary>
    /// Copy of GuideManager.DelayShow taken in InitGuide; while true, Update and clicks do nothing.
    /// FinishGuide clears it.
    /// </summary>
    private bool m_DelayShow;
    /// <summary>
    /// Seconds waited in the retry branch; reset after a successful retry.
    /// </summary>
    private float m_Delay;
    /// <summary>
    /// Seconds since the last animation pause for guide type 33.
    /// </summary>
    private float m_Interval;
    /// <summary>
    /// Set once GenerateCloneBox anchors the masks; InitGuide clears it for each step.
    /// </summary>
    private bool bStartSetMask;
    /// <summary>
    /// Set on each layout change; cleared when ShowDialog runs.
    /// </summary>
    private bool bStartShowDialog;
    /// <summary>
    /// ShowDialog calls since the last ClearMask; the first plays the voice and fade-in.
    /// </summary>
    private int nCount;
    /// <summary>
    /// Seconds counted toward the 0.1-second dialog delay.
    /// </summary>
    private float TimeDelay;
    /// <summary>
    /// Last voice id passed to the sound manager; starts at 0.
    /// </summary>
    private int currentSoundsId;
}
