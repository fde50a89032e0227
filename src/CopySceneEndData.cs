/*
 * Turns an end-of-instance message, received as a plain object, into a result panel.
 * PushCopySceneEndMsg matches the object's runtime type and starts a delayed coroutine on
 * StartCoroutineManager.inst. After the wait, an Open method closes any PveCopyEndUI still open
 * and, for most modes, first checks that the running scene still has class type 2. It then reopens
 * the panel with the message, and a per-mode callback reads it back from param[0] and fires a
 * typed CEventManager event carrying it. A separate flag, set by PushCheckUnLockFuWen and consumed
 * by PopCheckUnLockFuWen, drives a delayed tower rune check.
 */
using Games.GlobeDefine;
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UIForm = UnityEngine.GameObject;

/// <summary>
/// Keeps no queue of messages. Each one goes straight to its own coroutine, so when two arrive
/// close together, the later Open closes the panel the earlier one opened and shows its own.
/// </summary>
public class CopySceneEndData
{
    object CopySceneEndMsg { get; set; }

    /// <summary>
    /// Goes true in PushCheckUnLockFuWen and is cleared by the next PopCheckUnLockFuWen before it
    /// starts the check, so several pushes followed by one pop still produce a single check.
    /// </summary>
    bool m_bIsShoulCheckUnLockFuWen; // 是否需要检查解锁新符纹

    /// <summary>
    /// Only drops the stored message reference. It neither resets the rune flag nor stops
    /// coroutines already started, so a delayed panel that is pending is not cancelled here.
    /// </summary>
    public void CleanUp()
    {
        this.CopySceneEndMsg = null;
    }

