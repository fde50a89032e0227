using UnityEngine;

/// <summary>
/// Fly bus routes of missions: MissionIds[i] takes bus i, whose way points are BusPos[i].
/// No mission of this client has a bus route, so both lists are empty and GetFlyBusIndex
/// answers -1 (the normal accepted-click flow) for every mission.
/// </summary>
public static class BusConst
{
    public static readonly int[] MissionIds = new int[0];
    public static readonly Vector3[][] BusPos = new Vector3[0][];
}
