using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// What the enter-scene message and the main player's create message tell about the main player
/// before its object exists: server id, scene, position, look, bind state and the rest that
/// ObjManager.CreateMainPlayer and Obj_MainPlayer.OnPlayerEnterScene take over.
/// </summary>
public class PlayerEnterSceneCache
{
    public int EnterSceneServerID = -1;
    public int EnterSceneSceneID = -1;
    public int EnterSceneRoleBaseID = -1;
    public Vector3 EnterScenePos = Vector3.zero;
    public float FaceDir;
    public long Guid;
    public int Level;
    public bool Die;
    public bool IsFlying;
    public int m_PkModelId;
    public int EnterSceneCharModelID = -1;
    public int WeaponModelID = -1;
    public int HairModelID = -1;
    public List<AvatarColorInfo> AvatarColorList;
    public int ShowStarSoul = -1;
    public List<int> MaiDianShowStarSoul;
    public long ShowWarPet = -1;
    public int XingHunId = -1;
    public int ShouHuId = -1;
    public int LingGangStepLevel;
    public bool IsLingGangValueCD;
    public EObjBindType MainBindType;
    public int MainBindParent = -1;
    public List<int> MainBindChildren = new List<int>();
    public int ActiveBloodAwakeId = -1;
    public int ChangeJobLevel;
    public int ExtraTitleID = -1;

    public int PkModelId
    {
        get { return m_PkModelId; }
        set { m_PkModelId = value; }
    }
}
