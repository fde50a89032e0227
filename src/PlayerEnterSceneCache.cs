using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// What the enter-scene and create-player messages say about the main player, kept until the main
/// player object is built from it. GC_ENTER_SCENE fills the scene, server id, position, PK mode and
/// flying flag; GC_CREATE_PLAYER for the same server id and scene fills the rest. -1 marks an id
/// not yet received.
/// </summary>
public class PlayerEnterSceneCache
{
    public int EnterSceneServerID = -1;
    public int EnterSceneSceneID = -1;
    public int EnterSceneRoleBaseID = -1;
    public Vector3 EnterScenePos = Vector3.zero;
    public bool IsFlying;
    public int m_PkModelId;

    public int PkModelId
    {
        get { return m_PkModelId; }
        set { m_PkModelId = value; }
    }

    public bool Die;
    public long Guid = -1;
    public int Level;
    public float FaceDir;
    public int ChangeJobLevel;
    public int ExtraTitleID;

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
    public int ActiveBloodAwakeId = -1;

    public EObjBindType MainBindType;
    public int MainBindParent = -1;
    public List<int> MainBindChildren = new List<int>();
}
