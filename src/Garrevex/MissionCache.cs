/*
 * Builds and serves a client-side index of missions the player may take, drawn from the mission
 * dictionary, base and limit tables. UpdateTYpeDict fills m_IdDict (id to level, loop flag and
 * type) and m_TypeDict (type to pooled id lists). It caches only missions whose lowest level lies
 * within a window above the player's level, tracked in the static CACHE_MAX_ROLE_LVL, and
 * CheckUpdateTypeDict forces a rebuild when an id is missing. SyncServerMissionCommit and
 * RemoveCommitMission drop finished non-loop missions from the type lists, and GetMissionCanAccept
 * filters one type's list against the live player and mission manager. GetRiChangCanAccept gates
 * one fixed mission id on config and mission flags.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;
using Random = System.Random;

namespace Garrevex
{
    // 功能相关

    public class MissionCache
    {
        private const int MAX_CHECK_COUNT = 10;
        /// <summary>
        /// Static, so every instance shares it. Each non-skipped refresh sets it to the player's
        /// level plus 15, and the cache then holds missions with LowLevel up to this value plus 15.
        /// At its default of 0 the window is LowLevel 15 or less.
        /// </summary>
        public static int CACHE_MAX_ROLE_LVL;

        public MissionCache()
        {
            // At this point m_TypeDict is still empty, so the unforced call skips the level check
            // and the clearing, and builds the cache with the current CACHE_MAX_ROLE_LVL.
            UpdateTYpeDict();
        }


        // 根据需要的任务id查询下
        public void CheckUpdateTypeDict(int missionId)
        {
            // 如果任务共享没有这个任务
            if (!m_IdDict.ContainsKey(missionId))
            {
                // An unknown id may lie above the cached level window, so the whole cache is
                // rebuilt with force, which resets the window from the current level.
                UpdateTYpeDict(true);
            }
        }

        // 更新任务类型为KEY的可领取队列
        public void UpdateTYpeDict(bool force = false)
        {
            var vMainPlayerAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
            const int nOffLevel = 15; // 过滤等级
            // The clearing branch runs when forced, or when a cache already exists and the player
            // attributes are loaded. With an empty cache the build below simply fills it. The
            // non-short-circuit | evaluates both sides but gives the same result for bools.
            if ((m_TypeDict.Count > 0 && vMainPlayerAttr != null) | force)
            {
                var nLevel = vMainPlayerAttr.Level;
                // Unforced refreshes wait until the player nears the window edge: with
                // CACHE_MAX_ROLE_LVL 35 a rebuild happens only from level 50.
                if (!force && nLevel < CACHE_MAX_ROLE_LVL + nOffLevel)
                {
                    return;
                }

                // Example: level 20 gives CACHE_MAX_ROLE_LVL 35, so missions with LowLevel up to
                // 50 are cached.
                CACHE_MAX_ROLE_LVL = nLevel + nOffLevel;
                // Cleared before rebuilding because m_IdDict.Add below throws on an id that is
                // already present.
                m_IdDict.Clear();
                m_TypeDict.Clear();
            }

            var misCount = 0;
            var misCntWhole = 0;
            var actCount = 0;
            
            // Walks every row of the mission dictionary table; a missing base or limit row skips
            // that mission.
            var listData = DataInstance<Tab_MissionDictionary>.Instance.ListData;
            var vMissionManager = GameManager.gameManager.MissionManager;
            for (var i = 0; i < listData.Count; i++)
            {
                int id = listData[i].Id;
                var mrbData = DataInstance<Tab_MissionBase>.Instance.GetDataById(id);
                if (mrbData == null) continue;
                var mlData = DataInstance<Tab_MissionLimit>.Instance.GetDataById(mrbData.LimitID);
                if (mlData == null) continue;
                //不是循环任务，且已经完成了的，任务不用添加
                if (vMissionManager.IsMissionHaveDone(id) && !mlData.IsLoop)
                {
                    continue;
                }

                // Main and other types share the same LowLevel cut-off and differ only in which
                // counter records the skip.
                if (mrbData.MissionType == (int) EMissionType.Main)
                {
                    if (mlData.LowLevel > (CACHE_MAX_ROLE_LVL + nOffLevel))
                    {
                        misCntWhole++;
                        continue;
                    }
                }
                else if(mrbData.MissionType != (int) EMissionType.Main){
                    if(mlData.LowLevel > (CACHE_MAX_ROLE_LVL + nOffLevel))
                    {
                        actCount++;
                        continue;
                    }
                }
                if (mlData.LowLevel <= 0)
                {
                    ++misCount;
                }
                // Keeps the table values needed later without re-reading the tables: level for the
                // check in GetMissionCanAccept, isLoop for commit removal, and missionType to find
                // the type list.
                var misLimit = new MissionCacheLimit();
                misLimit.level = mlData.LowLevel;
                misLimit.isLoop = mlData.IsLoop;
                misLimit.missionType = mrbData.MissionType;

                m_IdDict.Add(id, misLimit);

                // m_missionTypeList collects only Main, Branch and Loop types, without duplicates,
                // and the sort after each mission keeps it in ascending order.
                if (mrbData.MissionType == (int) EMissionType.Main || mrbData.MissionType == (int) EMissionType.Branch
                    || mrbData.MissionType == (int) EMissionType.Loop)
                {
                    if (!m_missionTypeList.Contains(mrbData.MissionType))
                    {
                        m_missionTypeList.Add(mrbData.MissionType);
                    }
                }

                m_missionTypeList.Sort();

                // Each type gets one list from MyListPool on its first mission. Later ids of that
                // type are appended in table order, which is the order GetMissionCanAccept checks
                // them.
                if (m_TypeDict.ContainsKey(mrbData.MissionType))
                {
                    var lst = m_TypeDict[mrbData.MissionType];
                    lst.Add(id);
                }
                else
                {
                    var ids = MyListPool<int>.Get();
                    ids.Add(id);
                    m_TypeDict.Add(mrbData.MissionType, ids);
                }
            }
        }

        public void PrintDebugInfo()
        {
            // Logged at error level so the current window and the cached id count show up in the
            // log.
            Debug.LogError($"################# lvl:{CACHE_MAX_ROLE_LVL}  {m_IdDict.Count}");
        }

        public void SyncServerMissionCommit()
        {
            // Ids are gathered first and removed in a second loop, using a pooled list that goes
            // back to the pool at the end. Entries stay in m_IdDict, so only the type lists
            // shrink.
            var dicList = MyListPool<int>.Get();
            foreach (var a in m_IdDict.Keys)
            {
                if (GameManager.gameManager.MissionManager.IsMissionHaveDone(a) && m_IdDict[a].isLoop == false)
                {
                    dicList.Add(a);
                }
            }

            for (var i = 0; i < dicList.Count; i++)
            {
                RemoveCommitMission(dicList[i]);
            }

            MyListPool<int>.Recycle(dicList);
        }

        public void RemoveCommitMission(int nMissionId)
        {
            // Only ids present in m_IdDict are handled; unknown ids are ignored.
            if (m_IdDict.TryGetValue(nMissionId, out var misLimit))
            {
                // 循环任务由客户端自己负责保存任务状态, 服务器不会保存
                // 所以循环任务不能删掉
                if(misLimit.isLoop) return;
                if (m_TypeDict.ContainsKey(misLimit.missionType))
                {
                    if (m_TypeDict[misLimit.missionType].Contains(nMissionId))
                    {
                        var vList = m_TypeDict[misLimit.missionType];
                        vList.Remove(nMissionId);
                        // An emptied list goes back to the pool and its type key is dropped, so
                        // GetMissionCanAccept then returns an empty result for that type.
                        if (vList.Count == 0)
                        {
                            MyListPool<int>.Recycle(vList);
                            m_TypeDict.Remove(misLimit.missionType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the shared m_canAcceptMissionLst, which is cleared and refilled on every call,
        /// so a caller must copy it before calling again. A count of -1 means no limit; otherwise
        /// the scan stops once count ids are found, e.g. count 2 returns after the second passing
        /// id. With no main player or no list for the type, the result is empty.
        /// </summary>
        public List<int> GetMissionCanAccept(int missionType, int count = -1)
        {
            m_canAcceptMissionLst.Clear();
            if (ObjManager.GetInstance().m_MainPlayer != null)
            {
                if (m_TypeDict.ContainsKey(missionType))
                {
                    var missionManager = GameManager.gameManager.MissionManager;
                    var nPlayerLevel = ObjManager.GetInstance().m_MainPlayer.BaseAttr.Level;
                    var eCurSceneType = ObjManager.GetInstance().m_MainPlayer.GetCurrentSceneType();
                    var vList = m_TypeDict[missionType];
                    for (var i = 0; i < vList.Count; i++)
                    {
                        var id = vList[i];
                        // Main missions skip the level check and rely only on the cache window and
                        // CanAcceptMission. Other types need the player's level to reach the
                        // cached LowLevel.
                        if (missionType != (int) EMissionType.Main && nPlayerLevel < m_IdDict[id].level) continue;
                        if (id >= 40001 && id <= 40020) continue;
                        if(id == 3056) continue;
                        // Cheaper checks run before the mission manager's acceptance test, and
                        // missions the player already holds are skipped.
                        if (MissionManager.IsMissionNeedFilter(id, eCurSceneType)) continue;
                        if (missionManager.IsHaveMission(id)) continue;

                        if (!missionManager.CanAcceptMission(id)) continue;
                        
                        m_canAcceptMissionLst.Add(id);
                        if (count != -1 && m_canAcceptMissionLst.Count >= count)
                        {
                            return m_canAcceptMissionLst;
                        }
                    }
                }
            }

            return m_canAcceptMissionLst;
        }

        /// <summary>
        /// Returns -1 when the prerequisite mission is not done, when round mission 19 is active,
        /// or when the EMF_RiChangAccept flag is set; otherwise it returns 11901. The prerequisite
        /// id is the Param of client config row 80101, or 175 if that row is missing.
        /// </summary>
        public int GetRiChangCanAccept()
        {
            var id = 175;
            var data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(80101);
            if (data != null)
            {
                id = data.Param;
            }

            var missionManager = GameManager.gameManager.MissionManager;
            if (!missionManager.IsMissionHaveDone(id)) return -1;

            if (missionManager.GetRoundMission(19) != null) return -1;
            if (missionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_RiChangAccept)) return -1;

            return 11901;
        }

        /// <summary>
        /// Per-mission copy of the limit data, stored by value in m_IdDict.
        /// </summary>
        public struct MissionCacheLimit
        {
            public int level;
            public bool isLoop;
            public int missionType;
        }

        //记录一下可以接的任务数据 using in MissionManage
        private readonly Dictionary<int, MissionCacheLimit> m_IdDict = new Dictionary<int, MissionCacheLimit>();
        /// <summary>
        /// Type values seen during builds; a forced rebuild does not clear it, so the list only
        /// ever grows.
        /// </summary>
        private readonly List<int> m_missionTypeList = new List<int>();

        //key为任务类型值为类型对应的mission.id值
        //储存所有能接的，还未接的任务 没有进度, SearchMission使用(已包含等级条件)
        private readonly Dictionary<int, List<int>> m_TypeDict = new Dictionary<int, List<int>>();
        /// <summary>
        /// Reused result buffer for GetMissionCanAccept, preallocated for 100 ids.
        /// </summary>
        private readonly List<int> m_canAcceptMissionLst = new List<int>(100);
        private const bool optMission = true;
    }
}
