using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// A target of the auto path search: a point (x, y, z) in a scene (and scene instance), how to
/// change to that scene (CG_AutoSearchChangeScene's change type and bind id), whether a fly shoe
/// may be used, the mission or map entry it serves and, for a boss or monster target, the
/// monster to fight there.
/// </summary>
public class AutoSearchPoint
{
    public int SceneID = -1;
    public float PosX;
    public float PosY;
    public float PosZ;
    public int InstId = -1;
    public int MissionId = -1;
    public bool UseShoe;
    public int ChangeSenceType;
    public int ChangeBindId = -1;
    /// <summary>Data id of the monster to fight at the point, -1 for none.</summary>
    public int MonsterDataId = -1;

    public AutoSearchPoint()
    {
    }

    public AutoSearchPoint(int nSceneId, float fPosX, float fPosZ, int nInstId = -1, int nMissionId = -1, float fPosY = 0f, bool bUseShoe = false, int nChangeSceneType = 0, int nChangeBindId = -1)
    {
        SceneID = nSceneId;
        PosX = fPosX;
        PosY = fPosY;
        PosZ = fPosZ;
        InstId = nInstId;
        MissionId = nMissionId;
        UseShoe = bUseShoe;
        ChangeSenceType = nChangeSceneType;
        ChangeBindId = nChangeBindId;
    }

    public AutoSearchPoint(int nSceneId, Vector3 pos, int nInstId = -1)
        : this(nSceneId, pos.x, pos.z, nInstId, -1, pos.y)
    {
    }

    public Vector3 Position
    {
        get { return new Vector3(PosX, PosY, PosZ); }
    }

    public void InitMonsterSearch(int nMonsterDataId)
    {
        MonsterDataId = nMonsterDataId;
    }

    /// <summary>A kill mission's monsters: any of the listed data ids will do, the first one (not -1) is the one searched for.</summary>
    public void InitMonsterSearch(List<int> monsterDataIds)
    {
        MonsterDataId = -1;
        for (int i = 0; monsterDataIds != null && i < monsterDataIds.Count; i++)
        {
            if (monsterDataIds[i] >= 0)
            {
                MonsterDataId = monsterDataIds[i];
                break;
            }
        }
    }

    public bool IsEmpty()
    {
        return SceneID < 0;
    }

    public void Clear()
    {
        SceneID = -1;
        PosX = PosY = PosZ = 0f;
        InstId = -1;
        MissionId = -1;
        UseShoe = false;
        ChangeSenceType = 0;
        ChangeBindId = -1;
        MonsterDataId = -1;
    }

    public void CopyFrom(AutoSearchPoint other)
    {
        SceneID = other.SceneID;
        PosX = other.PosX;
        PosY = other.PosY;
        PosZ = other.PosZ;
        InstId = other.InstId;
        MissionId = other.MissionId;
        UseShoe = other.UseShoe;
        ChangeSenceType = other.ChangeSenceType;
        ChangeBindId = other.ChangeBindId;
        MonsterDataId = other.MonsterDataId;
    }
}
