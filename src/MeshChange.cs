/*
 * Applies customized face data to the SkinnedMeshRenderer on this GameObject. On enable, Init
 * picks a path by object type: main player and select-role use the local player's data pool, while
 * other players use m_OtherPlayerKneadFaceData. Both paths swap in a new mesh when its sizes
 * match, set a pupil color, and queue texture loads for eyebrow, tattoo, lip and eye. Each load
 * callback looks its table row up again by id and writes a texture plus offset, scale and limit
 * values. Every writer reads the renderer's property block into the shared m_prop first, so their
 * values merge instead of replacing each other.
 */
using Games.GlobeDefine;
using UnityEngine;

using Garrevex;
public class MeshChange :ComponentBase
{
    /// <summary>
    /// Selects the path in Init; types other than main player, select-role and other player change
    /// nothing.
    /// </summary>
    public GameDefine_Globe.OBJ_TYPE m_ObjType;
    /// <summary>
    /// Must be assigned before Init runs on an other-player object; while null,
    /// ChangeOtherPlayerFaceMesh does nothing.
    /// </summary>
    public WELTATROKneadFaceFinalData m_OtherPlayerKneadFaceData = null;

    /// <summary>
    /// Shared by the pupil color step and all four texture callbacks; each use reloads the
    /// renderer's current values into it before adding its own.
    /// </summary>
    private MaterialPropertyBlock m_prop;
    /// <summary>
    /// Holds the mesh this component built for another player's face, so it can be destroyed once a
    /// newer one replaces it.
    /// </summary>
    private Mesh m_OtherPlayerMesh = null;

    #region MonoBehaviour Function

