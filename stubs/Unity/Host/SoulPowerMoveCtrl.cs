// Stand-in for the host project's soul power stage controller (SoulPowerMoveCtrl): on the soul power model it moves the stage camera between the five floors, turns each floor's ring (HunHuan) to a point, and shows the point states and effects.
using System;
using UnityEngine;

public class SoulPowerMoveCtrl : MonoBehaviour
{
    /// <summary>The camera that renders the stage into the panel's texture.</summary>
    public Camera m_Camera;
    /// <summary>The ring of each floor, turned round its Y axis to bring a point to the front.</summary>
    public GameObject[] m_HunHuans = new GameObject[0];

    private Action m_OnMoveStart;
    private Action m_OnMoveEnd;

    public void SetDelegate(Action onMoveStart, Action onMoveEnd)
    {
        m_OnMoveStart = onMoveStart;
        m_OnMoveEnd = onMoveEnd;
    }

    /// <summary>Puts the camera at the floor's height and the floor's ring at the point's angle.</summary>
    public void SetStartPosition(int floor, float pointAngle, float floorHeight)
    {
        SetCameraY(floorHeight);
        SetRingAngle(floor, pointAngle);
    }

    /// <summary>Moves the camera to a floor's height; the move start and end callbacks fire around it.</summary>
    public void CameraMoveTo(float floorHeight)
    {
        m_OnMoveStart?.Invoke();
        SetCameraY(floorHeight);
        m_OnMoveEnd?.Invoke();
    }

    /// <summary>Turns a floor's ring to a point's angle; the move start and end callbacks fire around it.</summary>
    public void FloorRotateTo(int floor, float pointAngle)
    {
        m_OnMoveStart?.Invoke();
        SetRingAngle(floor, pointAngle);
        m_OnMoveEnd?.Invoke();
    }

    /// <summary>Drags the camera up or down by delta.</summary>
    public void SetCameraPosY(float delta)
    {
        if (m_Camera == null)
        {
            return;
        }
        SetCameraY(m_Camera.transform.localPosition.y + delta);
    }

    /// <summary>Drags a floor's ring round by delta degrees.</summary>
    public void SetFloorRotateY(int floor, float delta)
    {
        GameObject ring = GetRing(floor);
        if (ring == null)
        {
            return;
        }
        SetRingAngle(floor, ring.transform.localEulerAngles.y + delta);
    }

    /// <summary>Marks the selected point. No art is drawn.</summary>
    public void SetSelectEffect(int floor, int point)
    {
    }

    /// <summary>The look of a point: its red-point state and its step (-1 while locked). No art is drawn.</summary>
    public void SetSoulPointState(int floor, int point, int redPointType, int step)
    {
    }

    /// <summary>Plays an effect on a point (0 unlock, 1 level-up, 2 step-up). No art is drawn.</summary>
    public void ShowEffect(int floor, int point, int effectType)
    {
    }

    private void SetCameraY(float y)
    {
        if (m_Camera == null)
        {
            return;
        }
        Vector3 pos = m_Camera.transform.localPosition;
        m_Camera.transform.localPosition = new Vector3(pos.x, y, pos.z);
    }

    private void SetRingAngle(int floor, float angle)
    {
        GameObject ring = GetRing(floor);
        if (ring == null)
        {
            return;
        }
        Vector3 euler = ring.transform.localEulerAngles;
        ring.transform.localEulerAngles = new Vector3(euler.x, angle, euler.z);
    }

    private GameObject GetRing(int floor)
    {
        if (m_HunHuans == null || floor < 0 || floor >= m_HunHuans.Length)
        {
            return null;
        }
        return m_HunHuans[floor];
    }
}
