/*
 * Loads and drives a model-viewing scene. LoadModelScene loads a scene prefab under a root at
 * (1000,1000,1000). LoadChessboardModel and LoadPart_Chessboard then load further prefabs under
 * children found in that scene prefab, so the scene load must finish first. Each clickable model
 * gets a ChessboardObjectItem or ShenWangDianObjectItem that caches camera anchor points, and
 * dictionaries map ids and GameObject names to those items. Camera methods pass the cached anchors
 * to ShenWangDianCamera.Instance, click raycasts turn hit object names back into ids fired as
 * events, and DestroyScene removes the scene and clears every map.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ShenWangDianManager
{
    private GameObject m_SceneObjRoot;
    private GameObject m_ChessboardObjRoot;
    private GameObject m_CamMainDefaultRotateGo;
    private GameObject m_ChessboardMainObjRoot;
    private GameObject m_SubObjRoot;
    private Transform m_Cam_MainDefaultTrans;

    /// <summary>
    /// Chessboard items keyed by Tab_HuanJingType id; only the first item registered for an id is
    /// kept.
    /// </summary>
    private Dictionary<int, ChessboardObjectItem> m_ChessboardObjIdDic = new Dictionary<int, ChessboardObjectItem>();
    /// <summary>
    /// Holds both kinds of loaded item, keyed by Tab_HuanJingObjParams id: SubObject prefab roots
    /// and the OneObject children found inside them.
    /// </summary>
    private Dictionary<int, ShenWangDianObjectItem> m_SubObjIdDic = new Dictionary<int, ShenWangDianObjectItem>();
    /// <summary>
    /// Object name to id, used by AnalyseMousePos_Click; if two objects share a name, the first one
    /// registered wins.
    /// </summary>
    private Dictionary<string, int> m_SubObjNameToIdDic = new Dictionary<string, int>();
    private Dictionary<string, int> m_MainNameToIdDic = new Dictionary<string, int>();

    private ShenWangDianObjectItem m_TargetSubItem;
    private ChessboardObjectItem m_TargetMainItem;
    /// <summary>
    /// Id of the latest LoadPart_Chessboard request, or -1 for none; it is set before the load
    /// completes.
    /// </summary>
    public int m_lastLoadId = -1;

    public void LoadModelScene(Action loadFinish)
    {
        // These keywords are global, so they affect every material using them until DestroyScene
        // disables them.
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        m_SceneObjRoot = new GameObject("ShenWangDian");
        m_SceneObjRoot.transform.localPosition = new Vector3(1000, 1000, 1000);
        // Loading is asynchronous; the fields below stay null until this callback runs.
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/shenwangdian/Scene", 17, m_SceneObjRoot, delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            resObj.name = "Root";
            resObj.transform.localPosition = Vector3.zero;
            // The prefab must contain these four children; every later load and camera method
            // reads the fields set here.
            m_ChessboardObjRoot = resObj.transform.Find("ChessboardRoot").gameObject;
            m_CamMainDefaultRotateGo = resObj.transform.Find("Cam_MainDefaultRotate").gameObject;
            m_SubObjRoot = resObj.transform.Find("SubObjRoot").gameObject;
            m_Cam_MainDefaultTrans = resObj.transform.Find("Cam_MainDefaultTrans");
            loadFinish?.Invoke();
            // Clearing the captured delegate means the callback fires at most once through this
            // closure.
            loadFinish = null;
        }, null, null, null));
    }
    public void LoadChessboardModel(Action loadFinish)
    {
        // Parents under m_ChessboardObjRoot, so this throws if LoadModelScene's callback has not
        // run yet.
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/shenwangdian/Qipan", 17, m_ChessboardObjRoot.gameObject, delegate(string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            resObj.name = "ChessboardRoot";
            resObj.transform.localPosition = Vector3.zero;
            m_ChessboardMainObjRoot = resObj.transform.Find("Main").gameObject;
            var mainObjRoot = resObj.transform.Find("Main/MainObjs");
            var lis = Garrevex.DataInstance<Tab_HuanJingType>.Instance.ListData;
            // For each type row, looks for a child named "zhanqi_" plus the row Id under
            // Main/MainObjs; for example, Id 3 matches "zhanqi_3". Rows without a matching child
            // are skipped.
            for (int i = 0; i < lis.Count; i++)
            {
                int type = lis[i].Id;
                var tt = mainObjRoot.Find("zhanqi_" + type);
                if (tt != null)
                {
                    var item = ComponentFactory.Inst.CheckAndCreateComponent<ChessboardObjectItem>(tt.gameObject);
                    item.Init(type, tt);
                    // The guards keep the first entry, so calling this again does not replace
                    // items already registered.
                    if (!m_MainNameToIdDic.ContainsKey(tt.name))
                        m_MainNameToIdDic.Add(tt.name, lis[i].Id);
                    if (!m_ChessboardObjIdDic.ContainsKey(type))
                        m_ChessboardObjIdDic.Add(type, item);
                }
            }

            loadFinish?.Invoke();
            loadFinish = null;
        }, null, null, null));
    }

    /// <summary>
    /// Destroying the root removes all loaded children, and the dictionaries are cleared so no
    /// stale component references remain; m_lastLoadId is reset as well.
    /// </summary>
    public void DestroyScene()
    {
        Shader.DisableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        GameObject.Destroy(m_SceneObjRoot);
        m_ChessboardObjIdDic.Clear();
        m_MainNameToIdDic.Clear();
        m_SubObjNameToIdDic.Clear();
        m_SubObjIdDic.Clear();
        m_lastLoadId = -1;
    }
    public void LoadPart_Chessboard(int id, Action loadFinish)
    {
        // When the id is already loaded, the callback runs at once and no load is started.
        if (m_SubObjIdDic.ContainsKey(id))
        {
            loadFinish?.Invoke();
            loadFinish = null;
            return;
        }
        // When the previous request used the same id and it has not registered yet, this returns
        // without invoking loadFinish.
        if (m_lastLoadId == id)
            return;
        m_lastLoadId = id;
        Garrevex.Tab_HuanJingObjParams data = Garrevex.DataInstance<Tab_HuanJingObjParams>.Instance.GetDataById(id);
        // Only SubObject rows are loaded; other types return without a callback, but m_lastLoadId
        // has already been updated.
        if (data.Type != (int)(ShenWangDianCameraShowItemType.SubObject))
            return;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/" + data.ResPath, 17, m_SubObjRoot, delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            resObj.name = "chessboardObjRoot";
            var item = ComponentFactory.Inst.CheckAndCreateComponent<ShenWangDianObjectItem>(resObj);
            item.InitData(data, ShenWangDianCameraShowItemType.SubObject, resObj.transform);
            if (!m_SubObjIdDic.ContainsKey(data.Id))
                m_SubObjIdDic.Add(data.Id, item);
            //加载子件
            var lis = DataInstance<Tab_HuanJingObjParams>.Instance.ListData;
            // Scans every OneObject row and looks up its ModelPath inside this prefab, so each
            // prefab registers whichever of those children it contains and skips the rest.
            for (int i = 0; i < lis.Count; i++)
            {
                if (lis[i].Type == (int)ShenWangDianCameraShowItemType.OneObject)
                {
                    var tt = resObj.transform.Find(lis[i].ModelPath);
                    if (tt != null)
                    {
                        // Reuses item, so the SubObject root registered above is no longer
                        // referenced here.
                        item = ComponentFactory.Inst.CheckAndCreateComponent<ShenWangDianObjectItem>(tt.gameObject);
                        item.InitData(lis[i], ShenWangDianCameraShowItemType.OneObject, tt);
                        if (!m_SubObjIdDic.ContainsKey(lis[i].Id))
                            m_SubObjIdDic.Add(lis[i].Id, item);
                        if (!m_SubObjNameToIdDic.ContainsKey(tt.name))
                            m_SubObjNameToIdDic.Add(tt.name, lis[i].Id);
                    }
                }
            }

            loadFinish?.Invoke();
            loadFinish = null;
        }, null, null, null));
    }
    /// <summary>
    /// Shows exactly one of the two roots: true shows the chessboard and hides the sub objects.
    /// </summary>
    public void ChangeModelShow(bool isMain)
    {
        UIChecker.SetActive(m_ChessboardObjRoot, isMain);
        UIChecker.SetActive(m_SubObjRoot, !isMain);
    }
    public void SetShowGroupModel(int id)
    {
        // Activates only the SubObject root whose Id matches and hides the others; OneObject
        // children follow the active state of their root.
        foreach (var a in m_SubObjIdDic.Keys)
        {
            var item = m_SubObjIdDic[a];
            if (item.m_ModelType == ShenWangDianCameraShowItemType.SubObject)
                UIChecker.SetActive(item.gameObject, item.Id == id);
        }
    }
    public void SetShowSubOneModel(int id, bool otherShow = true)
    {
        // The id's Tab_HuanJingBase row supplies the Type used to group OneObject items; an id
        // without a row changes nothing.
        Garrevex.Tab_HuanJingBase data = Garrevex.DataInstance<Tab_HuanJingBase>.Instance.GetDataById(id);
        if (data == null)
            return;
        int type = data.Type;
        // The dictionary key is also used as a Tab_HuanJingBase id. Items of another Type, or
        // without a row, keep their current state; within the group the matching id is shown and
        // the rest are set to otherShow.
        foreach (var a in m_SubObjIdDic.Keys)
        {
            var item = m_SubObjIdDic[a];
            if (item.m_ModelType == ShenWangDianCameraShowItemType.OneObject)
            {
                var itemid = a;
                data = Garrevex.DataInstance<Tab_HuanJingBase>.Instance.GetDataById(itemid);
                if (data != null)
                {
                    if (data.Type != type)
                        continue;
                    if (data.Id == id)
                        UIChecker.SetActive(item.gameObject, true);
                    else
                        UIChecker.SetActive(item.gameObject, otherShow);
                }
            }
        }
    }
    public void AnalyseMousePos_Click(Vector3 posPressed)
    {
        // Clicks are ignored while the camera is missing or inactive.
        if (ShenWangDianCamera.Instance == null || !ShenWangDianCamera.Instance.gameObject.activeSelf)
        {
            return;
        }

        var ray = ShenWangDianCamera.Instance.m_Camera.ScreenPointToRay(posPressed);
        // The mask -2049 is ~(1 << 11), so every layer except layer 11 is hit, within 200 units of
        // the camera.
        if (Physics.Raycast(ray, out var hit, 200f, -2049))
        {
            GameObject obj = hit.collider.gameObject;
            if (obj == null)
            {
                return;
            }
            // Main-object names are checked first, so a name present in both maps fires the main
            // event.
            if (m_MainNameToIdDic.ContainsKey(obj.name))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangDianMainObjClick, m_MainNameToIdDic[obj.name], true);
            }
            else if (m_SubObjNameToIdDic.ContainsKey(obj.transform.name))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangDianSubObjClick, m_SubObjNameToIdDic[obj.transform.name], true);
            }
        }
    }

    /// <summary>
    /// Sets or clears bit x of the culling mask; for example, x = 5 ORs in 32 or ANDs with ~32.
    /// </summary>
    public void SetCameraLayer(int x, bool state)
    {
        if (state)
            ShenWangDianCamera.Instance.m_Camera.cullingMask = ShenWangDianCamera.Instance.m_Camera.cullingMask | (1 << x);
        else
            ShenWangDianCamera.Instance.m_Camera.cullingMask = ShenWangDianCamera.Instance.m_Camera.cullingMask & ~(1 << x);
    }

    public void SetCameraMainDefaultPos()
    {
        // Wide screens get FOV 30 and others 40: 1920x1080 gives 1.78, so 30; 1024x768 gives 1.33,
        // so 40.
        var fov = NGUITools.screenSize.x / NGUITools.screenSize.y > 1.5f ? 30 : 40;
        Vector3 position = m_CamMainDefaultRotateGo.transform.position;
        Vector3 position2 = m_Cam_MainDefaultTrans.position;
        float target = Vector3.Distance(position, m_Cam_MainDefaultTrans.position);

        // Orbits the Cam_MainDefaultRotate position and uses Cam_MainDefaultTrans for the camera
        // pose, with duration index 0.
        ShenWangDianCamera.Instance.ChangeTarget(position, m_Cam_MainDefaultTrans.rotation, position2, 0, fov);
    }

    public void SetCameraSubDefaultPos(int id, int durationIndex = 1)
    {
        if (!m_SubObjIdDic.ContainsKey(id))
            return;
        var item = m_SubObjIdDic[id];
        // Screens with an aspect ratio of 1.5 or less get the item's FOV plus 10; for example, 35
        // becomes 45.
        var fov = NGUITools.screenSize.x / NGUITools.screenSize.y > 1.5f ? item.fieldOfView : item.fieldOfView + 10;
        ShenWangDianCamera.Instance.ChangeTarget(item.rotateCenter, item.fixedRot, item.fixedPos, durationIndex, fov);
    }

    public void SetCameraPos(int id, int durationIndex)
    {
        if (!m_SubObjIdDic.ContainsKey(id))
           return;
        var item = m_SubObjIdDic[id];
        var fov = NGUITools.screenSize.x / NGUITools.screenSize.y > 1.5f ? item.fieldOfView : item.fieldOfView + 10;        
        // Calls the camera's SetCameraPos rather than ChangeTarget, using the same fixed anchors
        // and the same FOV rule.
        ShenWangDianCamera.Instance.SetCameraPos(item.rotateCenter, item.fixedRot, item.fixedPos, durationIndex, fov);
    }

    public void ChangeTarget(int id, int durationIndex , int lastid = -1)
    {
        // Repeating the current id does nothing, and an unknown id leaves the target and camera
        // unchanged.
        if (m_TargetSubItem == null || m_TargetSubItem.Id != id)
        {
            if (m_SubObjIdDic.ContainsKey(id))
            {
                m_TargetSubItem = m_SubObjIdDic[id];
                var fov = NGUITools.screenSize.x / NGUITools.screenSize.y > 1.5f ? m_TargetSubItem.fieldOfView : m_TargetSubItem.fieldOfView + 10;
                ShenWangDianCamera.Instance.ChangeTarget(m_TargetSubItem.rotateCenter, m_TargetSubItem.fixedRot, m_TargetSubItem.fixedPos, durationIndex, fov);
            }
        }
    }

    public void ChangeTargetToFront(int id, int durationIndex, int lastid = -1)
    {
        if (m_SubObjIdDic.ContainsKey(id))
        {
            // The target is replaced even when canShow is false, but the camera moves only if the
            // item found a ShowPos child.
            m_TargetSubItem = m_SubObjIdDic[id];
            if (m_TargetSubItem.canShow)
            {
                var fov = NGUITools.screenSize.x / NGUITools.screenSize.y > 1.5f ? m_TargetSubItem.fieldOfView : m_TargetSubItem.fieldOfView + 10;
                ShenWangDianCamera.Instance.ChangeTarget(m_TargetSubItem.rotateCenter, m_TargetSubItem.showRot, m_TargetSubItem.showPos, durationIndex, fov);
            }
        }
    }

    public void ChangeMainTarget(int id, int durationIndex, int lastid = -1)
    {
        if (m_ChessboardObjIdDic.ContainsKey(id))
        {
            m_TargetMainItem = m_ChessboardObjIdDic[id];
            var fov = NGUITools.screenSize.x / NGUITools.screenSize.y > 1.5f ? 30 : 40;
            // Uses the fixed 30/40 FOV rule and duration index 0.
            ShenWangDianCamera.Instance.ChangeTarget(m_TargetMainItem.rotateCenter, m_TargetMainItem.fixedRot, m_TargetMainItem.fixedPos, 0, fov);
        }
    }

    public void ChangeState(ShenWangDianCamera.SWDCameraState state = ShenWangDianCamera.SWDCameraState.None)
    {
        // None is treated as Fixed, so calling with no argument selects the Fixed state.
        if (state == ShenWangDianCamera.SWDCameraState.None)
            state = ShenWangDianCamera.SWDCameraState.Fixed;
        ShenWangDianCamera.Instance.ChangeState(state);
    }

    //获取并保存模型的SkinnedMeshRenderer组件到列表
    public static void CheckShinMeshRenderer(Transform model, ref List<SkinnedMeshRenderer> smList)
    {
        // The list is appended to and never cleared, so a second call on the same model adds its
        // renderers again.
        if (smList == null)
        {
            smList = new List<SkinnedMeshRenderer>();
        }
        // includeInactive is not passed, so renderers on inactive objects are left out.
        SkinnedMeshRenderer[] renders = model.GetComponentsInChildren<SkinnedMeshRenderer>();
        smList.AddRange(renders);
    }

    public static void SetGray(MeshRenderer meshRenderer, float f)
    {
        // A property block changes this renderer only, not the shared material; reading the
        // current block first keeps its other overrides.
        MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();
        meshRenderer.GetPropertyBlock(materialPropertyBlock);
        // Values outside 0..1 are clamped; for example, 1.4 becomes 1 and -0.2 becomes 0.
        f = Mathf.Clamp01(f);
        materialPropertyBlock.SetFloat(ShaderProp.GrayRange, f);
        meshRenderer.SetPropertyBlock(materialPropertyBlock);
    }

    public static void ResetLoadUI(GameObject resItem, Transform parent)
    {
        var transform = resItem.transform;
        // Reparents the item and resets its local transform so it sits exactly at the parent's
        // origin.
        transform.parent = parent;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        transform.localRotation = Quaternion.identity;

        // Without path data for the model-load UI, panels keep their own sorting layers and
        // depths.
        var pathData = UIPathData.GetUIPathData((int)EUIID.UIID_ModelLoadUI);
        if (pathData == null)
        {
            return;
        }

        UIPanel[] allPanel = resItem.GetComponentsInChildren<UIPanel>(true);
        string sortLayer;
        for (var i = 0; i < allPanel.Length; i++)
        {
            var panel = allPanel[i];
            sortLayer = panel.sortingLayerName;
            // Only panels on an empty or "Default" sorting layer are moved. Their depth is offset
            // by nLayer; for example, nLayer 100 and depth 3 give 103.
            if (string.IsNullOrEmpty(sortLayer) || sortLayer.Equals("Default"))
            {
                panel.sortingLayerName = UIPathData.LayerName[(int)pathData.uiType];
                panel.depth = pathData.nLayer + panel.depth;
            }
        }
    }

    /// <summary>
    /// Deactivates children from index count onward; with 5 children and count 3, children 3 and 4
    /// are hidden. Earlier children are never reactivated here.
    /// </summary>
    public static void HideNoUseItem(Transform root, int count)
    {
        if (count >= root.childCount)
            return;
        for (int i = count; i < root.childCount; i++)
        {
            UIChecker.SetActive(root.GetChild(i).gameObject, false);
        }
    }
}

/// <summary>
/// Component that stores camera anchors for one loaded model, read from its FixedPos, ShowPos and
/// RotateCenter children by InitData.
/// </summary>
public class ShenWangDianObjectItem : ComponentBase
{
    public Vector3 rotateCenter = Vector3.zero;
    public Vector3 fixedPos = Vector3.zero;
    public Quaternion fixedRot;
    /// <summary>
    /// True only when InitData found a ShowPos child; ChangeTargetToFront moves the camera only in
    /// that case.
    /// </summary>
    public bool canShow;
    public Vector3 showPos = Vector3.zero;
    public Quaternion showRot;

    public int fieldOfView;
    public ShenWangDianCamera.SWDCameraState m_CameraState;

    private Transform model;
    public ShenWangDianCameraShowItemType m_ModelType;

    public int Id { get; set; }

    List<SkinnedMeshRenderer> m_SmrList = new List<SkinnedMeshRenderer>();
    public List<SkinnedMeshRenderer> SmrList
    {
        get
        {
            return m_SmrList;
        }
        set
        {
            m_SmrList = value;
        }
    }

    public void InitData(Garrevex.Tab_HuanJingObjParams data, ShenWangDianCameraShowItemType type, Transform model)
    {
        this.model = model;
        m_ModelType = type;
        // Only OneObject items collect skinned mesh renderers; SubObject roots leave SmrList
        // empty.
        if (type == ShenWangDianCameraShowItemType.OneObject)
            if (model != null)
                ShenWangDianManager.CheckShinMeshRenderer(model, ref m_SmrList);
        Id = data.Id;
        // Anchors are read from this component's own transform, not from the model argument;
        // LoadPart_Chessboard passes the same object's transform for both.
        rotateCenter = transform.position;
        var t1 = transform.Find("FixedPos");
        fixedPos = t1.position;
        fixedRot = t1.rotation;
        // RotateCenter replaces the default pivot only when there is no ShowPos child.
        var t2 = transform.Find("ShowPos");
        if (t2 != null)
        {
            canShow = true;
            showPos = t2.position;
            showRot = t2.rotation;
        }
        else
        {
            var t3 = transform.Find("RotateCenter");
            if (t3 != null)
                rotateCenter = t3.position;
        }
        fieldOfView = data.DefaultFOV;
        // The row's FreeOrFixed value is cast directly to a camera state.
        m_CameraState = (ShenWangDianCamera.SWDCameraState)data.FreeOrFixed;
    }

    public Transform GetModel()
    {
        return model;
    }
}

/// <summary>
/// Component that stores the pivot and fixed camera pose for one chessboard model.
/// </summary>
public class ChessboardObjectItem : ComponentBase
{
    public int Id { get; set; }
    public Transform Model { get; set; }
    public Vector3 rotateCenter = Vector3.zero;
    public Vector3 fixedPos = Vector3.zero;
    public Quaternion fixedRot;
    List<SkinnedMeshRenderer> m_SmrList = new List<SkinnedMeshRenderer>();
    public List<SkinnedMeshRenderer> SmrList
    {
        get
        {
            return m_SmrList;
        }
        set
        {
            m_SmrList = value;
        }
    }
    public void Init(int id, Transform model)
    {
        Id = id;
        Model = model;
        rotateCenter = model.position;
        var t1 = model.Find("FixedPos");
        if(t1 != null)
        {
            // Adds FixedPos's local offset to the model's world position without applying the
            // model's rotation or scale; for example, a model at (10,0,0) with offset (0,2,-5)
            // gives (10,2,-5). Without a FixedPos child, fixedPos stays zero.
            fixedPos = model.position + t1.localPosition;
            fixedRot = t1.rotation;
        }
        ShenWangDianManager.CheckShinMeshRenderer(model, ref m_SmrList);
    }
}
