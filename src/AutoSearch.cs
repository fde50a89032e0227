using System;
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// The main player's auto path search: walks to a point of the current scene, or asks the
/// server to change to the point's scene (CG_AutoSearchChangeScene) and walks on once the new
/// scene is entered. When the point is reached the caller's delegate runs with its parameters.
/// GameManager keeps one and updates it each frame.
/// </summary>
public class AutoSearch
{
    public delegate void PathSearchDelegate(params object[] vParams);
    public delegate void SceneDelegate(int nParam);

    /// <summary>Extra distance within which the end point counts as reached.</summary>
    private const float ARRIVE_TOLERANCE = 0.5f;

    public bool IsAutoSearching;
    /// <summary>Riding the fly bus of a mission to its end point.</summary>
    public bool IsInBus;
    /// <summary>The end point while the search waits for the change to its scene.</summary>
    public AutoSearchPoint SceneCached = new AutoSearchPoint();
    /// <summary>Runs (with SceneDelegateParam) when a search arrives in the scene it changed to.</summary>
    public SceneDelegate OnArriveScene;
    public int SceneDelegateParam;

    private readonly AutoSearchPoint m_EndPoint = new AutoSearchPoint();
    private float m_fStopRange;
    private bool m_bUseMount;
    private bool m_bUseFly;
    private PathSearchDelegate m_PathDelegate;
    private object[] m_PathParams;

    private static Obj_MainPlayer MainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    /// <summary>
    /// Starts a search to point, stopping fStopRange short of it; del runs with vParams on arrival.
    /// bUseMount rides the mount on the way, bUseFly lets a flying player keep flying. False when
    /// there is no point to go to (nothing starts).
    /// </summary>
    public bool BuildPath(AutoSearchPoint point, bool bUseMount = true, bool bUseFly = true, float fStopRange = 2f, PathSearchDelegate del = null, params object[] vParams)
    {
        if (point == null || point.IsEmpty())
        {
            return false;
        }
        Stop();
        m_EndPoint.CopyFrom(point);
        m_bUseMount = bUseMount;
        m_bUseFly = bUseFly;
        m_fStopRange = fStopRange;
        m_PathDelegate = del;
        m_PathParams = vParams;
        IsAutoSearching = true;

        if (m_EndPoint.SceneID == GameManager.gameManager.RunningScene)
        {
            SceneCached.Clear();
            MoveToEndPoint();
            return true;
        }
        SceneCached.CopyFrom(m_EndPoint);
        CG_AutoSearchChangeScene msg = new CG_AutoSearchChangeScene();
        msg.SceneId = m_EndPoint.SceneID;
        msg.ChangeType = m_EndPoint.ChangeSenceType;
        msg.ChangeBindId = m_EndPoint.ChangeBindId;
        msg.UseFlyShoe = m_EndPoint.UseShoe;
        NetworkSystem.Instance.SendMessage(msg);
        return true;
    }

    /// <summary>A search for the team ship: on foot (no mount).</summary>
    public void BuildTeamShipPath(AutoSearchPoint point, bool bUseFly, float fStopRange, PathSearchDelegate del = null, params object[] vParams)
    {
        BuildPath(point, false, bUseFly, fStopRange, del, vParams);
    }

    /// <summary>A mission's fly bus (bus nBusIndex) to point: the player flies there.</summary>
    public void BuildFlyBus(int nBusIndex, AutoSearchPoint point, PathSearchDelegate del, object[] vParams)
    {
        BuildPath(point, false, true, 0f, del, vParams);
        IsInBus = IsAutoSearching;
    }

    private void MoveToEndPoint()
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null)
        {
            return;
        }
        if (!m_bUseFly && player.IsFlying)
        {
            player.StopFly();
        }
        if (!m_bUseMount && player.IsOnMount())
        {
            player.UnMount();
        }
        Vector3 target = Games.Scene.ActiveScene.GetTerrainPosition(m_EndPoint.Position);
        if (player.IsFlying)
        {
            player.FlyToDest(target);
        }
        else
        {
            player.RequestMoveTo(target, m_fStopRange, true);
        }
    }

    /// <summary>Checks whether the player reached the end point (and finishes the search then).</summary>
    public void Update()
    {
        if (!IsAutoSearching || !SceneCached.IsEmpty())
        {
            return;
        }
        Obj_MainPlayer player = MainPlayer;
        if (player == null || m_EndPoint.SceneID != GameManager.gameManager.RunningScene)
        {
            return;
        }
        float fDis = MyUtility.GetDistance2D(player.Position, m_EndPoint.Position);
        if (fDis <= m_fStopRange + ARRIVE_TOLERANCE || (!player.IsMoving && !player.IsFlyMoving && fDis <= m_fStopRange + ARRIVE_TOLERANCE * 4f))
        {
            Finish();
        }
    }

    private void Finish()
    {
        PathSearchDelegate del = m_PathDelegate;
        object[] vParams = m_PathParams;
        Stop();
        if (del != null)
        {
            del(vParams ?? new object[0]);
        }
    }

    /// <summary>A new scene was entered: a search that changed into it walks on to its end point.</summary>
    public void InitMapConnectPath()
    {
        if (!IsAutoSearching || SceneCached.IsEmpty() || SceneCached.SceneID != GameManager.gameManager.RunningScene)
        {
            return;
        }
        SceneCached.Clear();
        if (OnArriveScene != null)
        {
            SceneDelegate onArrive = OnArriveScene;
            OnArriveScene = null;
            onArrive(SceneDelegateParam);
        }
        MoveToEndPoint();
    }

    /// <summary>Temporary manual control ended: the player walks on to the end point.</summary>
    public void LeaveTempManual()
    {
        if (IsAutoSearching && SceneCached.IsEmpty())
        {
            MoveToEndPoint();
        }
    }

    /// <summary>Arrival delegate that talks to the NPC of data id vParams[0] (the nearest one).</summary>
    public void OnSelectNPC(params object[] vParams)
    {
        if (vParams == null || vParams.Length == 0 || !(vParams[0] is int))
        {
            return;
        }
        Obj_MainPlayer player = MainPlayer;
        Obj_NPC npc = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId((int)vParams[0], true) as Obj_NPC;
        if (player == null || npc == null)
        {
            return;
        }
        player.SelectTarget = npc;
        npc.FaceTo(player.Position);
        Singleton<DialogCore>.GetInstance().ShowNpcDialog(npc);
    }

    /// <summary>A fly shoe takes the player straight there: not when dead, held or in a copy scene.</summary>
    public bool CheckUseShoeCondition()
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null || player.IsDie() || player.m_IsStun || player.m_IsFrozen || player.IsImprisoned)
        {
            return false;
        }
        Games.Scene.ActiveScene scene = GameManager.gameManager.ActiveScene;
        return scene == null || !scene.IsCopyScene();
    }

    public void Stop()
    {
        IsAutoSearching = false;
        IsInBus = false;
        m_PathDelegate = null;
        m_PathParams = null;
    }

    /// <summary>Stops and forgets everything, the point waited for across a scene change too.</summary>
    public void ClearData()
    {
        Stop();
        m_EndPoint.Clear();
        SceneCached.Clear();
        OnArriveScene = null;
        SceneDelegateParam = 0;
    }
}