    /// <summary>
    /// Entry point for every end message. The type tests run in order and each matched branch
    /// returns, so an object reaches at most one handler. A null vObj fails every 'is' test, and an
    /// object of an unlisted type only triggers the revive-UI close.
    /// </summary>
    public void PushCopySceneEndMsg(object vObj)
    {
        //关闭复活界面
        if(UIManager.GetUIByUIInfo(UIInfo.RelifeUI) != null)
            CEventManager.Instance.FireEvent(EEventType.Event_CloseRelifeUI);

        if (vObj is GC_ShowCSItemBox)
        {
            // Overload resolution picks IE_OpenUICSEndUI by the static type of the cast, so each
            // message type gets its own coroutine and delay: 2 s here and for guild defence, 0.5 s
            // for PvP.
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vObj as GC_ShowCSItemBox));
            return;
        }
        if (vObj is GC_GuildDefenceBattleEnd)//领地战
        {
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vObj as GC_GuildDefenceBattleEnd));
            return;
        }

        if (vObj is GC_PvpBattleResult)
        {
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vObj as GC_PvpBattleResult));
            // Registered at once, while the panel itself only opens after the 0.5 s delay. The
            // meaning of the two arguments is defined by FuncEventManager.
            GameManager.gameManager.FuncEventManager.SetLeaveCopySceneEvent(ELeaveCopySceneEventType.Type_TianJiaoZhan, 8); //天骄战玩家主动退出
            return;
        }

        if (vObj is GC_CopySceneEnd) {
            GC_CopySceneEnd msg_sceneEnd = vObj as GC_CopySceneEnd;
            // Only a message that sets IsWin explicitly and to true takes the win path, which
            // shows PvpFinalUILogic's panel after 2 s and never opens PveCopyEndUI. IsWin false or
            // unspecified falls through to the normal end UI.
            if (msg_sceneEnd.IsWinSpecified && msg_sceneEnd.IsWin) {
                StartCoroutineManager.inst.StartCoroutine(IE_ShowWinPanel());
            }
            else {
                // IsSuccess is read only on the non-win path. The tower stage event fires
                // immediately, two seconds before the end panel opens.
                if (msg_sceneEnd.IsSuccess) {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerStageTargetInfo);
                }
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(msg_sceneEnd));
            }
            return;
        }

        // From here the branches form one else-if chain. In each branch, the 'as' cast follows a
        // matching 'is' test on the same object, so the cast result is never null there and the
        // coroutine always starts.
        if (vObj is GC_ArtifactCopySceneEnd)
        {
            GC_ArtifactCopySceneEnd msg_sceneEnd = vObj as GC_ArtifactCopySceneEnd;
            if (msg_sceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIArtifactCEndUI(msg_sceneEnd));
            }
            return;
        }
        else if (vObj is GC_MoNengFeiXuEnd)
        {
            GC_MoNengFeiXuEnd msg_sceneEnd = vObj as GC_MoNengFeiXuEnd;
            if (msg_sceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIMoNengFeiXuEnd(msg_sceneEnd));
            }
            return;
        }
        else if (vObj is GC_ChangeJobCopyEnd)
        {
            GC_ChangeJobCopyEnd msg_sceneEnd = vObj as GC_ChangeJobCopyEnd;
            if (msg_sceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIChangeJobCopyEnd(msg_sceneEnd));
            }
            return;
        }
        else if (vObj is GC_XiLianFuBenEnd)
        {
            GC_XiLianFuBenEnd msg_sceneEnd = vObj as GC_XiLianFuBenEnd;
            if (msg_sceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenXiLianFuBenEnd(msg_sceneEnd));
            }
            return;
        }
        else if (vObj is GC_ExpCSUI)
        {
            GC_ExpCSUI msg_SceneEnd = vObj as GC_ExpCSUI;
            if (msg_SceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIExpCSEnd(msg_SceneEnd));
            }
            return;
        }
        else if (vObj is GC_LuanZhanEnd)
        {
            // The GC_LuanZhanEnd message itself is not passed on: after 2 s LuanZhanUI is shown
            // with no callback and no data.
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUILuanZhan()); //打开乱战游戏界面
            return;
        }
        else if (vObj is GC_HuanTianShenDianEnd)
        {
            GC_HuanTianShenDianEnd msg_SceneEnd = vObj as GC_HuanTianShenDianEnd;
            if (msg_SceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenHuanTianShenDianEnd(msg_SceneEnd));
            }
            return;
        }
        else if (vObj is GC_TianDaoShengYuanEnd)
        {
            GC_TianDaoShengYuanEnd msg_SceneEnd = vObj as GC_TianDaoShengYuanEnd;
            if (msg_SceneEnd != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenTianDaoShengYuanEnd(msg_SceneEnd));
            }
            return;
        }
        else if (vObj is GC_BossGongChengEnd)
        {
            GC_BossGongChengEnd msg_SceneEnd = vObj as GC_BossGongChengEnd;
            if (msg_SceneEnd != null)
            {
                // GC_BossGongChengEnd goes through the QianFaMoKu open method and ends in
                // Event_UpdateQianFaEndPanel.
                StartCoroutineManager.inst.StartCoroutine(IE_OpenQianFaMoKuEnd(msg_SceneEnd));
            }
            return;
        }
    }

    public void PopCopySceneEndMsg()
    {
    }

    /// <summary>
    /// WaitForSeconds counts scaled game time, so while Time.timeScale is 0 the panel is held back
    /// until time runs again.
    /// </summary>
    IEnumerator IE_OpenUICSEndUI(GC_GuildDefenceBattleEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenUICSEndUI(vMsg);
    }
    /// <summary>
    /// Unlike the PvP and item-box versions, this one skips CheckRunScene_IsCopyScene, so the panel
    /// still opens if the player left the instance during the 2 s wait.
    /// </summary>
    void OpenUICSEndUI(GC_GuildDefenceBattleEnd vMsg)    //领地
    {
        if (vMsg != null)
        {
            UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uIForm != null)
            {
                //因为天骄战需要发2次结算消息，所以这里避免无法刷新，强制关闭
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            // The message given to ShowUI as its extra argument comes back as param[0] in
            // OnUIOpen_GuildDefenceBattleEnd.
            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnUIOpen_GuildDefenceBattleEnd, vMsg);
        }
        else
            LogModule.ErrorLog("GC_GuildDefenceBattleEnd vMsg==null will not show UIInfo.PveCopyEndUI");
    }
    /// <summary>
    /// Open callback for the guild-defence panel. It re-reads the message from param[0]; if that is
    /// not a GC_GuildDefenceBattleEnd it closes the panel and logs, otherwise it fires the update
    /// event with the message. Precondition: param holds at least one element.
    /// </summary>
    public void OnUIOpen_GuildDefenceBattleEnd(bool bSuccess, params object[] param)
    {
        GC_GuildDefenceBattleEnd vMsg = param[0] as GC_GuildDefenceBattleEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnUIOpen_GuildDefenceBattleEnd vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_GuildDefenceBattleEnd>(EEventType.Event_UpdateGuildDefenceBattleEndUI, vMsg);
    }

    IEnumerator IE_OpenUICSEndUI(GC_PvpBattleResult vMsg)
    {
        // Half the delay used by most other modes.
        yield return new WaitForSeconds(0.5f);
        OpenUICSEndUI(vMsg);
    }
    void OpenUICSEndUI(GC_PvpBattleResult vMsg) //天骄战
    {
        if (vMsg != null)
        {
            UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uIForm != null)
            {
                //因为天骄战需要发2次结算消息，所以这里避免无法刷新，强制关闭
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }

            // The check runs after the delay, so if the running scene is no longer of class type
            // 2, the old panel has already been closed above but no new one opens.
            if (CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OpenUIOnCall_PvPCopyEndPanel, vMsg);
        }
        else
            LogModule.ErrorLog("GC_PvpBattleResult vMsg==null  will not show UIInfo.PveCopyEndUI");
    }
    /// <summary>
    /// Same shape as the other open callbacks, but it fires Event_UpdatePvpCopyEndPanel with the
    /// PvP result.
    /// </summary>
    void OpenUIOnCall_PvPCopyEndPanel(bool bSync, object[] param)
    {
        GC_PvpBattleResult vMsg = param[0] as GC_PvpBattleResult;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OpenUIOnCall_PvPCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_PvpBattleResult>(EEventType.Event_UpdatePvpCopyEndPanel, vMsg);
    }

    IEnumerator IE_OpenUICSEndUI(GC_ShowCSItemBox vMsg)
    {
        // The item-box message uses the same 2 s wait as the guild-defence and generic copy-scene
        // messages.
        yield return new WaitForSeconds(2);
        OpenUICSEndUI(vMsg);
    }
    void OpenUICSEndUI(GC_ShowCSItemBox vMsg)   //天贸林
    {
        if (vMsg != null)
        {
            UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uIForm != null)
            {
                //因为天骄战需要发2次结算消息，所以这里避免无法刷新，强制关闭
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }

            if (CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnOpenUI, vMsg);
        }
        else
            LogModule.ErrorLog("GC_ShowCSItemBox vMsg==null  will not show UIInfo.PveCopyEndUI");
    }
    /// <summary>
    /// The only callback that checks for a null or empty param array before indexing it. Both that
    /// failure and a wrong message type close the panel and write the same log line.
    /// </summary>
    void OnOpenUI(bool bSucc, object[] param)
    {
        if (param == null || param.Length == 0)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnOpenUI vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }

        GC_ShowCSItemBox vMsg = param[0] as GC_ShowCSItemBox;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnOpenUI vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        
        CEventManager.Instance.FireEvent<GC_ShowCSItemBox>(EEventType.Event_UpdateTianMengLinCopyEndUI, vMsg);
    }

    IEnumerator IE_OpenUICSEndUI(GC_CopySceneEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenUICSEndUI(vMsg);
    }
    /// <summary>
    /// Routes by the Tab_CopySceneLimit row for vMsg.CopySceneId, and the first matching branch
    /// wins. Some branches test the row type before others test the id, so a row with CopySceneType
    /// 5 and Id 1201 takes the type-5 branch, not the 1201 one. When the id has no row, nothing is
    /// shown and nothing is logged.
    /// </summary>
    void OpenUICSEndUI(GC_CopySceneEnd vMsg)
    {
        Tab_CopySceneLimit copyData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId);
        if (copyData!=null)
        {
            // Type-5 rows are split by Id below, and every type-5 row returns here whether or not
            // a panel was opened.
            if (copyData.CopySceneType == 5 && vMsg != null)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                {
                    //因为押镖需要发2次结算消息，所以这里避免无法刷新，强制关闭
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                }

                if (CheckRunScene_IsCopyScene())
                {
                    // Worked cases: Id 2250 lies in 2200–2299 and gets
                    // Event_XingYuCopySceneEndPanel. Id 2300 or 2199 falls outside that range and
                    // goes to OnShowShangJingEndPanel instead.
                    if (copyData.Id>= 2200 && copyData.Id<=2299 && vMsg!=null)
                    {
                        // The lambda fires with the captured vMsg rather than reading param, so no
                        // extra argument is passed to ShowUI here.
                        UIManager.ShowUI(UIInfo.PveCopyEndUI, (vSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_XingYuCopySceneEndPanel, vMsg);
                        });
                    }
                    else
                        UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowShangJingEndPanel, vMsg);
                }
                // Returning even when the scene check failed keeps the later branches from running
                // for a type-5 row.
                return;
            }
            else if(copyData.Id == 1201)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowBindEndPanel, vMsg);
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                return;
            }
            else if(copyData.CopySceneType == 4 && vMsg != null)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowCardEndPanel, vMsg);
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                return;
            }
            else if (copyData.CopySceneType == 7 && vMsg != null || copyData.CopySceneType == 9 && vMsg != null)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowModuoEndPanel, vMsg);
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                return;
            }
            else if ((copyData.Id == 958 || copyData.Id == 959 || copyData.Id == 940 || copyData.Id == 600) && vMsg != null)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowJuHunEndPanel, vMsg);
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                return;
            }
            else if (copyData.CopySceneType == 8 && vMsg != null)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowJuLingEndPanel, vMsg);
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                return;
            }
            else if (copyData.CopySceneType == 9 && vMsg != null)
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowLevelSealEndPanel, vMsg);
                CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
                return;
            }
            else if (copyData.CopySceneType == 10 && vMsg != null) // 一生一世
            {
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                UIForm mfi = UIManager.GetUIByUIInfo(UIInfo.MarryFubenInPanel);
                if (mfi != null)
                    UIManager.CloseUI(UIInfo.MarryFubenInPanel);
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateMarryFubenEndPanel, vMsg);
                    });
                return;
            }
            else if (copyData.Id == 1400 && vMsg != null)
            {
                // Id 1400 closes the copy's own trial panel as well before reopening PveCopyEndUI
                // with the gold end event.
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                //关闭小黄人结算界面
                UIForm gfi = UIManager.GetUIByUIInfo(UIInfo.Gold_TrialCopyPanel);
                if (gfi != null)
                    UIManager.CloseUI(UIInfo.Gold_TrialCopyPanel);

                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateGoldEndPanel, vMsg);
                    });
                return;
            }
            else if (copyData.Id == 1410 && vMsg != null)
            {
                // Id 1410 follows the same close-check-show pattern and fires
                // Event_UpdateXiLianEndPanel.
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);

                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateXiLianEndPanel, vMsg);
                    });
                return;
            }
            else if (copyData.CopySceneType == 11 && vMsg != null) //伙伴远征
            {
                // Type-11 rows send the combat-pet end event through a lambda, with no boss
                // countdown event.
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);

                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCombatPetEndPanel, vMsg);
                    });
                return;
            }
            else if (copyData.Id >= 1600 && copyData.Id <= 1610 && vMsg != null)
            {
                CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateZhanJiaCSEndPanel, vMsg);
            }
            else if (copyData.Id == 1801 && vMsg != null)
            {
                // Id 1801 fires Event_XuLingXianZhenEndPanel once the reopened panel calls back.
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);

                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_XuLingXianZhenEndPanel, vMsg);
                    });
                return;
            }
            else if (copyData.Id == 57 && vMsg != null)
            {
                // Id 57 closes and reopens OfflineCompetitionPanel rather than PveCopyEndUI.
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.OfflineCompetitionPanel);
                if (uIForm != null)
                    UIManager.CloseUI(UIInfo.OfflineCompetitionPanel);

                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.OfflineCompetitionPanel, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_OfflineCompetitionEndPanel, vMsg);
                    });
                return;
            }
            else if ( vMsg != null )
            {
                //塔副本（内含切磋类型）
                UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
                if (uIForm != null)
                {
                    // Closing first makes the following ShowUI open a new instance whose callback
                    // runs with this message.
                    UIManager.CloseUI(UIInfo.PveCopyEndUI);
                }
                if (CheckRunScene_IsCopyScene())
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowTowerCopyEndPanel, vMsg);
                return;
            }
            else
                LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    public void OnShowLevelSealEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateLevelScene, vMsg);
    }

    /// <summary>
    /// This and the callbacks down to OnShowTowerCopyEndPanel share one shape. Each reads a
    /// GC_CopySceneEnd from param[0], closes PveCopyEndUI and returns if the entry is not one, and
    /// otherwise fires its mode's event with the message.
    /// </summary>
    public void OnShowShangJingEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateShangJingEndPanel, vMsg);
    }

    /// <summary>
    /// Receives the type-4 rows routed above and fires Event_UpdateCardEndPanel.
    /// </summary>
    public void OnShowCardEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCardEndPanel, vMsg);
    }
    /// <summary>
    /// Receives type-7 and type-9 rows and fires Event_UpdateModuoEndPanel.
    /// </summary>
    public void OnShowModuoEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateModuoEndPanel, vMsg);
    }

    /// <summary>
    /// Receives type-8 rows.
    /// </summary>
    public void OnShowJuLingEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateJuLingEndPanel, vMsg);
    }
    /// <summary>
    /// Receives the four listed JuHun Ids.
    /// </summary>
    public void OnShowJuHunEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateJuHunCSPanel, vMsg);
    }

    /// <summary>
    /// Receives Id 1201.
    /// </summary>
    public void OnShowBindEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateBindCSPanel, vMsg);
    }

    /// <summary>
    /// Receives every row that fell to the fallback branch, so a new copy id without its own branch
    /// shows up here.
    /// </summary>
    void OnShowTowerCopyEndPanel(bool bSucc, object[] param)
    {
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_CopySceneEnd>(EEventType.Event_UpdateTowerCopyEndPanel, vMsg);
    }

    /// <summary>
    /// Win path for GC_CopySceneEnd. After 2 s it defers entirely to PvpFinalUILogic.ShowWinPanel,
    /// with no scene check and no message passed along.
    /// </summary>
    IEnumerator IE_ShowWinPanel() {
        yield return new WaitForSeconds(2);
        ShowWinPanel();
    }
    void ShowWinPanel() {
        PvpFinalUILogic.ShowWinPanel();
    }

    IEnumerator IE_OpenUIArtifactCEndUI(GC_ArtifactCopySceneEnd vMsg)
    {
        // One second, shorter than the 2 s used by most modes.
        yield return new WaitForSeconds(1);
        OpenUIArtifactCSEndUI(vMsg);
    }

    IEnumerator IE_OpenUIMoNengFeiXuEnd(GC_MoNengFeiXuEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenMoNengFeiXuEndUI(vMsg);
    }

    public IEnumerator IE_OpenXiLianFuBenEnd(GC_XiLianFuBenEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenXiLianFuBenEndUI(vMsg);
    }

    public IEnumerator IE_OpenHuanTianShenDianEnd(GC_HuanTianShenDianEnd vMsg) 
    {
        yield return new WaitForSeconds(2);
        OpenHuanTianShenDianEndUI(vMsg);
    }

    public IEnumerator IE_OpenTianDaoShengYuanEnd(GC_TianDaoShengYuanEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenTianDaoShengYuanEnd(vMsg);
    }

    public IEnumerator IE_OpenQianFaMoKuEnd(GC_BossGongChengEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenQianFaMoKuEnd(vMsg);
    }

    IEnumerator IE_OpenUIChangeJobCopyEnd(GC_ChangeJobCopyEnd vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenChangeJobCopyEndUI(vMsg);
    }

    /// <summary>
    /// Opens without a running-scene check, so the artifact panel appears even if the scene changed
    /// during the 1 s wait.
    /// </summary>
    void OpenUIArtifactCSEndUI(GC_ArtifactCopySceneEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uIForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowArtifactCopyScenePanel, vMsg);
        }
        else
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
    }

    /// <summary>
    /// Checks the running scene before opening, as the tower-style modes do.
    /// </summary>
    public void OpenMoNengFeiXuEndUI(GC_MoNengFeiXuEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uIForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            if (CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowMoNengFeiXuPanel, vMsg);
        }
        else
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
    }


    /// <summary>
    /// Same close, check and show sequence, routed to OnTianDaoShengYuanEnd.
    /// </summary>
    public void OpenTianDaoShengYuanEnd(GC_TianDaoShengYuanEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uiForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uiForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            if (CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnTianDaoShengYuanEnd, vMsg);
        }
        else
            LogModule.ErrorLog("GC_HuanTianShenDianEnd vMsg == null will not show UIInfo.PveCopyEndUI");
    }

    /// <summary>
    /// Opens without a scene check, and when vMsg is null it returns without logging.
    /// </summary>
    public void OpenQianFaMoKuEnd(GC_BossGongChengEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uiForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uiForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnQianFaMoKuEnd, vMsg);
        }
    }

    /// <summary>
    /// Same pattern, with the callback OnHuanTianShenDian.
    /// </summary>
    public void OpenHuanTianShenDianEndUI(GC_HuanTianShenDianEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uiForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uiForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            if (CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnHuanTianShenDian, vMsg);
        }
        else
            LogModule.ErrorLog("GC_HuanTianShenDianEnd vMsg == null will not show UIInfo.PveCopyEndUI");
    }

    /// <summary>
    /// Same pattern, with the callback OnXiLianFuBenPanel.
    /// </summary>
    public void OpenXiLianFuBenEndUI(GC_XiLianFuBenEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uiForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uiForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            if (CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnXiLianFuBenPanel, vMsg);
        }
        else
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
    }

    /// <summary>
    /// Opens without a scene check, so the job-change result shows wherever the player is after the
    /// 2 s wait.
    /// </summary>
    public void OpenChangeJobCopyEndUI(GC_ChangeJobCopyEnd vMsg)
    {
        if (vMsg != null)
        {
            UIForm uiForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uiForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowChangeJobPanel, vMsg);
        }
        else
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
    }

    void OnTianDaoShengYuanEnd(bool bSuccess, object[] param)
    {
        GC_TianDaoShengYuanEnd vMsg = param[0] as GC_TianDaoShengYuanEnd;
        if (vMsg == null)
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
        CEventManager.Instance.FireEvent<GC_TianDaoShengYuanEnd>(EEventType.Event_ShowTianDaoShengYuan, vMsg);
    }

    void OnQianFaMoKuEnd(bool bSuccess, object[] param)
    {
        GC_BossGongChengEnd vMsg = param[0] as GC_BossGongChengEnd;
        if (vMsg == null)
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
        CEventManager.Instance.FireEvent<GC_BossGongChengEnd>(EEventType.Event_UpdateQianFaEndPanel, vMsg);
    }

    void OnHuanTianShenDian(bool bSuccess, object[] param)
    {
        GC_HuanTianShenDianEnd vMsg = param[0] as GC_HuanTianShenDianEnd;
        if (vMsg == null)
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
        CEventManager.Instance.FireEvent<GC_HuanTianShenDianEnd>(EEventType.Event_ShowHuanTianShenDian, vMsg);
    }

    void OnXiLianFuBenPanel(bool bSuccess, object[] param)
    {
        GC_XiLianFuBenEnd vMsg = param[0] as GC_XiLianFuBenEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        CEventManager.Instance.FireEvent<GC_XiLianFuBenEnd>(EEventType.Event_ShowXiLianFuBenUI, vMsg);
    }

    /// <summary>
    /// Returns after closing, so Event_ShowMoNengFeiXuUI only ever carries a non-null message.
    /// </summary>
    void OnShowMoNengFeiXuPanel(bool bSuccess, object[] param)
    {
        GC_MoNengFeiXuEnd vMsg = param[0] as GC_MoNengFeiXuEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_MoNengFeiXuEnd>(EEventType.Event_ShowMoNengFeiXuUI, vMsg);
    }

    /// <summary>
    /// Fires Event_ChangeJobCopyEndUI once the reopened panel reports open.
    /// </summary>
    void OnShowChangeJobPanel(bool bSuccess, object[] param)
    {
        GC_ChangeJobCopyEnd vMsg = param[0] as GC_ChangeJobCopyEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowChangeJobPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_ChangeJobCopyEnd>(EEventType.Event_ChangeJobCopyEndUI, vMsg);
    }

    /// <summary>
    /// Fires Event_ShowArtifactUI with the artifact message.
    /// </summary>
    void OnShowArtifactCopyScenePanel(bool bSucc, object[] param)
    {
        GC_ArtifactCopySceneEnd vMsg = param[0] as GC_ArtifactCopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_ArtifactCopySceneEnd>(EEventType.Event_ShowArtifactUI, vMsg);
    }

    /// <summary>
    /// Shows LuanZhanUI after 2 s with no close of an open instance, no scene check and no message.
    /// </summary>
    IEnumerator IE_OpenUILuanZhan()
    {
        yield return new WaitForSeconds(2);
        UIManager.ShowUI(UIInfo.LuanZhanUI); // 打开乱战游戏界面
    }

    IEnumerator IE_OpenUIExpCSEnd(GC_ExpCSUI vMsg)
    {
        yield return new WaitForSeconds(2);
        OpenExpCSEndUI(vMsg);
    }

    /// <summary>
    /// Opens without a scene check, so the exp panel appears even if the player left the instance
    /// during the wait.
    /// </summary>
    public void OpenExpCSEndUI(GC_ExpCSUI vMsg)
    {
        if (vMsg != null)
        {
            UIForm uIForm = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            if (uIForm != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowExpCSEndPanel, vMsg);
        }
        else
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
    }

    /// <summary>
    /// Fires Event_ExpCSEndUI with the message read back from param[0].
    /// </summary>
    void OnShowExpCSEndPanel(bool bSuccess, object[] param)
    {
        GC_ExpCSUI vMsg = param[0] as GC_ExpCSUI;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowChangeJobPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            return;
        }
        CEventManager.Instance.FireEvent<GC_ExpCSUI>(EEventType.Event_ExpCSEndUI, vMsg);
    }

    #region update SymbolUI guide
    /// <summary>
    /// Only records the request; nothing happens until PopCheckUnLockFuWen runs.
    /// </summary>
    public void PushCheckUnLockFuWen()
    {
        m_bIsShoulCheckUnLockFuWen = true;
    }

    /// <summary>
    /// Clearing the flag before starting the coroutine means a second pop, even one that arrives
    /// while the coroutine is still waiting, starts nothing unless another push came in between.
    /// </summary>
    public void PopCheckUnLockFuWen()
    {
        if (m_bIsShoulCheckUnLockFuWen)
        {
            m_bIsShoulCheckUnLockFuWen = false;
            StartCoroutineManager.inst.StartCoroutine(DelayToCheckUnLockNewFuWen());
        }
    }

    /// <summary>
    /// Reads the current tower id from mission data EMD_CurTowerId and asks TowerPanel which runes
    /// it unlocks. The three lists are filled by ref, but only the count of the returned list
    /// decides the branch.
    /// </summary>
    IEnumerator DelayToCheckUnLockNewFuWen()
    {
        List<int> new_normalRuneIdList = new List<int>();
        List<int> new_skillRuneIdList = new List<int>();
        List<int> new_energyRuneIdList = new List<int>();
        if (TowerPanel.GetUnLockFuWenList(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId)
            , ref new_normalRuneIdList, ref new_skillRuneIdList, ref new_energyRuneIdList).Count > 0)
        {
            //符文解锁时可能会与主界面产生遮挡，这里主界面做消隐处理， 解锁区分界面关闭时 再处理主界面显隐事件
            GameManager.IsShowMain = false;
            // When at least one rune unlocks, SymbolUI opens at once and the coroutine finishes
            // without ever yielding.
            UIManager.ShowUI(UIInfo.SymbolUI);
        }
        else
        {
            // The wait only applies when nothing unlocked: after 0.5 s TowerUI is shown instead of
            // SymbolUI.
            yield return new WaitForSeconds(0.5f);
            UIManager.ShowUI(UIInfo.TowerUI);
        }
    }

    /// <summary>
    /// Returns true only when the running scene has a Tab_SceneClass row with Type 2. A missing row
    /// counts as false, so callers skip ShowUI. Callers run it after their delay, so the answer
    /// reflects the scene when the panel would open, not when the message arrived.
    /// </summary>
    bool CheckRunScene_IsCopyScene()
    {
        Tab_SceneClass SceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (SceneClass != null)
        {
            if (SceneClass.Type == 2)
            {
                return true;
            }
        }
        return false;
    }
    #endregion
}
