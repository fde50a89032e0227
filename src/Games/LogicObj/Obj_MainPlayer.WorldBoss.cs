/*
 * Drives the main player's world-boss behaviour on the client. A check that runs at most once per
 * second switches PK mode and toggles the boss damage panel as the player crosses a boss's PK
 * radius, and a scan queues respawn alerts for watched bosses. Travel to a boss, a saved position
 * or a ShenYu flag works in two phases. The request either moves the player at once or stores the
 * target in the player data pool. After the next scene load, an OnEnterScene method starts a
 * coroutine that waits for the camera, networking and loading, then repeats the request.
 * m_nLastBossId records the boss area the player is in, so entry and exit actions fire once per
 * crossing.
 */
namespace Games.LogicObj
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Games.GlobeDefine;
    using UnityEngine;

    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>
        /// Runs only outside instances (current instance id 0). It walks every world boss of the
        /// current scene and compares the player's horizontal distance to each boss's PKDistance.
        /// </summary>
        private void UpdateWorldBossPK()
        {
            if (this.m_fCheckPKDestacneTime > Time.time)
            {
                return;
            }
            int cachedPkMode = GameManager.gameManager.PlayerDataPool.m_EnterSceneCache.m_PkModelId;
            int nCurSceneInstId = this.m_playDataTool.m_nCurSceneInstId;
            int curSceneClassId = this.m_playDataTool.CurSceneClassId;
            int runningScene = GameManager.gameManager.m_RunningScene;
            // The next-check time is set before the instance early return, so calls made inside an
            // instance are also limited to one per second.
            this.m_fCheckPKDestacneTime = Time.time + 1f;
            Garrevex.Tab_SceneClass tab_SceneClass = null;
            if (nCurSceneInstId != 0)
            {
                return;
            }
            Vector3 bossPos = Vector3.zero;
            Vector3 playerPos = Vector3.zero;
            List<Garrevex.Tab_WorldBoss> curSceneWorldBosTabs = GameManager.gameManager.PlayerDataPool.WorldBossData.m_CurSceneWorldBosTabs;
            int classGroup = 0;
            // The distance check below reads ObjTransform.position, so the cached transform is
            // restored from the GameObject when the property returns null.
            if (this.ObjTransform == null && this.gameObject != null)
            {
                this.m_ObjTransform = this.gameObject.transform;
            }
            for (int i = 0; i < curSceneWorldBosTabs.Count; i++)
            {
                // Class / 100 gives the boss group, for example Class 1305 gives group 13. Groups
                // 3, 10 and 110 are ignored. For group 13, only the boss whose RefreshLevel equals
                // the player's ShenYuLevel counts.
                classGroup = curSceneWorldBosTabs[i].Class / 100;
                int bossGroup = classGroup;
                if (bossGroup == 3 || bossGroup == 10 || bossGroup == 110)
                {
                    continue;
                }
                if (bossGroup == 13 && curSceneWorldBosTabs[i].RefreshLevel != this.m_playDataTool.OtherWorldData.ShenYuLevel)
                {
                    continue;
                }
                if (curSceneWorldBosTabs[i].PKDistance >= 0 && curSceneWorldBosTabs[i].Type != 2 && nCurSceneInstId <= 0 && curSceneClassId == curSceneWorldBosTabs[i].SceneID)
                {
                    // Y is zeroed on both points, so height differences never affect whether the
                    // player is inside the area.
                    bossPos.Set(curSceneWorldBosTabs[i].PosX, 0f, curSceneWorldBosTabs[i].PosZ);
                    playerPos = this.ObjTransform.position;
                    playerPos.y = 0f;
                    // Squared lengths are compared, which avoids a square root. With PKDistance 20
                    // and the player offset (12, 0, 16) from the boss, 144 + 256 = 400 ≥ 400, so
                    // standing exactly on the radius counts as outside.
                    if ((playerPos - bossPos).sqrMagnitude >= Mathf.Pow((float)curSceneWorldBosTabs[i].PKDistance, 2f))
                    {
                        // Exit actions run only for the boss the player last entered, and
                        // m_nLastBossId is then reset to -1. This makes leaving fire once, not on
                        // every tick spent outside every boss.
                        if (this.m_nLastBossId == curSceneWorldBosTabs[i].Id)
                        {
                            this.IsInShareBossArea = false;
                            this.m_nLastBossId = -1;
                            if (bossGroup != 6)
                            {
                                // The scene table row is fetched at most once per call and reused
                                // for any further boss the player leaves in the same pass.
                                if (tab_SceneClass == null)
                                {
                                    tab_SceneClass = Garrevex.DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(runningScene);
                                }
                                // cachedPkMode is the PK mode cached at scene entry. It is only lowered,
                                // never raised, to the scene's PkModeAutoChange.
                                if (tab_SceneClass != null && cachedPkMode > tab_SceneClass.PkModeAutoChange)
                                {
                                    this.ChangePKModel(tab_SceneClass.PkModeAutoChange, true);
                                }
                            }
                            // Group 100 never closes the damage panel on exit.
                            if (bossGroup != 100)
                            {
                                CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, false, -1, null);
                            }
                        }
                    }
                    else
                    {
                        // Entry actions run only when the player reaches a different boss than
                        // last recorded. An AwardType of 0 marks a shared area and forces PK mode
                        // 0. A non-zero AwardType outside group 6 raises a cached mode below 4 to
                        // mode 4.
                        if (this.m_nLastBossId != curSceneWorldBosTabs[i].Id)
                        {
                            this.m_nLastBossId = curSceneWorldBosTabs[i].Id;
                            if (curSceneWorldBosTabs[i].AwardType == 0)
                            {
                                this.IsInShareBossArea = true;
                                this.ChangePKModel(0, true);
                            }
                            if (bossGroup != 6 && curSceneWorldBosTabs[i].AwardType != 0 && cachedPkMode < 4)
                            {
                                this.ChangePKModel(4, true);
                            }
                            // The panel is opened on entry except for groups 9, 100 and 11, and
                            // for group 130 unless the boss Id is 13000.
                            if (bossGroup != 9 && bossGroup != 100 && (!(bossGroup == 130) || curSceneWorldBosTabs[i].Id == 13000) && bossGroup != 11)
                            {
                                CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, true, this.m_nLastBossId, null);
                            }
                        }
                        // While the player stays inside, this fires on every check unless
                        // SwitchMissionTeamUILogic reports the panel as shown. It uses the same
                        // group filter as on entry, so a closed panel is reopened within a second.
                        if (this.m_nLastBossId != -1 && bossGroup != 9 && bossGroup != 100 && !SwitchMissionTeamUILogic.IsShowDamagePanel && (bossGroup != 130 || curSceneWorldBosTabs[i].Id == 13000) && bossGroup != 11)
                        {
                            CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, true, this.m_nLastBossId, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the watched bosses. A boss already in WorldAttentionedList is removed once its
        /// RespawnTime has passed, so it can alert again for its next respawn. Any other boss is
        /// queued when its respawn is still ahead by at most 300000 server-time units. For example,
        /// a remaining gap of 120000 queues it, while a past time or a gap of 400000 does not.
        /// </summary>
        public void UpdateWorldBoss()
        {
            WorldBossData worldBossData = this.m_playDataTool.WorldBossData;
            this.WorldBossAtentionData = this.m_playDataTool.WorldBossData.WorldAttentionList;
            for (int i = 0; i < this.WorldBossAtentionData.Count; i++)
            {
                int bossId = this.WorldBossAtentionData[i].BossId;
                if (worldBossData.WorldAttentionedList.Contains(bossId))
                {
                    if (this.WorldBossAtentionData[i].RespawnTime <= ServerTimeHelper.CurServerTime)
                    {
                        worldBossData.WorldAttentionedList.Remove(bossId);
                    }
                }
                else if (this.WorldBossAtentionData[i].RespawnTime > ServerTimeHelper.CurServerTime && this.WorldBossAtentionData[i].RespawnTime - ServerTimeHelper.CurServerTime <= 300000L)
                {
                    // The emptiness test is taken before enqueueing, so the UI event fires only
                    // when the queue goes from empty to non-empty. Later ids wait in
                    // ShowAttentionList.
                    bool wasQueueEmpty = worldBossData.ShowAttentionList.Count <= 0;
                    worldBossData.ShowAttentionList.Enqueue(bossId);
                    worldBossData.AddAttentionList(bossId);
                    if (wasQueueEmpty)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowBossAttentionUI, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a PK mode change request to the server. IsNoTips is set only when bNoTips is true
        /// and otherwise keeps the message's default.
        /// </summary>
        private void ChangePKModel(int nModel, bool bNoTips)
        {
            Garrevex.CG_ChangePkModel cg_ChangePkModel = new Garrevex.CG_ChangePkModel();
            cg_ChangePkModel.PkModelId = nModel;
            if (bNoTips)
            {
                cg_ChangePkModel.IsNoTips = true;
            }
            Garrevex.NetworkSystem.Instance.SendMessage(cg_ChangePkModel);
        }

        /// <summary>
        /// Builds an auto-search path to the given point. It then clears the position stored in
        /// WorldBossData, so a later scene entry does not route there again.
        /// </summary>
        public void RequestGoToPosition(int nSceneId, int nSceneInstId, float fPosX, float fPosZ)
        {
            AutoSearchPoint endPoint = new AutoSearchPoint(nSceneId, fPosX, fPosZ, nSceneInstId);
            GameManager.gameManager.AutoSearch.BuildPath(endPoint, true, true, 2f, null, Array.Empty<object>());
            GameManager.gameManager.PlayerDataPool.WorldBossData.ClearPosition();
        }

        /// <summary>
        /// GoToBossId is reset first, so an unknown boss or a direct trip leaves no pending target.
        /// Travel is direct when the player is in the boss's scene class and that scene is Type 2
        /// or the player is outside an instance. Otherwise the boss id and any non-zero coordinates
        /// are stored, and movement is cancelled, for GoToBossOnEnterScene to finish after the
        /// scene changes.
        /// </summary>
        public void RequestGotoBoss(int nBossId, int nSceneInstId = 0, float fPosX = 0f, float fPosZ = 0f)
        {
            PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
            playerDataPool.WorldBossData.GoToBossId = -1;
            Garrevex.Tab_WorldBoss bossTab = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nBossId);
            if (bossTab == null)
            {
                return;
            }
            bool canGoDirectly = false;
            int bossGroup = bossTab.Class / 100;
            if (playerDataPool.CurSceneClassId == bossTab.SceneID)
            {
                Garrevex.Tab_SceneClass sceneTab = Garrevex.DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(bossTab.SceneID);
                if (sceneTab != null)
                {
                    if (sceneTab.Type == 2)
                    {
                        canGoDirectly = true;
                    }
                    else if (playerDataPool.CurSceneInstId == 0)
                    {
                        canGoDirectly = true;
                    }
                }
            }
            if (canGoDirectly)
            {
                Action action = null;
                // Group 3 bosses are not pathed to; the player just starts auto combat where it
                // stands.
                if (bossGroup == 3)
                {
                    this.EnterAutoCombat();
                }
                else
                {
                    // Any running auto-search is cleared before a new path is built to the boss's
                    // table position. The path is built with the boss's monster-search parameter,
                    // and AutoPathCallBack is invoked when it completes.
                    if (GameManager.gameManager.AutoSearch.IsAutoSearching)
                    {
                        GameManager.gameManager.AutoSearch.ClearData();
                    }
                    AutoSearchPoint autoSearchPoint = new AutoSearchPoint(bossTab.SceneID, bossTab.PosX, bossTab.PosZ, -1);
                    autoSearchPoint.InitMonsterSearch(bossTab.Param);
                    GameManager.gameManager.AutoSearch.BuildPath(autoSearchPoint, true, true, 4.5f, new AutoSearch.PathSearchDelegate(this.AutoPathCallBack), Array.Empty<object>());
                    CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_ShowWorldBossSelectEffect, true, bossTab.Id, action);
                }
                return;
            }
            playerDataPool.WorldBossData.ClearPosition();
            playerDataPool.WorldBossData.GoToBossId = nBossId;
            // A position is stored only when at least one coordinate is non-zero, so (0, 0) always
            // means "no position" to GoToBossOnEnterScene.
            if (fPosX != 0f || fPosZ != 0f)
            {
                playerDataPool.WorldBossData.SceneInstId = nSceneInstId;
                playerDataPool.WorldBossData.PosX = fPosX;
                playerDataPool.WorldBossData.PosZ = fPosZ;
            }
            this.CancelAllMoveOpt(!GameManager.gameManager.AutoSearch.SceneCached.IsEmpty(), true);
        }

        /// <summary>
        /// Runs after a scene loads. With no pending boss, it shows mine counts in scene 999 or
        /// chest counts in PiaoMiao scenes. A stored position takes precedence over the boss id. A
        /// pending id with no table row is cleared without moving.
        /// </summary>
        public void GoToBossOnEnterScene()
        {
            if (this.m_playDataTool.WorldBossData.GoToBossId < 0)
            {
                if (GameManager.gameManager.RunningScene == 999)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowMineCountInfo, null);
                }
                else if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowChestCountInfo, null);
                }
                return;
            }
            if (this.m_playDataTool.WorldBossData.PosX != 0f || this.m_playDataTool.WorldBossData.PosZ != 0f)
            {
                StartCoroutineManager.inst.StartCoroutine(this.GoToPosition());
                return;
            }
            if (Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(this.m_playDataTool.WorldBossData.GoToBossId) == null)
            {
                this.m_playDataTool.WorldBossData.GoToBossId = -1;
                return;
            }
            StartCoroutineManager.inst.StartCoroutine(this.GoToBoss());
        }

        /// <summary>
        /// Waits frame by frame until the camera is unlocked, network messages can be processed and
        /// loading has finished, in that order. It then paths to the stored coordinates in the
        /// boss's scene and instance. If the boss row is missing, both the pending id and the
        /// position are cleared.
        /// </summary>
        public IEnumerator GoToPosition()
        {
            while (CameraLogic.Instance != null && CameraLogic.Instance.m_bIsLock)
            {
                yield return new WaitForEndOfFrame();
            }
            while (!Garrevex.NetworkSystem.Instance.CanProcessMsg)
            {
                yield return new WaitForEndOfFrame();
            }
            while (LoadingWindow.IsLoading)
            {
                yield return new WaitForEndOfFrame();
            }
            Garrevex.Tab_WorldBoss bossTab = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(this.m_playDataTool.WorldBossData.GoToBossId);
            if (bossTab == null)
            {
                this.m_playDataTool.WorldBossData.GoToBossId = -1;
                this.m_playDataTool.WorldBossData.ClearPosition();
            }
            else
            {
                this.RequestGoToPosition(bossTab.SceneID, this.m_playDataTool.WorldBossData.SceneInstId, this.m_playDataTool.WorldBossData.PosX, this.m_playDataTool.WorldBossData.PosZ);
            }
            yield break;
        }

        /// <summary>
        /// Uses the same three waits as GoToPosition. It then repeats RequestGotoBoss without a
        /// position; with the player now in the boss scene, that call usually paths directly and
        /// clears the pending id. Afterwards it shows the same count info as the no-pending case.
        /// </summary>
        public IEnumerator GoToBoss()
        {
            while (CameraLogic.Instance != null && CameraLogic.Instance.m_bIsLock)
            {
                yield return new WaitForEndOfFrame();
            }
            while (!Garrevex.NetworkSystem.Instance.CanProcessMsg)
            {
                yield return new WaitForEndOfFrame();
            }
            while (LoadingWindow.IsLoading)
            {
                yield return new WaitForEndOfFrame();
            }
            this.RequestGotoBoss(this.m_playDataTool.WorldBossData.GoToBossId, 0, 0f, 0f);
            if (GameManager.gameManager.RunningScene == 999)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowMineCountInfo, null);
            }
            else if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowChestCountInfo, null);
            }
            yield break;
        }

        /// <summary>
        /// Invoked when the boss path completes. The current target is cleared so auto combat picks
        /// its own.
        /// </summary>
        private void AutoPathCallBack(params object[] param)
        {
            this.SelectTarget = null;
            this.EnterAutoCombat();
        }

        /// <summary>
        /// Mirrors the head icon flag into WorldBossData and raises Event_TuTengChange so listeners
        /// refresh.
        /// </summary>
        public override void SetHeadZhanLingIcon(bool bShow)
        {
            base.SetHeadZhanLingIcon(bShow);
            GameManager.gameManager.PlayerDataPool.WorldBossData.SetTuTengActive(bShow);
            CEventManager.Instance.FireEvent(EEventType.Event_TuTengChange, null);
        }

        /// <summary>
        /// The pending flag index is cleared first. In scene class 982, it stops any auto-search
        /// and goes straight to the flag. Elsewhere it cancels movement, stores the index and sends
        /// CG_GoToWanMoDao; GoToShenYuFlagOnEnterScene resumes once the new scene has loaded.
        /// </summary>
        public void RequestShenYuFlag(int nIndex)
        {
            PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
            playerDataPool.ShenYuData.GotoShenYuFlagIndex = -1;
            if (playerDataPool.CurSceneClassId == 982)
            {
                if (GameManager.gameManager.AutoSearch.IsAutoSearching)
                {
                    GameManager.gameManager.AutoSearch.ClearData();
                }
                Garrevex.ShenYuData.GotoShenYuFlagByIndex(nIndex);
                return;
            }
            this.CancelAllMoveOpt(!GameManager.gameManager.AutoSearch.SceneCached.IsEmpty(), true);
            playerDataPool.ShenYuData.GotoShenYuFlagIndex = nIndex;
            Garrevex.CG_GoToWanMoDao cg_GoToWanMoDao = new Garrevex.CG_GoToWanMoDao();
            cg_GoToWanMoDao.Type = 0;
            cg_GoToWanMoDao.BossId = 1301;
            Garrevex.NetworkSystem.Instance.SendMessage(cg_GoToWanMoDao);
        }

        /// <summary>
        /// A negative index means no pending flag, which covers both cleared and never-set
        /// requests.
        /// </summary>
        public void GoToShenYuFlagOnEnterScene()
        {
            if (this.m_playDataTool.ShenYuData.GotoShenYuFlagIndex < 0)
            {
                return;
            }
            StartCoroutineManager.inst.StartCoroutine(this.GoToShenYuFlag());
        }

        /// <summary>
        /// After the same camera, network and loading waits, it repeats RequestShenYuFlag with the
        /// stored index. That call clears the index and, in scene class 982, goes to the flag
        /// directly.
        /// </summary>
        public IEnumerator GoToShenYuFlag()
        {
            while (CameraLogic.Instance != null && CameraLogic.Instance.m_bIsLock)
            {
                yield return new WaitForEndOfFrame();
            }
            while (!Garrevex.NetworkSystem.Instance.CanProcessMsg)
            {
                yield return new WaitForEndOfFrame();
            }
            while (LoadingWindow.IsLoading)
            {
                yield return new WaitForEndOfFrame();
            }
            this.RequestShenYuFlag(this.m_playDataTool.ShenYuData.GotoShenYuFlagIndex);
            yield break;
        }
    }
}
