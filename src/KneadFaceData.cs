using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 捏脸数据 of the main player: the face being made on the create screen (eye, brow, tattoo, pupil,
/// lip, hair and face prefab choices) and the finished face of the player in the game or of the role
/// selected on the select screen, with its head mesh built from the saved vertices.
/// </summary>
public class KneadFaceData
{
    // The create screen is in face-kneading mode.
    public bool m_IsKneadFace;
    public bool m_LoginScene;
    // The model shown should take the kneaded face.
    public bool m_ShowKneadFaceModel;
    public int CurCreatePlayerId = -1;

    public int EyeBrowId = 1;
    public int EyeId = 1;
    public int TattoId = 1;
    public int PupilColor = 1;
    public int LipId = 1;
    public int HairId = 1;
    public int PrefabValue = 1;

    // Finished face of the player in the game (or of the role selected).
    public WELTATROKneadFaceFinalData m_KneadfaceFinalData;
    // Head mesh built from m_KneadfaceFinalData; null when it holds no mesh.
    public Mesh Mesh;

    // Roles of the select screen, whose faces ChangeRoleFaceMesh switches between.
    public List<CharListUnit> KneadFaceMeshList = new List<CharListUnit>();

    public void CreateMainPlayer(WELTATROKneadFaceFinalData data)
    {
        SetFinalData(data);
    }

    public void ChangeRoleFaceMesh(int index)
    {
        if (KneadFaceMeshList == null || index < 0 || index >= KneadFaceMeshList.Count)
        {
            SetFinalData(null);
            return;
        }
        SetFinalData(KneadFaceMeshList[index].KneadFaceFinalData);
    }

    public int GetPrefabTabId()
    {
        if (m_KneadfaceFinalData != null)
        {
            return m_KneadfaceFinalData.FacePrefabId;
        }
        return PrefabValue;
    }

    private void SetFinalData(WELTATROKneadFaceFinalData data)
    {
        m_KneadfaceFinalData = data;
        Mesh = null;
        if (data == null)
        {
            return;
        }

        EyeBrowId = data.EyeBrowId;
        EyeId = data.EyeId;
        TattoId = data.TattoId;
        PupilColor = data.PupilColor;
        LipId = data.LipId;
        HairId = data.HairId;
        PrefabValue = data.FacePrefabId;

        if (data.MeshVertices.Count == 0)
        {
            return;
        }
        Vector3[] vertices = new Vector3[data.MeshVertices.Count];
        for (int i = 0; i < vertices.Length; i++)
        {
            vertices[i] = new Vector3(data.MeshVertices[i].x, data.MeshVertices[i].y, data.MeshVertices[i].z);
        }
        Vector3[] normals = new Vector3[data.MeshNormals.Count];
        for (int i = 0; i < normals.Length; i++)
        {
            normals[i] = new Vector3(data.MeshNormals[i].x, data.MeshNormals[i].y, data.MeshNormals[i].z);
        }
        BoneWeight[] boneWeights = new BoneWeight[data.MeshBoneWeights.Count];
        for (int i = 0; i < boneWeights.Length; i++)
        {
            WELTATROKneadFaceMeshBoneWeight w = data.MeshBoneWeights[i];
            boneWeights[i].weight0 = w.Weight0;
            boneWeights[i].weight1 = w.Weight1;
            boneWeights[i].weight2 = w.Weight2;
            boneWeights[i].weight3 = w.Weight3;
            boneWeights[i].boneIndex0 = w.BoneIndex0;
            boneWeights[i].boneIndex1 = w.BoneIndex1;
            boneWeights[i].boneIndex2 = w.BoneIndex2;
            boneWeights[i].boneIndex3 = w.BoneIndex3;
        }

        Mesh mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.normals = normals;
        mesh.boneWeights = boneWeights;
        Mesh = mesh;
    }
}
