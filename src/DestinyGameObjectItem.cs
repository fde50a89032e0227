using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// One node of the destiny model scene (a chart star, galaxy node, spirit, blood pillar or scene
/// part), built by DestinyManager from a Tab_DestinyObjParams row. It holds the camera viewpoint
/// of the node, its renderers, and plays its effects, grey and progress looks.
/// </summary>
public class DestinyGameObjectItem : ComponentBase
{
    public int id;

    public Vector3 rotateCenter = Vector3.zero;
    public Vector3 fixedPos = Vector3.zero;
    // Orbit distance of the Free camera: how far the fixed viewpoint lies from the centre.
    public float freeDis;
    public int fieldOfView;
    public DestinyCamera.CameraState cameraState;

    public MeshRenderer meshRenderer;
    public SkinnedMeshRenderer skinnedMeshRenderer;

    // Materials DestinyManager swaps between on selection: 1 the node's own, 2 its partner's.
    public Material cacheRenderer1;
    public Material cacheRenderer2;

    private Transform model;
    private Transform effectRoot;

    // Effects are grouped per node, so removing one leaves the same effect on other nodes alone.
    private List<string> m_EffectGroups = new List<string>();

    private static MaterialPropertyBlock m_prop = new MaterialPropertyBlock();

    private const string GrayRangeProp = "_GrayRange";
    private const string ProgressProp = "_Progress";

    public void InitData(Tab_DestinyObjParams data, Transform modelTrsf, Transform effectTrsf)
    {
        id = data.Id;
        model = modelTrsf;
        effectRoot = effectTrsf;
        rotateCenter = transform.position;
        fixedPos = transform.position;
        // FixedPos is the camera's viewpoint; RotateCenter, when present, the point it looks at
        // and orbits instead of the node itself.
        Transform tFixed = transform.Find("FixedPos");
        if (tFixed != null)
        {
            fixedPos = tFixed.position;
        }
        Transform tCenter = transform.Find("RotateCenter");
        if (tCenter != null)
        {
            rotateCenter = tCenter.position;
        }
        freeDis = Vector3.Distance(fixedPos, rotateCenter);
        fieldOfView = data.DefaultFOV;
        cameraState = (DestinyCamera.CameraState)data.FreeOrFixed;

        if (model != null)
        {
            meshRenderer = model.GetComponentInChildren<MeshRenderer>(true);
            skinnedMeshRenderer = model.GetComponentInChildren<SkinnedMeshRenderer>(true);
            // The manager recolours the outline of every chart and spirit node when the detail
            // view changes.
            DestinyManager manager = GameManager.gameManager.TheDestinyManager;
            if (manager != null)
            {
                if (meshRenderer != null)
                {
                    manager.MeshRendererList.Add(meshRenderer);
                }
                if (skinnedMeshRenderer != null)
                {
                    manager.skinnedMeshRendererList.Add(skinnedMeshRenderer);
                }
            }
        }
    }

    public Transform GetModel()
    {
        return model;
    }

    /// <summary>
    /// Shows or hides the node's model (the node object itself when it has none).
    /// </summary>
    public void SetActive(bool bActive)
    {
        GameObject obj = model != null ? model.gameObject : gameObject;
        if (obj != null && obj.activeSelf != bActive)
        {
            obj.SetActive(bActive);
        }
    }

    /// <summary>
    /// An effect that stays until removed; bOnlyOne replaces the same effect already on the node.
    /// </summary>
    public void CreateEffect(string effectName, bool bOnlyOne)
    {
        CreateEffect(effectName, -1, 0, bOnlyOne);
    }

    /// <summary>
    /// An effect that ends by itself after nLifeTime milliseconds.
    /// </summary>
    public void CreateEffect(string effectName, int nLifeTime, int nDepth)
    {
        CreateEffect(effectName, nLifeTime, nDepth, true);
    }

    public void RemoveEffect(string effectName)
    {
        string group = GetEffectGroup(effectName);
        if (m_EffectGroups.Remove(group))
        {
            EffectManager.Instance.RemoveByGroupName(group);
        }
    }

    public void SetGray(MeshRenderer renderer, float f)
    {
        if (renderer == null)
        {
            return;
        }
        renderer.GetPropertyBlock(m_prop);
        m_prop.SetFloat(GrayRangeProp, Mathf.Clamp01(f));
        renderer.SetPropertyBlock(m_prop);
    }

    public void SetSkinnedMeshRendererGray(SkinnedMeshRenderer renderer, float f)
    {
        if (renderer == null)
        {
            return;
        }
        renderer.GetPropertyBlock(m_prop);
        m_prop.SetFloat(GrayRangeProp, Mathf.Clamp01(f));
        renderer.SetPropertyBlock(m_prop);
    }

    /// <summary>
    /// A blood pillar is grey while locked and in colour once unlocked.
    /// </summary>
    public void UnlockBlood(bool bUnlock)
    {
        float gray = bUnlock ? 0f : 1f;
        SetGray(meshRenderer, gray);
        SetSkinnedMeshRendererGray(skinnedMeshRenderer, gray);
    }

    /// <summary>
    /// How far the node's fill shader is lit, 0 to 1.
    /// </summary>
    public void SetProgress(float fProgress)
    {
        fProgress = Mathf.Clamp01(fProgress);
        if (meshRenderer != null)
        {
            meshRenderer.GetPropertyBlock(m_prop);
            m_prop.SetFloat(ProgressProp, fProgress);
            meshRenderer.SetPropertyBlock(m_prop);
        }
        if (skinnedMeshRenderer != null)
        {
            skinnedMeshRenderer.GetPropertyBlock(m_prop);
            m_prop.SetFloat(ProgressProp, fProgress);
            skinnedMeshRenderer.SetPropertyBlock(m_prop);
        }
    }

    private void CreateEffect(string effectName, int nLifeTime, int nDepth, bool bOnlyOne)
    {
        if (string.IsNullOrEmpty(effectName))
        {
            return;
        }
        GameObject parent = effectRoot != null ? effectRoot.gameObject : gameObject;
        string group = GetEffectGroup(effectName);
        EffectManager.Instance.CreateEffect(effectName, parent, nDepth, group, nLifeTime, null, bOnlyOne);
        if (nLifeTime < 0 && !m_EffectGroups.Contains(group))
        {
            m_EffectGroups.Add(group);
        }
    }

    private string GetEffectGroup(string effectName)
    {
        return effectName + "_" + id;
    }
}
