/*
 * Updates a list of FakeObjects and switches rendering between two cameras: the Camera on this
 * GameObject and a child named Camera. Awake caches both cameras and their post-process layers and
 * removes three scene-detail layers from the child camera's culling mask. SwitchRenderMode enables
 * one camera with its layer and disables the other pair. The list only advances when an owner
 * calls MyUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.FakeObject;
using UnityEngine.Rendering.PostProcessing;

public class FakeObjectHelper : ComponentBase
{
    /// <summary>
    /// True while the child camera is the active one.
    /// </summary>
    public bool IsUseCameraRender { get; private set; } = false;

    List<FakeObject> m_FakeObjectList;

    public override void Awake()
    {
        m_FakeObjectList = new List<FakeObject>();
        camera1 = gameObject.GetComponent<Camera>();
        postLayer1 = gameObject.GetComponent<PostProcessLayer>();
        var trans = transform.Find("Camera");
        if (null != trans)
        {
            camera2 = trans.GetComponent<Camera>();
            postLayer2 = trans.GetComponent<PostProcessLayer>();
            camera2.cullingMask &= ~(1 << LayerMask.NameToLayer("SceneDetailNear")
                           | 1 << LayerMask.NameToLayer("SceneDetailMedium")
                           | 1 << LayerMask.NameToLayer("SceneDetailNearFar"));

        }
        ClearAllFakeObj();
    }

    private Camera camera1;
    private PostProcessLayer postLayer1;
    private Camera camera2;
    private PostProcessLayer postLayer2;
    private void SwitchRenderMode(bool useRDTex = true)
    {
        camera1.enabled = useRDTex;
        postLayer1.enabled = useRDTex;
        camera2.enabled = !useRDTex;
        postLayer2.enabled = !useRDTex;
        IsUseCameraRender = !useRDTex;
    }

    public void SwitchRenderMode(RENDER_MODE renderMode)
    {
        // RDTEX enables this object's camera; any other mode enables the child camera. CAMERA_D4
        // sets its depth to 4, CAMERA sets it to 0, and other modes leave the depth as it was.
        bool useRDTex = renderMode == RENDER_MODE.RDTEX;
        SwitchRenderMode(useRDTex);
        if (renderMode == RENDER_MODE.CAMERA_D4)
        {
            camera2.depth = 4;
        }
        else if (renderMode == RENDER_MODE.CAMERA)
        {
            camera2.depth = 0;
        }
    }

    public void AddFakeObj(FakeObject obj)
    {
        // Adding the same object twice keeps a single entry, so it is updated once per MyUpdate.
        if (!m_FakeObjectList.Contains(obj))
            m_FakeObjectList.Add(obj);
    }

    /// <summary>
    /// 移除半透物体类
    /// </summary>
    /// <param name="obj"></param>
    public void RemoveFakeObj(FakeObject obj)
    {
        m_FakeObjectList.Remove(obj);
    }

    /// <summary>
    /// 清空所有半透物体
    /// </summary>
    public void ClearAllFakeObj()
    {
        for (int i = 0; i < m_FakeObjectList.Count; i++)
        {
            if (m_FakeObjectList[i] != null)
            {
                var tempObj = m_FakeObjectList[i];
            }
        }
        m_FakeObjectList.Clear();

    }

    public void MyUpdate()
    {

        if (m_FakeObjectList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < m_FakeObjectList.Count; i++)
        {
            // Null entries are skipped, not removed.
            if (m_FakeObjectList[i] != null)
                m_FakeObjectList[i].MyUpdate();

        }
    }
}
