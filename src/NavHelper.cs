using System;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Nav-mesh and vector helpers for the scene's ground queries (GameManager keeps one).
/// </summary>
public class NavHelper
{
    /// <summary>Search radius when a point is put on the nav mesh.</summary>
    private const float SAMPLE_DISTANCE = 10f;

    /// <summary>The height of the nav mesh at pos (pos.y when there is no nav mesh near).</summary>
    public float GetNavSampleHeight(Vector3 pos)
    {
        NavMeshHit hit;
        if (NavMesh.SamplePosition(pos, out hit, SAMPLE_DISTANCE, NavMesh.AllAreas))
        {
            return hit.position.y;
        }
        return pos.y;
    }

    public Vector3 GetNewV3(float x, float y, float z)
    {
        return new Vector3(x, y, z);
    }

    public Vector3 GetVector3Up()
    {
        return Vector3.up;
    }

    public Vector3 GetVector3Zero()
    {
        return Vector3.zero;
    }
}
