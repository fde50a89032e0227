/*
 * Runs idle-time automation for the main player, driven each tick by FixedUpdate. After 10 s with
 * no touch or key input, no auto-search, no auto-combat and message processing allowed, it enters
 * auto-select mode and marks either the main mission or the other mission list dirty. Any input
 * leaves that mode. In copy scenes 413 and 416, 5 s of idleness starts auto combat once, and the
 * latch clears on the next input. It also opens a cached NPC dialog one second after a UI change
 * and schedules a main-mission path search after UI transitions or the first login.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public struct IdAndCount
{
    public IdAndCount(int id, long count)
    {
        m_Id = id;
        m_Count = count;
    }

    public int m_Id;
    public long m_Count;
}

public class MissionRobot
{
    private float m_fDuration = 10f;
    private float m_fAutoCombatDuration = 5f;
    private bool m_bIsAutoSelectMission = false;
    private bool m_bIsAnyInput = false;
    private float m_fStartTime = 0f;

    private Obj_NPC m_CachedNpc = null;
    private float m_NpcDialogTime = -1f;
    private bool previousMain = true;

    private float TimeSpanForSearch = 30f;
    private bool bNeedSearch = false;
    private float nextReSearchTime = 0f;
    public bool bPlayerFirstLogin = false;

    public void Start()
    {
        m_bIsAutoSelectMission = false;
        m_fStartTime = Time.time;
        m_NpcDialogTime = -1;
    }

    public void FixedUpdate()
    {
        // The exit check runs before the enter check, so input in the same tick first leaves
        // auto-select mode and then restarts the idle clock.
        UpdateMainUnSelect();
        UpdateMainSelect();
        UpdateNpcDialog();
        UpdateAutoCombat();
    }

    public void UpdateMainUnSelect()
    {
        if (!m_bIsAutoSelectMission)
        {
            return;
        }

        m_bIsAnyInput = false;
        // Only on iOS or Android builds outside the editor do touches count as input; everywhere
        // else, any key or mouse button pressed or held counts.
        if ((EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_ANDROID()) && !EnvUtils.IsUnity_Editor())
        {
            if (Input.touchCount > 0)
            {
                m_bIsAnyInput = true;
            }
        }
        else if (Input.anyKeyDown || Input.anyKey) // PC只需外部鼠标点击或键盘按键
        {
            m_bIsAnyInput = true;
        }

        if (m_bIsAnyInput)
        {
            ExitAutoSelectMission();
        }
    }

    public void UpdateMainSelect()
    {
        if (m_bIsAutoSelectMission)
        {
            return;
        }

        // 判断用户举动(移动摄像机不算)
        m_bIsAnyInput = false;
        if ((EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_ANDROID()) && !EnvUtils.IsUnity_Editor())
        {
            if (Input.touchCount > 0)
            {
                m_bIsAnyInput = true;
            }
        }
        else if (Input.anyKeyDown || Input.anyKey) // PC只需外部鼠标点击或键盘按键
        {
            m_bIsAnyInput = true;
        }

        GameManager vGameManager = GameManager.gameManager;
        // Any of these conditions restarts the idle clock; for example, with a last reset at 90 s,
        // reaching 100 s gives 100-90 = 10 ≥ 10 and enters auto-select mode.
        if (m_bIsAnyInput ||
            vGameManager.AutoSearch.IsAutoSearching ||
            !NetworkSystem.Instance.CanProcessMsg || 
            vGameManager.IsAutoCombat)
        {
            m_fStartTime = Time.time;
        }

        if (Time.time - m_fStartTime >= m_fDuration)
        {
            // Once the mode is entered, the early return above stops this from running again until
            // input exits the mode.
            EnterAutoSelectMission(vGameManager);
        }
    }







    //自动战斗5秒发送进入自动战斗
    public void BeginAutoCombat()
    {
        GameManager vGameManager = GameManager.gameManager;
        // Auto combat applies only when CopySceneId is 413 or 416.
        if (vGameManager.PlayerDataPool.CopySceneId != 413 && vGameManager.PlayerDataPool.CopySceneId != 416)
        {
            return;
        }

        // bAutoCom latches after triggering, so EnterAutoCombat is not requested again until
        // ResetAutoCombat clears it on input.
        if (bAutoCom)
        {
            return;
        }

        m_bIsAnyInput = false;
        if ((EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_ANDROID()) && !EnvUtils.IsUnity_Editor())
        {
            if (Input.touchCount > 0)
            {
                m_bIsAnyInput = true;
            }
        }
        else if (Input.anyKeyDown || Input.anyKey) // PC只需外部鼠标点击或键盘按键
        {
            m_bIsAnyInput = true;
        }

        if (m_bIsAnyInput ||
            vGameManager.AutoSearch.IsAutoSearching ||
            !NetworkSystem.Instance.CanProcessMsg ||
            vGameManager.IsAutoCombat)
        {
            // This uses the same m_fStartTime as UpdateMainSelect, so in these scenes auto combat
            // starts at 5 s. Once IsAutoCombat is true, the clock keeps resetting and auto-select
            // mode is not reached.
            m_fStartTime = Time.time;
        }

        if (Time.time - m_fStartTime >= m_fAutoCombatDuration)
        {
            bAutoCom = true;
            // The latch is set even when combat is already active, so leaving combat by other
            // means does not re-trigger it without fresh input.
            if (!vGameManager.IsAutoCombat)
            {
                ObjManager.Instance.MainPlayer.EnterAutoCombat();
            }
        }
    }


    //重置自动战斗并暂停自动战斗时间
    public void ResetAutoCombat()
    {
        GameManager vGameManager = GameManager.gameManager;
        if (vGameManager.PlayerDataPool.CopySceneId != 413 && vGameManager.PlayerDataPool.CopySceneId != 416)
        {
            return;
        }

        if (!bAutoCom)
        {
            return;
        }

        m_bIsAnyInput = false;
        if ((EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_ANDROID()) && !EnvUtils.IsUnity_Editor())
        {
            if (Input.touchCount > 0)
            {
                m_bIsAnyInput = true;
            }
        }
        else if (Input.anyKeyDown || Input.anyKey) // PC只需外部鼠标点击或键盘按键
        {
            m_bIsAnyInput = true;
        }

        if (m_bIsAnyInput)
        {
            bAutoCom = false;
        }


    }


    private void UpdateAutoCombat()
    {
        // Reset runs before Begin, so input in one tick clears the latch and then restarts the
        // shared idle clock.
        ResetAutoCombat();
        BeginAutoCombat();
    }

    private void EnterAutoSelectMission(GameManager gameManager)
    {
        m_bIsAutoSelectMission = true;

        MissionManager vMissionManager = gameManager.MissionManager;
        List<MissionUnit> mainMissionList = vMissionManager.GetMissionsByType(EMission_Type.Mission_Main);
        // Only the first main mission is considered, and it is read before the list goes back to
        // the pool.
        MissionUnit mainMission = mainMissionList.Count > 0 ? mainMissionList[0] : null;
        MyListPool<MissionUnit>.Recycle(mainMissionList);

        // A main mission that exists and is not level-limited is marked dirty; otherwise
        // SetRichangDirty is called.
        if (mainMission != null && !vMissionManager.IsLevelLimitMainMission(mainMission))
        {
            vMissionManager.SetMainMissionDirty();
        }
        else
        {
            vMissionManager.SetRichangDirty();
        }
    }

    private void ExitAutoSelectMission()
    {
        m_bIsAutoSelectMission = false;
    }

    public void AddNpcDialogCache(Obj_NPC vObjNpc)
    {
        // Only the most recent NPC is kept; a later call replaces an earlier one.
        m_CachedNpc = vObjNpc;
    }


    /// <summary>
    /// Sets the first-login flag only when no world transfer is pending, no UI is waiting to load,
    /// the activity prompt is not visible, and IsCanAutoMissionGJ allows it.
    /// </summary>
    public void OnPlayerFirstLogin()
    {
        //缓冲中
        if (GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans)
        {
            return;
        }

        //等待场景加载中，防止界面搜寻。
        if (UIManager.Instance().DicWaitLoad.Count > 0)
        {
            return;
        }

        //有活动提示框。
        GameObject vActivePromptBasic = UIManager.GetUIByUIInfo((int)UIInfo.ActivePromptBasic);
        if (vActivePromptBasic && vActivePromptBasic.activeInHierarchy)
        {
            return;
        }

        if (GameManager.gameManager.MissionManager.IsCanAutoMissionGJ())
        {
            bPlayerFirstLogin = true;
        }
    }


    public void OnUIChange(UIPathData vPathData)
    {
        //缓冲中
        if (GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans)
        {
            return;
        }

        //等待场景加载中，防止界面搜寻。
        if (UIManager.Instance().DicWaitLoad.Count > 0)
        {
            return;
        }

        //有活动提示框。
        GameObject vActivePromptBasic = UIManager.GetUIByUIInfo((int)UIInfo.ActivePromptBasic);
        if (vActivePromptBasic && vActivePromptBasic.activeInHierarchy)
        {
            return;
        }


        // When the UI does not filter input, a cached NPC takes priority: its dialog timer starts
        // at 0 and no search is scheduled.
        if (!UIManager.IsFilterInput())
        {
            if (m_CachedNpc != null)
            {
                m_NpcDialogTime = 0f;
                return;
            }

            // previousMain is false only after a filtering UI has been seen, so one search is
            // scheduled per return from such a UI, and only for path IDs outside the listed set.
            if (GameManager.gameManager.MissionManager.IsCanAutoMissionGJ() && !previousMain)
            {
                if (
                    vPathData.id != 76 &&
                    vPathData.id != 83 &&
                    vPathData.id != 85 &&
                    vPathData.id != 32 &&
                    vPathData.id != 145 &&
                    vPathData.id != 41 &&
                    vPathData.id != 208 &&
                    vPathData.id != 71 &&
                    vPathData.id != 44 &&
                    vPathData.id != 506 &&
                    vPathData.id != 28 &&
                    vPathData.id != 128 &&
                    vPathData.id != 473 &&
                    vPathData.id != 295 &&
                    vPathData.id != 47 &&
                    vPathData.id != 470 &&
                    vPathData.id != 471)
                {
                    bNeedSearch = true;
                    // For example, a UI change at 200 s sets the search for 230 s of real time.
                    nextReSearchTime = Time.realtimeSinceStartup + TimeSpanForSearch;
                    previousMain = true;
                }
            }
        }
        else
        {
            // While a UI filters input, any pending search is cancelled and the next non-filtering
            // change is allowed to schedule one.
            previousMain = false;
            bNeedSearch = false;
        }
    }

    private void UpdateNpcDialog()
    {
        GameManager vGameManager = GameManager.gameManager;

        //缓冲中
        if (vGameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans)
        {
            return;
        }

        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (vMainPlayer == null)
        {
            return;
        }

        if (vMainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE)
        {
            // In a copy scene a pending search is cancelled, but the first-login flag is kept.
            bNeedSearch = false;
            return;
        }

        if (!NetworkSystem.Instance.CanProcessMsg)
        {
            bNeedSearch = false;
            return;
        }
        //打开对话Npc
        if (m_NpcDialogTime != -1f)
        {
            m_NpcDialogTime += Time.deltaTime;
            if (m_NpcDialogTime >= 1f && m_CachedNpc != null)
            {
                Obj_NPC vTempObjNpc = m_CachedNpc;
                m_CachedNpc = null;
                DialogCore.Instance.ShowNpcDialog(vTempObjNpc);
                m_NpcDialogTime = -1;
            }
        }

        if (bNeedSearch || bPlayerFirstLogin)
        {
            //检测时间
            if (Time.realtimeSinceStartup >= nextReSearchTime)
            {
                // 寻找主线任务 继续任务
                bNeedSearch = false;
                MissionManager vMissionManager = vGameManager.MissionManager;
                if (!vGameManager.AutoSearch.IsAutoSearching && vMissionManager.IsCanAutoMissionGJ())
                {
                    bPlayerFirstLogin = false;
                    List<MissionUnit> vMainList = vMissionManager.GetMissionsByType(EMission_Type.Mission_Main);
                    if (vMainList.Count > 0 && vMainList[0] != null)
                    {
                        MissionUnit vMainMission = vMainList[0];
                        // The path search starts only for a main mission that is not
                        // level-limited.
                        if (!vMissionManager.IsLevelLimitMainMission(vMainMission))
                        {
                            vMissionManager.OnMissionPathSearch(vMainList[0]);
                        }
                    }
                    MyListPool<MissionUnit>.Recycle(vMainList);
                }
            }

        }


    }

    bool bAutoCom = false;
}
