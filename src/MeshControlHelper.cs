using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 捏脸 helper on a model: keeps the face regions (Gfx_ModifyDataGroup) that the host hands in with
/// the head mesh they act on, and turns the face into the WELTATROKneadFaceFinalData that goes to
/// the server (the head mesh, the part choices and every region's weight).
/// GfxEventHandler.OnCreateMeshControlHelper creates it, OnRemoveMeshControlHelper removes it.
/// </summary>
public class MeshControlHelper : ComponentBase
{
    private Gfx_ModifyDataGroup[] m_ModifyDataGroups;
    // The object whose SkinnedMeshRenderer carries the head mesh.
    private GameObject m_SkinMeshTarget;

    public void Init(Gfx_ModifyDataGroup[] modifyDataGroups, GameObject skinMeshTarget)
    {
        m_ModifyDataGroups = modifyDataGroups;
        m_SkinMeshTarget = skinMeshTarget;
    }

    public void Remove()
    {
        m_ModifyDataGroups = null;
        m_SkinMeshTarget = null;
    }

    /// <summary>
    /// The face as kneaded: the head mesh, the part choices of the player's KneadFaceData and the
    /// weight of every region (0 to 100).
    /// </summary>
    public WELTATROKneadFaceFinalData GetKneadFaceData()
    {
        WELTATROKneadFaceFinalData data = new WELTATROKneadFaceFinalData();
        FillMesh(data);

        KneadFaceData kneadFace = GameManager.gameManager.PlayerDataPool.KneadFaceData;
        data.EyeBrowId = kneadFace.EyeBrowId;
        data.EyeId = kneadFace.EyeId;
        data.TattoId = kneadFace.TattoId;
        data.PupilColor = kneadFace.PupilColor;
        data.LipId = kneadFace.LipId;
        data.HairId = kneadFace.HairId;
        data.FacePrefabId = kneadFace.PrefabValue;

        if (m_ModifyDataGroups != null)
        {
            for (int i = 0; i < m_ModifyDataGroups.Length; i++)
            {
                data.FaceParam.Add(m_ModifyDataGroups[i] != null ? Mathf.RoundToInt(m_ModifyDataGroups[i].value * 100f) : 0);
            }
        }
        return data;
    }

    /// <summary>
    /// The default face of a class and sex: the head mesh of the model shown, with the face values
    /// and hair of the first face preset (Tab_KneadFaceOfPrefab) of that class and sex; the other
    /// parts keep their first choice.
    /// </summary>
    public WELTATROKneadFaceFinalData GetDefaultKneadFaceData(int menPai, int sex)
    {
        WELTATROKneadFaceFinalData data = new WELTATROKneadFaceFinalData();
        FillMesh(data);

        data.EyeBrowId = 1;
        data.EyeId = 1;
        data.TattoId = 1;
        data.PupilColor = 1;
        data.LipId = 1;
        data.HairId = 1;
        data.FacePrefabId = 1;

        List<Tab_KneadFaceOfPrefab> prefabs = DataInstance<Tab_KneadFaceOfPrefab>.Instance.ListData;
        for (int i = 0; prefabs != null && i < prefabs.Count; i++)
        {
            Tab_KneadFaceOfPrefab prefab = prefabs[i];
            if (prefab.MenPai == menPai && prefab.Sex == sex)
            {
                data.FacePrefabId = prefab.Id;
                data.HairId = prefab.HairValue;
                data.FaceParam.AddRange(prefab.FaceValueList);
                break;
            }
        }
        return data;
    }

    private void FillMesh(WELTATROKneadFaceFinalData data)
    {
        if (m_SkinMeshTarget == null)
        {
            return;
        }
        SkinnedMeshRenderer renderer = m_SkinMeshTarget.GetComponent<SkinnedMeshRenderer>();
        if (renderer == null || renderer.sharedMesh == null)
        {
            return;
        }
        Mesh mesh = renderer.sharedMesh;

        Vector3[] vertices = mesh.vertices;
        for (int i = 0; i < vertices.Length; i++)
        {
            data.MeshVertices.Add(ToMeshVector(vertices[i]));
        }
        Vector3[] normals = mesh.normals;
        for (int i = 0; i < normals.Length; i++)
        {
            data.MeshNormals.Add(ToMeshVector(normals[i]));
        }
        BoneWeight[] boneWeights = mesh.boneWeights;
        for (int i = 0; i < boneWeights.Length; i++)
        {
            WELTATROKneadFaceMeshBoneWeight weight = new WELTATROKneadFaceMeshBoneWeight();
            weight.Weight0 = boneWeights[i].weight0;
            weight.Weight1 = boneWeights[i].weight1;
            weight.Weight2 = boneWeights[i].weight2;
            weight.Weight3 = boneWeights[i].weight3;
            weight.BoneIndex0 = boneWeights[i].boneIndex0;
            weight.BoneIndex1 = boneWeights[i].boneIndex1;
            weight.BoneIndex2 = boneWeights[i].boneIndex2;
            weight.BoneIndex3 = boneWeights[i].boneIndex3;
            data.MeshBoneWeights.Add(weight);
        }
    }

    private static WELTATROKneadFaceMeshVector ToMeshVector(Vector3 v)
    {
        WELTATROKneadFaceMeshVector vector = new WELTATROKneadFaceMeshVector();
        vector.x = v.x;
        vector.y = v.y;
        vector.z = v.z;
        return vector;
    }
}
