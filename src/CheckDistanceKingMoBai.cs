/*
 * Checks each frame, in one scene only, whether the main player stands inside two rectangular
 * zones around fixed points. Entering or leaving a zone triggers UI, camera and player-hiding
 * changes. Two flags remember the current inside or outside state, so each transition runs once
 * rather than every frame. Entering the first zone, or receiving the subscribed event, targets the
 * nearest NPC of type NPCType_King.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

public class CheckDistanceKingMoBai
{
    /// <summary>
    /// True while the player is inside the first zone. It guards the enter and exit calls.
    /// </summary>
    bool m_bIsOpMoBaiPanel = false;
    //世界BOSS区检测坐标,300002
    Vector3 m_CenterPos = new Vector3(330, 38, 158);
    /// <summary>
    /// True while the player is inside the second zone. It guards SetHidePlayer and
    /// ResetHidePlayer.
    /// </summary>
    bool m_bIsSetHidePlayer = false;
    Vector3 m_CenterPosForHidePlayer = new Vector3(316, 38, 158);

    /// <summary>
    /// Each constructed instance registers its own delegate, and those delegates are not equal, so
    /// each instance is called when the event fires.
    /// </summary>
    public CheckDistanceKingMoBai()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectKing, SelectNpc);
    }

    /// <summary>
    /// Clears both flags, so the next Update reruns the enter actions if the player is already
    /// inside.
    /// </summary>
    public void Init()
    {
        m_bIsOpMoBaiPanel = false;
        m_bIsSetHidePlayer = false;
    }

    public void Update()
    {
        if (GameManager.gameManager.RunningScene != (int)ESceneTye.DreamIslandScene)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            Vector3 disVector = m_CenterPos - Singleton<ObjManager>.Instance.MainPlayer.ObjTransform.position;
            // Tests a box on x and z only, with half-widths 15 and 30; height is ignored and
            // flying counts as outside. Example: a player at (340, 0, 180) gives |−10| ≤ 15 and
            // |−22| ≤ 30, so the player is inside.
            if (!mainPlayer.IsFlying && Mathf.Abs(disVector.x) <= 15f && Mathf.Abs(disVector.z) <= 30)
            {
                if (!m_bIsOpMoBaiPanel)
                {
                    m_bIsOpMoBaiPanel = true;
                    OnEnterKingArea();
                }
            }
            else
            {
                if (m_bIsOpMoBaiPanel )
                {
                    m_bIsOpMoBaiPanel = false;
                    OnExitKingArea();
                }
            }

            Vector3 disVector1 = m_CenterPosForHidePlayer - Singleton<ObjManager>.Instance.MainPlayer.ObjTransform.position;
            // The second box is centered 14 units lower on x and has a half-width of 30 on both
            // axes, so it overlaps the first box.
            if (!mainPlayer.IsFlying && Mathf.Abs(disVector1.x) <= 30f && Mathf.Abs(disVector1.z) <= 30)
            {
                if (!m_bIsSetHidePlayer)
                {
                    m_bIsSetHidePlayer = true;
                    SetHidePlayer();
                }
            }
            else
            {
                if (m_bIsSetHidePlayer)
                {
                    m_bIsSetHidePlayer = false;
                    ResetHidePlayer();
                }
            }
        }
    }

    void OnEnterKingArea()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowMoBaoPanel);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeMinMapPanel, false);

        //打开3D视角
        if (!CameraLogic.Is3DMode)
        {
            if (Utils.IsNewTiShen3())
            {
                CameraLogic.Set3DMode(false);
            }
            else
            {
                CameraLogic.Set3DMode(true);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_Update3DView);
        }
        else
        {
            CameraLogic.Instance.ResetCameraPos();
        }
        SelectNpc();
    }

    void OnExitKingArea()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeMinMapPanel, true);

        // On exit, restores the saved 3D preference only when it differs from the current mode and
        // the player is not flying.
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        //关闭3D视角
        if (mainPlayer != null && PlayerPreferenceData.IsSet3DView != CameraLogic.Is3DMode && !mainPlayer.IsFlying)
        {
            CameraLogic.Set3DMode(PlayerPreferenceData.IsSet3DView);
            CEventManager.Instance.FireEvent(EEventType.Event_Update3DView);
        }
    }

    void SetHidePlayer()
    {
        // Passes 10 on entry and -1 on exit.
        Singleton<ObjManager>.Instance.UpdateHidePlayers(10);
    }

    void ResetHidePlayer()
    {
        Singleton<ObjManager>.Instance.UpdateHidePlayers(-1);
    }

    /// <summary>
    /// Picks the NPC with the smallest 2D distance. The strict less-than keeps the first of several
    /// equally near NPCs. The pooled list is recycled only when it is nonempty.
    /// </summary>
    void SelectNpc()
    {
        if (GameManager.gameManager.RunningScene != (int)ESceneTye.DreamIslandScene)
            return;


        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (null == mainPlayer) { return; }
        List<Obj_NPC> kingNpcList = Singleton<ObjManager>.Instance.FindNpcLstByType(NPCType.NPCType_King);
        if (kingNpcList.Count > 0)
        {
            int selectIndex = -1;
            float dist = float.MaxValue;
            for (int i = 0; i < kingNpcList.Count; i++)
            {
                Obj_NPC npc = kingNpcList[i];
                if (null == npc)
                    continue;
                float distTmp = Garrevex.MyUtility.GetDistance2D(mainPlayer.Position, npc.Position);
                if (distTmp < dist)
                {
                    dist = distTmp;
                    selectIndex = i;
                }
            }
            if (selectIndex >= 0 && selectIndex < kingNpcList.Count)
            {
                Obj_NPC npc = kingNpcList[selectIndex];
                if (npc != null)
                {
                    mainPlayer.OnSelectTarget(npc, false);
                }
            }
            MyListPool<Obj_NPC>.Recycle(kingNpcList);
        }
    }

}