    public override void OnEnable()
    {
        // OnEnable passes inScene as false, so an other-player object rebuilds its mesh each time
        // it is enabled.
        Init();
    }
    #endregion
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(bool inScene = false)
    {
        // Created lazily so repeated Init calls keep the same block.
        if (m_prop == null)
            m_prop = new MaterialPropertyBlock();

        // The select-role object takes its face from the local player's data, the same as the main
        // player.
        if (m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER || 
            m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_SElECTROLE)
            ChangeFaceMesh();
        else if(m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            ChangeOtherPlayerFaceMesh(inScene);
    }

    /// <summary>
    /// 换脸
    /// </summary>
    public void ChangeFaceMesh()
    {
        // Returns early when there is no SkinnedMeshRenderer, so the later uses of headRenderer
        // never see null.
        SkinnedMeshRenderer headRenderer = this.gameObject.GetComponent<SkinnedMeshRenderer>();
        if (headRenderer == null)
            return;
        if (headRenderer != null)
        {
            // The Mesh from KneadFaceData is used only if it is non-null and its vertex, normal
            // and bone-weight counts equal the current head mesh's. Reading these array properties
            // copies them, so the check allocates. The accepted mesh keeps its own positions,
            // normals and bone weights. Bindposes, bounds, colors, tangents, triangles and UVs are
            // overwritten from the current mesh before it is assigned as sharedMesh.
            Mesh mesh = GameManager.gameManager.PlayerDataPool.KneadFaceData.Mesh;
            // 判断一下新的模型和原来的模型是不是兼容
            if (mesh != null && headRenderer.sharedMesh.vertices.Length == mesh.vertices.Length && headRenderer.sharedMesh.normals.Length == mesh.normals.Length && headRenderer.sharedMesh.boneWeights.Length == mesh.boneWeights.Length)
            {
                mesh.bindposes = headRenderer.sharedMesh.bindposes;
                mesh.bounds = headRenderer.sharedMesh.bounds;
                mesh.colors = headRenderer.sharedMesh.colors;
                mesh.tangents = headRenderer.sharedMesh.tangents;
                mesh.triangles = headRenderer.sharedMesh.triangles;
                mesh.uv = headRenderer.sharedMesh.uv;
                headRenderer.sharedMesh = mesh;
            }
        }
        //换颜色
        var colord = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor);
        // The player data holds a row id. The row's PupilColor is a packed 0xRRGGBB int, and zero
        // or a negative value leaves the color as it is.
        if (colord != null && colord.PupilColor > 0)
        {
            Color pupilColor = ConvetIntToColor(colord.PupilColor);
            // m_prop is only created in Init, so this logs when ChangeFaceMesh is called before
            // Init has run.
            if(m_prop == null)
            {
                LogModule.ErrorLog("m_prop == null");
            }
            // Reading the block first keeps values other layers already set.
            headRenderer.GetPropertyBlock(m_prop);
            m_prop.SetColor(ShaderProp.Discoloration, pupilColor);
            headRenderer.SetPropertyBlock(m_prop);
        }
        //换眉线
        var iEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId);
        // A missing row for the stored eyebrow id skips the eyebrow entirely.
        if (iEyeBrow != null)
        {
            // In asset bundle mode the table path gets ".png" appended; otherwise it is passed
            // exactly as stored.
            if (GameManager.gameManager.ABManager.IsABMod)
            {
                // The callbacks cast param1 to the renderer and param2 to an int id, so the task
                // must hand back headRenderer and the row id in those slots.
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEyeBrow.EyeBrowResPath + ".png", ChangeEyeBrowImplement, gameObject, headRenderer, iEyeBrow.Id));
            }
            else
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEyeBrow.EyeBrowResPath, ChangeEyeBrowImplement, gameObject, headRenderer, iEyeBrow.Id));
            }
        }
        //换文身
        var iTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId);
        // Same load pattern as the eyebrow, with the tattoo row and ChangeTattoImplement.
        if (iTatto != null)
        {
            if (GameManager.gameManager.ABManager.IsABMod)
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iTatto.TattoResPath + ".png", ChangeTattoImplement, gameObject, headRenderer, iTatto.Id));
            }
            else
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iTatto.TattoResPath, ChangeTattoImplement, gameObject, headRenderer, iTatto.Id));
            }
        }
        //换嘴形
        var iLip = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId);
        // Same load pattern, with the lip row and ChangeLipImplement.
        if (iLip != null)
        {
            if (GameManager.gameManager.ABManager.IsABMod)
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iLip.LipResPath + ".png", ChangeLipImplement, gameObject, headRenderer, iLip.Id));
            }
            else
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iLip.LipResPath, ChangeLipImplement, gameObject, headRenderer, iLip.Id));
            }
        }
        //换眼睛
        var iEye = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId);
        // Same load pattern, with the eye row and ChangeEyeImplement. Each callback writes only
        // its own properties on top of what the block already holds, so the order in which the
        // four textures arrive does not matter.
        if (iEye != null)
        {
            if (GameManager.gameManager.ABManager.IsABMod)
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEye.EyeResPath + ".png", ChangeEyeImplement, gameObject, headRenderer, iEye.Id));
            }
            else
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEye.EyeResPath, ChangeEyeImplement, gameObject, headRenderer, iEye.Id));
            }
        }
    }

    /// <summary>
    /// 换脸(其他玩家)
    /// </summary>
    private void ChangeOtherPlayerFaceMesh(bool inScene =false)
    {
        SkinnedMeshRenderer headRenderer = this.gameObject.GetComponent<SkinnedMeshRenderer>();
        // Does nothing without a renderer on this object or without the other player's data.
        if (headRenderer != null && m_OtherPlayerKneadFaceData != null)
        {
            // When inScene is true, the mesh rebuild is skipped and only color and textures are
            // applied.
            if (!inScene)
            {
                // A mesh is built only when the stored vertex, normal and bone-weight counts all
                // match the current head mesh; otherwise the current mesh stays and the steps
                // below still run.
                if (headRenderer.sharedMesh.vertices.Length == m_OtherPlayerKneadFaceData.MeshVertices.Count
                    && headRenderer.sharedMesh.normals.Length == m_OtherPlayerKneadFaceData.MeshNormals.Count
                    && headRenderer.sharedMesh.boneWeights.Length == m_OtherPlayerKneadFaceData.MeshBoneWeights.Count)
                {
                    //更新mesh
                    Vector3[] meshVertices = new Vector3[m_OtherPlayerKneadFaceData.MeshVertices.Count];
                    // The stored lists use their own element types, so each entry is copied field
                    // by field into Unity structs; a stored (0.1, 1.6, 0.02) becomes that same
                    // Vector3.
                    for (int i = 0; i < meshVertices.Length; i++)
                    {
                        meshVertices[i].x = m_OtherPlayerKneadFaceData.MeshVertices[i].x;
                        meshVertices[i].y = m_OtherPlayerKneadFaceData.MeshVertices[i].y;
                        meshVertices[i].z = m_OtherPlayerKneadFaceData.MeshVertices[i].z;
                    }
                    
                    Vector3[] meshNormals = new Vector3[m_OtherPlayerKneadFaceData.MeshNormals.Count];
                    for (int i = 0; i < meshNormals.Length; i++)
                    {
                        meshNormals[i].x = m_OtherPlayerKneadFaceData.MeshNormals[i].x;
                        meshNormals[i].y = m_OtherPlayerKneadFaceData.MeshNormals[i].y;
                        meshNormals[i].z = m_OtherPlayerKneadFaceData.MeshNormals[i].z;
                    }

                    // Bone indices are copied as stored, so they must refer to the same bones
                    // array order as the current renderer, whose bindposes are reused below.
                    BoneWeight[] meshBoneWeights = new BoneWeight[m_OtherPlayerKneadFaceData.MeshBoneWeights.Count];
                    for (int i = 0; i < meshBoneWeights.Length; i++)
                    {
                        meshBoneWeights[i].weight0 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight0;
                        meshBoneWeights[i].weight1 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight1;
                        meshBoneWeights[i].weight2 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight2;
                        meshBoneWeights[i].weight3 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight3;
                        meshBoneWeights[i].boneIndex0 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex0;
                        meshBoneWeights[i].boneIndex1 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex1;
                        meshBoneWeights[i].boneIndex2 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex2;
                        meshBoneWeights[i].boneIndex3 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex3;
                    }

                    // Vertices are set before triangles because Unity checks triangle indices
                    // against the vertex count when triangles are assigned; with matching counts,
                    // the copied triangles fit.
                    Mesh mesh = new Mesh();
                    mesh.vertices = meshVertices;
                    mesh.normals = meshNormals;
                    mesh.boneWeights = meshBoneWeights;

                    // Bindposes, bounds, colors, tangents, triangles and UVs come from the current
                    // head mesh; bounds are copied, not recalculated from the new vertices.
                    mesh.bindposes = headRenderer.sharedMesh.bindposes;
                    mesh.bounds = headRenderer.sharedMesh.bounds;
                    mesh.colors = headRenderer.sharedMesh.colors;
                    mesh.tangents = headRenderer.sharedMesh.tangents;
                    mesh.triangles = headRenderer.sharedMesh.triangles;
                    mesh.uv = headRenderer.sharedMesh.uv;
                    headRenderer.sharedMesh = mesh;
                    // Only a mesh this component created earlier is destroyed, never the original
                    // mesh asset. Meshes made with new Mesh() are not released by garbage
                    // collection alone, so repeated enables would otherwise pile them up.
                    if (m_OtherPlayerMesh != null && m_OtherPlayerMesh != mesh)
                        UnityEngine.Object.Destroy(m_OtherPlayerMesh);
                    m_OtherPlayerMesh = mesh;
                }
            }

            //换颜色
            var colord = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(m_OtherPlayerKneadFaceData.PupilColor);
            // m_prop was created in Init, which is the only caller of this method.
            if (colord != null && colord.PupilColor > 0)
            {
                Color pupilColor = ConvetIntToColor(colord.PupilColor);
                headRenderer.GetPropertyBlock(m_prop);
                m_prop.SetColor(ShaderProp.Discoloration, pupilColor);
                headRenderer.SetPropertyBlock(m_prop);
            }
            //换眉线
            var iEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(m_OtherPlayerKneadFaceData.EyeBrowId);
            // From here on, the texture loads mirror ChangeFaceMesh but take their ids from the
            // other player's data.
            if (iEyeBrow != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEyeBrow.EyeBrowResPath + ".png", ChangeEyeBrowImplement, gameObject, headRenderer, iEyeBrow.Id));
                }
                else
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEyeBrow.EyeBrowResPath, ChangeEyeBrowImplement, gameObject, headRenderer, iEyeBrow.Id));
                }
            }
            //换文身
            var iTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(m_OtherPlayerKneadFaceData.TattoId);
            if (iTatto != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iTatto.TattoResPath + ".png", ChangeTattoImplement, gameObject, headRenderer, iTatto.Id));
                }
                else
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iTatto.TattoResPath, ChangeTattoImplement, gameObject, headRenderer, iTatto.Id));
                }
            }
            //换嘴形
            var iLip = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(m_OtherPlayerKneadFaceData.LipId);
            if (iLip != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iLip.LipResPath + ".png", ChangeLipImplement, gameObject, headRenderer, iLip.Id));
                }
                else
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iLip.LipResPath, ChangeLipImplement, gameObject, headRenderer, iLip.Id));
                }
            }
            //换眼睛
            var iEye = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(m_OtherPlayerKneadFaceData.EyeId);
            if (iEye != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEye.EyeResPath + ".png", ChangeEyeImplement, gameObject, headRenderer, iEye.Id));
                }
                else
                {
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(iEye.EyeResPath, ChangeEyeImplement, gameObject, headRenderer, iEye.Id));
                }
            }
        }
    }

    /// <summary>
    /// Fetches the eyebrow row again by id and does nothing if the texture is null or the id has no
    /// row. The cast of param2 throws if the task does not pass a boxed int.
    /// </summary>
    private void ChangeEyeBrowImplement(Texture tex, System.Object param1, System.Object param2, System.Object param3)
    {
        var headRenderer = param1 as SkinnedMeshRenderer;
        int eyeBrowId = (int)param2;
        var iEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(eyeBrowId);
        if (iEyeBrow != null && tex != null)
        {
            // Reading the block first copies the renderer's existing values, such as the pupil
            // color and other features, so the set call writes them back together with the eyebrow
            // values.
            headRenderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.EyeBrowTex, tex);
            // Offsets, scales and X/Y min-max limits come straight from the table row and are
            // written under the ids held in ShaderProp.
            m_prop.SetFloat(ShaderProp.EyeBrowOffX, iEyeBrow.EyeBrowOffX);
            m_prop.SetFloat(ShaderProp.EyeBrowOffY, iEyeBrow.EyeBrowOffY);
            m_prop.SetFloat(ShaderProp.EyeBrowScaleX, iEyeBrow.EyeBrowScaleX);
            m_prop.SetFloat(ShaderProp.EyeBrowScaleY, iEyeBrow.EyeBrowScaleY);
            m_prop.SetFloat(ShaderProp.EyeBrowXLimitMin, iEyeBrow.EyeBrowXLimitMin);
            m_prop.SetFloat(ShaderProp.EyeBrowXLimitMax, iEyeBrow.EyeBrowXLimitMax);
            m_prop.SetFloat(ShaderProp.EyeBrowYLimitMin, iEyeBrow.EyeBrowYLimitMin);
            m_prop.SetFloat(ShaderProp.EyeBrowYLimitMax, iEyeBrow.EyeBrowYLimitMax);
            headRenderer.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    /// Same flow as the eyebrow callback, with the tattoo row and tattoo properties.
    /// </summary>
    private void ChangeTattoImplement(Texture tex, System.Object param1, System.Object param2, System.Object param3)
    {
        var headRenderer = param1 as SkinnedMeshRenderer;
        int tattoId = (int)param2;
        var iTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(tattoId);
        if (iTatto != null && tex != null)
        {
            headRenderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.TattoTex, tex);
            m_prop.SetFloat(ShaderProp.TattoOffX, iTatto.TattoOffX);
            m_prop.SetFloat(ShaderProp.TattoOffY, iTatto.TattoOffY);
            m_prop.SetFloat(ShaderProp.TattoScaleX, iTatto.TattoScaleX);
            m_prop.SetFloat(ShaderProp.TattoScaleY, iTatto.TattoScaleY);
            m_prop.SetFloat(ShaderProp.TattoXLimitMin, iTatto.TattoXLimitMin);
            m_prop.SetFloat(ShaderProp.TattoXLimitMax, iTatto.TattoXLimitMax);
            m_prop.SetFloat(ShaderProp.TattoYLimitMin, iTatto.TattoYLimitMin);
            m_prop.SetFloat(ShaderProp.TattoYLimitMax, iTatto.TattoYLimitMax);
            headRenderer.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    /// Same flow, with the lip row and lip properties.
    /// </summary>
    private void ChangeLipImplement(Texture tex, System.Object param1, System.Object param2, System.Object param3)
    {
        var headRenderer = param1 as SkinnedMeshRenderer;
        int lipId = (int)param2;
        var iLip = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(lipId);
        if (iLip != null && tex != null)
        {
            headRenderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.LipTex, tex);
            // The lip has no scale values; only offsets and limits are set.
            m_prop.SetFloat(ShaderProp.LipOffX, iLip.LipOffX);
            m_prop.SetFloat(ShaderProp.LipOffY, iLip.LipOffY);
            m_prop.SetFloat(ShaderProp.LipXLimitMin, iLip.LipXLimitMin);
            m_prop.SetFloat(ShaderProp.LipXLimitMax, iLip.LipXLimitMax);
            m_prop.SetFloat(ShaderProp.LipYLimitMin, iLip.LipYLimitMin);
            m_prop.SetFloat(ShaderProp.LipYLimitMax, iLip.LipYLimitMax);
            headRenderer.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    /// Same flow, with the eye row and eye properties, including scale.
    /// </summary>
    private void ChangeEyeImplement(Texture tex, System.Object param1, System.Object param2, System.Object param3)
    {
        var headRenderer = param1 as SkinnedMeshRenderer;
        int eyeId = (int)param2;
        var iEye = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(eyeId);
        if (iEye != null && tex != null)
        {
            headRenderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.EyeTex, tex);
            m_prop.SetFloat(ShaderProp.EyeOffX, iEye.EyeOffX);
            m_prop.SetFloat(ShaderProp.EyeOffY, iEye.EyeOffY);
            m_prop.SetFloat(ShaderProp.EyeScaleX, iEye.EyeScaleX);
            m_prop.SetFloat(ShaderProp.EyeScaleY, iEye.EyeScaleY);
            m_prop.SetFloat(ShaderProp.EyeXLimitMin, iEye.EyeXLimitMin);
            m_prop.SetFloat(ShaderProp.EyeXLimitMax, iEye.EyeXLimitMax);
            m_prop.SetFloat(ShaderProp.EyeYLimitMin, iEye.EyeYLimitMin);
            m_prop.SetFloat(ShaderProp.EyeYLimitMax, iEye.EyeYLimitMax);
            headRenderer.SetPropertyBlock(m_prop);
        }
    }

    /// <summary>
    /// Unpacks 0xRRGGBB with blue in the low byte, green in the next byte and red in the third.
    /// Higher bits are ignored and alpha is always 1. For example, 0xFF8000 gives r = 255/255 = 1,
    /// g = 128/255 ≈ 0.502 and b = 0.
    /// </summary>
    public Color ConvetIntToColor(int nColor)
    {
        int bValue = (0x000000ff & nColor);
        int gValue = (0x0000ff00 & nColor) >> 8;
        int rValue = (0x00ff0000 & nColor) >> 16;
        return new Color(rValue/255.0f, gValue/255.0f, bValue/255.0f);
    }
}
