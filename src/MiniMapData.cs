/*
 * Holds the minimap navigation state for the main player. It keeps the 3D waypoints of the current
 * auto-search path, which Update trims one point per frame as the player arrives, and the target
 * kind and NPC id that the end-of-path callbacks use to select an NPC or start auto combat. For a
 * two-camp battle map it loads four transfer points and two crystal positions from ClientConfig.
 * When a direct BuildPath to a target fails, it sorts player and target into red camp, blue camp
 * or centre using fixed rectangles, then queues 2D legs that ContinueShiLiPregmentMove sends one
 * BuildPath at a time. It also gates scene changes and picks the best offline idle entry and its
 * minimap row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;
using System;

public class MiniMapData
{
    /// <summary>
    /// Consumed from the front by Update; OnStartAutoSearch clears it and refills it from the
    /// search corners.
    /// </summary>
    public List<Vector3> m_currentPathVectorPoint = null;   //點到點的路點列表
    /// <summary>
    /// Counts the waypoints Update has removed since the path began, so it indexes into the
    /// original path of m_intPathCount points.
    /// </summary>
    public int m_intCurrentTargetPointIdx = 0;
    /// <summary>
    /// Index of the next leg in m_shiLiZhanPathList for ContinueShiLiPregmentMove to send;
    /// StartShiLiPregmentMove and ClearShiLiMove reset it to 0.
    /// </summary>
    public int m_nShiLiZhanTargetPointIdx = 0;  //仕立戰場終極的目標點
    public Vector3 m_vectTargetPoint = Vector3.zero;
    public bool m_bAutoPathing = false;                             //是否自動尋路中
    public Vector3 m_vectLastPathPoint = Vector3.zero;
    /// <summary>
    /// Set from the waypoint count when a path starts; Update does not change it.
    /// </summary>
    public int m_intPathCount = 0;                             //需要點到點移動的個數
    /// <summary>
    /// Chooses the arrival radius of the last waypoint in Update and decides which end-of-path
    /// callback acts.
    /// </summary>
    public eZoneTargetType m_targetType = eZoneTargetType.ZIT_NONE;               //0:npc, 1 怪物，2：傳送點
    /// <summary>
    /// Serves as Update's arrival radius for the final NPC waypoint and as the stop distance
    /// StartShiLiMoveTo passes to BuildPath.
    /// </summary>
    public float m_distOffset = 0;                               //與npc的距離偏差
    /// <summary>
    /// Row id looked up in Tab_SceneNpc by the end callbacks; in AutoSelectMonsterOnEnd, -2 with no
    /// matching row starts auto combat without selecting anything.
    /// </summary>
    public int m_selectedNpcId = 0;
    /// <summary>
    /// Time.time of the last request raised through m_isRequestWorldTrans; clearing the request
    /// stores 0.
    /// </summary>
    private float LastRequestWorldTransTime;
    /// <summary>
    /// Reads true for 3 seconds after being set true, so a request expires by itself; set at time
    /// 10.0, it reads true until just before 13.0. CheckChangeSceneCondition refuses transfers
    /// while it is true.
    /// </summary>
    public bool m_isRequestWorldTrans
    {
        get
        {
            // 3秒内有效
            return Time.time - LastRequestWorldTransTime < 3;
        }
        set
        {
            if (value)
                LastRequestWorldTransTime = Time.time;
            else
                LastRequestWorldTransTime = 0;
        }
    }
    //敬语改颜色
    public static string[] arrColor = new string[] 
        {
            @"[FFFFFFFF]" ,
            @"[34BA45FF]" ,
            @"[4263DCFF]" ,
            @"[AB3CDAFF]" ,
            @"[EF7725FF]" ,
            @"[F93F4CFF]" ,
            @"[D9BB00FF]" 
        };

    /// <summary>
    /// Each entry holds world x in x and world z in y.
    /// </summary>
    public List<Vector2> m_shiLiZhanPathList = null;   //仕立戰寻路列表

    /// <summary>
    /// -1 means no scene; CleanUp puts it back to -1.
    /// </summary>
    public int SceneId = -1;

    /// <summary>
    /// The red transfer points come from ClientConfig ids 2001–2004, and the blue ones below from
    /// 2005–2008; each Vector2 holds x and world z.
    /// </summary>
    public Vector2 m_redTransPos_1;
    public Vector2 m_redTransPos_2;
    public Vector2 m_blueTransPos_1;
    public Vector2 m_blueTransPos_2;
    /// <summary>
    /// The crystal positions come from ids 2019–2022. Until InitShiLiMapData runs, these and the
    /// transfer points stay at (0, 0).
    /// </summary>
    public Vector2 m_redShuiJingPos;
    public Vector2 m_blueShuiJingPos;

    /// <summary>
    /// Calls CleanUp so both lists exist before Update, OnStartAutoSearch or FindPossiblePath use
    /// them.
    /// </summary>
    public MiniMapData()
    {
        CleanUp();
    }

    /// <summary>
    /// Replaces the lists with new empty ones and resets both indexes and SceneId. The transfer
    /// points, m_targetType, m_distOffset and m_selectedNpcId are left unchanged.
    /// </summary>
    public void CleanUp()
    {
        m_currentPathVectorPoint = new List<Vector3>();
        m_intCurrentTargetPointIdx = 0;
        SceneId = -1;
        m_shiLiZhanPathList = new List<Vector2>();
        m_nShiLiZhanTargetPointIdx = 0;
    }
    /// <summary>
    /// 이니셜라이저
    /// </summary>
    public void InitShiLiMapData()
    {
        // Each loader stops at the first missing ClientConfig row. Points after that row keep
        // their earlier values, which are zero if they were never loaded.
        InitTransferPoints();
        InitShiLiPoints();
    }
    private void InitTransferPoints()
    {
        // Each point reads two consecutive ids, x then z. Point i uses startId + 2i and startId +
        // 2i + 1, so point 2 reads 2005 and 2006.
        int numOfPoints = 4;
        int startId = 2001;
        Tab_ClientConfig clientConfigDataX = null, clientConfigDataY = null;
        for (int i = 0; i < numOfPoints; ++i)
        {
            clientConfigDataX = DataInstance<Tab_ClientConfig>.Instance.GetDataById(startId + i * 2);
            if (clientConfigDataX == null)
            {
                LogModule.ErrorLog("表ClientConfig ID 為" + (startId + i * 2) + "數據不存在");
                return;
            }
            clientConfigDataY = DataInstance<Tab_ClientConfig>.Instance.GetDataById(startId + i * 2 + 1);
            if (clientConfigDataY == null)
            {
                LogModule.ErrorLog("表ClientConfig ID 為" + (startId + i * 2 + 1) + "數據不存在");
                return;
            }
            // Loop indexes 0 and 1 fill the red points, and 2 and 3 fill the blue points.
            switch (i)
            {
                case 0: //傳送門1(西側)
                    m_redTransPos_1 = new Vector2(clientConfigDataX.Param, clientConfigDataY.Param);
                    break;
                case 1: //傳送門2(下側)
                    m_redTransPos_2 = new Vector2(clientConfigDataX.Param, clientConfigDataY.Param);
                    break;
                case 2: //傳送門3(東側)
                    m_blueTransPos_1 = new Vector2(clientConfigDataX.Param, clientConfigDataY.Param);
                    break;
                case 3: //傳送門4(上側)
                    m_blueTransPos_2 = new Vector2(clientConfigDataX.Param, clientConfigDataY.Param);
                    break;
            }
        }
    }
    private void InitShiLiPoints()
    {
        // Uses the same two-ids-per-point layout: 2019/2020 for the red crystal and 2021/2022 for
        // the blue one.
        int numOfPoints = 2;
        int startId = 2019;
        Tab_ClientConfig clientConfigDataX = null, clientConfigDataY = null;
        for (int i = 0; i < numOfPoints; ++i)
        {
            clientConfigDataX = DataInstance<Tab_ClientConfig>.Instance.GetDataById(startId + i * 2);
            if (clientConfigDataX == null)
            {
                LogModule.ErrorLog("表ClientConfig ID 為" + (startId + i * 2) + "數據不存在");
                return;
            }
            clientConfigDataY = DataInstance<Tab_ClientConfig>.Instance.GetDataById(startId + i * 2 + 1);
            if (clientConfigDataY == null)
            {
                LogModule.ErrorLog("表ClientConfig ID 為" + (startId + i * 2 + 1) + "數據不存在");
                return;
            }
            if (i == 0) //紅方水晶
            {
                m_redShuiJingPos.x = clientConfigDataX.Param;
                m_redShuiJingPos.y = clientConfigDataY.Param;
            }
            else
            {
                m_blueShuiJingPos.x = clientConfigDataX.Param;
                m_blueShuiJingPos.y = clientConfigDataY.Param;
            }
        }
    }
    /// <summary>
    /// 每帧检测前面的路点是否到达
    /// </summary>
    public void Update()
    {
        //如果在自动寻路
        if (GameManager.gameManager.AutoSearch.IsAutoSearching == false)
        {
            return;
        }

        // Removes at most one waypoint per frame, even if the player has already passed several.
        if (m_currentPathVectorPoint.Count > 0)
        {
            // The default arrival radius is 0.4 world units. Only the last waypoint of an NPC path
            // uses m_distOffset, so the player can stop short of the NPC.
            float offset = 0.4f;
            if (m_currentPathVectorPoint.Count == 1 && m_targetType == eZoneTargetType.ZTT_NPC)
            {
                offset = m_distOffset;
            }

            if (MainPlayer != null)
            {
                //本身到下一个点
                var dis = Vector3.Distance(m_currentPathVectorPoint[0], MainPlayer.ObjTransform.position);
                // The distance is measured in 3D, so a height difference between waypoint and
                // player counts toward it.
                if (dis < offset)
                {
                    m_currentPathVectorPoint.RemoveAt(0);
                    m_intCurrentTargetPointIdx++;
                }
            }
        }
    }

    /// <summary>
    /// 角色开始自动寻路
    /// </summary>
    /// <param name="corner"></param>
    public void OnStartAutoSearch(List<AutoSearchPoint> corner)
    {
        // Clears first so points from a previous path do not stay ahead of the new ones.
        m_currentPathVectorPoint.Clear();
        CopyPathPoints(corner);
        m_intCurrentTargetPointIdx = 0;
        // Taken after copying; a null or empty corner list gives 0.
        m_intPathCount = GameManager.gameManager.PlayerDataPool.MiniMapData.m_currentPathVectorPoint.Count;
    }

    void CopyPathPoints(List<AutoSearchPoint> corner)
    {
        if (corner == null || corner.Count == 0)         return;

        for (int i = 0; i < corner.Count; ++i)
        {
            m_currentPathVectorPoint.Add(corner[i].Position);
        }
    }

    /// <summary>
    /// Passed as an end action to the auto search and ignores its arguments. It acts only when the
    /// target type is NPC, selecting by the row's DataID.
    /// </summary>
    public void AutoSelectNpcOnEnd(params object[] objects)
    {
        if (m_targetType == eZoneTargetType.ZTT_NPC)
        {
            Tab_SceneNpc npcData = DataInstance<Tab_SceneNpc>.Instance.GetDataById(m_selectedNpcId);
            if (npcData != null && MainPlayer != null)
               MainPlayer.SelectNcp(npcData.DataID);  
        }
    }

    /// <summary>
    /// For monster targets it selects the row's DataID and starts auto combat.
    /// </summary>
    public void AutoSelectMonsterOnEnd(params object[] objects)
    {
        if (m_targetType == eZoneTargetType.ZTT_MONSTER)
        {
            Tab_SceneNpc npcData = DataInstance<Tab_SceneNpc>.Instance.GetDataById(m_selectedNpcId);
            if (npcData != null)
            {               
                if (MainPlayer != null)
                {
                    MainPlayer.SelectNcp(npcData.DataID);
                    MainPlayer.EnterAutoCombat();
                }
            }
            else
            {
                if( -2 == m_selectedNpcId )
                {
                    MainPlayer.EnterAutoCombat();
                }
            }
        }
    }

    /// <summary>
    /// End callback for every battle-map leg. It is empty, so the next queued leg is sent only when
    /// ContinueShiLiPregmentMove is called.
    /// </summary>
    public void ShiLiZhanAutoMoveOnEnd(params object[] objects)
    {
    }

    //移动到目标
    public bool StartShiLiMoveTo(float targetX, float targetZ)
    {
        // Builds the target at height 0 in the running scene.
        AutoSearchPoint targetPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, new Vector3(targetX, 0, targetZ), -1);
        bool bNavMesh = true;
        bool bOptimize = true;
        // Uses the same path builder as the legs, with m_distOffset as the stop distance.
        bool retval = GameManager.gameManager.AutoSearch.BuildPath(targetPoint, bNavMesh, bOptimize, m_distOffset, ShiLiZhanAutoMoveOnEnd, null, null);
        if (retval)
        {
            // A direct path succeeded, so any queued leg route is dropped.
            ClearShiLiMove();
            return true;
        }
        else
        {
            //目标点不可达
            //执行自动寻路停止指令
            CEventManager.Instance.FireEvent(EEventType.Event_ClearPathPoints);
            //从角色所在位置进行判断
            FindPossiblePath(targetX, targetZ);
            // Returns false even when FindPossiblePath has queued and started a route through the
            // transfer points.
            return false;
        }
    }
    /// <summary>
    /// Fetched from ObjManager on every access and may be null; Update and the end callbacks check
    /// for that.
    /// </summary>
    Obj_MainPlayer MainPlayer
    {
       get { return ObjManager.GetInstance().MainPlayer; }
    }

    /// <summary>
    /// The zone that CheckPosIndex assigns to a world x/z position.
    /// </summary>
    enum EPosIndex
    {
        InRedCamp,
        InBlueCamp,
        InCenterZone,
    }

    /// <summary>
    /// Asks Unity's NavMesh across all areas. It returns true only for a complete path with at
    /// least one corner, so a partial path counts as unreachable.
    /// </summary>
    private bool IsCanPathTo(Vector3 from, Vector3 to)
    {
        NavMeshPath path = new NavMeshPath();
        NavMesh.CalculatePath(from, to, NavMesh.AllAreas, path);
        if (path.status == NavMeshPathStatus.PathComplete && path.corners.Length != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Routes between zones through transfer points. Parameter y is world z. From red camp, a
    /// centre target goes via red point 1, and a blue target via red 1 then blue 2. From blue camp,
    /// a red target goes via blue 1 then red 2, and a centre target via blue 1. From centre, a red
    /// target goes via red 2, and a blue target via blue 2. A route is queued only if the NavMesh
    /// test passes; same-zone pairs queue nothing.
    /// </summary>
    private void FindPossiblePath(float x, float y)                             //检查是否可达的点，这个可以传送到一个不可以直接到达的地方
    {
        EPosIndex points = CheckPosIndex(x, y);
        EPosIndex playerPos = CheckPosIndex(MainPlayer.ObjTransform.position.x, MainPlayer.ObjTransform.position.z);
        bool bFound = false;
        // Cleared before routing, so a failed search leaves an empty queue.
        m_shiLiZhanPathList.Clear();
        //红方区 | 蓝方区 | 中心区
        switch (playerPos)
        {
            case EPosIndex.InRedCamp :
                {
                    switch (points)
                    {
                        case EPosIndex.InRedCamp:
                            {
                                break;
                            }
                        case EPosIndex.InCenterZone:
                            {
                                if (IsCanPathTo(GetVect3(m_redTransPos_2), GetVect3(x, y)))
                                {
                                    m_shiLiZhanPathList.Add(m_redTransPos_1);
                                    m_shiLiZhanPathList.Add(new Vector2(x, y));
                                    bFound = true;
                                }
                                break;
                            }
                        case EPosIndex.InBlueCamp:
                            {
                                if (IsCanPathTo(GetVect3(m_blueTransPos_1), GetVect3(x, y)))
                                {
                                    m_shiLiZhanPathList.Add(m_redTransPos_1);
                                    m_shiLiZhanPathList.Add(m_blueTransPos_2);
                                    m_shiLiZhanPathList.Add(new Vector2(x, y));
                                    bFound = true;
                                }
                                break;
                            }
                    }
                    break;
                }
            case EPosIndex.InBlueCamp :
                {
                    switch (points)
                    {
                        case EPosIndex.InRedCamp:
                            {
                                if (IsCanPathTo(GetVect3(m_redTransPos_1), GetVect3(x, y)))
                                {
                                    m_shiLiZhanPathList.Add(m_blueTransPos_1);
                                    m_shiLiZhanPathList.Add(m_redTransPos_2);
                                    m_shiLiZhanPathList.Add(new Vector2(x, y));
                                    bFound = true;
                                }
                                break;
                            }
                        case EPosIndex.InCenterZone:
                            {
                                if (IsCanPathTo(GetVect3(m_blueTransPos_2), GetVect3(x, y)))
                                {
                                    m_shiLiZhanPathList.Add(m_blueTransPos_1);
                                    m_shiLiZhanPathList.Add(new Vector2(x, y));
                                    bFound = true;
                                }
                                break;
                            }
                    }
                    break;
                }
            case EPosIndex.InCenterZone :
                {
                    switch (points)
                    {
                        case EPosIndex.InCenterZone:
                            {
                                break;
                            }
                        case EPosIndex.InRedCamp:
                            {
                                if (IsCanPathTo(GetVect3(m_redTransPos_1), GetVect3(x, y)))
                                {
                                    m_shiLiZhanPathList.Add(m_redTransPos_2);
                                    m_shiLiZhanPathList.Add(new Vector2(x, y));
                                    bFound = true;
                                }
                                break;
                            }
                        case EPosIndex.InBlueCamp:
                            {
                                if (IsCanPathTo(GetVect3(m_blueTransPos_1), GetVect3(x, y)))
                                {
                                    m_shiLiZhanPathList.Add(m_blueTransPos_2);
                                    m_shiLiZhanPathList.Add(new Vector2(x, y));
                                    bFound = true;
                                }
                                break;
                            }
                    }
                    break;
                }
        }
        // Sends the first leg only when a route was queued.
        if (bFound)
        {
            StartShiLiPregmentMove();
        }
        
    }

    /// <summary>
    /// Adds terrain height so NavMesh queries start on the ground; the Vector2's y becomes world z.
    /// </summary>
    Vector3 GetVect3(Vector2 vecPos)
    {
        float height = GameManager.gameManager.ActiveScene.GetTerrainHeight(new Vector3(vecPos.x, 0, vecPos.y));
        return new Vector3(vecPos.x, height, vecPos.y);
    }
    Vector3 GetVect3(float x, float z)
    {
        float height = GameManager.gameManager.ActiveScene.GetTerrainHeight(new Vector3(x, 0, z));
        return new Vector3(x, height, z);
    }

    /// <summary>
    /// Bounds are inclusive. Red camp is x 26–111 and z 187–274; blue camp is x 187–274 and z
    /// 26–111; anything else is centre. So (50, 200) is red, (200, 50) is blue and (150, 150) is
    /// centre.
    /// </summary>
    EPosIndex CheckPosIndex (float x, float y )
    {
        EPosIndex retVal = EPosIndex.InCenterZone;
        //检测红方区
        if (x >= 26 && y <= 274 && x <= 111 && y >= 187)
        {
            retVal = EPosIndex.InRedCamp;
        }
        //检测蓝方区
        else if (x >= 187 && y <= 111 && x <= 274 && y >= 26)
        {
            retVal = EPosIndex.InBlueCamp;
        }
        return retVal;
    }

    /// <summary>
    /// Rewinds to the first leg and sends it at once.
    /// </summary>
    void StartShiLiPregmentMove()
    {
        m_nShiLiZhanTargetPointIdx = 0;
        ContinueShiLiPregmentMove();

    }
    public void ClearShiLiMove()
    {
        m_nShiLiZhanTargetPointIdx = 0;
        m_shiLiZhanPathList.Clear();
    }
    /// <summary>
    /// Each call sends the next queued leg to BuildPath with stop distance 0 and advances the
    /// index. The BuildPath result is not checked, and past the end the call does nothing.
    /// </summary>
    public void ContinueShiLiPregmentMove()
    {
        if (m_nShiLiZhanTargetPointIdx >= m_shiLiZhanPathList.Count)
        {
            //册底了
        }
        else
        {
            Vector2 vecPos = m_shiLiZhanPathList[m_nShiLiZhanTargetPointIdx];
            AutoSearchPoint targetPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, new Vector3(vecPos.x, 0, vecPos.y), -1);
            bool bNavMesh = true;
            bool bOptimize = true;
            GameManager.gameManager.AutoSearch.BuildPath(targetPoint, bNavMesh, bOptimize, 0f, ShiLiZhanAutoMoveOnEnd, null, null);
            m_nShiLiZhanTargetPointIdx++;
        }
    }

    /// <summary>
    /// 检查传送条件
    /// </summary>
    /// <param name="vSceneClass"></param>
    /// <returns></returns>
    public bool CheckChangeSceneCondition(Tab_SceneClass vSceneClass, bool bNeedTips, int nSceneInstId = -1)
    {
        // Checks run in this order: dead player, null row, same scene, level, YuanShen-or-power,
        // pending world transfer, then IsCanTransmit. The first failure returns false, and the
        // dead, same-scene, level and power cases show a tip only when bNeedTips is set.
        if (MainPlayer != null && MainPlayer.IsDie())       //127 사망한 유저는 이동을 시작할수 없다
        {
            if (bNeedTips)
                MessageTipManager.ShowTips(11004);
            return false;
        }

        if (vSceneClass == null)
        {
            return false;
        }

        if (GameManager.gameManager.RunningScene == vSceneClass.SceneID)        //조건1
        {
            // A negative nSceneInstId means any instance. So the same scene is refused unless a
            // different instance id is given.
            if ((nSceneInstId < 0) || (GameManager.gameManager.PlayerDataPool.CurSceneInstId == nSceneInstId))
            {
                if (bNeedTips)                                                  //137 현재 장면입니다
                    MessageTipManager.ShowTips(11000);
                return false;
            }
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vSceneClass.LevelLimit) //조건2
        {
            if (bNeedTips)                                                      //135 ?级方可进入
                MessageTipManager.ShowTips(11002, Utils.GetLvlString(vSceneClass.LevelLimit));
            return false;
        }

        // Blocks only when both values are below their limits, so meeting either one passes. A
        // YuanShen level of 5 against a limit of 3 passes whatever the combat value.
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel < vSceneClass.YuanShenLevelLimit 
            && GameManager.gameManager.PlayerDataPool.AttrData.CombatValue < vSceneClass.PowerLimit)    //조건3
        {
            if (bNeedTips)                                                      //273 Lv.XX이상 또는 전투력이XX이하
                MessageTipManager.ShowTips(650001, vSceneClass.YuanShenLevelLimit, vSceneClass.PowerLimitShow);
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans)               //조건4
        {
            return false;
        }

        // Last gate, delegated to the player object with the target scene id.
        if (!ObjManager.Instance.MainPlayer.IsCanTransmit(vSceneClass.SceneID))
        {
            return false;
        }

        return true;
    }

    /// <summary>获取最佳的挂机标识ID</summary>
    public static int GetPerfectGuaJiOffLineId()
    {
        // Scans rows from last to first and returns the first SceneType 0 row whose RecMinLv and
        // RecMinDef the player meets. The choice follows table order, not the level values: with
        // rows for level 10 then 30 and a player at level 35, the level-30 row wins if defence
        // suffices.
        List<Tab_OfflineReward> allOffLineData = DataInstance<Tab_OfflineReward>.Instance.ListData;
        int RecordCount = allOffLineData.Count;


        //根据玩家等级 和装备防御力 获得玩家最佳挂机配置.（find最高级的配置信息）
        Tab_OfflineReward data = null;
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        for (int i = RecordCount - 1; i >= 0; i--)
        {
            data = allOffLineData[i];
            if (data.SceneType == 0 && playerData.MainPlayerBaseAttr.Level >= data.RecMinLv
                                && playerData.AttrData.PMDefence >= data.RecMinDef)
            {
                return data.Id;
            }
        }

        //没选出来默认选一个最低级的.
        int offLineId = -1;
        // Fallback is the first SceneType 0 row in table order, or -1 if there is none.
        for (int i = 0; i < allOffLineData.Count; i++)
        {
            if (allOffLineData[i].SceneType == 0)
            {
                offLineId = allOffLineData[i].Id;
                break;
            }
        }
        return offLineId;
    }

    //根据配置表 【OfflineReward】里面的RecLv和 玩家等级的比较；来获取对然的挂机场景ID ---当前玩家最佳挂机场景
    public static int GetPerfectGuaJiSceneId()
    {
        // Returns -1 when there is no offline id or no matching minimap row.
        Tab_MiniMap minMapData = GetPerfectGuaJiMiniMapData();
        if (minMapData != null)
        {
            return minMapData.Scene;
        }
        return -1;
    }

    //根据配置表 【OfflineReward】里面的RecLv和 玩家等级的比较；来获取对然的挂机场景ID---当前玩家最佳挂机小地图数据接口
    public static Tab_MiniMap GetPerfectGuaJiMiniMapData()
    {
        // Returns the first Tab_MiniMap row whose OfflineRewardID equals the chosen id.
        int offLineId = GetPerfectGuaJiOffLineId();
        if (offLineId == -1)
        {
            return null;
        }

        List<Tab_MiniMap> allTabMiniMapData = DataInstance<Tab_MiniMap>.Instance.ListData;

        for (int i = 0; i < allTabMiniMapData.Count; i++)
        {
            if (allTabMiniMapData[i].OfflineRewardID == offLineId)
            {
                return allTabMiniMapData[i];
            }
        }
        return null;
    }

    /// <summary>Tab_MiniMap.Type: the kind of point a minimap row marks.</summary>
    public enum ObjType
    {
        Npc = 0,
        Monster = 1,
        DirectionPoint = 2,
    }

    public enum eZoneTargetType
    {
        /// <summary>
        /// ZIT_NONE and ZTT_INVALID share the value -1, so comparisons cannot tell them apart.
        /// </summary>
        ZIT_NONE = -1,
        ZTT_INVALID = -1,
        ZTT_NPC = 0,
        ZTT_MONSTER = 1,
        ZTT_TRANSFER = 2,
    }
}
