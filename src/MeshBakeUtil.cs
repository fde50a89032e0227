/*
 * Turns the current pose of a skinned mesh into a static mesh by doing linear blend skinning on
 * the CPU. BakeMesh copies the shared mesh. When a bone filter is given, it first saves every
 * bone's world matrix and calls ResetBones to put all bones outside the filter into bind pose. It
 * then bakes, and afterwards writes the saved matrices back through SetTransformMatrix. ResetBones
 * and SetTransformMatrix both rebuild a transform from a world matrix as position, rotation and
 * lossy scale rather than assigning the matrix directly.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public sealed class MeshBakeUtil
{
    /// <summary>
    /// 把蒙皮网格（SkinnedMeshRenderer）的当前骨骼动画姿态"烘焙"成一个静态 Mesh 对象并返回。
    /// <br></br> <strong>注意:</strong>该方法会改变原网格的骨骼矩阵,也就是为原网格应用烘焙动画。
    /// </summary>
    /// <param name="source">蒙皮网格</param>
    /// <param name="boneFilter">骨骼过滤器，不在该过滤器内的骨骼会在烘焙前被重置为绑定姿态，烘焙后再恢复</param>
    /// <returns>返回结果</returns>
    public static Mesh BakeMesh(SkinnedMeshRenderer source,HashSet<Transform> boneFilter = null)
    {
        // The copy keeps the source's triangles, UVs and other channels; only positions, normals,
        // tangents, bounds and bone weights are replaced further down.
        var mesh = Object.Instantiate(source.sharedMesh);
        int vertexCount = source.sharedMesh.vertexCount;
        var bounds = source.sharedMesh.bounds;
        BoneWeight[] bws = source.sharedMesh.boneWeights;
        Vector3[] vertices = source.sharedMesh.vertices;
        Vector3[] normals = source.sharedMesh.normals;
        // Normals, tangents and bone weights are all indexed per vertex in the loop below, so the
        // source mesh needs one of each for every vertex.
        Vector4[] tangents = source.sharedMesh.tangents;
        Vector3[] bakeVertices = new Vector3[vertexCount];
        Vector3[] bakeNormals = new Vector3[vertexCount];
        Vector4[] bakeTangents = new Vector4[vertexCount];
        Matrix4x4[] bindposes = source.sharedMesh.bindposes;

        // bones[i], bindposes[i] and the boneIndex values in the weights must all refer to the
        // same bone, since every loop here indexes them with the same i.
        Transform[] bones = source.bones;
        int boneCount = bones.Length;
        #region 收集需要修改的骨骼（需要注意精度误差，以最外层矩阵计算方式来还原)
        Dictionary<int, Matrix4x4> boneMatrixs = null;
        // Matrices are saved by bone index before ResetBones moves anything, so the restore at the
        // end can return every bone, filtered or not, to the pose it had on entry.
        if (boneFilter != null)
        {//记录所有骨骼的位姿
            boneMatrixs = new Dictionary<int, Matrix4x4>();
            for (int i = 0; i < boneCount; i++)
            {
                boneMatrixs[i] = bones[i].localToWorldMatrix;
            }
            ResetBones(source, boneFilter);
        }

        Matrix4x4[] boneWorlds = new Matrix4x4[boneCount];//骨骼统一修改后的世界矩阵
        for (int i = 0; i < boneCount; i++)//world <= root-local × bone-local × bind
        {//此方式可确保可和骨骼骨架体系一致的变换
            // The bindpose takes a mesh vertex into bone space, the bone's localToWorld carries it
            // to world space, and the root's worldToLocal brings it back, so baked data ends up in
            // root bone space, not world space. For a bone placed by ResetBones, localToWorld
            // equals root localToWorld times the inverse bindpose, so the product is the identity
            // and its vertices stay where the mesh had them.
            boneWorlds[i] = source.rootBone.worldToLocalMatrix * bones[i].localToWorldMatrix * bindposes[i];
        }

        //############烘焙顶点数据到静态 Mesh
        for (int i = 0; i < vertexCount; i++)
        {
            // Each vertex is a weighted sum over up to four influences, skipping zero weights and
            // using the weights as stored. For weights 0.75 and 0.25, the vertex is 0.75 times
            // bone A's result plus 0.25 times bone B's.
            Vector3 vertex = new Vector3();
            Vector3 normal = new Vector3();
            // The tangent is blended as a Vector3, since the Vector4 converts implicitly and drops
            // w. Its handedness w is copied back unchanged from the source when stored.
            Vector3 tangent = new Vector3();
            if (bws[i].weight0 > 0)
            {
                vertex += boneWorlds[bws[i].boneIndex0].MultiplyPoint3x4(vertices[i]) * bws[i].weight0;
                normal += boneWorlds[bws[i].boneIndex0].MultiplyVector(normals[i]) * bws[i].weight0;
                tangent += boneWorlds[bws[i].boneIndex0].MultiplyVector(tangents[i]) * bws[i].weight0;
            }
            if (bws[i].weight1 > 0)
            {
                vertex += boneWorlds[bws[i].boneIndex1].MultiplyPoint3x4(vertices[i]) * bws[i].weight1;
                normal += boneWorlds[bws[i].boneIndex1].MultiplyVector(normals[i]) * bws[i].weight1;
                tangent += boneWorlds[bws[i].boneIndex1].MultiplyVector(tangents[i]) * bws[i].weight1;
            }
            if (bws[i].weight2 > 0)
            {
                vertex += boneWorlds[bws[i].boneIndex2].MultiplyPoint3x4(vertices[i]) * bws[i].weight2;
                normal += boneWorlds[bws[i].boneIndex2].MultiplyVector(normals[i]) * bws[i].weight2;
                tangent += boneWorlds[bws[i].boneIndex2].MultiplyVector(tangents[i]) * bws[i].weight2;
            }
            if (bws[i].weight3 > 0)
            {
                vertex += boneWorlds[bws[i].boneIndex3].MultiplyPoint3x4(vertices[i]) * bws[i].weight3;
                normal += boneWorlds[bws[i].boneIndex3].MultiplyVector(normals[i]) * bws[i].weight3;
                tangent += boneWorlds[bws[i].boneIndex3].MultiplyVector(tangents[i]) * bws[i].weight3;
            }
            bakeVertices[i] = vertex;
            bakeNormals[i] = normal;
            bakeTangents[i] = new Vector4(tangent.x, tangent.y, tangent.z, tangents[i].w);
        }
        mesh.vertices = bakeVertices;
        mesh.normals = bakeNormals;
        mesh.tangents = bakeTangents;
        // Bounds are recalculated from the baked vertices so they match the baked pose.
        mesh.RecalculateBounds();
        // With a filter, the original bone weights stay on the baked mesh; without one, they are
        // cleared so the result carries no skinning data.
        if (boneFilter != null)
        {//保留骨骼权重
            HashSet<int> boneIndices = null;
            boneIndices = new HashSet<int>();
            for (int i = 0; i < boneCount; i++)
            {
                if (boneFilter.Contains(bones[i]))
                {
                    boneIndices.Add(i);
                }
            }
            mesh.boneWeights = bws;
        }
        else
        {
            mesh.boneWeights = null;
        }
        #endregion

        // The restore runs only after baking, so the bake saw the reset pose. Each bone gets its
        // saved world matrix back, decomposed into position, rotation and scale, so it matches the
        // original only up to float rounding.
        if (boneMatrixs != null)
        {//再设置回原来的骨骼世界位姿
            for (int i = 0; i < boneCount; i++)
            {
                SetTransformMatrix(bones[i], boneMatrixs[i]);
            }
        }
        return mesh;
    }
    #region 实现方法
    // 根据骨骼权重对顶点进行变换
    static void ApplyBoneMatrix(BoneWeight bw, Matrix4x4[] boneMatrixs, Vector3 vector, Vector3 normal, Vector4 tangent, out Vector3 newVector, out Vector3 newNormal, out Vector4 newTangent)
    {
        // Performs the same four-influence blend as the vertex loop in BakeMesh for one vertex. It
        // returns position, normal and tangent through out parameters, and the tangent keeps the
        // input w.
        newVector = new Vector3();
        newNormal = new Vector3();
        Vector3 newTangent3 = new Vector3();
        if (bw.weight0 > 0)
        {
            newVector += boneMatrixs[bw.boneIndex0].MultiplyPoint3x4(vector) * bw.weight0;
            newNormal += boneMatrixs[bw.boneIndex0].MultiplyVector(normal) * bw.weight0;
            newTangent3 += boneMatrixs[bw.boneIndex0].MultiplyVector(tangent) * bw.weight0;
        }
        if (bw.weight1 > 0)
        {
            newVector += boneMatrixs[bw.boneIndex1].MultiplyPoint3x4(vector) * bw.weight1;
            newNormal += boneMatrixs[bw.boneIndex1].MultiplyVector(normal) * bw.weight1;
            newTangent3 += boneMatrixs[bw.boneIndex1].MultiplyVector(tangent) * bw.weight1;
        }
        if (bw.weight2 > 0)
        {
            newVector += boneMatrixs[bw.boneIndex2].MultiplyPoint3x4(vector) * bw.weight2;
            newNormal += boneMatrixs[bw.boneIndex2].MultiplyVector(normal) * bw.weight2;
            newTangent3 += boneMatrixs[bw.boneIndex2].MultiplyVector(tangent) * bw.weight2;
        }
        if (bw.weight3 > 0)
        {
            newVector += boneMatrixs[bw.boneIndex3].MultiplyPoint3x4(vector) * bw.weight3;
            newNormal += boneMatrixs[bw.boneIndex3].MultiplyVector(normal) * bw.weight3;
            newTangent3 += boneMatrixs[bw.boneIndex3].MultiplyVector(tangent) * bw.weight3;
        }
        newTangent = new Vector4(newTangent3.x, newTangent3.y, newTangent3.z, tangent.w);
    }

    // 设置骨骼的世界变换矩阵
    static void SetTransformMatrix(Transform trans, Matrix4x4 m)
    {
        // Position, rotation and scale all come from the matrix.
        trans.position = new Vector3(m.m03, m.m13, m.m23);
        // Rotation and lossy scale come from the matrix's upper 3x3. Local scale is the lossy
        // scale divided per axis by the parent's, so lossy (2,2,2) under a parent of (2,1,1) gives
        // (1,2,2). The transform must have a parent.
        trans.rotation = m.rotation;
        Vector3 scale = m.lossyScale;
        Vector3 parentScale = trans.parent.lossyScale;
        trans.localScale = new Vector3(scale.x / parentScale.x, scale.y / parentScale.y, scale.z / parentScale.z);
    }

    /// <summary>
    /// 重置一些骨骼，把不在这些候选骨骼里的骨骼，设置为绑定矩阵状态
    /// </summary>
    /// <param name="smr">蒙皮网格</param>
    /// <param name="exclude">不会被设置为绑定矩阵状态的骨骼集合</param>
    public static void ResetBones(SkinnedMeshRenderer smr, HashSet<Transform> exclude = null)
    {
        // Every bone not in exclude, or every bone when exclude is null, is moved to the world
        // pose it had at bind time relative to the current root bone; bones in exclude keep their
        // pose.
        var bones = smr.bones;
        var bindposes = smr.sharedMesh.bindposes;
        int count = bones.Length;
        // Add throws if the same Transform appears twice in bones.
        var dic = new Dictionary<Transform, Matrix4x4>();
        for (int j = 0; j < count; j++)
        {
            dic.Add(bones[j], bindposes[j]);
        }
        for (int j = 0; j < count; j++)
        {
            var bone = bones[j];
            if (exclude == null || !exclude.Contains(bone))
            {//world <= rootBone-local × bindposes-inverse
                // The inverse bindpose is the bone's matrix at bind time; the root's local-to-world
                // matrix carries it into world space under the current root.
                Matrix4x4 boneWorld = smr.rootBone.localToWorldMatrix * bindposes[j].inverse;
                // Placement goes through world position, rotation and lossy scale, so the bone's
                // parent chain affects only the resulting local scale.
                SetTransformMatrix(bone, boneWorld);
            }
        }
    }
    #endregion
}
