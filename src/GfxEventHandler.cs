/*
 * Routes events raised through GfxLogicBrige.GfxEventManager to game-side systems. RegistEvent
 * binds each event type to a static handler. The handlers then drive GameManager, ObjManager,
 * StoryManager, CameraLogic, BillingManager and the network layer. The class keeps no state of its
 * own: every handler reads the shared singletons at the moment it runs, so those objects must
 * already exist when an event fires. The handlers cover chat-camera capture, scene start and
 * teardown, power saving, touch and joystick movement, story skin, wing and dialog setup, SDK
 * callbacks that carry JSON or plain strings, and the lifecycles of the mesh and pillar helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.LogicObj;
using LitJson;
using Garrevex;
using UnityEngine;
using UnityEngine.AI;


/// <summary>
/// Static-only container; none of its members keep data between calls, so every handler can be
/// registered as a plain delegate.
/// </summary>
public class GfxEventHandler
{
    /// <summary>
    /// The generic arguments on each RegisterEvent call match the handler's parameter list, for
    /// example GameObject, string and Camera for USChatBubbleOnload. A handler is only bound to its
    /// event type after this method has run.
    /// </summary>
    public static void RegistEvent()
    {
        GfxEventManager gemg = GfxLogicBrige.GfxEventManager;

        //更新摄像机给聊天系统使用
        gemg.RegisterEvent(GfxEventType.GfxEventType_UpdateCameraOnChat, UpdateCameraOnChat);
        //停止摄像机给聊天系统使用
        gemg.RegisterEvent(GfxEventType.GfxEventType_StopCameraOnChat, OnCameraFinishChat);

        //Start
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnSceneLogicStart, OnSceneLogicStart);
        //OnDestroy
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnSceneLogicDestroy, OnSceneLogicDestroy);
        //聊天tips头像
        gemg.RegisterEvent<GameObject, string, Camera>(GfxEventType.GfxEventType_USChatBubbleOnload, USChatBubbleOnload);

        //剧情设置角色皮肤
        gemg.RegisterEvent<GameObject, List<string>, USGameSetMainPlayer>(GfxEventType.GfxEventType_USSetMainPlayer, USSetMainPlayer);

        //设置翅膀
        gemg.RegisterEvent<USGameSetWing>(GfxEventType.GfxEventType_USSetWing, USSetWing);

        //剧情结束
        gemg.RegisterEvent(GfxEventType.GfxEventType_USStoryEnd, USStoryEnd);

        //剧情控制游戏体暂停
        gemg.RegisterEvent(GfxEventType.GfxEventType_UsStoryPurseControl, USStoryPurseControl);
        //请求传送
        gemg.RegisterEvent<int>(GfxEventType.GfxEventType_RequestTransmit, USTransmit);

        //剧情中对白控制
        gemg.RegisterEvent<int, float, USUIShowDialog>(GfxEventType.GfxEventType_USShowTxtStory, USShowTxtStroy);

        //进入省电模式
        gemg.RegisterEvent(GfxEventType.GfxEventType_PowerSaveStartToSave, EnterPowerSave);
        gemg.RegisterEvent(GfxEventType.GfxEventType_BeginAutoCombat, BeginAutoCombat);
        gemg.RegisterEvent(GfxEventType.GfxEventType_BeginAutoOnMainMission, BeginAutoOnMainMissionPathSearch);
        //退出省电模式
        gemg.RegisterEvent(GfxEventType.GfxEventType_PowerSaveStopSaving, ExitPowerSave);

        //君临膜拜物品消失
        gemg.RegisterEvent<int, int>(GfxEventType.GfxEventType_MobaiItemDestroy, OnMobaiItemDestroy);

        //跳过剧情
        gemg.RegisterEvent(GfxEventType.GfxEventType_ClickSkipStory, OnClickSkipStory);
        //点击跳过迷踪墓剧情
        gemg.RegisterEvent<GameObject, GameObject>(GfxEventType.GfxEventType_ClickSkipEcho, OnClickSkipEcho);


        //播放拍照UI
        gemg.RegisterEvent<bool>(GfxEventType.GfxEventType_TakePhotoUI, ShowTakePhotoUI);

        //显示提示面板
        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_ShowTips, ShowTipsWithContent);
        // GfxEventType_ShowTips gets two registrations with different generic argument types: one
        // takes literal text and the other takes a tip id.
        gemg.RegisterEvent<int>(GfxEventType.GfxEventType_ShowTips, ShowTipsWithId);

        //角色手指离开屏幕的反馈
        gemg.RegisterEvent<Vector3>(GfxEventType.GfxEventType_GestureMouseUp, OnGestureMouseUp);

        gemg.RegisterEvent(GfxEventType.GfxEventType_JoyStickMouseUp, OnJoyStickMouseUp);

        gemg.RegisterEvent<List<GameObject>>(GfxEventType.GfxEventType_OnAwake_PillarLogic, OnPillarLogicAwake);
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnStart_PillarLogic, OnPillarLogicStart);
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnEnable_PillarLogic, OnPillarLogicEnable);
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnDisable_PillarLogic, OnPillarLogicDisable);
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnDestroy_PillarLogic, OnPillarLogicDestroy);

        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_OnEndOfSpeech, OnEndOfSpeech);
        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_RequestJPushId, OnRequestJPushId);
        gemg.RegisterEvent(GfxEventType.GfxEventType_OnRequestOrderId, OnRequestOrderId);

        gemg.RegisterEvent<GameObject, ModifyDataGroup[], GameObject>(GfxEventType.GfxEventType_OnCreateMeshControlHelper, OnCreateMeshControlHelper);
        gemg.RegisterEvent<GameObject>(GfxEventType.GfxEventType_OnRemoveMeshControlHelper, OnRemoveMeshControlHelper);
        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_OnBatteryStateChange, OnBatteryStateChange);
        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_ShowNetHintPanel, OnPayCallBack);
        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_OnRequestPaymentVerify, OnRequestPaymentVerify);
        gemg.RegisterEvent<string>(GfxEventType.GfxEventType_ShowNetHintPanel, OnPayCallBack);
        gemg.RegisterEvent<string>(GfxEventType.Gfx_EventType_AndroidBackToLogin, AndroidBackToLogin);
        gemg.RegisterEvent<string>(GfxEventType.Gfx_EventType_ShowExitGameMsgBox, ShowExitGameMsgBox);

        gemg.RegisterEvent<int>(GfxEventType.GfxEventType_OnSetSceneSpecialEffectState, OnSetSceneSpecialEffectState);
        gemg.RegisterEvent<int>(GfxEventType.GfxEventType_OnSetSceneSpecialModelAndEffectState, OnSetSceneSpecialModelAndEffectState);
        gemg.RegisterEvent<string>(GfxEventType.IccRequestTradeInfo, MibeNorGetTradeInfo);

        // Scene-load-end goes through CEventManager rather than the graphics event manager, and
        // GameManager.OnSceneLoadEnd handles it.
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnSceneLoadEnd, GameManager.Instance.OnSceneLoadEnd);

        //加入重生事件列表
        CEventManager.Instance.AddResidentEventList(EEventType.Event_OnSceneLoadEnd);
    }

    /// <summary>
    /// The param string is never read. While the new-style message box is open, the method only
    /// records IsSDKOnSwitchUserWhileLoading and returns, so BackToLogin is not called during that
    /// time.
    /// </summary>
    public static void AndroidBackToLogin(string param)
    {
        if (UIManager.GetUIByUIInfo(EUIID.UI_MessageBoxNew) != null)
        {
            GameManager.gameManager.IsSDKOnSwitchUserWhileLoading = true;
            return;
        }

        // The account-switch flag is set only for channels that ChanConnector reports. BackToLogin
        // runs in both cases.
        if (ChanConnector.IsIxviVexAnyChannel())
        {
            GameManager.gameManager.IsSwitchAccountByUserCenter = true;
        }

        GameManager.gameManager.BackToLogin();
    }

    /// <summary>
    /// The param string is ignored. QuitApp is handed to the box as a callback and is not called
    /// here directly.
    /// </summary>
    public static void ShowExitGameMsgBox(string param)
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(47011), null,
            GameManager.gameManager.QuitApp);
    }

    /// <summary>
    /// 只在聊天界面中拍摄图片使用。
    /// </summary>
    public static void UpdateCameraOnChat()
    {
        // Fires the bubble-root event with false. OnCameraFinishChat fires the same event with
        // true, so the two calls are meant to come in pairs.
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
        GameObject vTarget = CameraLogic.Instance.GetTarget();
        if (vTarget == null) return;


        Transform _SrcTrans = vTarget.transform;

        // Only NPCs and the main player are handled, and the NPC component wins if both are
        // present. With any other target, objCharacter stays null and the method ends with the
        // bubble root still hidden.
        Obj_NPC NPC = ObjFactory.Inst.GetComponent<Obj_NPC>(vTarget);
        Obj_MainPlayer MP = ObjFactory.Inst.GetComponent<Obj_MainPlayer>(vTarget);
        Obj_Character objCharacter = null;

        if (NPC != null)
        {
            objCharacter = NPC;
        }
        else if (MP != null)
        {
            objCharacter = MP;
        }
        if (objCharacter != null)
        {
            // The model row supplies the distances and rotation that SetChatInfo uses below. If
            // the row or the Model child is missing, the method returns before any layer or camera
            // change.
            Tab_CharModel pData = DataInstance<Tab_CharModel>.Instance.GetDataById(objCharacter.ModelID);
            if (pData == null) return;

            //attr transform
            Transform cap_trans = _SrcTrans.Find("Model");
            if (cap_trans == null) return;

            // Moves the Model child's hierarchy onto the off-screen object layer. The target's
            // root object is not passed here.
            NGUITools.SetChildLayer(cap_trans, (int)Layer_Type.Default_Object_OffScreen); //Layer 28


            //选中图素特效
            EffectLogic pEffLog = ComponentFactory.Inst.GetComponent<EffectLogic>(_SrcTrans.gameObject);
            // OnCameraFinishChat sets IsChating back to false.
            if (pEffLog != null) pEffLog.IsChating = true;


            // For the main player, the whole target is framed, auto combat is turned off, any
            // mount is dropped and the chat animation state is set. For an NPC, only its Model
            // child is framed.
            if (objCharacter is Obj_MainPlayer)
            {
                CameraLogic.Instance.SetModelObj(vTarget);
                Obj_MainPlayer MainPlayer = objCharacter as Obj_MainPlayer;
                GameManager.Instance.IsAutoCombat = false;
                if (MainPlayer.IsOnMount()) MainPlayer.UnMount();
                MainPlayer.SetAnimState(GameDefine_Globe.OBJ_ANIMSTATE.State_Chat);
            }
            else
            {
                CameraLogic.Instance.SetModelObj(cap_trans.gameObject);
            }

            // vTarget.layer is read from the root object, not from the Model subtree that was just
            // moved to another layer.
            CameraLogic.Instance.SetChatInfo(pData.CamZDis, pData.CamYDis, pData.CamYRota, vTarget.layer);

        }
    }

    //拍照结束取消UI隐藏
    public static void OnCameraFinishChat()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);

        //选中图素特效
        GameObject vTarget = CameraLogic.Instance.GetTarget();
        // Only the effect flag is reset in this method. The layers, the auto-combat flag and the
        // camera settings applied by UpdateCameraOnChat are not touched here.
        if (vTarget == null) return;
        EffectLogic pEffLog =
            ComponentFactory.Inst.GetComponent<EffectLogic>(vTarget
                .gameObject);
        if (pEffLog != null) pEffLog.IsChating = false;
    }

    /// <summary>
    /// Runs when the scene logic starts, in this order: store the SceneLogic, let ObjManager enter
    /// the scene, initialise the active scene and the auto-search map links, and set whether
    /// network messages may be processed. Then it applies the camera, light-map and music settings
    /// from Tab_SceneClass, loads layer culling data, and finally places the main camera.
    /// </summary>
    public static void OnSceneLogicStart()
    {
        GameManager.gameManager.SceneLogic = GfxLogicBrige.Instance.SceneLogic;
        Singleton<ObjManager>.GetInstance().OnEnterScene();
        GameManager mgr = GameManager.gameManager;
        mgr.ActiveScene.Init();
        if (mgr.AutoSearch != null)
        {
            mgr.AutoSearch.InitMapConnectPath();
        }

        // When IsDelayProcessMsg is set, message processing stays off after scene start. Otherwise
        // this line turns it on.
        if (GameManager.IsDelayProcessMsg)
            NetworkSystem.Instance.CanProcessMsg = false;
        else
            NetworkSystem.Instance.CanProcessMsg = true;

        int nRunningScene = GameManager.gameManager.RunningScene;
        Tab_SceneClass pSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(nRunningScene);
        // A missing scene row skips camera recovery, light maps and music. Culling data and camera
        // placement still run.
        if (pSceneClass != null)
        {
            if (CameraLogic.Instance != null && pSceneClass.RecoverCamera)
            {
                //将镜头马上转回原来的位置
                CameraLogic.Instance.FastRecoverCamera(90);
            }

            GfxLogicBrige.Instance.FirstLightMap = pSceneClass.FirstLightMap;
            GfxLogicBrige.Instance.SecLightMap = pSceneClass.SecondLightMap;

            //重新播放背景音乐
            if (nRunningScene != 0 && PlayerPreferenceData.SystemMusic == 1 &&
                mgr.SoundManager.EnableBGM && pSceneClass.BGMusic >= 0)
            {
                Tab_Sounds pSoundData = DataInstance<Tab_Sounds>.Instance.GetDataById(pSceneClass.BGMusic);
                if (pSoundData != null)
                {
                    // A missing sound row only skips the music; LoadLayerCullingData and the
                    // camera placement below still run.
                    mgr.SoundManager.PlayBGMusic(pSceneClass.BGMusic, pSoundData.FadeOutTime, pSoundData.FadeInTime);
                }
            }
        }

        mgr.GameSettingManager.LoadLayerCullingData();


        //为了取得地图进出点的y值，还得固定相机看向玩家
        if (null != Camera.main)
        {
            // The camera goes to the terrain point under the cached entry position, raised by 8 on
            // y. For example, a terrain result of (10, 3, 20) puts the camera at (10, 11, 20).
            // Only the position changes; the rotation is left as it was.
            Vector3 playerPosition = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterScenePos;

            Vector3 vCameraPos = Utils.GetTerrainPosition(playerPosition);
            vCameraPos.y += 8f;

            Camera.main.transform.position = vCameraPos;
        }
    }

    /// <summary>
    /// Partly reverses OnSceneLogicStart. It releases active scene data when an active scene
    /// exists, drops the SceneLogic reference and clears the area items.
    /// </summary>
    public static void OnSceneLogicDestroy()
    {
        GameManager mgr = GameManager.gameManager;
        if (mgr.ActiveScene != null)
            mgr.ActiveScene.RelaseActiveSceneData();
        mgr.SceneLogic = null;

        mgr.AreaItemManager.ClearAreaItem();
    }


    /// <summary>
    /// While fitting is in progress, the camera is left alone. Otherwise camera power saving is
    /// applied with true only when a main player exists and is flying. Tip 11155 is shown only when
    /// a main player exists.
    /// </summary>
    public static void EnterPowerSave()
    {
        Obj_MainPlayer mainplayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (!Singleton<FittingManager>.Instance.IsFitting)
        {
            if (mainplayer != null && mainplayer.IsFlying)
            {
                GameManager.Instance.PowerSavingModel.SetCameraPowerSaving(true);
            }
            else
            {
                GameManager.Instance.PowerSavingModel.SetCameraPowerSaving(false);
            }
        }

        if (mainplayer != null)
        {
            MessageTipManager.ShowTips(11155);
        }
    }

    /// <summary>
    /// Mirror of EnterPowerSave: it resets the camera unless fitting is in progress, then shows tip
    /// 11156 when a main player exists.
    /// </summary>
    public static void ExitPowerSave()
    {
        if (!Singleton<FittingManager>.Instance.IsFitting)
        {
            GameManager.Instance.PowerSavingModel.ResetCamera();
        }

        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            MessageTipManager.ShowTips(11156);
        }
    }

    /// <summary>
    /// Does nothing while the save-mode UI is open. Otherwise it stores the main player's
    /// BeginAutoCombat result as IsAnyInput. MainPlayer is used without a null check, so it must
    /// exist when this event fires.
    /// </summary>
    public static void BeginAutoCombat()
    {
        if (UIManager.GetUIByUIInfo(EUIID.UI_SaveMode) != null)
        {
            return;
        }

        GameManager.Instance.PowerSavingModel.IsAnyInput = Singleton<ObjManager>.Instance.MainPlayer.BeginAutoCombat();
    }

    /// <summary>
    /// At level 20 or below, main-mission path search starts at once. Above 20, only the
    /// OutOfAutoOnMainMissionLevel flag is raised. For example, level 21 sets the flag and starts
    /// no search.
    /// </summary>
    public static void BeginAutoOnMainMissionPathSearch()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level <= 20)
        {
            GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
        }
        else
        {
            GfxLogicBrige.Instance.OutOfAutoOnMainMissionLevel = true;
        }
    }

    /// <summary>
    /// nType 1 shows the flower board and nType 2 the bomb board, both with value 0. Any other
    /// type, or an id not found in the scene, does nothing.
    /// </summary>
    public static void OnMobaiItemDestroy(int nKingObjId, int nType)
    {
        Obj_Character ObjCharacter = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nKingObjId);
        if (ObjCharacter != null)
        {
            if (nType == 1)
            {
                ObjCharacter.ShowDamageBoard(GameDefine_Globe.DAMAGEBOARD_TYPE.KINGMOBAI_FLOWER, 0);
            }
            else if (nType == 2)
            {
                ObjCharacter.ShowDamageBoard(GameDefine_Globe.DAMAGEBOARD_TYPE.KINGMOBAI_BOMB, 0);
            }
        }
    }

    /// <summary>
    /// StoryManager.IsCanSkip gates the skip. When skipping is allowed, the click sound plays first
    /// and the story ends with the click-end log id. USStoryEnd uses the normal-end id instead.
    /// </summary>
    public static void OnClickSkipStory()
    {
        if (!Singleton<StoryManager>.Instance.IsCanSkip())
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        Singleton<StoryManager>.Instance.OnStoryEnd(EPrintBehaviorLogID.ID_MovEndByClick);
    }

    /// <summary>
    /// Does not end the story. When skipping is allowed and a label is given, it hides the attached
    /// sprite by setting its alpha to 0 and activates the label. vAttachGo must carry a UISprite
    /// whenever vLbl is present.
    /// </summary>
    public static void OnClickSkipEcho(GameObject vAttachGo, GameObject vLbl)
    {
        if (!Singleton<StoryManager>.Instance.IsCanSkip())
            return;

        if (vLbl)
        {
            vAttachGo.GetComponent<UISprite>().alpha = 0;
            if (!vLbl.activeSelf)
                vLbl.SetActive(true);
        }
    }

    /// <summary>
    /// Target of the int registration for GfxEventType_ShowTips; it forwards the id to
    /// MessageTipManager.
    /// </summary>
    public static void ShowTipsWithId(int nId)
    {
        MessageTipManager.ShowTips(nId);
    }

    public static void ShowTipsWithContent(string strTips)
    {
        MessageTipManager.ShowTips(strTips);
    }

    /// <summary>
    /// Passes bShow through unchanged as the Event_PlaySnapShotEffect argument.
    /// </summary>
    public static void ShowTakePhotoUI(bool bShow)
    {
        if (bShow)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_PlaySnapShotEffect, true);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_PlaySnapShotEffect, false);
        }
    }

    /// <summary>
    /// On the ground, the move is refused when the current skill cannot be interrupted for movement
    /// or joystick movement is not allowed. While flying, both checks are skipped and the move
    /// request is always sent.
    /// </summary>
    public static void OnJoyStickDragMove(Vector3 tarPos)
    {
        Obj_MainPlayer pMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;

        if (!pMainPlayer.IsFlying)
        {
            if (!pMainPlayer.IsCanOperate_MoveOfStopCurrentSkill())
                return;

            if (!pMainPlayer.IsCanMoveByJoyStick())
                return;
        }

        pMainPlayer.RequestMoveTo(tarPos, 0f, true, true, null);
    }

    /// <summary>
    /// Uses the same NextSkillId and CurUseSkillId values that OnGestureMouseUp writes. It then
    /// enters temporary manual mode and sets the manual timer to 0 after entering.
    /// </summary>
    public static void OnJoyStickDragStopNextSkill()
    {
        Obj_MainPlayer mainplayer = Singleton<ObjManager>.Instance.MainPlayer;
        mainplayer.SkillCore.NextSkillId = -2;
        mainplayer.CurUseSkillId = -1;
        mainplayer.EnterTempManualModel();
        mainplayer.m_fTempManualTime = 0;
    }

    /// <summary>
    /// Flying counterpart of the drag handlers: enters manual mode, clears the queued skill and
    /// moves forward at the given angle.
    /// </summary>
    public static void OnJoyStickDragFly(float angle)
    {
        Obj_MainPlayer mainplayer = Singleton<ObjManager>.Instance.MainPlayer;
        mainplayer.EnterTempManualModel();
        mainplayer.SkillCore.NextSkillId = -2;
        mainplayer.FlyFowardMove(angle);
    }

    /// <summary>
    /// Turns a screen release into a ground move. Filtered input is ignored. Flying players and
    /// players without an enabled NavAgent stop early. A ray from the main camera must then hit the
    /// Terrain layer before any path check runs.
    /// </summary>
    public static void OnGestureMouseUp(Vector3 vPos)
    {
        if (UIManager.IsFilterInput())
            return;
        
        Obj_MainPlayer pMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        // The queued skill is cleared before the flying and NavAgent checks. So even a release
        // that moves nothing drops the queued skill.
        pMainPlayer.SkillCore.NextSkillId = -2;

        if (pMainPlayer.IsFlying)
            return;

        if (null == pMainPlayer.NavAgent || !pMainPlayer.NavAgent.enabled) 
            return;

        Ray ray = Camera.main.ScreenPointToRay(vPos);
        RaycastHit hitResult;
        // Casts a 100-unit ray with a mask that excludes layers 2 and 11; layer 2 is Unity's
        // Ignore Raycast layer. For example, the mask ~(4 | 2048) keeps every other layer.
        if (Physics.Raycast(ray, out hitResult, 100, ~((1 << 2) | (1 << 11))))
        {
            
            // Only the nearest hit counts. If something on another layer sits in front of the
            // ground, the move is cancelled instead of searching further along the ray.
            if (hitResult.collider.gameObject.layer != (int) Layer_Type.Terrain)
                return;

            GameManager.gameManager.SoundManager.PlaySoundEffect(30006);
            //捕获的最初坐标是鼠标点地 点击快,坐标慢 快速摆动就捕捉不准
            Vector3 fSampleLocation = GameManager.gameManager.ActiveScene.GetNavSamplePosition(hitResult.point);
            // 有效性验证
            NavMeshAgent pNavAgent = pMainPlayer.NavAgent;
            // Checks reachability from the point that GetNavSamplePosition snapped onto the
            // navmesh, not from the raw hit point.
            NavMeshPath pNavMeshPath = new NavMeshPath();
            bool isNavEnabled = pNavAgent.enabled;
            // CalculatePath needs an enabled agent, so the agent is enabled only for this call and
            // then restored to its saved state.
            pNavAgent.enabled = true;
            pNavAgent.CalculatePath(fSampleLocation, pNavMeshPath);
            pNavAgent.enabled = isNavEnabled;

            // A partial or invalid path ends the handler silently, after the click sound has
            // already played.
            if (pNavMeshPath.status == NavMeshPathStatus.PathComplete)
            {
                //auto search || c-loss
                if (GameManager.gameManager.AutoSearch.IsAutoSearching || GameManager.gameManager.IsAutoCombat)
                {
                    // While auto-search or auto combat is running and the player is outside
                    // temporary manual mode, the first click only counts and shows tip 3803. The
                    // second click enters manual mode and moves. For example, the count goes 0 to
                    // 1 with a tip, then 1 to 2 with a move. The count is not reset in this
                    // method.
                    if (!pMainPlayer.IsTempManualModel)
                    {
                        pMainPlayer.TempManualClickCount += 1;
                        if (pMainPlayer.TempManualClickCount >= 2)
                        {
                            pMainPlayer.EnterTempManualModel();
                        }
                        else
                        {
                            MessageTipManager.ShowTips(
                                StrDictionary.GetClientDictionaryString_WithNameSex(3803));
                            return;
                        }
                    }
                }

                // If moving is not allowed right now, the destination is queued as NextBehav MOVE
                // with NextDest instead of being dropped.
                if (pMainPlayer.IsCanOperate_Move())
                {
                    pMainPlayer.CurUseSkillId = -1;
                    // A rejected request stops any current movement, and an accepted one records
                    // VecTargetPos. In both cases the tap effect is shown, the skill and move
                    // target are cleared, and the auto-find-way UI closes.
                    if (!pMainPlayer.RequestMoveTo(fSampleLocation, 0f, true, false, null))
                    {
                        pMainPlayer.RequestStopMove(true);
                    }
                    else
                    {
                        pMainPlayer.VecTargetPos = fSampleLocation;
                    }

                    GuestureHandler.instance.SetEffect(fSampleLocation);

                    pMainPlayer.CurUseSkillId = -1;
                    pMainPlayer.MoveTarget = null;

                    //手动移动时打断任务寻路
                    UIManager.Instance().CloseOrOpenAutoFindWayUI(false);
                }
                else
                {
                    pMainPlayer.NextBehav = NextBehavior.MOVE;
                    pMainPlayer.NextDest = fSampleLocation;
                }
            }
        }
    }

    /// <summary>
    /// Joystick release. When flying, forward flight stops only if IsCanFlyOperate is true. On the
    /// ground, movement stops. Without a main player, nothing happens.
    /// </summary>
    public static void OnJoyStickMouseUp()
    {
        if (Singleton<ObjManager>.GetInstance().MainPlayer != null)
        {
            if (Singleton<ObjManager>.GetInstance().MainPlayer.IsFlying)
            {
                if (Singleton<ObjManager>.GetInstance().MainPlayer.IsCanFlyOperate)
                {
                    Singleton<ObjManager>.GetInstance().MainPlayer.StopFlyFoward();
                }
            }
            else
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.RequestStopMove(true);
            }
        }
    }

    /// <summary>
    /// Hands the raw speech result JSON to ChatManager without parsing it here.
    /// </summary>
    public static void OnEndOfSpeech(string jsonStr)
    {
        GameManager.Instance.ChatManager.OnEndOfSpeech(jsonStr);
    }

    /// <summary>
    /// Sends the registration id to the server, then gives it to PushNotificationConnector, and
    /// only after that asks GameSettingManager to set tags.
    /// </summary>
    public static void OnRequestJPushId(string registrationID)
    {
        CG_UploadJPushRegistrationID msg = new CG_UploadJPushRegistrationID();
        msg.RegistrationID = registrationID;

        NetworkSystem.Instance.SendMessage(msg);

        PushNotificationConnector.setRegistrationID(registrationID);
        GameManager.Instance.GameSettingManager.SetTags();
    }

    public static void OnRequestOrderId()
    {
        Singleton<BillingManager>.Instance.RequestOrderId();
    }

    /// <summary>
    /// Reads an SDK JSON object and sends a trade-info request. Each field is read with a string
    /// cast, so values must be JSON strings. For example,
    /// {"productId":"12","price":"4.99","currencyCode":"USD"} sends rmbId 12, realPrice 4.99 and
    /// currencyCode USD. Any parse or cast exception is caught and logged, and then nothing is
    /// sent.
    /// </summary>
    public static void MibeNorGetTradeInfo(string jsonMsg)
    {
        try
        {
            LogModule.DebugLog("MibeNorGetTradeInfo  " + jsonMsg);
            JsonData data = JsonMapper.ToObject(jsonMsg);

            IDictionary receiveData = data as IDictionary;

            if (receiveData != null)
            {
                CG_MibeNorGetTradeInfo_Ask request = new CG_MibeNorGetTradeInfo_Ask();
                // Missing keys leave the request fields at their defaults. currencyCode is read
                // only when price is present.
                if ((receiveData as IDictionary).Contains("productId"))
                {
                    request.rmbId = Int32.Parse((string) data["productId"]);
                }

                if ((receiveData as IDictionary).Contains("price"))
                {
                    request.realPrice = Convert.ToSingle((string) data["price"]);
                    if ((receiveData as IDictionary).Contains("currencyCode"))
                        request.currencyCode = (string) data["currencyCode"];
                }

                NetworkSystem.Instance.SendMessage(request);
            }
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Registered for GfxEventType_ShowNetHintPanel with the product id as its argument. An empty
    /// id does nothing. Otherwise the first_purchase and purchase_complete tokens are both tracked
    /// on each call. The new-role token is tracked only when FirstCreateRole is 0. Three red-point
    /// refresh events follow.
    /// </summary>
    public static void OnPayCallBack(string strProductId)
    {
        if (string.IsNullOrEmpty(strProductId))
        {
            return;
        }
        SdkEvent.Dot("EventPurchaseOK"); // 充值成功

        // 第一次充值成功
        SdkEvent.DotAdjustTrack(AdjustSourceToken.first_purchase);
        // 充值成功
        SdkEvent.DotAdjustTrack(AdjustSourceToken.purchase_complete);
        if (PlayerPreferenceData.FirstCreateRole == 0)
        {
            SdkEvent.DotAdjustTrack(AdjustSourceToken.first_purchase_new_role);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRechargeRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowZaldaRaRechargeRedPoint);
    }

    /// <summary>
    /// Empty payloads and a null parse result return early. Missing keys leave productId, orderId
    /// and receipt empty and platformId at 0. For example, {"productId":"p1","platformId":"3"}
    /// reaches BillingManager as ("p1", "", "", 3).
    /// </summary>
    public static void OnRequestPaymentVerify(string payInfoJson)
    {
        if (string.IsNullOrEmpty(payInfoJson))
        {
            return;
        }
        // There is no try here, unlike MibeNorGetTradeInfo: malformed JSON or a non-numeric
        // platformId throws out of this handler.
        JsonData data = JsonMapper.ToObject(payInfoJson);
        IDictionary receiveData = data as IDictionary;
        if (receiveData == null)
        {
            return;
        }

        string productId = string.Empty;
        string orderId = string.Empty;
        string receipt = string.Empty;
        int platformId = 0;
        if ((receiveData as IDictionary).Contains("productId"))
        {
            productId = (string)data["productId"];
        }
        if ((receiveData as IDictionary).Contains("orderId"))
        {
            orderId = (string)data["orderId"];
        }
        if ((receiveData as IDictionary).Contains("receipt"))
        {
            receipt = (string)data["receipt"];
        }
        if ((receiveData as IDictionary).Contains("platformId"))
        {
            platformId = Convert.ToInt32((string)data["platformId"]);
        }

        Singleton<BillingManager>.Instance.RequestPaymentVerify(productId, orderId, receipt, platformId);
    }

    /// <summary>
    /// Only a non-empty string that parses as an integer raises IsUpdateBatteryStateNow, and the
    /// parsed value is discarded. For example, "2" sets the flag and "full" does not.
    /// </summary>
    public static void OnBatteryStateChange(string sState)
    {
        if (string.IsNullOrEmpty(sState))
        {
            return;
        }
        int batteryState;
        if (int.TryParse(sState, out batteryState))
        {
            GameManager.gameManager.IsUpdateBatteryStateNow = true;
        }
    }

    /// <summary>
    /// Gets a MeshControlHelper on obj through CheckAndCreateComponent. It records the helper in
    /// m_MeshCtrHelpers, where OnRemoveMeshControlHelper later finds it. The helper is then
    /// initialised with a field-by-field copy of the groups, converted into the Gfx_ModifyDataGroup
    /// types.
    /// </summary>
    public static void OnCreateMeshControlHelper(GameObject obj, ModifyDataGroup[] modifyDataGroup, GameObject skinMeshTarget)
    {
        if (null == modifyDataGroup)
        {
            return;
        }
        if (obj == null)
        {
            return;
        }
        var meshCtrHelper = ComponentFactory.Inst.CheckAndCreateComponent<MeshControlHelper>(obj);

        GameManager.gameManager.m_MeshCtrHelpers.Add(meshCtrHelper);

        // An empty groups array gives an empty copy. Each group's modifys must be non-null,
        // because its Length sizes the inner array.
        Gfx_ModifyDataGroup[] gfx_ModifyDataGroup = new Gfx_ModifyDataGroup[modifyDataGroup.Length];
        for (int i = 0; i < gfx_ModifyDataGroup.Length; ++i)
        {
            gfx_ModifyDataGroup[i] = new Gfx_ModifyDataGroup();
            gfx_ModifyDataGroup[i].name = modifyDataGroup[i].name;
            gfx_ModifyDataGroup[i].value = modifyDataGroup[i].value;
            gfx_ModifyDataGroup[i].modifys = new Gfx_ModifyData[modifyDataGroup[i].modifys.Length];
            for (int j = 0; j < gfx_ModifyDataGroup[i].modifys.Length; ++j)
            {
                gfx_ModifyDataGroup[i].modifys[j] = new Gfx_ModifyData();
                gfx_ModifyDataGroup[i].modifys[j].name = modifyDataGroup[i].modifys[j].name;
                gfx_ModifyDataGroup[i].modifys[j].type = modifyDataGroup[i].modifys[j].type;
                gfx_ModifyDataGroup[i].modifys[j].initialPos = modifyDataGroup[i].modifys[j].initialPos;
                gfx_ModifyDataGroup[i].modifys[j].upRange = modifyDataGroup[i].modifys[j].upRange;
                gfx_ModifyDataGroup[i].modifys[j].downRange = modifyDataGroup[i].modifys[j].downRange;
                gfx_ModifyDataGroup[i].modifys[j].curve = modifyDataGroup[i].modifys[j].curve;
            }
        }
        
        meshCtrHelper.Init(gfx_ModifyDataGroup, skinMeshTarget);
    }

    /// <summary>
    /// Walks the list forward and removes helpers whose gameObject is obj or compares null. Remove
    /// is called on each helper before it leaves the list. Decrementing i after RemoveAt keeps the
    /// next element from being skipped. For example, with [A, B] both matching, i=0 removes A, i
    /// goes to -1 and then back to 0, and B is removed too. Null entries stay in the list.
    /// </summary>
    public static void OnRemoveMeshControlHelper(GameObject obj)
    {
       if(GameManager.gameManager.m_MeshCtrHelpers != null && GameManager.gameManager.m_MeshCtrHelpers.Count > 0)
        {
            for (int i = 0; i < GameManager.gameManager.m_MeshCtrHelpers.Count; ++ i )
            {
                if (GameManager.gameManager.m_MeshCtrHelpers[i] != null)
                {
                    if (GameManager.gameManager.m_MeshCtrHelpers[i].gameObject == null ||
                        GameManager.gameManager.m_MeshCtrHelpers[i].gameObject == obj)
                    {
                        GameManager.gameManager.m_MeshCtrHelpers[i].Remove();
                        GameManager.gameManager.m_MeshCtrHelpers.RemoveAt(i);
                        --i;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends the state straight to the server; no local effect changes here.
    /// </summary>
    public static void OnSetSceneSpecialEffectState(int nState)
    {
        CG_SetPillarState msg = new CG_SetPillarState();
        msg.state = nState;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Same pattern as OnSetSceneSpecialEffectState, but with the model-and-effect message type.
    /// </summary>
    public static void OnSetSceneSpecialModelAndEffectState(int nState)
    {
        CG_SetPanGuFuStateEffect msg = new CG_SetPanGuFuStateEffect();
        msg.state = nState;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public static void OnPillarLogicAwake(List<GameObject> lstObj)
    {
        // Expects at least six objects, in order. A shorter list makes the List indexer throw
        // ArgumentOutOfRangeException.
        GameManager.Instance.CreatePillarLogicHelper(lstObj[0], lstObj[1], lstObj[2], lstObj[3], lstObj[4], lstObj[5]);
    }

    /// <summary>
    /// The Start, Enable and Disable handlers forward Unity lifecycle calls to the helper built in
    /// OnPillarLogicAwake. Each does nothing while PillarLogicHelper is null.
    /// </summary>
    public static void OnPillarLogicStart()
    {
        if (GameManager.Instance.PillarLogicHelper != null)
        {
            GameManager.Instance.PillarLogicHelper.Start();
        }
    }

    public static void OnPillarLogicEnable()
    {
        if (GameManager.Instance.PillarLogicHelper != null)
        {
            GameManager.Instance.PillarLogicHelper.OnEnable();
        }
    }

    public static void OnPillarLogicDisable()
    {
        if (GameManager.Instance.PillarLogicHelper != null)
        {
            GameManager.Instance.PillarLogicHelper.OnDisable();
        }
    }

    public static void OnPillarLogicDestroy()
    {
        GameManager.Instance.RemovePillarLogicHelper();
    }

    /// <summary>
    /// vGo must have a parent: the bubble is initialised with the text, the camera, vGo's parent
    /// object and vGo's local position.
    /// </summary>
    public static void USChatBubbleOnload(GameObject vGo, string text, Camera vCam)
    {
        ComponentFactory.Inst.CheckAndCreateComponent<StroryChatBubble>(vGo, true).InitChatBubble(text, vCam, vGo.transform.parent.gameObject, vGo.transform.localPosition);
    }

    /// <summary>
    /// From the player's occupation row, picks DefaultModel when Sex is 1 and FemaleModel
    /// otherwise. It queues one animation load per name into vScript.OnLoadAnimation. If the script
    /// has a wing object, it then starts ChangeWing on a coroutine.
    /// </summary>
    public static void USSetMainPlayer(GameObject vAffectedObj, List<string> lstAnimName, USGameSetMainPlayer vScript)
    {
        Tab_OccupationBase tab_OccupationBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
        if (tab_OccupationBase != null)
        {
            Tab_CharModel tab_CharModel = null;
            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
            {
                tab_CharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tab_OccupationBase.DefaultModel);
            }
            else
            {
                tab_CharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tab_OccupationBase.FemaleModel);
            }
            if (tab_CharModel != null)
            {
                for (int i = 0; i < lstAnimName.Count; i++)
                {
                    // Each load path is AnimPath + "/" + name. For example, AnimPath "Anim/Role"
                    // and name "Idle" give "Anim/Role/Idle". The pooled builder is recycled after
                    // ToString.
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(tab_CharModel.AnimPath);
                    sb.Append("/");
                    sb.Append(lstAnimName[i]);
                    GfxLogicBrige.Instance.ABManager.AddLoadTask(new AnimationLoadTask(sb.ToString(), vScript.OnLoadAnimation, lstAnimName[i], -1, vScript.gameObject));
                    MyStrBuilder.Recycle(sb);
                }

                if (vScript.wingObj != null)
                {
                    // The wing step is skipped when the wing's parent name differs from the
                    // affected object's parent name and the wing is not yet set. Once IsSetWing is
                    // true, the names are not compared. Animation loads are already queued by the
                    // time this return happens.
                    if (vScript.wingObj.transform.parent.name != vAffectedObj.transform.parent.name && !vScript.IsSetWing)
                    {
                        return;
                    }

                    StartCoroutineManager.inst.StartCoroutine(ChangeWing(vScript, vAffectedObj));
                }
            }
        }
    }

    /// <summary>
    /// Waits until the end of the frame before touching the wing, then checks wingObj again. It
    /// looks up the wing row through the player's WingId and an occupation index.
    /// </summary>
    private static System.Collections.IEnumerator ChangeWing(USGameSetMainPlayer vScript, GameObject vAffectedObj)
    {
        yield return new UnityEngine.WaitForEndOfFrame();
        if (vScript.wingObj == null)
        {
            yield break;
        }
        int nWingID = 0;
        nWingID = GameManager.gameManager.PlayerDataPool.WingData.WingId;

        Tab_WingTransmog tabWingTrans = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingID);
        if (tabWingTrans == null)
        {
            yield break;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            yield break;
        }

        // The occupation index is MenPai / 10 - 1 with integer division. For example, 20 gives 1
        // and 15 gives 0. WingModelIDList must have more entries than the index.
        int nMenpai = mainPlayer.MenPai / 10 - 1;
        if (tabWingTrans.WingModelIDList.Count <= nMenpai)
        {
            yield break;
        }

        Tab_CharWing tab_CharWing = DataInstance<Tab_CharWing>.Instance.GetDataById(tabWingTrans.WingModelIDList[nMenpai]);
        if (tab_CharWing == null)
        {
            yield break;
        }

        //设置翅膀模型及动画
        string srcWing = tab_CharWing.MountModel;
        string bindPoint = tab_CharWing.BindPoint;

        if (vAffectedObj)
        {
            Transform bipTransform = vAffectedObj.transform.Find(bindPoint);
            var wingTransform = vScript.wingObj.transform;

            if (bipTransform != null)
            {
                // Walks the children backwards so DestroyImmediate does not shift the indices
                // still to visit. Every child whose name contains FXController is removed before
                // the wing is attached.
                for (int i = bipTransform.childCount - 1; i >= 0; i--)
                {
                    Transform t = bipTransform.GetChild(i);
                    if (t.name.Contains("FXController"))
                    {
                        UnityEngine.Object.DestroyImmediate(t.gameObject);
                    }
                }
                NGUITools.SetChildLayer(wingTransform, (int)Layer_Type.Character);
                // The wing is reparented under the bind point with zero local offset and rotation
                // and the row's scale. Setting IsSetWing afterwards lets later USSetMainPlayer
                // calls skip the parent-name check.
                wingTransform.parent = bipTransform;

                wingTransform.localPosition = Vector3.zero;
                wingTransform.localRotation = Quaternion.identity;
                wingTransform.localScale = new Vector3(tab_CharWing.ScaleX, tab_CharWing.ScaleY, tab_CharWing.ScaleZ);

                vScript.IsSetWing = true;
            }
            if (vScript.IsShowCurEquipWing && bipTransform != null)
            {
                // The load is issued only when the bind point exists.
                GameManager.gameManager.ABManager.AddLoadTask(new CharModelLoadTask(srcWing, ModelType.SHOULDER, bipTransform.gameObject, AsyncLoadWingOK));
            }
        }
    }

    /// <summary>
    /// Load callback for ChangeWing: the loaded instance is deactivated if active and then
    /// destroyed, so the loaded model does not remain in the scene.
    /// </summary>
    private static void AsyncLoadWingOK(string name, GameObject objInst, object param1, object param2, object param3)
    {
        if (objInst.activeSelf)
        {
            objInst.SetActive(false);
        }
        UnityEngine.Object.Destroy(objInst);
    }

    /// <summary>
    /// Uses the same wing-row lookup as ChangeWing, then moves the skinned meshes found under
    /// BindPoint/Wing onto the dummy object that the script supplies.
    /// </summary>
    public static void USSetWing(USGameSetWing vScript)
    {
        int nWingID = 0;
        nWingID = GameManager.gameManager.PlayerDataPool.WingData.WingId;

        Tab_WingTransmog tabWingTrans = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingID);
        if (tabWingTrans == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        int nMenpai = mainPlayer.MenPai / 10 - 1;
        if (tabWingTrans.WingModelIDList.Count <= nMenpai)
        {
            return;
        }
        Tab_CharWing tab_CharWing = DataInstance<Tab_CharWing>.Instance.GetDataById(tabWingTrans.WingModelIDList[nMenpai]);
        if (tab_CharWing == null)
        {
            return;
        }

        var wingJointName = "Wing";
        var wingParentName = tab_CharWing.BindPoint;
        var wingName = tab_CharWing.Dummy;

        GameObject parentBone = vScript.GetParentObj();
        if (parentBone)
        {
            StringBuilder bg = MyStrBuilder.Get();
            bg.Append(wingParentName);
            bg.Append("/");
            bg.Append(wingJointName);
            string name = bg.ToString();
            MyStrBuilder.Recycle(bg);

            // The path is BindPoint + "/Wing". For example, BindPoint "Bip" gives "Bip/Wing".
            var wingParent = parentBone.transform.Find(name);
            if (wingParent)
            {
                if (vScript.IsEnable())
                {
                    var newWingParent = wingParent.Find(wingName);
                    var newWingJoint = vScript.GetDummyObj();
                    if (newWingJoint && newWingParent)
                    {
                        var skinMeshTransArray = wingParent.GetComponentsInChildren<SkinnedMeshRenderer>();

                        vScript.ChangeParent(newWingJoint.transform, newWingParent);
                        newWingJoint.name = newWingParent.name;
                        
                        vScript.ChangeAnim(newWingJoint, tab_CharWing.AnimPath);
                        var newSkinMeshJoints = newWingJoint.GetComponentsInChildren<Transform>();

                        for (int i = 0; i < skinMeshTransArray.Length; i++)
                        {
                            var skinMesh = skinMeshTransArray[i];
                            var newBonesTrans = MyListPool<Transform>.Get();
                            string rootBoneName = skinMesh.rootBone.name;
                            // The new bones array follows the order of the old one. For each old
                            // bone, every new joint with the same name is appended, and a bone
                            // with no match adds nothing.
                            for (int j = 0; j < skinMesh.bones.Length; j++)
                            {
                                var bone = skinMesh.bones[j];
                                for (int z = 0; z < newSkinMeshJoints.Length; z++)
                                {
                                    var newBone = newSkinMeshJoints[z];
                                    if (newBone.name.Equals(bone.name))
                                    {
                                        newBonesTrans.Add(newBone);
                                    }
                                }
                            }
                            skinMesh.bones = newBonesTrans.ToArray();
                            MyListPool<Transform>.Recycle(newBonesTrans);
                            // The root bone becomes the last new joint with the same name. If none
                            // matches, the old root is kept.
                            for (int z = 0; z < newSkinMeshJoints.Length; z++)
                            {
                                var newSkinMeshJoint = newSkinMeshJoints[z];
                                if (newSkinMeshJoint.name.Equals(rootBoneName))
                                {
                                    skinMesh.rootBone = newSkinMeshJoint;
                                }
                            }
                        }

                        newWingParent.parent = null; //脱离武器连接点
                        // Object.Destroy only runs at the end of the frame. Detaching the object
                        // first takes it out of the hierarchy immediately.
                        UnityEngine.Object.Destroy(newWingParent.gameObject);
                    }
                }
            }
        }
    }

    public static void USStoryEnd()
    {
        // Ends the story with the normal-end log id; OnClickSkipStory uses the click-end id.
        Singleton<StoryManager>.Instance.OnStoryEnd(EPrintBehaviorLogID.ID_MovEndByNormal);
    }

    public static void USStoryPurseControl()
    {
        // Plays the pause sound before firing the pause event to listeners.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CEventManager.Instance.FireEvent(EEventType.Event_USStoryPurseControl);
    }

    public static void USTransmit(int transmitId)
    {
        // If there is no NetworkSystem, the transmit request is dropped without notice.
        if (NetworkSystem.Instance != null)
        {
            CG_TRANSMIT msgLogin = new CG_TRANSMIT();
            msgLogin.transmitId = transmitId;
            NetworkSystem.Instance.SendMessage(msgLogin);
        }
    }

    public static void USShowTxtStroy(int dialogId, float Duration, USUIShowDialog vScript)
    {
        // Forwards the dialog id, the duration and the script's OnDialogStop callback as event
        // arguments. vScript must be non-null.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTxtStory, dialogId, Duration, vScript.OnDialogStop);
    }
}
