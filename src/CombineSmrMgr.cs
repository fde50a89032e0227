using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;

/// <summary>
/// Part settings of a model whose skinned meshes are combined into one: the object type, and for a
/// model that is not the main player the body, face and hair model ids, the kneaded face and the
/// dye colours. The mesh work itself is the engine's; this component holds what it is built from.
/// Init registers the component with GameManager, which drops it once its object is gone.
/// </summary>
public class CombineSmrMgr : ComponentBase
{
    public GameDefine_Globe.OBJ_TYPE ObjType;
    public int m_OtherBody = -1;
    public int m_OtherFaceId = -1;
    public int m_OtherHairId = -1;
    public WELTATROKneadFaceFinalData m_OtherPlayerKneadFaceData;
    public List<AvatarColorInfo> m_OtherAvatarColorInfos;

    private bool m_bCombineAtOnce;

    /// <summary>True when Init asked for the meshes to be combined at once rather than later.</summary>
    public bool CombineAtOnce
    {
        get { return m_bCombineAtOnce; }
    }

    public void Init(bool bCombineAtOnce)
    {
        m_bCombineAtOnce = bCombineAtOnce;
        GameManager.gameManager.AddCombineSmrMgrList(this);
    }

    /// <summary>
    /// Takes the face prefab from the kneaded face when no face id was given.
    /// </summary>
    public void InitFace()
    {
        if (m_OtherFaceId < 0 && m_OtherPlayerKneadFaceData != null)
        {
            m_OtherFaceId = m_OtherPlayerKneadFaceData.FacePrefabId;
        }
    }
}
