using Games.GlobeDefine;
using Games.Item;
using LitJson;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主界面控制逻辑类
/// </summary>
public class NewMianUIControlLogic : ComponentBase
{
    #region UIRoot定义
    /// <summary>
    /// The eight root containers come from the attribute list in InitAttr, at fixed indices 0 to 7.
    /// Every loader parents its instance under one of them, and the anchors and tweens below are
    /// read from these same objects.
    /// </summary>
    private GameObject m_TopRoot = null;
    private GameObject m_TopRightRoot = null;
    private GameObject m_TopLeftRoot = null;
    private GameObject m_BottomRoot = null;
    private GameObject m_BottomLeftRoot = null;
    private GameObject m_BottomRightRoot = null;
    private GameObject m_CenterRoot = null;
    private GameObject m_LeftRoot = null;

    /// <summary>
    /// UIAnchor components of seven roots; no anchor is kept for the center root. InitAnchor,
    /// DelayResetAnchor and InitTween re-enable them so the roots are placed against their screen
    /// edges again, and ResetAnchor forces one update pass through ExcuteUpdate.
    /// </summary>
    private UIAnchor m_TopRootAnchor = null;
    private UIAnchor m_TopRightRootAnchor = null;
    private UIAnchor m_TopLeftRootAnchor = null;
    private UIAnchor m_BottomRootAnchor = null;
    private UIAnchor m_BottomLeftRootAnchor = null;
    private UIAnchor m_BottomRightRootAnchor = null;
    private UIAnchor m_LeftRootAnchor = null;

    /// <summary>
    /// Slide tweens for the same seven roots. SetAnchorPosition sets each tween's from to the
    /// root's current position and its to to a point farther from the origin. The hide methods play
    /// them forward, and ResetSpecialForMainUI plays them in reverse.
    /// </summary>
    private TweenPosition m_TopTweenPosition = null;
    private TweenPosition m_TopRightTweenPosition = null;
    private TweenPosition m_TopLeftTweenPosition = null;
    private TweenPosition m_BottomTweenPosition = null;
    private TweenPosition m_BottomLeftTweenPosition = null;
    private TweenPosition m_BottomRightTweenPosition = null;
    private TweenPosition m_LeftTweenPostion = null;     

    /// <summary>
    /// Receives the loaded instance. Callers may pass null, which PreLoad and OnDemandLoading do
    /// when they only want to start a load; null entries are skipped when the queue is run.
    /// </summary>
    public delegate void LoadCallBack(GameObject instGo);
    /// <summary>
    /// Per-id queue of callbacks that wait for a load. The key is created by the first request for
    /// an id and stays after InvokeLoadCallBack empties the list, so the presence of a key means
    /// the load for that id has already been started.
    /// </summary>
    private Dictionary<int, List<LoadCallBack>> mUIDictFunc = new Dictionary<int, List<LoadCallBack>>();
    
