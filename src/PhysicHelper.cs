using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The scene's ray casts and input positions in one place (GameManager keeps one): screen points
/// to world hits through the main camera, downward casts onto the ground, nav-mesh sampling,
/// mouse and touch state.
/// </summary>
public class PhysicHelper
{
    /// <summary>Everything the ray from the main camera through a screen point hits.</summary>
    public RaycastHit[] RaycastAll(Vector3 screenPos)
    {
        Camera camera = Camera.main;
        if (camera == null)
        {
            return new RaycastHit[0];
        }
        return Physics.RaycastAll(camera.ScreenPointToRay(screenPos));
    }

    public List<GameObject> GetGameObjectsByRayCastPos(Vector3 screenPos)
    {
        List<GameObject> list = new List<GameObject>();
        RaycastHit[] hits = RaycastAll(screenPos);
        for (int i = 0; i < hits.Length; i++)
        {
            if (hits[i].transform != null)
            {
                list.Add(hits[i].transform.gameObject);
            }
        }
        return list;
    }

    /// <summary>Where a ray from origin along direction hits the layers, or Vector3.zero on a miss.</summary>
    public Vector3 PhysicsRayCast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
    {
        RaycastHit hit;
        if (Physics.Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask))
        {
            return hit.point;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// The ground under testPos: a downward cast from testPos over maxDistance on the layers;
    /// Vector3.zero when nothing is hit (orgPosition is the point the caller started from).
    /// </summary>
    public Vector3 GetOrgPosition(Vector3 testPos, Vector3 orgPosition, float maxDistance, LayerMask layerMask)
    {
        return PhysicsRayCast(testPos, Vector3.down, maxDistance, layerMask.value);
    }

    /// <summary>The nearest nav-mesh point within maxDistance, or pos itself when there is none.</summary>
    public Vector3 SamplePosition(Vector3 pos, float maxDistance, int areaMask)
    {
        NavMeshHit hit;
        if (NavMesh.SamplePosition(pos, out hit, maxDistance, areaMask))
        {
            return hit.position;
        }
        return pos;
    }

    public bool GetMouseButtonDown(int button)
    {
        return Input.GetMouseButtonDown(button);
    }

    public Vector3 GetInputMousePostion()
    {
        return Input.mousePosition;
    }

    public Touch[] GetTouchs()
    {
        Touch[] touches = new Touch[Input.touchCount];
        for (int i = 0; i < touches.Length; i++)
        {
            touches[i] = Input.GetTouch(i);
        }
        return touches;
    }

    /// <summary>The screen positions of the current touches.</summary>
    public Vector3[] GetTouchPoss()
    {
        Touch[] touches = GetTouchs();
        Vector3[] positions = new Vector3[touches.Length];
        for (int i = 0; i < touches.Length; i++)
        {
            positions[i] = touches[i].position;
        }
        return positions;
    }
}