    //默认显示状态（新手引导要求显示主界面但是不交互，但是主界面默认隐藏）
    bool defaultVisible = true;
    /// <summary>
    /// Loader table keyed by widget id. Each loader is part of an instance field initializer, and
    /// C# field initializers cannot reference the instance, so the loaders reach this object
    /// through the static Instance, which is only set in Awake. Every loader follows the same
    /// steps: queue the callback and return if a load is already pending, otherwise load the
    /// prefab, parent it and reset its transform under a root, attach logic components, register it
    /// in a root dictionary, and run the queue.
    /// </summary>
    private Dictionary<int, Action<LoadCallBack>> mUIDict = new Dictionary<int, Action<LoadCallBack>>{
        //左边
        {
            197, delfunc =>
            {
                // The first request for 197 gets false and starts the load. Any request that
                // arrives before the prefab is ready is only appended to the queue and returns
                // here, so the prefab is loaded once and Dictionary.Add below never meets a
                // duplicate key.
                if (Instance.AddCallBackFunc(197, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/ChatRoomRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    // After reparenting, the local transform is reset so the widget sits exactly
                    // at its root's origin with unit scale and no rotation, whatever values the
                    // prefab was saved with.
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_LeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    // The chat window logic goes on the "ChatRoom" child, not on the instance
                    // root, so the prefab must contain a direct child with that name.
                    Transform chatWin = instGo.transform.Find("ChatRoom");
                    Instance.CheckAndAddComp<ChatWindow>(chatWin.gameObject);
                    // Registration comes before the queued callbacks run, so a callback that looks
                    // the id up again through GetObjByAnchor already finds the instance and does
                    // not queue another request.
                    Instance.m_LeftDict.Add(197, instGo);
                    Instance.InvokeLoadCallBack(197, instGo);
                }, Instance.m_LeftRoot);
            }
        },
        {
            198, delfunc =>
            {

                if(Instance.AddCallBackFunc(198, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/MissionShortCut", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_LeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.CheckAndAddComp<MissionCSStage>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_LeftDict.Add(198, instGo);
                    Instance.InvokeLoadCallBack(198, instGo);
                }, Instance.m_LeftRoot);
            }
        },
        {
            486, delfunc =>
            {
                if (Instance.AddCallBackFunc(486, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/FreeVipTipUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_LeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.CheckAndAddComp<FreeVipTipUI>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_LeftDict.Add(486, instGo);
                    Instance.InvokeLoadCallBack(486, instGo);
                }, Instance.m_LeftRoot);

            }
        },
        {
            570, delfunc =>
            {

                if (Instance.AddCallBackFunc(570, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/FindExpBallBtn", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {

                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_LeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.CheckAndAddComp<FindExpBallBtn>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_LeftDict.Add(570, instGo);
                    Instance.InvokeLoadCallBack(570, instGo);
                }, Instance.m_LeftRoot);

            }
        },
        {
            818, delfunc =>
            {
                if (Instance.AddCallBackFunc(818, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/XianShiMiaoSha2UI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {

                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_LeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.CheckAndAddComp<XianShiMiaoSha2Enter>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_LeftDict.Add(818, instGo);
                    Instance.InvokeLoadCallBack(818, instGo);
                }, Instance.m_LeftRoot);
            }
        },

        {
            9999, delfunc =>
            {

                if (Instance.AddCallBackFunc(9999, delfunc))
                {
                    return;
                }
                // This widget is loaded from the "UI/" folder rather than "NewUI/", and unlike the
                // other left widgets it gets no logic component and no rename; its behavior is
                // wired directly to its "Btn" child below.
                UIManager.LoadUIPrefab("UI/MainUIControl/Left/NewChangeJobBtn", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_LeftRoot.transform;
                    // Placed 48 units to the left of the left root's origin instead of at zero.
                    trans.localPosition = new Vector3(-48, 0, 0);
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    // The prefab must contain a "Btn" child with a UIButton. Each click caches the
                    // UI-info entry for UI_Open_TenJob and opens that UI. Once ShowUI reports
                    // back, it fires Event_OnDiamondTabSelect with index 0, and it then records
                    // dot 10528.
                    instGo.transform.Find("Btn").GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                    {
                        UIManager.AddCacheUIInfoToUI((int)EOpenUIId.UI_Open_TenJob);
                        UIManager.ShowUI((int)EOpenUIId.UI_Open_TenJob, (bool bSucc, System.Object[] param) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 0);
                        });
                        DotUtil.Inst.Dot(10528);
                    }));
                    // Whether this button is visible after loading is later decided by
                    // UpdateNewChangeBtnState, which runs on every HUD restore and on
                    // Event_EquipCollMainUIBtnUpdate.
                    Instance.m_LeftDict.Add(9999, instGo);
                    Instance.InvokeLoadCallBack(9999, instGo);
                }, Instance.m_LeftRoot);
            }
        },
       
        
        //下边
        {
            184, delfunc => 
            {
                if (Instance.AddCallBackFunc(184, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/ChatUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomLeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<MainChatUILogic>(instGo);
                    // Parented under the bottom-left root but registered in m_BottomDict, so
                    // callers must use Type_Bottom to reach 184, as ShowLadderMainUI and the debug
                    // layouts do; a Type_BottomLeft lookup finds nothing.
                    Instance.m_BottomDict.Add(184, instGo);
                    Instance.InvokeLoadCallBack(184, instGo);
                }, Instance.m_BottomLeftRoot);
            }
        },
        {
            185, delfunc =>
            {
                if (Instance.AddCallBackFunc(185, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/PlayerExpRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<PlayerExpLogic>(instGo);
                    Instance.m_BottomDict.Add(185, instGo);
                    Instance.InvokeLoadCallBack(185, instGo);
                }, Instance.m_BottomRoot);
            }
        },
        {
            186, delfunc => 
            {
                if (Instance.AddCallBackFunc(186, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/SystemNoticeUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.CheckAndAddComp<SystemNoticeLogic>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_BottomDict.Add(186, instGo);
                    Instance.InvokeLoadCallBack(186, instGo);
                }, Instance.m_BottomRoot);
            }
        },
        {
            199, delfunc =>
            {

                if (Instance.AddCallBackFunc(199, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/AutoFindWayUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {

                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    // The widget is activated before its logic component is attached, so a
                    // component added to an active object can initialize at once. It is then
                    // switched off at 285 until Event_ShowAutoFindWay shows it.
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<AutoFindWayLogic>(instGo);
                    instGo.SetActive(false);
                    Instance.m_BottomDict.Add(199, instGo);
                    Instance.InvokeLoadCallBack(199, instGo);
                }, Instance.m_BottomRoot);

            }
        },
        {
            324, delfunc =>
            {
                if (Instance.AddCallBackFunc(324, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/AutoCambatPanel", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<ShowExpLogic>(instGo);
                    Instance.m_BottomDict.Add(324, instGo);
                    Instance.InvokeLoadCallBack(324, instGo);
                }, Instance.m_BottomRoot);
            }
        },
        {
            359, delfunc =>
            {
                if (Instance.AddCallBackFunc(359, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/LimitActivityRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    // Three independent logic components share this one instance, and each is
                    // attached only through CheckAndAddComp on the root.
                    Instance.CheckAndAddComp<GuildZhaoJiLogic>(instGo);
                    Instance.CheckAndAddComp<LimitActivityLogic>(instGo);
                    Instance.CheckAndAddComp<BossFirstKillLike>(instGo);   //首杀点赞组件
                    Instance.ResetObjName(instGo);
                    Instance.m_BottomDict.Add(359, instGo);
                    Instance.InvokeLoadCallBack(359, instGo);
                }, Instance.m_BottomRoot);
            }
        },
        {
            402, delfunc =>
            {
                if (Instance.AddCallBackFunc(402, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/Marry/CenterMarryUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.CheckAndAddComp<CenterMarryUI>(instGo);
                    Instance.ResetObjName(instGo);
                    // Registered in the bottom dictionary with no special placement; UpdateMarryUI
                    // later decides from the running scene whether it is shown or parked.
                    Instance.m_BottomDict.Add(402, instGo);
                    Instance.InvokeLoadCallBack(402, instGo);
                }, Instance.m_BottomRoot);
            }
        },
        //左下
        {
            188, delfunc =>
            {
                if (Instance.AddCallBackFunc(188, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/Ride", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomLeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<RideUILogic>(instGo);
                    // UpdateMainUIRideBtnState later forces child 0 of this instance active, so
                    // the prefab's first child is expected to be the button.
                    Instance.m_BottomLeftDict.Add(188, instGo);
                    Instance.InvokeLoadCallBack(188, instGo);
                }, Instance.m_BottomLeftRoot);
            }
        },
        {
            215, delfunc =>
            {
                if (Instance.AddCallBackFunc(215, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/FlyTakeOff", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomLeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<FlyTakeOffLogic>(instGo);
                    // ShowFlyTakeOff and CloseFlyTakeOff move this instance between zero and
                    // m_ClosePos rather than changing its active state.
                    Instance.m_BottomLeftDict.Add(215, instGo);
                    Instance.InvokeLoadCallBack(215, instGo);
                }, Instance.m_BottomLeftRoot);
            }
        },
        {
            187, delfunc => 
            {
                if (Instance.AddCallBackFunc(187, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/JoyStickRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomLeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.m_BottomLeftDict.Add(187, instGo);
                    Instance.InvokeLoadCallBack(187, instGo);

                    // The main player is notified only after the joystick is registered and its
                    // queued callbacks have run. MainPlayer must exist when this load completes,
                    // because it is used without a check.
                    Singleton<ObjManager>.Instance.MainPlayer.OnJoystickLoad();
                }, Instance.m_BottomLeftRoot);
            }
        },
        
        //右下
        {
            189, delfunc => 
            {
                if (Instance.AddCallBackFunc(189, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/FlyRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRightRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<FlyRootLogic>(instGo);
                    // ShowFlyRoot and CloseFlyRoot drive a TweenPosition on this instance root
                    // itself, not on a child.
                    Instance.m_BottomRightDict.Add(189, instGo);
                    Instance.InvokeLoadCallBack(189, instGo);
                }, Instance.m_BottomRightRoot);
            }
        },
        {
            190, delfunc => 
            {
                if (Instance.AddCallBackFunc(190, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/SkillRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRightRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = new Vector3(1, 1, 1);
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    // SkillBarLogic goes on the root, while ShowSkillRoot and CloseSkillRoot
                    // animate the TweenPosition on child 0 of this instance.
                    Instance.CheckAndAddComp<SkillBarLogic>(instGo);
                   
                    Instance.m_BottomRightDict.Add(190, instGo);
                    Instance.InvokeLoadCallBack(190, instGo);
                }, Instance.m_BottomRightRoot);
            }
        },
        {
            583, delfunc => 
            {
                if (Instance.AddCallBackFunc(583, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/NoticeUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_BottomRightRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    // 583 is registered first, and the two child panels below are then registered
                    // under their own ids in the same bottom-right dictionary.
                    Instance.m_BottomRightDict.Add(583, instGo);
                    
                    // The "AutoEquipUI" child is exposed as id 91, which has no loader of its own.
                    // GetObjByAnchor(TYpe_BottomRight, 91, ...) finds it only after 583 has
                    // loaded; before that, no loader exists and the callback is not invoked. The
                    // child stays hidden until ShowAutoEquip shows it.
                    trans = instGo.transform.Find("AutoEquipUI");
                    if(trans != null)
                    {
                        Instance.CheckAndAddComp<AutoEquipLogic>(trans.gameObject);
                        Instance.m_BottomRightDict.Add(91, trans.gameObject);
                        trans.gameObject.SetActive(false);
                    }
                    // Likewise, the "BossAttentionUI" child becomes id 240 with no loader of its
                    // own. It is hidden here and shown by ShowBossAttention through ShowObj.
                    trans = instGo.transform.Find("BossAttentionUI");
                    if (trans != null)
                    {
                        Instance.CheckAndAddComp<WorldBossAttentionUILogic>(trans.gameObject);
                        Instance.m_BottomRightDict.Add(240, trans.gameObject);
                        trans.gameObject.SetActive(false);
                    }
                    // The callbacks for 583 run only after 91 and 240 are registered, so they can
                    // already reach both child panels.
                    Instance.InvokeLoadCallBack(583, instGo);
                }, Instance.m_BottomRightRoot);
            }
        },
      
        //上边
        {
            203, delfunc =>
            {

                if (Instance.AddCallBackFunc(203, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Player", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_TopRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<TargetInfoBoardLogic_Other>(instGo);
                    Instance.m_TopDict.Add(203, instGo);
                    // Target boards are switched off after registration whatever defaultVisible
                    // is. The Show and Close target methods then activate or deactivate them and
                    // move their child 0.
                    instGo.SetActive(false);
                    Instance.InvokeLoadCallBack(203, instGo);
                }, Instance.m_TopRoot);

            }
        },
        {
            219, delfunc =>
            {

                if (Instance.AddCallBackFunc(219, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Boss", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_TopRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    Instance.CheckAndAddComp<TargerInfoBossLogic>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_TopDict.Add(219, instGo);
                    instGo.SetActive(false);
                    Instance.InvokeLoadCallBack(219, instGo);
                }, Instance.m_TopRoot);

            }
        },
        {
            851, delfunc =>
            {

                if (Instance.AddCallBackFunc(851, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/OfflineCompetition/Target_OfflineCompetition", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_TopRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    Instance.CheckAndAddComp<OfflineCompetitionTargetUILogic>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_TopDict.Add(851, instGo);
                    instGo.SetActive(false);
                    Instance.InvokeLoadCallBack(851, instGo);
                }, Instance.m_TopRoot);
            }
        },
        {
            356, delfunc =>
            {

                if (Instance.AddCallBackFunc(356, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Ladder", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_TopRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<LadderTargetUILogic>(instGo);
                    Instance.m_TopDict.Add(356, instGo);
                    instGo.SetActive(false);
                    // The ladder board is also parked at m_TopOut, 1000 units above the top root's
                    // origin, until ShowLadderMainUI places it at zero and activates it.
                    instGo.transform.localPosition = Instance.m_TopOut;
                    Instance.InvokeLoadCallBack(356, instGo);
                }, Instance.m_TopRoot);
            }

        },
        {
            206, delfunc =>
            {
                if (Instance.AddCallBackFunc(206, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/TopLeft/PlayerInfoBoard", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_TopLeftRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<PlayerInfoBoardLogic>(instGo);
                    // IsMainUIShowing tests this instance's local position to decide whether the
                    // HUD is in its normal place, so moving 206 affects the auto-equip and boss
                    // panels.
                    Instance.m_TopLeftDict.Add(206, instGo);
                    Instance.InvokeLoadCallBack(206, instGo);
                }, Instance.m_TopLeftRoot);
            }
        },
        {
            207, delfunc =>
            {
                if (Instance.AddCallBackFunc(207, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/TopRight/MiniMapRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_TopRightRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<MiniMapControlLogic>(instGo);
                    // The minimap instance carries two logic components on the same root.
                    Instance.CheckAndAddComp<MiniMapTip>(instGo);
                    Instance.m_TopRightDict.Add(207, instGo);
                    Instance.InvokeLoadCallBack(207, instGo);
                }, Instance.m_TopRightRoot);
            }
        },
        {
            205, delfunc =>
            {

                if (Instance.AddCallBackFunc(205, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/PhoneInfo", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    // The prefab comes from the BottomLeft folder, but it is parented and
                    // registered under the top-right root, which is where the layout methods look
                    // for 205.
                    trans.parent = Instance.m_TopRightRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<PhoneInfoLogic>(instGo);
                    Instance.m_TopRightDict.Add(205, instGo);
                    Instance.InvokeLoadCallBack(205, instGo);
                }, Instance.m_TopRightRoot);

            }
        },
        //中间
        {
            191, delfunc =>
            {
                if (Instance.AddCallBackFunc(191, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/CollectItemIcon", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<GroupPointCollectLogic>(instGo);
                   
                    Instance.m_CenterDict.Add(191, instGo);
                    Instance.InvokeLoadCallBack(191, instGo);
                }, Instance.m_CenterRoot);
            }
        },
        {
            193, delfunc =>
            {
                if (Instance.AddCallBackFunc(193, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/EventQueue", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<EventQueueUILogic>(instGo);
                    Instance.m_CenterDict.Add(193, instGo);
                    Instance.InvokeLoadCallBack(193, instGo);
                }, Instance.m_CenterRoot);
            }
        },
        {
            196, delfunc =>
            {
                if (Instance.AddCallBackFunc(196, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/ProgressBar", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    // Kept in m_progressBarGo so DisposeProgressBarIsShow can reparent it; that
                    // method reads the field directly, so this load must have finished before
                    // Event_SetProgressBarShowByDestinyCopyScene arrives.
                    Instance.m_progressBarGo = instGo;
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<ProgressBarLogic>(instGo);
                    Instance.m_CenterDict.Add(196, instGo);
                    Instance.InvokeLoadCallBack(196, instGo);
                }, Instance.m_CenterRoot);
            }
        },
        {
            307, delfunc =>
            {
                if (Instance.AddCallBackFunc(307, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/MissionBottomDesc", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<MissionBottomDesc>(instGo);
                    Instance.m_CenterDict.Add(307, instGo);
                    Instance.InvokeLoadCallBack(307, instGo);
                }, Instance.m_CenterRoot);
            }
        },
        {
            339, delfunc =>
            {
                if (Instance.AddCallBackFunc(339, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/StoryPaoPao", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    Instance.CheckAndAddComp<StroyPaoPaoLogic>(instGo);
                    Instance.m_CenterDict.Add(339, instGo);
                    Instance.InvokeLoadCallBack(339, instGo);
                }, Instance.m_CenterRoot);
            }
        },
        {
            475, delfunc =>
            {
                
                if (Instance.AddCallBackFunc(475, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/PassiveSkillPanel/PassiveSkillPanelRoot", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    instGo.SetActive(Instance.defaultVisible);
                    Instance.ResetObjName(instGo);
                    // ShowPassiveSkillPanel and ClosePassiveSkillPanel change this widget's
                    // visibility through PassiveSkillPanelLogic.SetRootObjActive instead of
                    // SetActive.
                    Instance.CheckAndAddComp<PassiveSkillPanelLogic>(instGo);
                    Instance.m_CenterDict.Add(475, instGo);
                    Instance.InvokeLoadCallBack(475, instGo);
                }, Instance.m_CenterRoot);

            }
        },
        {
            195, delfunc =>
            {
                if (Instance.AddCallBackFunc(195, delfunc))
                {
                    return;
                }
                // The chat's action panel (MainChatUILogic.Pose): hidden until its action button opens it.
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/Pose", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    // Always starts inactive, regardless of defaultVisible.
                    instGo.SetActive(false);
                    // The close button only deactivates the object. It is not destroyed or
                    // unregistered, so the next request for 195 gets the same instance.
                    instGo.transform.Find("CloseBtn").GetComponent<UIButton>().onClick.Add(new EventDelegate(() => instGo.SetActive(false)));
                    Instance.ResetObjName(instGo);
                    Instance.m_CenterDict.Add(195, instGo);
                    Instance.InvokeLoadCallBack(195, instGo);
                }, Instance.m_CenterRoot);
            }
        },
        {
            453, delfunc =>
            {
                if (Instance.AddCallBackFunc(453, delfunc))
                {
                    return;
                }
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/KuaFuActivityUI", (GameObject instGo, System.Object b, System.Object c, System.Object d) =>
                {
                    Transform trans = instGo.transform;
                    trans.parent = Instance.m_CenterRoot.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                    Instance.CheckAndAddComp<KuaFuActivityUILogic>(instGo);
                    Instance.ResetObjName(instGo);
                    Instance.m_CenterDict.Add(453, instGo);
                    // Starts inactive and parked at m_TopOut until ShowKuaFuActivityMainUI shows
                    // it at zero.
                    instGo.SetActive(false);
                    instGo.transform.localPosition = Instance.m_TopOut;
                    Instance.m_KuaFuActivityLeftTween = instGo.transform.Find("Left/Tween").GetComponent<TweenPosition>();
                    Instance.m_KuaFuActivityTopRightTween = instGo.transform.Find("TopRight/Tween").GetComponent<TweenPosition>();
                    Instance.m_KuaFuActivityBottomTween = instGo.transform.Find("Bottom/Tween").GetComponent<TweenPosition>();
                    Instance.m_KuaFuActivityBottomRightTween = instGo.transform.Find("BottomRight/Tween").GetComponent<TweenPosition>();
                    // Each group slides outward from its rest position when played forward: left
                    // to (-640, 0), top-right up to (0, 360), bottom down to (0, -360), and
                    // bottom-right to (640, 0). PlayReverse brings them back to zero.
                    Instance.m_KuaFuActivityLeftTween.from = Vector3.zero;
                    Instance.m_KuaFuActivityLeftTween.to = new Vector3(-640, 0, 0);
                    Instance.m_KuaFuActivityTopRightTween.from = Vector3.zero;
                    Instance.m_KuaFuActivityTopRightTween.to = new Vector3(0, 360, 0);
                    Instance.m_KuaFuActivityBottomTween.from = Vector3.zero;
                    Instance.m_KuaFuActivityBottomTween.to = new Vector3(0, -360, 0);
                    Instance.m_KuaFuActivityBottomRightTween.from = Vector3.zero;
                    Instance.m_KuaFuActivityBottomRightTween.to = new Vector3(640, 0, 0);
                    Instance.InvokeLoadCallBack(453, instGo);
                }, Instance.m_CenterRoot);
            }
        },
    };

    #endregion

    #region UIRoot对应字典
    /// <summary>
    /// One lookup per root, mapping widget id to its loaded instance, created in Awake. An id is
    /// present only after its loader has finished, and ids 91 and 240 are children of 583 rather
    /// than loaded prefabs.
    /// </summary>
    private Dictionary<int, GameObject> m_TopDict;
    private Dictionary<int, GameObject> m_TopRightDict;
    private Dictionary<int, GameObject> m_TopLeftDict;
    private Dictionary<int, GameObject> m_BottomDict;
    private Dictionary<int, GameObject> m_BottomLeftDict;
    private Dictionary<int, GameObject> m_BottomRightDict;
    private Dictionary<int, GameObject> m_CenterDict;
    private Dictionary<int, GameObject> m_LeftDict;
    #endregion
    
    /// <summary>
    /// Set only when 453 loads and null until then, which is why the hide and restore methods touch
    /// them only inside a 453 callback.
    /// </summary>
    private TweenPosition m_KuaFuActivityLeftTween = null;
    private TweenPosition m_KuaFuActivityTopRightTween = null;
    private TweenPosition m_KuaFuActivityBottomTween = null;
    private TweenPosition m_KuaFuActivityBottomRightTween = null;

    //动画配置
    private Vector3 m_ClosePos = new Vector3(5000, 5000, 0);
    /// <summary>
    /// Default restore duration in seconds, used by the parameterless ResetSpecialForMainUI.
    /// </summary>
    private const float m_ShowDuration = 0.4f;
    /// <summary>
    /// Serves as the fast hide duration (0.1 s) in MoveSpecialForMainUI and as the per-frame alpha
    /// step of the mask fades: starting from alpha 1, the fade-out reaches 0 after 10 frames.
    /// </summary>
    private const float m_CloseDuration = 0.1f;
    /// <summary>
    /// Last panel alpha seen by Update. It starts at 1, so the first change away from full opacity
    /// is pushed to the effect settings, and DelayResetAnchor treats 0 as hidden.
    /// </summary>
    private float m_fCacheAlpha = 1.0f;
    private UIPanel m_Panel;
    /// <summary>
    /// The orientation that has already been handled. DelayResetAnchor compares it every frame, and
    /// ResetAnchor compares it during a restore.
    /// </summary>
    private ScreenOrientation lastOrientation;
    bool bFirst = true;
    private GameObject m_progressBarGo = null;
    /// <summary>
    /// False while a hide or restore slide is running; OnTweenEnd sets it back to true when the top
    /// root's tween finishes.
    /// </summary>
    public bool m_bIsTweenEnd = true;
    private bool bFirst_Anchor = true;

    /// <summary>
    /// Positions used to park widgets 1000 units left of, above, or below their root's origin
    /// without deactivating them; the Close* helpers use m_ClosePos instead.
    /// </summary>
    private Vector3 m_LeftOut = new Vector3(-1000, 0, 0);
    private Vector3 m_TopOut = new Vector3(0, 1000, 0);
    private Vector3 m_RightOut = new Vector3(0, 1000, 0);
    private Vector3 m_BottomOut = new Vector3(0, -1000, 0);
    private bool m_bIsShow = true;
    /// <summary>
    /// The four item ids checked by RefreshShouHu; InitShouHu builds its own array with the same
    /// ids.
    /// </summary>
    private int[] m_ShouHuIds = new int[] { (int)ESceneItem.MedicinePillId, (int)ESceneItem.FunctionPillId,
        (int)ESceneItem.BaoFuPillId, (int)ESceneItem.PanSheHuZhao };

    #region InitObject
    /// <summary>
    /// Both entry points only request a load with no callback. The load is skipped when the id is
    /// already registered in the chosen dictionary or already pending.
    /// </summary>
    public void PreLoad(EMainUIAchorType eType, int nId)
    {
        GetObjByAnchor(eType, nId, null);
    }   
    public void OnDemandLoading(EMainUIAchorType eType, int nId)
    {
        GetObjByAnchor(eType, nId, null);
    }
    #endregion

    #region 公共函数
    /// <summary>
    /// Loads the widget if needed, then positions it and sets its active state. With childIndex -1
    /// the widget root is moved; otherwise only child childIndex is moved, while SetActive always
    /// applies to the root. Example: CloseTargetBossBoard passes childIndex 0 and m_ClosePos, so
    /// child 0 of 219 goes to (5000, 5000, 0) and 219 is deactivated.
    /// </summary>
    public void ShowObj(EMainUIAchorType eType, int nId, bool status, Vector3 pos, int childIndex = -1)
    {
        GetObjByAnchor(eType, nId,HandleLoadCallBack);
        //显示以及隐藏逻辑其它界面以外部调用逻辑为主，一定要想清楚逻辑
        void HandleLoadCallBack(GameObject InstGo)
        {
            if (InstGo != null)
            {
                if (-1 == childIndex)
                {
                    InstGo.transform.localPosition = pos;
                }
                else
                {
                    // GetChild throws if childIndex is past the last child, so callers that pass 0
                    // rely on the prefab having at least one child.
                    InstGo.transform.GetChild(childIndex).localPosition = pos;
                }
                InstGo.SetActive(status);
            }
        }
    }
    // 主要为了应对隐藏的界面，需要立马获取该界面，让该界面启动Awake()
    public void ChangePos(EMainUIAchorType eType, int nId, Vector3 pos)
    {
        // Moves only the widget root and leaves its active state unchanged. This lets the
        // layout-switch methods park and restore widgets without hiding them.
        GetObjByAnchor(eType, nId, strat);
        void strat(GameObject InstGo)
        {
            if (InstGo != null)
            {
                InstGo.transform.localPosition = pos;
            }
        }
    }
    /// <summary>
    /// Callback form of the lookup. The loader is chosen by id alone; eType only decides which
    /// dictionary is searched. If the id is registered, OnCallBack runs synchronously before this
    /// returns. If not, the id's loader either starts the load or queues the callback behind a
    /// pending one. If the id has no loader, as with 91 and 240 before 583 has loaded, nothing
    /// happens and the callback is dropped.
    /// </summary>
    public void GetObjByAnchor(EMainUIAchorType eType,int nId, LoadCallBack OnCallBack)
    {
            //根据类型选择字典
       GameObject obj = null;
        // An eType that matches no case leaves obj null, so only the loader path can run.
        switch (eType)
        {
            case EMainUIAchorType.Type_Top:
                 m_TopDict.TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.Type_TopRight:
                m_TopRightDict.TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.Type_TopLeft:
                m_TopLeftDict
                    .TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.Type_Bottom:
                m_BottomDict.TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.TYpe_BottomRight:
                 m_BottomRightDict.TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.Type_BottomLeft:
                 m_BottomLeftDict.TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.Type_Center:
                m_CenterDict.TryGetValue(nId, out obj);
                break;
            case EMainUIAchorType.Type_Left:
                 m_LeftDict.TryGetValue(nId, out obj);
                break;
        }

        if(null != obj)
        {
            OnCallBack?.Invoke(obj);
        }
        else
        {
            Action<LoadCallBack> func;
            //如果已经序列化了或者添加了组件 无论想要任何操作都必须立马加载界面  序列化之前只缓存而不影响界面逻辑
            if (mUIDict.TryGetValue(nId, out func))
            {
                // The loader queues OnCallBack and starts the prefab load only for the first
                // request for this id.
                func(OnCallBack);
            }
        }
    }
    #endregion

    /// <summary>
    /// 预加载主界面依赖的UI
    /// </summary>
    public void InitDependicesUI()
    {
        // Logs whether Instance is already set and whether the asset-bundle manager is currently
        // loading, at the moment the HUD starts its loads.
        Debug.LogError($"### 主界面显示，开始异步加载界面资源, {Instance != null} loading:{GameManager.gameManager.ABManager.isCurrentLoading}");
        //这些是缓存到面板上
        PreLoad(EMainUIAchorType.Type_TopLeft, 206);          // PlayerInfoBoardLogic 
        PreLoad(EMainUIAchorType.Type_Left, 198);             // MissionShortCut
        PreLoad(EMainUIAchorType.Type_BottomLeft, 187);       // JoyStickRoot
        PreLoad(EMainUIAchorType.Type_BottomLeft, 184);       // ChatuI
        PreLoad(EMainUIAchorType.TYpe_BottomRight, 190);      // SkillBarLogic
        PreLoad(EMainUIAchorType.Type_TopRight, 207);         // MiniMapUI
        PreLoad(EMainUIAchorType.TYpe_BottomRight, 189);      // FlyRootLogic

        // The Init* calls request the remaining widgets. InitTopLeft only adds a component to the
        // top-left root, and InitTop requests nothing, so the top widgets load when their Show or
        // layout methods first ask for them.
        InitLeft();
        InitBottom();
        InitBottomLeft();
        InitBottomRight();
        InitTop();
        InitTopLeft();
        InitTopRight();
        InitCenter();
    }
    /// <summary>
    /// Returns true when a key for uId already exists, meaning a load is pending or finished; the
    /// callback is then only appended. Returns false for the first request and creates the queue
    /// holding this callback, which tells the caller to start the load. Null callbacks are stored
    /// like any other and skipped later.
    /// </summary>
    private bool AddCallBackFunc(int uId, LoadCallBack loadCallFunc)
    {
        if(mUIDictFunc.TryGetValue(uId,out var loadCallFuncs))
        {
            loadCallFuncs.Add(loadCallFunc);
            return true;
        }
        mUIDictFunc[uId] = new List<LoadCallBack>() { loadCallFunc };
        return false;
    } 
    /// <summary>
    /// Runs every queued callback for uId, in request order, with the new instance, skipping null
    /// entries. Each loader calls AddCallBackFunc before loading, so the key read here always
    /// exists for loader-driven calls.
    /// </summary>
    private void InvokeLoadCallBack(int uId,GameObject instGo)
    {
        var allLoadFunc = mUIDictFunc[uId];
        for (int i = 0; i < allLoadFunc.Count; i++)
        {
            if(allLoadFunc[i] != null)
            {
                allLoadFunc[i].Invoke(instGo);
            }
        }
        // Clears the list but keeps the key, so AddCallBackFunc keeps returning true for this id
        // and its loader never runs a second load.
        allLoadFunc.Clear();

    }
    #region Awake
    static NewMianUIControlLogic m_Singleton = null;
    /// <summary>
    /// Static access to the live component, which the mUIDict loaders depend on. It is assigned in
    /// Awake.
    /// </summary>
    public static NewMianUIControlLogic Instance
    {
        get
        {
            if (m_Singleton != null)
            {
                return m_Singleton;
            }
            
            return m_Singleton;
        }
        set { m_Singleton = value; }
    }

    /// <summary>
    /// True while the HUD is slid away by one of the timed or fast hide methods. Those hides return
    /// early when it is set, and ResetSpecialForMainUI returns early when it is not, so hides and
    /// restores alternate.
    /// </summary>
    public bool m_bIsClose = false;
    public static bool bReset;
    /// <summary>
    /// Order matters here: the singleton, then the roots, then the dictionaries, then the widget
    /// loads in InitMainUI, then the SDK reporting, and finally events, anchors and the update
    /// timer.
    /// </summary>
    public override void Awake()
    {
        // Must come before InitMainUI, because the loaders it starts reach this object only
        // through Instance.
        m_Singleton = this;

        //字典对象缓存组件
        InitAttr();

        #region 初始化字典
        // The dictionaries must exist before InitMainUI, because GetObjByAnchor searches one of
        // them on every request.
        m_TopDict = new Dictionary<int, GameObject>();
        m_TopRightDict = new Dictionary<int, GameObject>();
        m_TopLeftDict = new Dictionary<int, GameObject>();
        m_BottomDict = new Dictionary<int, GameObject>();
        m_BottomLeftDict = new Dictionary<int, GameObject>();
        m_BottomRightDict = new Dictionary<int, GameObject>();
        m_CenterDict = new Dictionary<int, GameObject>();
        m_LeftDict = new Dictionary<int, GameObject>();
        #endregion




        m_bIsClose = false;
        lastOrientation = Screen.orientation;        
        // Cleared before any widget is requested, so the first restore reopens the side panels.
        m_IsShowKuaFuUI = false;
        InitMainUI();

        //背包
        CommonItemManager.Instacne.Init();
        LoginData.AccountData accData = GameManager.gameManager.LoginInfo.AccData;
        BaseAttr baseAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
        // The GUID stays empty when no MainPlayer exists yet. Login data and the main player's
        // base attributes must already be available, since they are read without checks.
        string guid = string.Empty;
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            guid = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        }

        ChanConnector.setAccountInfo(accData.m_account, accData.m_accountName, guid, baseAttr.RoleName, baseAttr.Level, 0, 0, accData.m_nServerId.ToString());

        // Each time Awake runs, entering the game is reported to the SDK, to the channel connector
        // and to the QK dot recorder.
        SdkEvent.Dot("EVENT_ENTER_GAME");

        SdkEvent.DotShuShuTrack("login_role", "");
        
        ChanConnector.RoleLoggedin("succ");
        ChanConnector.CustomizedEvent("NewMianUIControlLogicAwake", "", "");

        // 埋点
        QKDot.Instance.RecordDot("ShowMainUI");

        // 检查补单
        Singleton<BillingManager>.Instance.BatchPaymentVerify();

        // OnEnable and Start are called directly, so event handlers are registered and m_Panel is
        // assigned before InitAnchor and the frame timer start; Update reads m_Panel without a
        // check.
        OnEnable();
        Start();
        // Each of these may queue a prompt through AutoEquip.AddOtherSpecialId instead of opening
        // a UI at once.
        InitOfflineOnHook();
        InitShouHu();
        InitFindAward();
        GameManager.gameManager.PlayerDataPool.AutoEquip.AddVipProbationItem();
        InitAnchor();
        // Requests frame updates for this component; Update reads m_Panel, which Start has just
        // set.
        CreateUpdateTimer(UpdateTimerType.FRAME);

        // 弹新服礼包
        AddAndProcessCoroutine(OpenIapGiftPanel());

        // Requests the VIP gift state with action 0, in the same way OnEnable sends its data
        // requests.
        CG_VipHaoli_Ask vipReq = new CG_VipHaoli_Ask();
        vipReq.Action = 0;
        NetworkSystem.Instance.SendMessage(vipReq);
    }
    #endregion

    #region Initattr
    /// <summary>
    /// Relies on the attribute list holding at least eight objects in the order top, top-right,
    /// top-left, bottom, bottom-left, bottom-right, center, left; a shorter list makes the indexing
    /// throw. Every root except the center one must carry a TweenPosition and a UIAnchor, because
    /// later code uses them directly.
    /// </summary>
    private void InitAttr()
    {
        List<GameObject> gameObjList = GetAttrList().m_lstGameObj;
        m_TopRoot = gameObjList[0];
        m_TopRightRoot = gameObjList[1];
        m_TopLeftRoot = gameObjList[2];
        m_BottomRoot = gameObjList[3];
        m_BottomLeftRoot = gameObjList[4];
        m_BottomRightRoot = gameObjList[5];
        m_CenterRoot = gameObjList[6];
        m_LeftRoot = gameObjList[7];
        CheckAndAddComp<BottomLeftRootUILogic>(m_BottomLeftRoot);

        m_TopTweenPosition = m_TopRoot.GetComponent<TweenPosition>();
        m_TopRightTweenPosition = m_TopRightRoot.GetComponent<TweenPosition>();
        m_TopLeftTweenPosition = m_TopLeftRoot.GetComponent<TweenPosition>();
        m_BottomTweenPosition = m_BottomRoot.GetComponent<TweenPosition>();
        m_BottomLeftTweenPosition = m_BottomLeftRoot.GetComponent<TweenPosition>();
        m_BottomRightTweenPosition = m_BottomRightRoot.GetComponent<TweenPosition>();
        m_LeftTweenPostion = m_LeftRoot.GetComponent<TweenPosition>();

        m_TopRootAnchor = m_TopRoot.GetComponent<UIAnchor>();
        m_TopRightRootAnchor = m_TopRightRoot.GetComponent<UIAnchor>();
        m_TopLeftRootAnchor = m_TopLeftRoot.GetComponent<UIAnchor>();
        m_BottomRootAnchor = m_BottomRoot.GetComponent<UIAnchor>();
        m_BottomLeftRootAnchor = m_BottomLeftRoot.GetComponent<UIAnchor>();
        m_BottomRightRootAnchor = m_BottomRightRoot.GetComponent<UIAnchor>();
        m_LeftRootAnchor = m_LeftRoot.GetComponent<UIAnchor>();

        // The list is cleared first so the top root's tween only calls OnTweenEnd. All roots slide
        // together, and only the top tween reports the end of a slide for the whole HUD.
        m_TopTweenPosition.onFinished.Clear();
        m_TopTweenPosition.AddOnFinished(OnTweenEnd);
    }
    #endregion

    #region Update
    void Start()
    {
        int sceneID = GameManager.gameManager.PlayerDataPool.CopySceneId;
        if (GameManager.gameManager.PlayerDataPool.CopySceneId > 0) //由于现在主界面启动是异步加载，当前现象在打开活动副本排名界面时，排名界面将主界面顶走后，容易导致下面主界面复活该界面（副本排名界面）
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenCSRankUI, sceneID);
        }

        // m_Panel's alpha is what Update watches and what the mask fades change.
        m_Panel = gameObject.GetComponent<UIPanel>();

        // The player-info report is sent only while DaDian_PlayerInfo is still false, and the flag
        // is set before sending. The report needs a MainPlayer, because its GUID is read without a
        // check.
        if (!DaDianTempData.DaDian_PlayerInfo)
        {
            DaDianTempData.DaDian_PlayerInfo = true;

            JsonData json = ChanConnector.GetJsonData();
            json["event_type"] = "EventGameUserInfo";
            json["RoleID"] = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
            json["Level"] = GameManager.gameManager.PlayerDataPool.AttrData.Level.ToString();
            json["CP"] = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue.ToString();
            json["VIPLevel"] = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();

            //元宝
            json["CashPoint"] = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

            //绑定元宝
            json["GamePoint"] = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();


            SdkEvent.Dot(json);
        }       

        // 检查绑定状态
        if (!GameManager.gameManager.PlayerDataPool.CheckPhoneBind)
        {
            // The bind check is requested once while CheckPhoneBind stays set. The handler
            // registered for GfxPhoneBindCheck, OnPhoneBindCheck, updates IsPhoneBinded.
            GameManager.gameManager.PlayerDataPool.CheckPhoneBind = true;
            ChanConnector.getBindCheck();
        }    
    }
    /// <summary>
    /// Pushes the panel alpha to the global effect setting only when it changed since the last
    /// frame, so HUD fades also dim the HUD effects. It then checks for an orientation change.
    /// </summary>
    public override void Update()
    {
        if(m_fCacheAlpha != m_Panel.alpha)
        {
            m_fCacheAlpha = m_Panel.alpha;
            SetGlobalEffect(m_fCacheAlpha);
        }
        DelayResetAnchor();
    }



    /// <summary>
    /// While the HUD is fully transparent, an orientation change is left pending because
    /// lastOrientation is not updated, and ResetAnchor handles it when the HUD is restored.
    /// Otherwise the anchors are re-enabled, and the tween endpoints are recomputed 0.5 s later,
    /// after the anchors have moved the roots.
    /// </summary>
    private void DelayResetAnchor()
    {
        if (Screen.orientation != lastOrientation && m_fCacheAlpha != 0)
        {
            lastOrientation = Screen.orientation;
            // 先启动
            m_TopRootAnchor.enabled=true;
            m_TopRightRootAnchor.enabled =true;
            m_TopLeftRootAnchor.enabled= true;
            m_BottomRootAnchor.enabled = true;
            m_BottomLeftRootAnchor.enabled = true;
            m_BottomRightRootAnchor.enabled = true;
            m_LeftRootAnchor.enabled = true;
            // 重新设置位置
            AddAndProcessCoroutine(DelaySetAnchorPositions());
        }
    }

    /// <summary>
    /// Synchronous form used during a restore: each anchor updates at once, then the tween
    /// endpoints are recomputed from the new positions. This happens before the reverse slides
    /// start, so they end where the anchors now place the roots.
    /// </summary>
    private void ResetAnchor()
    {
        if (Screen.orientation != lastOrientation)
        {
            lastOrientation = Screen.orientation;
            m_TopRootAnchor.ExcuteUpdate();
            m_TopRightRootAnchor.ExcuteUpdate();
            m_TopLeftRootAnchor.ExcuteUpdate();
            m_BottomRootAnchor.ExcuteUpdate();
            m_BottomLeftRootAnchor.ExcuteUpdate();
            m_BottomRightRootAnchor.ExcuteUpdate();
            m_LeftRootAnchor.ExcuteUpdate();
            SetAnchorPosition();
        }
    }

    /// <summary>
    /// The 0.5 s delay gives the re-enabled anchors time to place the roots before their positions
    /// are read.
    /// </summary>
    private IEnumerator DelaySetAnchorPositions()
    {
        yield return new WaitForSeconds(0.5f);
        SetAnchorPosition();
    }

    /// <summary>
    /// Runs only on the first entry into the game. After 0.5 s it opens the limited-time sale UI,
    /// then opens the new-server gift panel if the gift is enabled, is inside its time window, and
    /// has at least one reward that can still be bought.
    /// </summary>
    private IEnumerator OpenIapGiftPanel()
    {
        yield return new WaitForSeconds(0.5f);

        if (!GameManager.gameManager.IsFisrtEnterGame)
        {
            yield break;
        }

        // 打开限时秒杀
        OpenXianShiMiaoShaActivity();

        // Cleared only after OpenXianShiMiaoShaActivity, which checks the same flag; clearing it
        // earlier would skip that UI.
        GameManager.gameManager.IsFisrtEnterGame = false;

        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1120);
        // A missing config row does not block the panel; only a row whose Param is not 1 does.
        if (config != null && config.Param != 1)
        {
            yield break;
        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)Garrevex.EClientFunction.IapGift))
        {
            yield break;
        }

        DateTime startTime = GameManager.gameManager.ServerCfg.IapGiftStartTime;
        DateTime endTime = GameManager.gameManager.ServerCfg.IapGiftEndTime;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The window is half-open: a now equal to the start time passes, and a now equal to the
        // end time is rejected.
        if (nowTime < startTime || nowTime >= endTime)
        {
            yield break;
        }

        Tab_IapGift iapGift = DataInstance<Tab_IapGift>.Instance.GetDataById(GameManager.gameManager.ServerCfg.IapGiftId);
        if (iapGift == null)
        {
            yield break;
        }

        // Negative ids are skipped. The panel opens once, for the first reward that can still be
        // bought; an empty list opens nothing.
        for (int i = 0; i < iapGift.RmbIdList.Count; ++i)
        {
            int rmbId = iapGift.RmbIdList[i];
            if (rmbId < 0)
            {
                continue;
            }

            if(CanBuyIapGiftItem(rmbId))
            {
                UIManager.ShowUI((int)EOpenUIId.UI_NewServerGift_Panel);
                break;
            }
        }
    }

    /// <summary>
    /// Opens the sale UI only while the first-entry flag is still set.
    /// </summary>
    private void OpenXianShiMiaoShaActivity()
    {
        if (GameManager.gameManager.IsFisrtEnterGame)
        {
            GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.ShowXianShiMiaoShaUI();
        }
    }

    /// <summary>
    /// 是否可以购买礼包
    /// </summary>
    private bool CanBuyIapGiftItem(int rewardId)
    {
        // A missing reward row, a missing RMB row or a negative mission-data id all mean the
        // reward cannot be bought.
        Tab_IapGiftReward reward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(rewardId);
        if (reward == null)
        {
            return false;
        }

        Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(reward.RmbId);
        if (rmb == null || rmb.MDId < 0)
        {
            return false;
        }

        // The purchase record is one integer from mission data. Its last two decimal digits are
        // the purchase count, and oldData / 100 is compared with the refresh stamp that
        // TimeCheckHelp returns, to tell whether that count belongs to the current period.
        int oldData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);

        int zeroTime = -1;
        bool canBuy = true;
        // RefreshType 1, 2 and 3 use daily, weekly and monthly refresh; type 4 compares the whole
        // stored value with LimitValue; any other type leaves canBuy true. Example for type 1: if
        // oldData / 100 equals zeroTime and oldData % 100 is 3 with LimitValue 3, canBuy becomes
        // false.
        switch (reward.RefreshType)
        {
            case 1:
                zeroTime = TimeCheckHelp.CheckRefreshTime(oldData / 1000, ERefreshType.Daily);
                if ((oldData / 100 == zeroTime) && (oldData % 100 >= reward.LimitValue))
                {
                    canBuy = false;
                }
                break;
            case 2:
                zeroTime = TimeCheckHelp.CheckRefreshTime(oldData / 1000, ERefreshType.Weekly);
                if ((oldData / 100 == zeroTime) && (oldData % 100 >= reward.LimitValue))
                {
                    canBuy = false;
                }
                break;
            case 3:
                zeroTime = TimeCheckHelp.CheckRefreshTime(oldData / 1000, ERefreshType.Month);
                if ((oldData / 100 == zeroTime) && (oldData % 100 >= reward.LimitValue))
                {
                    canBuy = false;
                }
                break;
            case 4:
                if ((oldData) >= reward.LimitValue)
                {
                    canBuy = false;
                }
                break;
        }

        return canBuy;
    }
    #endregion


    #region OnEnableOrDisable

    /// <summary>
    /// Every handler registered here has a matching UnRegisterEvent in OnDisable, which OnDestroy
    /// also calls, so a new event must be added to both places.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIRideBtnState, UpdateMainUIRideBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIFlyBtnState, UpdateMainUIFlyBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, RefreshShouHu);
        // Generic registration: the fade-out handler receives the action to run once the panel
        // alpha reaches 0.
        CEventManager.Instance.RegisterEvent<Action>(EEventType.Event_MainUIMaskFaceOut, MainUIMaskFaceOut);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MainUIMaskFaceIn, MainUIMaskFaceIn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSkillRoot, ShowSkillRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseSkillRoot, CloseSkillRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowJoyStickRoot, ShowJoyStickRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseJoyStickRoot, CloseJoyStickRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFlyRoot, ShowFlyRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFlyRoot, CloseFlyRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFlyTakeOff, ShowFlyTakeOff);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFlyTakeOff, CloseFlyTakeOff);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoFindWay, ShowAutoFindWay);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAutoFindWay, CloseAutoFindWay);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTargetInfoBoard_Player, ShowTargetInfoBoard_Player);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTargetInfoBoard_Player, CloseTargetInfoBoard_Player);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTargetBossBoard, ShowTargetBossBoard);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTargetBossBoard, CloseTargetBossBoard);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoEquipUI, ShowAutoEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAutoEquipUI, CloseAutoEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowBossAttentionUI, ShowBossAttention);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBossAttentionUI, CloseBossAttention);

        CEventManager.Instance.RegisterEvent(EEventType.Event_MoveSpecialForMainUI, MoveSpecialForMainUI);
        // The same handler name is registered twice: the parameterless MoveSpecialForMainUI above,
        // and this int overload that takes a duration in milliseconds.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, MoveSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, MoveSpecialForMainUI_CopyScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetSpecialForMainUI, ResetSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, ResetSpecialForMainUI);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseLadderMainUI, CloseLadderMainUI);

        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateMarryUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, DisposeProgressBarIsShow);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene, OnDestinyCopySceneCollectEnd);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowKuaFuActivityMainUI, ShowKuaFuActivityMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseKuaFuActivityMainUI, CloseKuaFuActivityMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseNpcPaoPaoUi, CloseNpcPaoPao);    //需要关闭NpcPaoPao

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, ShowOfflineCompetionMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseOfflineCompetitionMainUI, CloseOfflineCompetionMainUI);

        CEventManager.Instance.RegisterEvent(EEventType.Event_RestAllMainUIOnDebugGM, ResetAllUIOnMainUIDebug);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBaseUIOnMainUIDebugGM, CloseBaseUIOnMainUIDebug);

        // VIP过期检查
        ShowVipExpires();

        GfxEventManager.RegisterEvent<string>(GfxEventType.GfxVerifyCodeCheck, OnVerifyCodeCheck);
        GfxEventManager.RegisterEvent<string>(GfxEventType.GfxBindPhoneAccount, OnBindPhoneAccount);
        GfxEventManager.RegisterEvent<string>(GfxEventType.GfxPhoneBindCheck, OnPhoneBindCheck);
        GfxEventManager.RegisterEvent<string>(GfxEventType.GfxGetPhoneAreaCode, OnGetPhoneAreaCode);
        GfxEventManager.RegisterEvent(GfxEventType.GfxBackLoginUI, OnBackLoginUI);

        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollMainUIBtnUpdate, UpdateNewChangeBtnState);


        // 申请聚宝盆数据
        CG_JuBaoPen_Ask jubaopaoReq = new CG_JuBaoPen_Ask();
        // The data requests for pot, card and guild boss are sent on every call to OnEnable, each
        // with action 0 where the request has one.
        jubaopaoReq.Action = 0;
        NetworkSystem.Instance.SendMessage(jubaopaoReq);

        // 获取黑卡数据
        CG_BlackCard_Ask blackCardReq = new CG_BlackCard_Ask();
        blackCardReq.Action = 0;
        NetworkSystem.Instance.SendMessage(blackCardReq);


        CG_GetGuildBossData req = new CG_GetGuildBossData();
        NetworkSystem.Instance.SendMessage(req);
    }

    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    /// <summary>
    /// 返回登录界面
    /// </summary>
    void OnBackLoginUI()
    {
        UIManager.ClearAllCacheUI();       
        // Cached UIs are cleared first. The 0.3 s delayed return to login runs on
        // StartCoroutineManager rather than through this component's own coroutine helper.
        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }

    /// <summary>
    /// 获取完手机号区域码信息
    /// </summary>
    /// <param name="json"></param>
    void OnGetPhoneAreaCode(string json)
    {
        // The SDK callbacks below all parse a JSON string in which code is itself a string.
        // int.Parse throws on a non-numeric code, and the (string) casts need string-typed JSON
        // values. A missing code stays 0.
        if(EnvUtils.IsDEVELOPMENT_BUILD())
        LogModule.DebugLog("###OnGetPhoneAreaCode " + json);

        JsonData jData = JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;
        string data = string.Empty;
        if (jData.Contains("code"))
        {
            code = int.Parse((string)jData["code"]);
        }
        if (jData.Contains("msg"))
        {
            msg = (string)jData["msg"];
        }
        if (jData.Contains("data"))
        {
            data = (string)jData["data"];
        }

        string tip = string.Empty;
        // Code -2 shows client dictionary string 60000029 instead of the SDK message; every other
        // code uses msg.
        if (code == -2)
        {
          
                tip = StrDictionary.GetClientDictionaryString(60000029);
        }
        else
        {
            tip = msg;
        }

        // Only code 1 with non-empty data updates AreaCodeList. Every other result, including code
        // 1 with empty data, shows the tip in an OK box.
        if (code == 1 && !string.IsNullOrEmpty(data))
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD())
                LogModule.DebugLog("###OnGetPhoneAreaCode data: " + data);

            AreaCodeInfo info = JsonMapper.ToObject<AreaCodeInfo>(data);
            GameManager.gameManager.PlayerDataPool.AreaCodeList = info;
        }
        else
        {
            string title = StrDictionary.GetClientDictionaryString(1667012);
            MessageBoxLogic.OpenOKBox(tip, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, title);
        }
    }

    /// <summary>
    /// 手机绑定检测返回
    /// </summary>
    void OnPhoneBindCheck(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
            LogModule.DebugLog("###OnBindPhoneAccount " + json);

        JsonData jData = JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;
        if (jData.Contains("code"))
        {
            code = int.Parse((string)jData["code"]);
        }
        if (jData.Contains("msg"))
        {
            msg = (string)jData["msg"];
        }

        string tip = string.Empty;
        // Only codes 1 and -2 change IsPhoneBinded: 1 sets it to false and -2 to true. Any other
        // code, including a missing code (0), leaves it unchanged and shows nothing.
        if (code == 1)
        {
            GameManager.gameManager.PlayerDataPool.IsPhoneBinded = false;
        }
        else if (code == -2)
        {
            GameManager.gameManager.PlayerDataPool.IsPhoneBinded = true;
        }
    }

    // 手机验证码发送
    void OnVerifyCodeCheck(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
            LogModule.DebugLog("###OnVerifyCodeCheck " + json);

        JsonData jData = JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;       
        if (jData.Contains("code"))
        {
            code = int.Parse((string)jData["code"]);
        }
        if (jData.Contains("msg"))
        {
            msg = (string)jData["msg"];
        }

        string tip = string.Empty;
        // Codes 1 and -2 map to client dictionary strings, and every other code shows the SDK
        // message. An OK box is shown for every result.
        if(code == 1)
        {
            tip = StrDictionary.GetClientDictionaryString(60000030);
        }
        else if(code == -2)
        {
            tip = StrDictionary.GetClientDictionaryString(60000031);
        }
        else if (code == -3)
        {
            tip = msg;
        }
        else
        {
            tip = msg;
        }

        string title = StrDictionary.GetClientDictionaryString(1667012);
        MessageBoxLogic.OpenOKBox(tip, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, title);
    }

    // 手机绑定账号返回
    void OnBindPhoneAccount(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
            LogModule.DebugLog("###OnBindPhoneAccount " + json);

        JsonData jData = JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;
        if (jData.Contains("code"))
        {
            code = int.Parse((string)jData["code"]);
        }
        if (jData.Contains("msg"))
        {
            msg = (string)jData["msg"];
        }

        string tip = string.Empty;
        // Same mapping as OnVerifyCodeCheck, except that code 1 uses string 60000032.
        if (code == 1)
        {
            tip = StrDictionary.GetClientDictionaryString(60000032);
        }
        else if (code == -2)
        {
            tip = StrDictionary.GetClientDictionaryString(60000031);
        }
        else if (code == -3)
        {
            tip = msg;
        }
        else
        {
            tip = msg;
        }

        string title = StrDictionary.GetClientDictionaryString(1667012);
        MessageBoxLogic.OpenOKBox(tip, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, title);
    }

    /// <summary>
    /// 显示VIP到期倒计时
    /// </summary>
    void ShowVipExpires()
    {
        GameManager.gameManager.FuncEventManager.CheckVIPExpires(true);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIRideBtnState, UpdateMainUIRideBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIFlyBtnState, UpdateMainUIFlyBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, RefreshShouHu);
        CEventManager.Instance.UnRegisterEvent<Action>(EEventType.Event_MainUIMaskFaceOut, MainUIMaskFaceOut);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MainUIMaskFaceIn, MainUIMaskFaceIn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSkillRoot, ShowSkillRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseSkillRoot, CloseSkillRoot);       
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowJoyStickRoot, ShowJoyStickRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseJoyStickRoot, CloseJoyStickRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFlyRoot, ShowFlyRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFlyRoot, CloseFlyRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFlyTakeOff, ShowFlyTakeOff);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFlyTakeOff, CloseFlyTakeOff);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoFindWay, ShowAutoFindWay);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAutoFindWay, CloseAutoFindWay);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTargetInfoBoard_Player, ShowTargetInfoBoard_Player);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTargetInfoBoard_Player, CloseTargetInfoBoard_Player);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTargetBossBoard, ShowTargetBossBoard);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTargetBossBoard, CloseTargetBossBoard);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoEquipUI, ShowAutoEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAutoEquipUI, CloseAutoEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowBossAttentionUI, ShowBossAttention);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBossAttentionUI, CloseBossAttention);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoveSpecialForMainUI, MoveSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, MoveSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetSpecialForMainUI, ResetSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, ResetSpecialForMainUI);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseLadderMainUI, CloseLadderMainUI);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateMarryUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, DisposeProgressBarIsShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, MoveSpecialForMainUI_CopyScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene, OnDestinyCopySceneCollectEnd);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowKuaFuActivityMainUI, ShowKuaFuActivityMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseKuaFuActivityMainUI, CloseKuaFuActivityMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseNpcPaoPaoUi, CloseNpcPaoPao);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, ShowOfflineCompetionMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseOfflineCompetitionMainUI, CloseOfflineCompetionMainUI);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RestAllMainUIOnDebugGM, ResetAllUIOnMainUIDebug);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBaseUIOnMainUIDebugGM, CloseBaseUIOnMainUIDebug);


        GfxEventManager.UnRegisterEvent<string>(GfxEventType.GfxVerifyCodeCheck, OnVerifyCodeCheck);
        GfxEventManager.UnRegisterEvent<string>(GfxEventType.GfxBindPhoneAccount, OnBindPhoneAccount);
        GfxEventManager.UnRegisterEvent<string>(GfxEventType.GfxPhoneBindCheck, OnPhoneBindCheck);
        GfxEventManager.UnRegisterEvent<string>(GfxEventType.GfxGetPhoneAreaCode, OnGetPhoneAreaCode);
        GfxEventManager.UnRegisterEvent(GfxEventType.GfxBackLoginUI, OnBackLoginUI);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollMainUIBtnUpdate, UpdateNewChangeBtnState);
    }
    #endregion



    
    /// <summary>
    /// Unregisters every handler through OnDisable and drops the OnTweenEnd hookup before clearing
    /// the root and tween references.
    /// </summary>
    public override void OnDestroy()
    {        
        OnDisable();

        m_TopTweenPosition.onFinished.Clear();

        m_TopRoot = null;
        m_TopRightRoot = null;
        m_TopLeftRoot = null;
        m_BottomRoot = null;
        m_BottomLeftRoot = null;
        m_BottomRightRoot = null;
        m_CenterRoot = null;
        m_LeftRoot = null;
        m_TopTweenPosition = null;
        m_TopRightTweenPosition = null;
        m_TopLeftTweenPosition = null;
        m_BottomTweenPosition = null;
        m_BottomLeftTweenPosition = null;
        m_BottomRightTweenPosition = null;
        m_LeftTweenPostion = null;
    }
    /// <summary>
    /// Waits one frame so the just-enabled anchors can place the roots before their positions are
    /// captured. If the player is already dead, the HUD is slid away first through MoveUIByDead,
    /// the anchors are enabled again, and the capture waits another 0.2 s.
    /// </summary>
    IEnumerator InitTween()
    {
        yield return null;
        if (Singleton<ObjManager>.Instance.MainPlayer.IsDie())
        {
            MoveUIByDead();
            this.m_TopRootAnchor.enabled = true;
            this.m_TopRightRootAnchor.enabled = true;
            this.m_TopLeftRootAnchor.enabled = true;
            this.m_BottomRootAnchor.enabled = true;
            this.m_BottomLeftRootAnchor.enabled = true;
            this.m_BottomRightRootAnchor.enabled = true;
            this.m_LeftRootAnchor.enabled = true;
            yield return new WaitForSeconds(0.2f);
            
        }
        SetAnchorPosition();
    }
    /// <summary>
    /// Each tween runs from the root's current anchored position to that position scaled away from
    /// the origin: y×2 for top and bottom, x×2.5 for top-right, x×2.1 for top-left and left, and
    /// x×2 for bottom-left and bottom-right. Example: a top-right root at (600, 300) tweens to
    /// (1500, 300). A root at 0 on its scaled axis does not move.
    /// </summary>
    private void SetAnchorPosition()
    {
        Vector3 vPos = m_TopRoot.transform.localPosition;
        m_TopTweenPosition.from = vPos;
        m_TopTweenPosition.to = new Vector3(vPos.x, vPos.y * 2, vPos.z);
        vPos = m_TopRightRoot.transform.localPosition;
        m_TopRightTweenPosition.from = vPos;
        m_TopRightTweenPosition.to = new Vector3(vPos.x * 2.5f, vPos.y, vPos.z);
        vPos = m_TopLeftRoot.transform.localPosition;
        m_TopLeftTweenPosition.from = vPos;
        m_TopLeftTweenPosition.to = new Vector3(vPos.x * 2.10f, vPos.y, vPos.z);
        vPos = m_BottomRoot.transform.localPosition;
        m_BottomTweenPosition.from = vPos;
        m_BottomTweenPosition.to = new Vector3(vPos.x, vPos.y * 2, vPos.z);
        vPos = m_BottomLeftRoot.transform.localPosition;
        m_BottomLeftTweenPosition.from = vPos;
        m_BottomLeftTweenPosition.to = new Vector3(vPos.x * 2, vPos.y, vPos.z);
        vPos = m_BottomRightRoot.transform.localPosition;
        m_BottomRightTweenPosition.from = vPos;
        m_BottomRightTweenPosition.to = new Vector3(vPos.x * 2, vPos.y, vPos.z);
        vPos = m_LeftRoot.transform.localPosition;
        m_LeftTweenPostion.from = vPos;
        m_LeftTweenPostion.to = new Vector3(vPos.x * 2.1f, vPos.y, vPos.z);
    }


    #region Animation

    /// <summary>
    /// Runs whenever the top root's tween finishes, in either direction. It sets panel alpha to 1,
    /// marks the slide as finished and fires Event_OpenSkillEffectRoot with true.
    /// </summary>
    public void OnTweenEnd()
    {
        m_Panel.alpha = 1;

        m_bIsTweenEnd = true;        
        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, true);
    }

    /// <summary>
    /// The anchors are enabled before InitTween, so the positions it captures are the anchored
    /// ones.
    /// </summary>
    private void InitAnchor()
    {
        this.m_TopRootAnchor.enabled = true;
        this.m_TopRightRootAnchor.enabled = true;
        this.m_TopLeftRootAnchor.enabled = true;
        this.m_BottomRootAnchor.enabled = true;
        this.m_BottomLeftRootAnchor.enabled = true;
        this.m_BottomRightRootAnchor.enabled = true;
        this.m_LeftRootAnchor.enabled = true;
        AddAndProcessCoroutine(InitTween());
    }



    #endregion

    #region OnMainUIShow
    /// <summary>
    /// 初始化主界面
    /// </summary>
    private void InitMainUI()
    {
        // Starts all widget loads. The flying check below goes through callbacks, so it takes
        // effect whenever 189, 190 and 215 finish loading; MainPlayer must already exist.
        InitDependicesUI();



        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ShowFlyRoot();//全程骑乘切换专用
            CloseSkillRoot();
            CloseFlyTakeOff();
        }
        else
        {
            CloseFlyRoot();
            ShowSkillRoot();
            ShowFlyTakeOff();
        }
    }


    /// <summary>
    /// 重命名机制
    /// </summary>
    private void ResetObjName(GameObject vObj)
    {
        // Removes every "(Clone)" occurrence; a name without it is left unchanged.
        string sTemp = vObj.name;
        vObj.name = sTemp.Replace("(Clone)", "");
    }

    /// <summary>
    /// Lookup-only form: returns the registered instance or null and never starts a load. Callers
    /// that use it, such as the joystick handlers, IsMainUIShowing and UpdateNewChangeBtnState, do
    /// nothing until another path has loaded the widget.
    /// </summary>
    public GameObject GetObjByAnchor(EMainUIAchorType eType,int nId)
    {
        //根据类型选择字典
        GameObject obj = null;
        switch (eType)
        {
            case EMainUIAchorType.Type_Top:
                if (m_TopDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.Type_TopRight:
                if (m_TopRightDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.Type_TopLeft:
                if (m_TopLeftDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.Type_Bottom:
                if (m_BottomDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.TYpe_BottomRight:
                if (m_BottomRightDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.Type_BottomLeft:
                if (m_BottomLeftDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.Type_Center:
                if (m_CenterDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
            case EMainUIAchorType.Type_Left:
                if (m_LeftDict.TryGetValue(nId, out obj))
                {
                    return obj;
                }
                break;
        }
        return null;
    }
    /// <summary>
    /// Makes the ride button (child 0 of 188) visible, loading 188 if needed; this method never
    /// hides it.
    /// </summary>
    public void UpdateMainUIRideBtnState()
    {
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188, vObj =>
        {
            if (vObj != null)
            {
                GameObject btnGo = vObj.transform.GetChild(0).gameObject;
                if (!btnGo.activeSelf)
                {
                    btnGo.SetActive(true);
                }
            }
        });
    }
    /// <summary>
    /// Same as the ride button, for child 0 of the take-off widget 215.
    /// </summary>
    public void UpdateMainUIFlyBtnState()
    {
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215, vObj =>
        {
            if (vObj != null)
            {
                GameObject btnGo = vObj.transform.GetChild(0).gameObject;
                if (!btnGo.activeSelf)
                {
                    btnGo.SetActive(true);
                }
            }
        });
    }

    #region Top区域
    /// <summary>
    /// 初始化顶点区域
    /// </summary>
    private void InitTop()
    {
        // The top widgets have no preload; they load when a Show, Close or layout method first
        // requests them.
        ;
    }
    /// <summary>
    /// Showing the boss board also fires Event_ChangeMinMapPanel with false, and closing it fires
    /// the same event with true.
    /// </summary>
    private void ShowTargetBossBoard()
    {
        ShowObj(EMainUIAchorType.Type_Top, 219, true, Vector3.zero, 0);
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeMinMapPanel, false);
    }
    private void CloseTargetBossBoard()
    {
        ShowObj(EMainUIAchorType.Type_Top, 219, false, m_ClosePos, 0);
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeMinMapPanel, true);
    }
    private void ShowTargetInfoBoard_Player()
    {
        ShowObj(EMainUIAchorType.Type_Top, 203, true, Vector3.zero, 0);
    }
    private void CloseTargetInfoBoard_Player()
    {
        ShowObj(EMainUIAchorType.Type_Top, 203, false, m_ClosePos, 0);
    }
    #endregion

    #region TopRight区域
    /// <summary>
    /// 初始化右上区域
    /// </summary>
    private void InitTopRight()
    {
        // Requests 205. Loaders are chosen by id, so its loader still parents and registers it
        // under the top-right root.
        OnDemandLoading(EMainUIAchorType.Type_TopLeft, 205);

    }
    #endregion

    #region TopLeft区域
    private void InitTopLeft()
    {
        // Adds the top-left menu logic directly to the root; nothing is loaded here.
        CheckAndAddComp<TopLeftMenuUILogic>(m_TopLeftRoot);
    }
    #endregion

    #region Left区域
    /// <summary>
    /// 初始化左侧区域
    /// </summary>
    private void InitLeft()
    {
        OnDemandLoading(EMainUIAchorType.Type_Left, 197);   //聊天框
        OnDemandLoading(EMainUIAchorType.Type_Left, 486);   //FreeVipTipUI
        OnDemandLoading(EMainUIAchorType.Type_Left, 570);   //FindExpBallBtn
        OnDemandLoading(EMainUIAchorType.Type_Left, 818);   //XianShiMiaoSha2Enter
        OnDemandLoading(EMainUIAchorType.Type_Left, 9999);
    }
    #endregion

    #region Bottom区域
    /// <summary>
    /// 初始化下侧区域
    /// </summary>
    private void InitBottom()
    {
        // 402 is not requested here; UpdateMarryUI requests it when the marriage scene event
        // arrives.
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 185);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 186);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 324);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 359);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 199);
            
    }

    private void ShowAutoFindWay()
    {
        ShowObj(EMainUIAchorType.Type_Bottom, 199, true, Vector3.zero, 0);
    }
    private void CloseAutoFindWay()
    {
        ShowObj(EMainUIAchorType.Type_Bottom, 199, false, m_ClosePos, 0);
    }
    /// <summary>
    /// In MarrySceneId the widget is loaded if needed, child 0 is shown and reset to zero, the
    /// panel is initialized and positioned, and the take-off widget is parked. In any other scene,
    /// ShowObj still requests the load, then deactivates 402 and moves child 0 to m_ClosePos.
    /// </summary>
    public void UpdateMarryUI()
    {
        if (GameManager.gameManager.RunningScene == (int)ESceneId.MarrySceneId) 
        {
            GetObjByAnchor(EMainUIAchorType.Type_Bottom, 402, vObj =>
            {
                vObj.transform.GetChild(0).gameObject.SetActive(true);
                CEventManager.Instance.FireEvent(EEventType.Event_ChangeJingXiXianGouYPos);
                // CheckAndAddComp's result is used as the component, so InItPanel runs before the
                // root is activated and InitCenterMarryPos runs after.
                CheckAndAddComp<CenterMarryUI>(vObj).InItPanel();
                vObj.transform.GetChild(0).localPosition = Vector3.zero;
                vObj.SetActive(true);
                CheckAndAddComp<CenterMarryUI>(vObj).InitCenterMarryPos();
                CloseFlyTakeOff();
            });

        }
        else
        {
            ShowObj(EMainUIAchorType.Type_Bottom, 402, false, m_ClosePos, 0);
        }
    }
    #endregion

    #region BottomLeft区域
    private void InitBottomLeft()
    {
        OnDemandLoading(EMainUIAchorType.Type_BottomLeft, 188);
        OnDemandLoading(EMainUIAchorType.Type_BottomLeft, 215);
        
    }
    /// <summary>
    /// Brings the take-off widget back to zero and fires Event_FlyShowLandUI, except when
    /// RunningScene is 55, where neither happens.
    /// </summary>
    private void ShowFlyTakeOff()
    {
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215, vObj =>
        {
            if (vObj != null && GameManager.gameManager.RunningScene != 55)
            {
                vObj.transform.localPosition = Vector3.zero;
                CEventManager.Instance.FireEvent(EEventType.Event_FlyShowLandUI);
            }
        });
    }
    /// <summary>
    /// Parks 215 at m_ClosePos without deactivating it.
    /// </summary>
    private void CloseFlyTakeOff()
    {        
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_ClosePos);
    }
    #endregion

    #region BottomRight区域
    private void InitBottomRight()
    {
        OnDemandLoading(EMainUIAchorType.TYpe_BottomRight, 583);
    }
    /// <summary>
    /// Acts only while the player is flying; otherwise it closes the fly root instead. When flying,
    /// the root's tween is switched to reverse and reset to that direction's start, so the root
    /// slides from its to position back to its from position, and Event_FlyShowSkyUI is fired.
    /// </summary>
    private void ShowFlyRoot()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {            
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 189, vObj =>
            {
                TweenPosition tween =  vObj.GetComponent<TweenPosition>();
                if(tween != null)
                {
                    tween.PlayReverse();
                    tween.ResetToBeginning();
                }
                CEventManager.Instance.FireEvent(EEventType.Event_FlyShowSkyUI);
            });
        }
        else
        {
            CloseFlyRoot();
        }
    }
    /// <summary>
    /// Stops the fly root's tween and snaps the root to (400, 0, 0) inside the bottom-right root.
    /// Nothing moves if the instance has no TweenPosition.
    /// </summary>
    private void CloseFlyRoot()
    {
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 189, vObj =>
        {
            if (vObj != null)
            {
                TweenPosition tween = vObj.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    tween.enabled = false;
                    vObj.transform.localPosition = new Vector3(400, 0, 0);
                }
            }
        });
    }
    /// <summary>
    /// Fires Event_ControlMenuEffect_Blood with true, then replays the TweenPosition on child 0 of
    /// the skill bar from its start, moving forward.
    /// </summary>
    private void ShowSkillRoot()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, true);
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
        {
            TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>(); 
            if (tween != null)
            {
                tween.ResetToBeginning();
                tween.PlayForward();
            }
        });
    }
    /// <summary>
    /// Counterpart of ShowSkillRoot: fires the same event with false, resets child 0's tween when
    /// its current value is not at from, and then plays the tween in reverse.
    /// </summary>
    private void CloseSkillRoot()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
        {
            if (vObj != null)
            {
                TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tween != null)
                {
                    if (tween.value != tween.from)
                        tween.ResetToBeginning();

                    tween.PlayReverse();
                }
            }
        });
    }
    /// <summary>
    /// Both joystick handlers use the lookup-only form, so they do nothing before 187 has loaded,
    /// and each one changes the active state only when it differs.
    /// </summary>
    private void ShowJoyStickRoot()
    {
        GameObject vObj = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 187);
        if (vObj != null && vObj.activeSelf == false)
        {
            vObj.SetActive(true);
        }
    }
    private void CloseJoyStickRoot()
    {
        GameObject vObj = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 187);
        if (vObj != null && vObj.activeSelf == true)
        {
            vObj.SetActive(false);
        }
    }
    /// <summary>
    /// Runs only while the HUD is in place. Child 0 of the auto-equip widget must carry TweenScale
    /// and TweenAlpha, and both are restarted forward from the beginning. The widget then returns
    /// to zero, is activated and shows its effect, and Event_InitAutoEquip fires. Id 91 has no
    /// loader, so nothing happens until 583 has loaded.
    /// </summary>
    private void ShowAutoEquip()
    {
        if (IsMainUIShowing())
        {
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 91, vObj =>
            {
                //添加动态效果
                Transform vTransform = vObj.transform.GetChild(0);
                vTransform.GetComponent<TweenScale>().enabled = true;
                vTransform.GetComponent<TweenScale>().ResetToBeginning();
                vTransform.GetComponent<TweenScale>().PlayForward();

                vTransform.GetComponent<TweenAlpha>().enabled = true;
                vTransform.GetComponent<TweenAlpha>().ResetToBeginning();
                vTransform.GetComponent<TweenAlpha>().PlayForward();

                vObj.transform.localPosition = Vector3.zero;
                vObj.SetActive(true);
                CheckAndAddComp<AutoEquipLogic>(vObj).ShowEffect();
                CEventManager.Instance.FireEvent(EEventType.Event_InitAutoEquip);
            });
        }
    }
    /// <summary>
    /// Not gated on IsMainUIShowing, so closing applies whenever 91 exists: the tweens stop, the
    /// effect is hidden, and the widget is parked at m_ClosePos and deactivated.
    /// </summary>
    private void CloseAutoEquip()
    {
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 91, vObj =>
        {
            //添加动态效果
            Transform vTransform = vObj.transform.GetChild(0);
            vTransform.GetComponent<TweenScale>().enabled = false;
            vTransform.GetComponent<TweenAlpha>().enabled = false;
            CheckAndAddComp<AutoEquipLogic>(vObj).HideEffect();
            vObj.transform.localPosition = m_ClosePos;
            vObj.SetActive(false);
        });
    }

    /// <summary>
    /// Gated the same way as ShowAutoEquip; id 240 is the BossAttentionUI child of 583 and exists
    /// only after 583 loads.
    /// </summary>
    private void ShowBossAttention()
    {
        if (IsMainUIShowing())
        {
            ShowObj(EMainUIAchorType.TYpe_BottomRight, 240, true, Vector3.zero);
            CEventManager.Instance.FireEvent(EEventType.Event_InitBossAttention);
        }
    }
    private void CloseBossAttention()
    {
        ShowObj(EMainUIAchorType.TYpe_BottomRight, 240, false, m_ClosePos);
    }
    #endregion

    #region Center区域
    /// <summary>
    /// 初始化中间区域
    /// </summary>
    private void InitCenter()
    {
        // 453 is not requested here. It loads when ShowKuaFuActivityMainUI or one of the hide or
        // restore methods first requests it.
        OnDemandLoading(EMainUIAchorType.Type_Center, 191);
        OnDemandLoading(EMainUIAchorType.Type_Center, 193);
        OnDemandLoading(EMainUIAchorType.Type_Center, 196);
        OnDemandLoading(EMainUIAchorType.Type_Center, 307);
        OnDemandLoading(EMainUIAchorType.Type_Center, 339);
        OnDemandLoading(EMainUIAchorType.Type_Center, 475);
        
    }

    /// <summary>
    /// 遮罩淡出
    /// </summary>
    private void MainUIMaskFaceOut(Action vAction)
    {
        AddAndProcessCoroutine(MaskFaceOutIEnumerator(vAction));
    }
    /// <summary>
    /// Lowers alpha by m_CloseDuration (0.1) at the end of each frame and clamps it at 0, then runs
    /// vAction, which must not be null. Starting from 1.0, this takes 10 frames.
    /// </summary>
    private IEnumerator MaskFaceOutIEnumerator(Action vAction)
    {
        while (m_Panel.alpha > 0)
        {
            yield return new WaitForEndOfFrame();
            m_Panel.alpha -= m_CloseDuration;
            if (m_Panel.alpha < 0)
            {
                m_Panel.alpha = 0;
            }
        }
        vAction();
    }
    /// <summary>
    /// 遮罩淡入
    /// </summary>
    private void MainUIMaskFaceIn()
    {
        OnShowLoadingFaceOut();
    }
    private void OnShowLoadingFaceOut()
    {
        AddAndProcessCoroutine(MaskIEnumerator());
    }
    /// <summary>
    /// Raises alpha by 0.1 per frame up to 1, then closes the fight summary UI and, 0.1 s later in
    /// WarmPvpScene, fires Event_InitMiniMapTip.
    /// </summary>
    private IEnumerator MaskIEnumerator()
    {
        while (m_Panel.alpha < 1)
        {
            yield return new WaitForEndOfFrame();
            m_Panel.alpha += m_CloseDuration;
            if (m_Panel.alpha > 1)
            {
                m_Panel.alpha = 1;
            }
        }
        UIManager.CloseUI((int)EOpenUIId.UI_FightSummary);
        AddAndProcessCoroutine(WarmPvpScene());
    }


    IEnumerator WarmPvpScene()
    {
        yield return new WaitForSeconds(m_CloseDuration);
        CEventManager.Instance.FireEvent(EEventType.Event_InitMiniMapTip);
    }

    /// <summary>
    /// These thin wrappers show a widget at zero or hide it at m_ClosePos, changing the root's
    /// active state through ShowObj and loading the widget if needed.
    /// </summary>
    private void ShowEventQueue()
    {
        this.ShowObj(EMainUIAchorType.Type_Center, 193, true, Vector3.zero);
    }
    private void CloseEventQueue()
    {
        this.ShowObj(EMainUIAchorType.Type_Center, 193, false, m_ClosePos);
    }

    private void ShowNpcPaoPao()
    {
        this.ShowObj(EMainUIAchorType.Type_Center, 339, true, Vector3.zero);               
    }

    private void CloseNpcPaoPao()
    {
        this.ShowObj(EMainUIAchorType.Type_Center, 339, false, m_ClosePos);
    }

    private void ShowBottomMission()
    {
        this.ShowObj(EMainUIAchorType.Type_Center, 307, true, Vector3.zero);
    }

    private void CloseBottomMission()
    {
        this.ShowObj(EMainUIAchorType.Type_Center, 307, false, m_ClosePos);
    }

    /// <summary>
    /// Moves 475 back to zero and, only if it is inactive, lets PassiveSkillPanelLogic reactivate
    /// it.
    /// </summary>
    private void ShowPassiveSkillPanel()
    {
        this.GetObjByAnchor(EMainUIAchorType.Type_Center, 475, vObj =>
         {
             if (vObj != null)
             {
                 vObj.transform.localPosition = Vector3.zero;
                 if (!vObj.activeSelf)
                 {
                     CheckAndAddComp<PassiveSkillPanelLogic>(vObj).SetRootObjActive(true);
                 }   
             }
         }
        );
    }

    /// <summary>
    /// Parks the panel at m_ClosePos first, then deactivates it through the logic component only if
    /// it is active.
    /// </summary>
    private void ClosePassiveSkillPanel()
    {
        this.GetObjByAnchor(EMainUIAchorType.Type_Center, 475, vObj =>
        {
            if (vObj != null)
            {
                vObj.transform.localPosition = m_ClosePos;
                if (vObj.activeSelf)
                {
                    CheckAndAddComp<PassiveSkillPanelLogic>(vObj).SetRootObjActive(false);
                }
            }
        }
       );
    }

    #endregion
    #endregion
    
    #region 动画控制二
    /// <summary>
    /// 角色死亡后UI移动逻辑
    /// </summary>
    private void MoveUIByDead()
    {
        // Hides the HUD on death without checking m_bIsClose and without setting durations, so the
        // tweens run with the durations they last had. The first TweenAlpha on this object is the
        // fade-out, so GetComponents must find at least one.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;

        TweenAlpha[] tempAlpha = this.gameObject.GetComponents<TweenAlpha>();
        tempAlpha[0].enabled = true;
        tempAlpha[0].ResetToBeginning();
        tempAlpha[0].PlayForward();
     
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.PlayForward();
        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.PlayForward();
        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.PlayForward();
        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.PlayForward();
        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.PlayForward();
        // Clears any ShowAutoEquip hookup left by the last restore, so the hide slide does not
        // reopen the auto-equip panel when it ends.
        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        
        m_BottomRightTweenPosition.PlayForward();
        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.PlayForward();


        // The center root has no slide tween, so the center widgets, together with the auto-equip
        // and boss panels, are closed one by one.
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_ChatWindowControl, false);
        // The separate chat UI found through UIManager is also parked at m_ClosePos when it
        // exists.
        if (UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat) != null)
        {
            UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat).transform.localPosition = m_ClosePos;
        }
    }

    /// <summary>
    /// True moves the progress bar under the UI root; false puts it back under the center root at
    /// zero. Nothing happens when it already has the requested parent or the UI root is null.
    /// Setting Transform.parent keeps the world position, and switching the bar off and on runs its
    /// disable and enable logic again under the new parent. Requires 196 to be loaded.
    /// </summary>
    private void DisposeProgressBarIsShow(bool isShow)
    {
        if(isShow)
        {
            Transform uiRootT = UIManager.Instance().GetUIRootTransform();
            if (uiRootT != null && m_progressBarGo.transform.parent != uiRootT)
            {
                m_progressBarGo.transform.parent= uiRootT;
                m_progressBarGo.SetActive(false);
                m_progressBarGo.SetActive(true);
            }
        }
        else
        {
            if (m_progressBarGo.transform.parent != m_CenterRoot.transform)
            {
                m_progressBarGo.transform.parent = m_CenterRoot.transform;
                m_progressBarGo.transform.localPosition = Vector3.zero;
                m_progressBarGo.SetActive(false);
                m_progressBarGo.SetActive(true);
            }
        }
             
    }

    /// <summary>
    /// Fast hide: every root tween gets m_CloseDuration (0.1 s) and plays forward, the first
    /// TweenAlpha fades out, the center widgets and the chat close, and an active 453 widget slides
    /// its four groups out. Returns at once when the HUD is already hidden, so a second hide does
    /// not restart the tweens.
    /// </summary>
    private void MoveSpecialForMainUI()
    {
        if (m_bIsClose)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;

        TweenAlpha[] tempAlpha = this.gameObject.GetComponents<TweenAlpha>();
        tempAlpha[0].enabled = true;
        tempAlpha[0].ResetToBeginning();
        tempAlpha[0].PlayForward();
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = m_CloseDuration;
        m_TopTweenPosition.PlayForward();
        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = m_CloseDuration;
        m_TopRightTweenPosition.PlayForward();
        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = m_CloseDuration;
        m_TopLeftTweenPosition.PlayForward();
        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = m_CloseDuration;
        m_BottomTweenPosition.PlayForward();
        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = m_CloseDuration;
        m_BottomLeftTweenPosition.PlayForward();
        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = m_CloseDuration;
        m_BottomRightTweenPosition.PlayForward();
        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = m_CloseDuration;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        // Unlike MoveUIByDead, this also fires Event_OnMainChatClose.
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent(EEventType.Event_ChatWindowControl, false);
        if (UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat) != null)
        {
            UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat).transform.localPosition = m_ClosePos;
        }

        //处理跨服活动主界面
        GetObjByAnchor(EMainUIAchorType.Type_Center, 453, vKuaFuActivityUI =>
        {
            // Requesting 453 here loads it if needed; its groups slide only when it is active.
            if (vKuaFuActivityUI != null)
            {
                if (vKuaFuActivityUI.activeSelf)
                {
                    m_KuaFuActivityLeftTween.PlayForward();
                    m_KuaFuActivityTopRightTween.PlayForward();
                    m_KuaFuActivityBottomTween.PlayForward();
                    m_KuaFuActivityBottomRightTween.PlayForward();
                }
            }
        });
    }
    /// <summary>
    /// Sets the fade-out tween back to linear with 0.1 s after a timed copy-scene hide has changed
    /// its method and duration.
    /// </summary>
    private void OnDestinyCopySceneCollectEnd()
    {
        TweenAlpha[] tempAlpha = this.gameObject.GetComponents<TweenAlpha>();
        tempAlpha[0].method = UITweener.Method.Linear;
        tempAlpha[0].duration = m_CloseDuration;
    }
    /// <summary>
    /// Timed hide for destiny copy scenes. It does nothing when the panel is already partly faded
    /// in a destiny copy scene while the player's skill is in progress. time is in milliseconds:
    /// 300 gives 0.3 s for every root tween and for a linear fade-out. Unlike the other hides, it
    /// leaves the 453 widget alone.
    /// </summary>
    private void MoveSpecialForMainUI_CopyScene(int time)
    {
        if (m_bIsClose)
        {
            return;
        }

        UIPanel panelTmp = this.gameObject.GetComponent<UIPanel>();
        if (panelTmp != null && panelTmp.alpha != 1 && GameManager.gameManager.TheDestinyManager != null && GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene) && Singleton<ObjManager>.Instance.MainPlayer != null && Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
        {
            return;
        }

        float duration = ((float)time) / 1000.0f;

        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;

        TweenAlpha[] tempAlpha = this.gameObject.GetComponents<TweenAlpha>();
        tempAlpha[0].method = UITweener.Method.Linear;
        tempAlpha[0].duration = duration;
        tempAlpha[0].enabled = true;
        tempAlpha[0].ResetToBeginning();
        tempAlpha[0].PlayForward();
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = duration;
        m_TopTweenPosition.PlayForward();
        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = duration;
        m_TopRightTweenPosition.PlayForward();
        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = duration;
        m_TopLeftTweenPosition.PlayForward();
        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = duration;
        m_BottomTweenPosition.PlayForward();
        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = duration;
        m_BottomLeftTweenPosition.PlayForward();
        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = duration;
        m_BottomRightTweenPosition.PlayForward();
        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = duration;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent(EEventType.Event_ChatWindowControl, false);
        if (UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat) != null)
        {
            UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat).transform.localPosition = m_ClosePos;
        }
    }
    /// <summary>
    /// Timed hide with the same steps as MoveSpecialForMainUI but a duration of time/1000 seconds,
    /// so 250 gives 0.25 s. The fade-out keeps its own method and duration.
    /// </summary>
    private void MoveSpecialForMainUI(int time)
    {
        if (m_bIsClose)
        {
            return;
        }

        float duration = ((float)time) / 1000.0f;

        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;

        TweenAlpha[] tempAlpha = this.gameObject.GetComponents<TweenAlpha>();
        tempAlpha[0].enabled = true;
        tempAlpha[0].ResetToBeginning();
        tempAlpha[0].PlayForward();
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = duration;
        m_TopTweenPosition.PlayForward();
        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = duration;
        m_TopRightTweenPosition.PlayForward();
        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = duration;
        m_TopLeftTweenPosition.PlayForward();
        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = duration;
        m_BottomTweenPosition.PlayForward();
        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = duration;
        m_BottomLeftTweenPosition.PlayForward();
        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = duration;
        m_BottomRightTweenPosition.PlayForward();
        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = duration;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent(EEventType.Event_ChatWindowControl, false);
        if (UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat) != null)
        {
            UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat).transform.localPosition = m_ClosePos;
        }

        //处理跨服活动主界面
        GetObjByAnchor(EMainUIAchorType.Type_Center, 453, vKuaFuActivityUI =>
        {
            if (vKuaFuActivityUI != null)
            {
                if (vKuaFuActivityUI.activeSelf)
                {
                    m_KuaFuActivityLeftTween.PlayForward();
                    m_KuaFuActivityTopRightTween.PlayForward();
                    m_KuaFuActivityBottomTween.PlayForward();
                    m_KuaFuActivityBottomRightTween.PlayForward();
                }
            }
        });
    }

    /// <summary>
    /// Restores over m_ShowDuration, 0.4 s.
    /// </summary>
    private void ResetSpecialForMainUI()
    {
        ResetSpecialForMainUI(m_ShowDuration);
    }
    /// <summary>
    /// Converts milliseconds to seconds, so 400 gives 0.4 s.
    /// </summary>
    private void ResetSpecialForMainUI(int time)
    {
        ResetSpecialForMainUI(((float)time) / 1000.0f);
    }
    /// <summary>
    /// Restores the HUD. Returns early when the main UI is not meant to be shown, when nothing is
    /// hidden (m_bIsClose is false), or in a destiny copy scene while a skill is in progress. Uses
    /// the second TweenAlpha for the fade-in, so this object needs at least two.
    /// </summary>
    private void ResetSpecialForMainUI(float dTime)
    {
        if (!GameManager.IsShowMain)
        {
            return;
        }

        if (!m_bIsClose)
        {
            return;
        }
        if (GameManager.gameManager.TheDestinyManager != null && GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene) && Singleton<ObjManager>.Instance.MainPlayer != null && Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = false;

        TweenAlpha[] tempAlpha = this.gameObject.GetComponents<TweenAlpha>();
        tempAlpha[1].enabled = true;
        tempAlpha[1].ResetToBeginning();
        tempAlpha[1].PlayForward();
        // If the orientation changed while the HUD was hidden, the anchors run again and from and
        // to are recomputed before the reverse slides start.
        ResetAnchor();
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = dTime;
        m_TopTweenPosition.PlayReverse();
        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = dTime;
        m_TopRightTweenPosition.PlayReverse();
        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = dTime;
        m_TopLeftTweenPosition.PlayReverse();
        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = dTime;
        m_BottomTweenPosition.PlayReverse();
        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = dTime;
        m_BottomLeftTweenPosition.PlayReverse();
        m_BottomRightTweenPosition.onFinished.Clear();
        // When the bottom-right root finishes sliding back, ShowAutoEquip runs; its
        // IsMainUIShowing check passes only if 206 is then at zero.
        m_BottomRightTweenPosition.SetOnFinished(ShowAutoEquip);
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = dTime;
        m_BottomRightTweenPosition.PlayReverse();
        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = dTime;
        m_LeftTweenPostion.PlayReverse();

        if (!m_IsShowKuaFuUI)//跨服活动,再涉及到这里的处理时，需要开放时，不用打开界面，不开放时再打开主界面UI
        {
            ShowBossAttention();
            ShowEventQueue();
            ShowBottomMission();
            ShowPassiveSkillPanel();
            ShowNpcPaoPao();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, true);
        CEventManager.Instance.FireEvent(EEventType.Event_ChatWindowControl, true);
        if (UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat) != null)
        {
            UIManager.GetUIByUIInfo((int)EOpenUIId.UI_Chat).transform.localPosition = Vector3.zero;
        }

        //处理跨服活动主界面
        GetObjByAnchor(EMainUIAchorType.Type_Center, 453, vKuaFuActivityUI =>
        {
            if (vKuaFuActivityUI != null)
            {
                if (vKuaFuActivityUI.activeSelf)
                {
                    m_KuaFuActivityLeftTween.PlayReverse();
                    m_KuaFuActivityTopRightTween.PlayReverse();
                    m_KuaFuActivityBottomTween.PlayReverse();
                    m_KuaFuActivityBottomRightTween.PlayReverse();
                }
            }
        });

        // Re-evaluates whether the 9999 button should be visible after every restore.
        UpdateNewChangeBtnState();
    }


    #endregion
    #region 动画控制三
    /// <summary>
    /// 主界面是否处于显示位置
    /// </summary>
    private bool IsMainUIShowing()
    {
        // The player info board 206 at exactly (0, 0, 0) is the test for the HUD being in place.
        // When 206 is not loaded yet or is parked by a layout switch, this returns false.
        GameObject vObj = GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206);
        if (null != vObj && vObj.transform.localPosition == Vector3.zero)
        {
            return true;
        }
        else
        {
            return false;
        }

    }
    /// <summary>
    /// Switches to the ladder layout. Most widgets are parked at the Out offsets with ChangePos,
    /// which leaves them active; the side panels are closed; the ladder board 356 is shown; and
    /// Event_ShowSkillPanel fires. While flying, the fly root is closed, the skill bar's tweens are
    /// restarted, and the take-off widget is shown.
    /// </summary>
    private void ShowLadderMainUI()
    {
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut);
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Top, 356, true, Vector3.zero);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
            {
                if (vObj == null)
                {
                    return;
                }
                TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tween != null)
                {
                    // PlayForward followed by ResetToBeginning puts the tween back at its from
                    // value and restarts it moving forward.
                    tween.PlayForward();
                    tween.ResetToBeginning();
                }

                TweenAlpha tempAlpha = vObj.GetComponent<TweenAlpha>();
                if (tempAlpha != null)
                {
                    tempAlpha.PlayForward();
                    tempAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }
    /// <summary>
    /// Undoes ShowLadderMainUI: the same ids go back to zero, the side panels are reopened, and 356
    /// is hidden at m_TopOut.
    /// </summary>
    private void CloseLadderMainUI()
    {
        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 219, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 197, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 198, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 486, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 570, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 818, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 191, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 193, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 196, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, Vector3.zero);
        if(Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, 184, Vector3.zero);

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Top, 356, false, m_TopOut);
    }

    /// <summary>
    /// True while the 453 layout is active; ResetSpecialForMainUI then does not reopen the center
    /// and bottom-right side panels.
    /// </summary>
    private bool m_IsShowKuaFuUI = false;
    /// <summary>
    /// 跨服活动界面显示和关闭UI
    /// </summary>
    private void ShowKuaFuActivityMainUI()
    {
        // Unlike the ladder layout, 205, 206 and 203 stay at zero, while the bottom-right 583 and
        // the bottom 359 are also parked.
        m_IsShowKuaFuUI = true;

        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);
        ChangePos(EMainUIAchorType.TYpe_BottomRight, 583, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 359, m_BottomOut);

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        // 453 is loaded if needed and shown at zero, then Event_ShowSkillPanel and
        // Event_OpenKuaFuUI fire.
        ShowObj(EMainUIAchorType.Type_Center, 453, true, Vector3.zero);

        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_OpenKuaFuUI);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
            {
                TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tween != null)
                {
                    tween.PlayForward();
                    tween.ResetToBeginning();
                }

                TweenAlpha tempAlpha = vObj.GetComponent<TweenAlpha>();
                if (tempAlpha != null)
                {
                    tempAlpha.PlayForward();
                    tempAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }
    /// <summary>
    /// Brings back every widget that ShowKuaFuActivityMainUI parked, reopens the side panels, hides
    /// 453 at m_TopOut and fires Event_CloseKuaFuUI.
    /// </summary>
    private void CloseKuaFuActivityMainUI()
    {
        m_IsShowKuaFuUI = false;

        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 219, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 197, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 198, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 486, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 570, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 818, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 191, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 193, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 196, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, 184, Vector3.zero);
        ChangePos(EMainUIAchorType.TYpe_BottomRight, 583, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Bottom, 359, Vector3.zero);

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Center, 453, false, m_TopOut);

        CEventManager.Instance.FireEvent(EEventType.Event_CloseKuaFuUI);
    }
    #endregion

    #region 一键收起按钮
    /// <summary>
    /// Calls UIManager.CloseMainUI while m_bIsShow is true, and UIManager.ShowMainUI otherwise.
    /// </summary>
    public void MainUIBtnOnClick()
    {
        if (m_bIsShow)
        {
            UIManager.CloseMainUI();
        }
        else
        {
            UIManager.ShowMainUI();
        }
    }
    #endregion

    #region 授护

    /// <summary>
    /// Queues the offline on-hook prompt only when that function is open and fewer than 60 minutes
    /// remain. Integer division makes 59 / 60 equal 0, so 59 minutes qualify, while 60 / 60 is 1
    /// and does not.
    /// </summary>
    private void InitOfflineOnHook()
    {
        int nMinutes = GameManager.Instance.PlayerDataPool.OCMinutes;       
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EClientFunction.OfflineOnHookMall))//离线时间
        {
            if (nMinutes / 60 < 1)     //剩余时间小于1小时  客户端不知道服务器给了多少离线时间
            {
                GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId((int)SpecialAutoEquipID.Spec_OfflineOnHook, () =>
                    {
                        UIManager.ShowUI((int)EOpenUIId.UI_OfflineOnHook);
                    });
            }
        }
    }
    /// <summary>
    /// 初始化授护逻辑
    /// </summary>
    private void InitShouHu()
    {
        // For each of the four items, the backpack copy is checked first; the equip pack is
        // checked only when the backpack has none.
        int[] shouHu = new int[] { (int)ESceneItem.MedicinePillId, (int)ESceneItem.FunctionPillId,
            (int)ESceneItem.BaoFuPillId, (int)ESceneItem.PanSheHuZhao };

        CItem item = null;
        for (int i = 0; i < shouHu.Length; i++)
        {
            item = GetCItemById(shouHu[i], false);
            if (item != null)
            {
                ShowShouHu(item);
            }
            else
            {
                item = GetCItemById(shouHu[i], true);
                if (item != null)
                {
                    ShowShouHu(item);
                }
            }
        }
    }

    /// <summary>
    /// 授护更新显示
    /// </summary>
    private void RefreshShouHu()
    {
        // On refresh, only the equip pack is checked.
        CItem m_item = null;
        for (int i = 0; i < m_ShouHuIds.Length; i++)
        {
            m_item = GetCItemById(m_ShouHuIds[i], true);
            if (m_item != null)
            {
                ShowShouHu(m_item);
            }
        }
    }

    private CItem GetCItemById(int id, bool isEquiped)
    {
        if (isEquiped)
            return GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByItemId(id);
        else
            return GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(id);
    }

    /// <summary>
    /// Queues a prompt that opens UI_ShouHu_Use for the item, with UpdateShouHuRenew as its
    /// callback. This happens only when the stack holds at least one item, the item's time has run
    /// out, and no item in its pair is still active.
    /// </summary>
    private void ShowShouHu(CItem m_item)
    {
        if (m_item != null && m_item.ItemCount >= 1 &&
            m_item.IsShouHuTimeOut() && CheckShowShouHu(m_item.ItemId))
        {
            GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId(m_item.ItemId, () =>
                {
                    UIManager.ShowUI((int)EOpenUIId.UI_ShouHu_Use, UpdateShouHuRenew, m_item.ItemId);
                });
        }       
    }

    /// <summary>
    /// 包含同屏互斥的一对物品,1有效的情况下不能显示2；
    /// </summary>
    private bool CheckShowShouHu(int nItemId)
    {
        // The pairs are MedicinePillId with FunctionPillId and BaoFuPillId with PanSheHuZhao. Any
        // other id keeps -1 and makes the method return false below.
        int oItemId = -1;
        if (nItemId == (int)ESceneItem.MedicinePillId)
        {
            oItemId = (int)ESceneItem.FunctionPillId;
        }
        else if (nItemId == (int)ESceneItem.FunctionPillId)
        {
            oItemId = (int)ESceneItem.MedicinePillId;
        }
        else if (nItemId == (int)ESceneItem.BaoFuPillId)
        {
            oItemId = (int)ESceneItem.PanSheHuZhao;
        }
        else if (nItemId == (int)ESceneItem.PanSheHuZhao)
        {
            oItemId = (int)ESceneItem.BaoFuPillId;
        }

        List<CItem> items = new List<CItem>();
        items.AddRange(GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items);
        items.AddRange(GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items);
        if (oItemId == -1)
        {
            return false;
        }
        // Both packs are scanned for the item itself and its partner, and any copy that has not
        // timed out blocks the prompt. Example: a timed-out MedicinePill together with an active
        // FunctionPill in the backpack returns false.
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].ItemId == oItemId || items[i].ItemId==nItemId)
            {
                if (!items[i].IsShouHuTimeOut())
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Builds a new CItem whose only assigned field is ItemId, taken from param[0], and sends it
    /// with Event_UpdateShouHuPanel. param must hold an int at index 0.
    /// </summary>
    private void UpdateShouHuRenew(bool bSuccess, System.Object[] param)
    {
        CItem item = new CItem();
        item.ItemId = (int)param[0];
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuPanel, item);
    }
    #endregion

    #region 特效与找回
    /// <summary>
    /// Copies the panel alpha into the effect settings, so effects fade together with the HUD.
    /// </summary>
    private void SetGlobalEffect(float fAlpha)
    {
        EffectSettingManager.Instance.MainUIEffectAlpha = fAlpha;
    }

    private void InitFindAward()
    {
        // Scans mission-data ids from FindAwardMinSceneId up to, but not including,
        // FindAwardMaxSceneId. The first value whose last two decimal digits are non-zero queues a
        // single find-award prompt and ends the scan. Example: a stored 1203 ends in 03 and
        // triggers it.
        for (int i = (int)ESceneId.FindAwardMinSceneId; i < (int)ESceneId.FindAwardMaxSceneId; i++)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)i) % 100 > 0)//判断是否有次数
            {
                GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId((int)ESceneItem.FindAwardsItems, () => { OpenFindAwUI(); });
                return;
            }
        }
    }

    /// <summary>
    /// Opens the find UI and fires Event_SwitchFind once ShowUI reports back.
    /// </summary>
    private void OpenFindAwUI()
    {
        UIManager.ShowUI((int)EOpenUIId.UI_Open_Find, (bool bSynv, System.Object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchFind);
        });
    }
    #endregion

    /// <summary>
    /// 获取右上角Root
    /// </summary>
    /// <returns></returns>
    public GameObject GetTopRightRoot()
    {
        return m_TopRightRoot;
    }

    #region 离线竞技场界面处理
    /// <summary>
    /// Offline-competition layout: like the ladder layout, but 356 is parked at m_TopOut as well,
    /// and the competition board 851 is shown instead.
    /// </summary>
    private void ShowOfflineCompetionMainUI()
    {
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut);
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Top, 356, m_TopOut);

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Top, 851, true, Vector3.zero);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
            {
                TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tween != null)
                {
                    tween.PlayForward();
                    tween.ResetToBeginning();
                }

                TweenAlpha tempAlpha = vObj.GetComponent<TweenAlpha>();
                if (tempAlpha != null)
                {
                    tempAlpha.PlayForward();
                    tempAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }
    /// <summary>
    /// Reverses ShowOfflineCompetionMainUI. Here 356 is moved back to zero, whereas
    /// CloseLadderMainUI hides it.
    /// </summary>
    private void CloseOfflineCompetionMainUI()
    {
        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 219, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 197, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 198, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 486, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 570, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 818, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 191, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 193, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 196, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, 184, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 356, Vector3.zero);

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Top, 851, false, m_TopOut);
    }


    /// <summary>
    /// Debug layout 1: sets CloseMainUIOnDebugGMModelId to 1, parks the basic widgets including 185
    /// and 186, closes the side panels and fires Event_ShowSkillRoot, so the skill bar stays
    /// visible.
    /// </summary>
    private void CloseBaseUIOnMainUIDebug()
    {      
        GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = 1;

        //隐藏基础界面的UI
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);     //手机的UI
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);       //基础头像UI
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut);            //倒计时与攻城状态
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut);            //Boss倒计时与血量
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);     //游戏右上角按钮
        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);          //聊天框
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut);          //MissionShortCut
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut);          //FreeVipTipUI
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);          //FindExpBallBtn
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut);          //XianShiMiaoSha2UI
        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 185, m_BottomOut);      //右下角经验值
        ChangePos(EMainUIAchorType.Type_Bottom, 186, m_BottomOut);      //系统通告界面
        ChangePos(EMainUIAchorType.Type_Top, 356, m_TopOut);            //天梯倒计时与击杀信息

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillRoot);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
            {
                TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tween != null)
                {
                    tween.PlayForward();
                    tween.ResetToBeginning();
                }

                TweenAlpha tempAlpha = vObj.GetComponent<TweenAlpha>();
                if (tempAlpha != null)
                {
                    tempAlpha.PlayForward();
                    tempAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }

    /// <summary>
    /// Debug layout 2: the same as layout 1 with the joystick 187 parked too; it sets the mode to 2
    /// and fires Event_CloseSkillRoot instead.
    /// </summary>
    private void CloseAllUIOnMainUIDebug()
    {
        GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = 2;

        //隐藏基础界面的UI
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);     //手机的UI
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);       //基础头像UI
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut);            //倒计时与攻城状态
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut);            //Boss倒计时与血量
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);     //游戏右上角按钮
        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);          //聊天框
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut);          //MissionShortCut
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut);          //FreeVipTipUI
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);          //FindExpBallBtn
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut);          //XianShiMiaoSha2UI
        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 187, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Bottom, 185, m_BottomOut);      //右下角经验值
        ChangePos(EMainUIAchorType.Type_Bottom, 186, m_BottomOut);      //系统通告界面
        ChangePos(EMainUIAchorType.Type_Top, 356, m_TopOut);            //天梯倒计时与击杀信息

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot);
        
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
            {
                TweenPosition tween = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tween != null)
                {
                    tween.PlayForward();
                    tween.ResetToBeginning();
                }

                TweenAlpha tempAlpha = vObj.GetComponent<TweenAlpha>();
                if (tempAlpha != null)
                {
                    tempAlpha.PlayForward();
                    tempAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }

    /// <summary>
    /// Sets the debug mode to -1, brings every widget parked by either debug layout back to zero,
    /// reopens the side panels and shows the skill bar again.
    /// </summary>
    private void ResetAllUIOnMainUIDebug()
    {
        GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = -1;

        //恢复基础界面的UI
        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);      //手机的UI
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);       //基础头像UI
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);           //倒计时与攻城状态
        ChangePos(EMainUIAchorType.Type_Top, 219, Vector3.zero);           //Boss倒计时与血量
        ChangePos(EMainUIAchorType.Type_TopRight, 207, Vector3.zero);     //游戏右上角按钮
        ChangePos(EMainUIAchorType.Type_Left, 197, Vector3.zero);         //聊天框
        ChangePos(EMainUIAchorType.Type_Left, 198, Vector3.zero);          //MissionShortCut
        ChangePos(EMainUIAchorType.Type_Left, 486, Vector3.zero);          //FreeVipTipUI
        ChangePos(EMainUIAchorType.Type_Left, 570, Vector3.zero);          //FindExpBallBtn
        ChangePos(EMainUIAchorType.Type_Left, 818, Vector3.zero);          //XianShiMiaoSha2UI
        ChangePos(EMainUIAchorType.Type_Center, 191, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 193, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 196, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 187, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, 184, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Bottom, 185, Vector3.zero);      //右下角经验值
        ChangePos(EMainUIAchorType.Type_Bottom, 186, Vector3.zero);      //系统通告界面
        ChangePos(EMainUIAchorType.Type_Top, 356, Vector3.zero);           //天梯倒计时与击杀信息

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillRoot);
    }
    #endregion



    /// <summary>
    /// Uses the lookup-only form, so it does nothing until 9999 has loaded; after that, it sets the
    /// button's active state from NewChangeBtnState.
    /// </summary>
    private void UpdateNewChangeBtnState()
    {
        GameObject vObj = GetObjByAnchor(EMainUIAchorType.Type_Left, 9999);
        if (vObj == null)
        {
            return;
        }

        vObj.gameObject.SetActive(NewChangeBtnState());
    }

    /// <summary>
    /// The button is visible only in scene class type 0, with the equip collection function open,
    /// and while CanShowNewChangeObj is false. A missing scene class row hides it.
    /// </summary>
    private bool NewChangeBtnState()
    {
        bool isInSceneClass = false;
        bool isEquipCollFuncOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EClientFunction.EquipColleciton);

        Tab_SceneClass vPlayerSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (vPlayerSceneClassData != null)
        {
            isInSceneClass = (vPlayerSceneClassData.Type == 0);
        }
        return isInSceneClass
            && isEquipCollFuncOpen
            && !CanShowNewChangeObj();
    }

    /// <summary>
    /// Returns true when the function is open, every achievement listed by any inherit row has
    /// Status 2, and the player has received at least as many inherit rewards as there are distinct
    /// base reward ids. With no inherit rows both lists are empty, so the result depends only on
    /// the function flag.
    /// </summary>
    private bool CanShowNewChangeObj()
    {
        var equipCollectionFuncOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EClientFunction.EquipColleciton);
        List<int> inheritIdList = new List<int>(); // 全部基础的传承成就
        List<int> achievementIdList = new List<int>(); // 全部等级的传承成就

        List<Tab_TheInherit> lst = DataInstance<Tab_TheInherit>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            // Only the first entry of each row's InheritRewardList is counted, without duplicates,
            // so each row needs at least one entry. Example: rows whose first rewards are 10, 10
            // and 11 give a count of 2.
            if (!inheritIdList.Contains(lst[i].InheritRewardList[0]))
            {
                inheritIdList.Add(lst[i].InheritRewardList[0]);
            }
            for (int j = 0; j < lst[i].AchievementIDList.Count; ++j)
            {
                if (!achievementIdList.Contains(lst[i].AchievementIDList[j]))
                {
                    achievementIdList.Add(lst[i].AchievementIDList[j]);
                }
            }
        }

        // 已完成的基础成就
        var isFinishCoreAchievement = true;
        // A missing achievement record counts as unfinished and ends the scan.
        for(int i = 0; i < achievementIdList.Count; ++i)
        {
            WELTATROAchievementUnitData achievement = GameManager.gameManager.PlayerDataPool.HonorData.GetAchvWELTATRODataById(achievementIdList[i]);
            if(achievement == null || achievement.Status != 2)
            {
                isFinishCoreAchievement = false;
                break;
            }
        }

        // Compares counts, not ids: two received rewards satisfy two distinct base ids, whichever
        // rewards they are.
        var isNotReceiveAllCommonAward = (GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count < inheritIdList.Count);

        return equipCollectionFuncOpen
            && isFinishCoreAchievement
            && !isNotReceiveAllCommonAward;
    }
}
