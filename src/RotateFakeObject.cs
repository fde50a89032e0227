/*
 * Turns a model shown through a separate fake-object camera, either by dragging on the UI image
 * that displays it or at a fixed automatic speed. An owner must call MyUpdate each frame. In
 * manual mode MyUpdate runs StartRotate, UpdateRotate and StopRotate in that order, and they share
 * m_IsBeginRotate, m_OldPos and m_TouchedFingerId. StartRotate finds the topmost visible UI hit,
 * maps it onto the fake camera's near plane, and begins a drag when that ray strikes this object's
 * collider. SaveStartState and ResetStartState, also run on knead-face events, store and restore
 * the camera field of view and the local position.
 */
using UnityEngine;

public class RotateFakeObject : ComponentBase
{
    /// <summary>
    /// Awake resets this to 0.9 and m_AutoRotateSpeed to 50, so values set before Awake runs are
    /// replaced. Drag rotation per frame is the pixels moved times this value, in degrees.
    /// </summary>
    public float m_SpeedPercent = 0.9f;
    /// <summary>
    /// Degrees per second for AutoRotate. It is scaled by Time.deltaTime, so 50 turns the model 50
    /// degrees each second at any frame rate.
    /// </summary>
    public float m_AutoRotateSpeed = 50;

    /// <summary>
    /// Last pointer position in screen pixels. UpdateRotate compares and differences only its x.
    /// </summary>
    private Vector3 m_OldPos = Vector3.zero;
    private Vector3 m_CurPos = Vector3.zero;
    private float m_Speed = 1;
    public Vector3 CenterPosition = Vector3.zero;
    public float Distance = 10;
    private Camera m_FakeObjectCamera;
    private Vector3 m_StartPosition = Vector3.zero;
    /// <summary>
    /// Field of view recorded by SaveStartState before it may set 30. ResetStartState puts it back.
    /// </summary>
    private float m_FakeObjectFov = 5;
    private Camera m_UICamera;
    /// <summary>
    /// Near and far local poses read from the table row. MoveCamera interpolates x and y between
    /// the two positions according to z.
    /// </summary>
    private Vector3 m_NearPos = Vector3.zero;
    private Vector3 m_NearRotate = Vector3.zero;
    private Vector3 m_FarPos = Vector3.zero;
    private Vector3 m_FarRotate = Vector3.zero;
    /// <summary>
    /// True from the moment StartRotate accepts a press until StopRotate sees it released. While it
    /// is true, no new press is tested.
    /// </summary>
    private bool m_IsBeginRotate = false;
    private Games.FakeObject.ROTATE_TYPE rotateType = Games.FakeObject.ROTATE_TYPE.NONE;
    /// <summary>
    /// Finger id of the touch that began the drag. UpdateRotate and StopRotate ignore every other
    /// finger.
    /// </summary>
    private int m_TouchedFingerId = 0;
    private Collider m_Collider;
    private Touch m_OldTouch1;
    private Touch m_OldTouch2;

    /// <summary>
    /// The collider stays disabled until StartRotate tests a press and enables it, so the
    /// near-plane ray can hit it. SaveStartState runs here to capture the pose at startup.
    /// </summary>
    public override void Awake()
    {
        m_SpeedPercent = 0.9f;
        m_AutoRotateSpeed = 50;
        m_IsBeginRotate = false;
        m_Speed = 1;
        m_TouchedFingerId = 0;
        m_UICamera = UICamera.mainCamera;
        m_FakeObjectCamera = GameManager.gameManager.ActiveScene.FakeObjCam;
        m_Collider = gameObject.GetComponent<Collider>();
        if (null != m_Collider)
        {
            m_Collider.enabled = false;
        }
        SaveStartState();
    }

    /// <summary>
    /// Handlers are registered only while enabled, so a disabled object neither saves nor resets on
    /// knead-face events. OnDisable removes the same two handlers.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_KneadFaceItemSaveStartState, SaveStartState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_KneadFaceItemResetStartState, ResetStartState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_KneadFaceItemSaveStartState, SaveStartState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_KneadFaceItemResetStartState, ResetStartState);
    }

    /// <summary>
    /// Records the current field of view and local position first. Then, when the knead-face model
    /// is shown, it switches to a 30 degree view and moves to the near pose. With the object
    /// already at the near position and near z not above far z, MoveCamera(0) yields a percentage
    /// of 0 and keeps the near pose.
    /// </summary>
    private void SaveStartState()
    {
        m_FakeObjectFov = m_FakeObjectCamera.fieldOfView;
        m_StartPosition = transform.localPosition;

        if (GameManager.gameManager.PlayerDataPool.KneadFaceData.m_ShowKneadFaceModel)
        {
            m_FakeObjectCamera.fieldOfView = 30;
            // Row id is MenPai * 10 + Sex - 1. For example, MenPai 3 and Sex 1 give row 30.
            m_KneadFaceFakeObjMovePosData = Garrevex.DataInstance<Garrevex.Tab_KneadFaceFakeObjMovePos>.Instance.GetDataById(GameManager.Instance.PlayerDataPool.AttrData.MenPai * 10 + GameManager.Instance.PlayerDataPool.AttrData.Sex - 1);
            m_NearPos = new Vector3(m_KneadFaceFakeObjMovePosData.NearPosX, m_KneadFaceFakeObjMovePosData.NearPosY, m_KneadFaceFakeObjMovePosData.NearPosZ);
            m_NearRotate = new Vector3(m_KneadFaceFakeObjMovePosData.NearRotateX, m_KneadFaceFakeObjMovePosData.NearRotateY, m_KneadFaceFakeObjMovePosData.NearRotateZ);
            m_FarPos = new Vector3(m_KneadFaceFakeObjMovePosData.FarPosX, m_KneadFaceFakeObjMovePosData.FarPosY, m_KneadFaceFakeObjMovePosData.FarPosZ);
            m_FarRotate = new Vector3(m_KneadFaceFakeObjMovePosData.FarRotateX, m_KneadFaceFakeObjMovePosData.FarRotateY, m_KneadFaceFakeObjMovePosData.FarRotateZ);
            transform.localPosition = m_NearPos;
            MoveCamera(0);
        }
    }

    /// <summary>
    /// Undoes SaveStartState with the values it recorded. The row is dropped so the next save reads
    /// the table again.
    /// </summary>
    private void ResetStartState()
    {
        m_FakeObjectCamera.fieldOfView = m_FakeObjectFov;
        transform.localPosition = m_StartPosition;
        m_KneadFaceFakeObjMovePosData = null;
    }

    /// <summary>
    /// This is not a Unity message, so nothing happens unless an owner calls it. All three manual
    /// steps run in one call, so a press accepted by StartRotate reaches UpdateRotate in the same
    /// frame. With the mouse, the position has not changed yet, so that first step turns by 0
    /// degrees.
    /// </summary>
    public void MyUpdate()
    {
        if (rotateType == Games.FakeObject.ROTATE_TYPE.NONE)
        {
            return;
        }
        else if (rotateType == Games.FakeObject.ROTATE_TYPE.Manual)
        {
            StartRotate();
            UpdateRotate();
            StopRotate();
        }
        else
        {
            // Any type other than NONE and Manual falls through to automatic spinning.
            AutoRotate();
        }
    }

    public void SetAutoRotate(Games.FakeObject.ROTATE_TYPE rotate)
    {
        rotateType = rotate;
    }

    /// <summary>
    /// Sets NONE, which stops both dragging and automatic spinning because MyUpdate then returns at
    /// once.
    /// </summary>
    public void SetPlayerCtrlRotate()
    {
        rotateType = Games.FakeObject.ROTATE_TYPE.NONE;
    }

    /// <summary>
    /// False when there is no active scene, which sends StartRotate through the texture and
    /// near-plane checks.
    /// </summary>
    private bool IsUseCameraRender
    {
        get
        {
            var activeScene = GameManager.gameManager.ActiveScene;
            return activeScene != null && activeScene.FakeObjHelper.IsUseCameraRender;
        }
    }

    private void StartRotate()
    {
        // The editor reads the left mouse button; other platforms read touches. Both branches
        // apply the same acceptance test.
        if (EnvUtils.IsUnity_Editor())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 posScreen = Input.mousePosition;
                if (m_IsBeginRotate == false)
                {
                    if (null != m_Collider)
                    {
                        m_Collider.enabled = true;
                    }
                    if (m_UICamera == null)
                    {
                        m_UICamera = UICamera.mainCamera;
                    }
                    if (m_UICamera == null)
                    {
                        return;
                    }
                    RaycastHit[] hits;
                    RaycastHit targetHit = new RaycastHit();
                    // Casts through the UI camera and scans every hit. Layer 5 hits that pass
                    // UITool.IsHitVisibal raise zOrder to the greatest raycast depth seen. Those
                    // carrying a UITexture also compete on targetOrder, so targetTxture ends as
                    // the visible texture with the highest depth. A hit on layer 19 or 20 clears
                    // the target and ends the scan.
                    hits = Physics.RaycastAll(m_UICamera.ScreenPointToRay(posScreen));
                    int zOrder = 0, targetOrder = 0;
                    UITexture targetTxture = null;
                    for (int i = 0; i < hits.Length; i++)
                    {
                        GameObject obj = hits[i].collider.gameObject;
                        if (obj.layer == 5)
                        {
                            if (UITool.IsHitVisibal(hits[i].point, obj) == false)
                                continue;
                            int iCalDepth = NGUITools.CalculateRaycastDepth(obj);
                            if (zOrder < iCalDepth)
                            {
                                zOrder = iCalDepth;
                            }
                            UITexture widget = hits[i].collider.gameObject.GetComponent<UITexture>();
                            if (widget != null && targetOrder < iCalDepth)
                            {
                                targetOrder = iCalDepth;
                                targetTxture = widget;
                                targetHit = hits[i];
                            }
                        }
                        else if (obj.layer == 20 || obj.layer == 19)
                        {
                            targetTxture = null;
                            break;
                        }
                    }
                    // Without camera rendering, the press must land on a texture that is the fake
                    // camera's render target (any texture while fitting), with nothing visible
                    // above it. For example, a widget at depth 8 over a texture at depth 5 gives
                    // targetOrder 5 < zOrder 8, so the press is ignored.
                    if (!IsUseCameraRender)
                    {
                        if (targetTxture == null)
                        {
                            return;
                        }
                        if (targetTxture.mainTexture as RenderTexture != m_FakeObjectCamera.targetTexture)
                        {
                            if (!Singleton<FittingManager>.Instance.IsFitting)
                            {
                                return;
                            }
                        }
                        if (targetOrder < zOrder)
                        {
                            return;
                        }
                    }

                    // While fitting or using camera rendering, passing the checks above is enough.
                    // Otherwise the press must also reach this object through the fake camera.
                    if (!IsUseCameraRender && !Singleton<FittingManager>.Instance.IsFitting)
                    {
                        Transform camTransform = m_FakeObjectCamera.transform;
                        Vector3 rightOffest = Vector3.zero;
                        Vector3 downOffest = Vector3.zero;
                        float height = 0;
                        float width = 0;
                        float yRatio = 1;
                        float xRatio = 1;
                        height = targetTxture.height / 2f;
                        width = targetTxture.width / 2f;
                        // The hit in the texture's local space, divided by half its size, gives a
                        // ratio from the local origin. On a 200 by 100 texture, local point (50,
                        // -25) gives xRatio 0.5 and yRatio -0.5.
                        Vector3 pos = targetHit.collider.transform.InverseTransformPoint(targetHit.point);
                        yRatio = pos.y / height;
                        xRatio = pos.x / width;
                        // Half extents of the near plane come from the vertical field of view.
                        // Near 0.3 and fov 30 give 0.3 * tan(15°) ≈ 0.080, and aspect 2 then gives
                        // a half width of ≈ 0.161. The ratios place pointOnNear at the matching
                        // spot on that plane.
                        float nearHalfHeight = m_FakeObjectCamera.nearClipPlane * Mathf.Tan(m_FakeObjectCamera.fieldOfView / 2 * Mathf.Deg2Rad);
                        float naerHalfWidth = nearHalfHeight * m_FakeObjectCamera.aspect;
                        Vector3 pointOnNear = camTransform.position + camTransform.forward * m_FakeObjectCamera.nearClipPlane + camTransform.up * yRatio * nearHalfHeight + camTransform.right * xRatio * naerHalfWidth;
                        RaycastHit tHit;
                        // A ray that misses leaves m_IsBeginRotate false, so the next press is
                        // tested again.
                        if (Physics.Raycast(new Ray(camTransform.position, (pointOnNear - camTransform.position).normalized), out tHit))
                        {
                            if (tHit.collider != m_Collider)
                            {
                                return;
                            }
                            m_OldPos = posScreen;
                            m_IsBeginRotate = true;
                        }
                    }
                    else
                    {
                        m_OldPos = posScreen;
                        m_IsBeginRotate = true;
                    }
                }
            }
        }
        else
        {
            // Every current touch is tested, whatever its phase. Once one is accepted, the rest
            // are skipped by the flag check. A touch rejected by a return ends the method, so
            // later touches are not tested this frame.
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (m_IsBeginRotate == false)
                {
                    if (null != m_Collider)
                    {
                        m_Collider.enabled = true;
                    }
                    if (m_UICamera == null)
                    {
                        m_UICamera = UICamera.mainCamera;
                    }
                    if (m_UICamera == null)
                    {
                        return;
                    }
                    Touch curentTouch = Input.GetTouch(i);
                    RaycastHit[] hits;
                    RaycastHit targetHit = new RaycastHit();
                    hits = Physics.RaycastAll(m_UICamera.ScreenPointToRay(curentTouch.position));
                    int zOrder = 0, targetOrder = 0;
                    UITexture targetTxture = null;
                    for (int j = 0; j < hits.Length; j++)
                    {
                        GameObject obj = hits[j].collider.gameObject;
                        if (obj.layer == 5)
                        {
                            if (UITool.IsHitVisibal(hits[j].point, obj) == false)
                                continue;
                            int checkOrder = NGUITools.CalculateRaycastDepth(obj);
                            if (zOrder < checkOrder)
                            {
                                zOrder = checkOrder;
                            }
                            UITexture widget = hits[j].collider.gameObject.GetComponent<UITexture>();
                            if (widget != null && targetOrder < checkOrder)
                            {
                                targetOrder = checkOrder;
                                targetTxture = widget;
                                targetHit = hits[j];
                            }
                        }
                        else if (obj.layer == 20 || obj.layer == 19)
                        {
                            targetTxture = null;
                            break;
                        }
                    }
                    if (!IsUseCameraRender)
                    {
                        if (targetTxture == null)
                        {
                            return;
                        }
                        if (targetTxture.mainTexture as RenderTexture != m_FakeObjectCamera.targetTexture)
                        {
                            if (!Singleton<FittingManager>.Instance.IsFitting)
                            {
                                return;
                            }
                        }
                        if (targetOrder < zOrder)
                        {
                            return;
                        }
                    }

                    if (!IsUseCameraRender && !Singleton<FittingManager>.Instance.IsFitting)
                    {
                        Transform camTransform = m_FakeObjectCamera.transform;
                        Vector3 rightOffest = Vector3.zero;
                        Vector3 downOffest = Vector3.zero;
                        float height = 0;
                        float width = 0;
                        float yRatio = 1;
                        float xRatio = 1;
                        height = targetTxture.height / 2f;
                        width = targetTxture.width / 2f;
                        Vector3 pos = targetHit.collider.transform.InverseTransformPoint(targetHit.point);
                        yRatio = pos.y / height;
                        xRatio = pos.x / width;
                        float nearHalfHeight = m_FakeObjectCamera.nearClipPlane * Mathf.Tan(m_FakeObjectCamera.fieldOfView / 2 * Mathf.Deg2Rad);
                        float naerHalfWidth = nearHalfHeight * m_FakeObjectCamera.aspect;
                        Vector3 pointOnNear = camTransform.position + camTransform.forward * m_FakeObjectCamera.nearClipPlane + camTransform.up * yRatio * nearHalfHeight + camTransform.right * xRatio * naerHalfWidth;
                        RaycastHit tHit;
                        if (Physics.Raycast(new Ray(camTransform.position, (pointOnNear - camTransform.position).normalized), out tHit))
                        {
                            if (tHit.collider != m_Collider)
                            {
                                return;
                            }
                            m_OldPos = curentTouch.position;
                            m_IsBeginRotate = true;
                            // Recorded so that only this finger can drive or end the drag.
                            m_TouchedFingerId = curentTouch.fingerId;
                        }
                    }
                    else
                    {
                        m_OldPos = curentTouch.position;
                        m_IsBeginRotate = true;
                        m_TouchedFingerId = curentTouch.fingerId;
                    }

                }
            }
        }
    }

    private void UpdateRotate()
    {
        if (null == gameObject)
        {
            return;
        }
        if (m_IsBeginRotate)
        {
            m_CurPos = Input.mousePosition;
            Vector3 vNormalizeAxis = Vector3.zero;
            // Direction depends only on the sign of the x change. Moving right turns about
            // Vector3.down; any other case turns about Vector3.up, and an unchanged x gives a
            // speed of 0.
            if (m_CurPos.x > m_OldPos.x)//right
            {
                vNormalizeAxis = Vector3.down;
            }
            else//left
            {
                vNormalizeAxis = Vector3.up;
            }
            if (EnvUtils.IsUnity_Editor())
            {
                // Degrees to turn this frame. Moving 20 pixels with m_SpeedPercent 0.9 turns 18
                // degrees.
                m_Speed = Mathf.Abs(m_OldPos.x - m_CurPos.x) * m_SpeedPercent;
            }
            else
            {
                // Uses only a moving touch whose finger id equals m_TouchedFingerId. If no such
                // touch moved this frame, the speed is 0.
                m_Speed = 0;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch curentTouch = Input.GetTouch(i);
                    if (curentTouch.phase == TouchPhase.Moved && m_TouchedFingerId == curentTouch.fingerId)
                    {
                        m_Speed = Mathf.Abs(curentTouch.deltaPosition.x) * m_SpeedPercent;
                        break;
                    }
                }
            }
            // Transform.Rotate with an axis and angle works in local space by default, so the axis
            // is the object's own up or down.
            transform.Rotate(vNormalizeAxis, m_Speed);
            m_OldPos = m_CurPos;
        }
    }

    /// <summary>
    /// In the editor, only releasing the left button ends the drag. With touches, the drag ends
    /// when its own finger ends or is cancelled, or when no touch remains.
    /// </summary>
    private void StopRotate()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            if (Input.GetMouseButtonUp(0))
            {
                if (!m_IsBeginRotate)
                {
                    return;
                }
                m_IsBeginRotate = false;
            }
        }
        else
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch curentTouch = Input.GetTouch(i);
                // Returning here skips the touch count check below; that check matters only while
                // a drag is in progress.
                if (!m_IsBeginRotate)
                {
                    return;
                }
                else if (curentTouch.phase == TouchPhase.Ended
                    || curentTouch.phase == TouchPhase.Canceled)
                {
                    if (m_TouchedFingerId == curentTouch.fingerId)
                    {
                        m_IsBeginRotate = false;
                        break;
                    }
                }
            }
            if (Input.touchCount <= 0)
            {
                m_IsBeginRotate = false;
            }
        }
    }

    private void AutoRotate()
    {
        transform.Rotate(Vector3.down * m_AutoRotateSpeed * Time.deltaTime);
    }

    /// <summary>
    /// Table row for the current knead-face pose. SaveStartState sets it and ResetStartState clears
    /// it.
    /// </summary>
    private Garrevex.Tab_KneadFaceFakeObjMovePos m_KneadFaceFakeObjMovePosData;
    /// <summary>
    /// Moves z by three units per unit of ChangeValue (positive values lower z), clamps z into the
    /// near-far range, and sets x and y by linear interpolation on z. With near (0, 1, 2), far (0,
    /// 2, 6) and z 4, the percentage is (4 - 2) / 4 = 0.5. y then becomes 1 - 0.5 * (1 - 2) = 1.5.
    /// </summary>
    private void MoveCamera(float ChangeValue)
    {
        float distance = transform.localPosition.z;
        distance -= ChangeValue * 3;
        distance = Mathf.Clamp(distance, m_NearPos.z, m_FarPos.z);
        float maxDistance = m_FarPos.z - m_NearPos.z;
        // Equal near and far z would divide by zero. The tiny divisor keeps the percentage finite,
        // and it is 0 in that case.
        if (maxDistance == 0)
        {
            maxDistance = 0.0001f;
        }
        float PercentDistance = (distance - m_NearPos.z) / maxDistance;
        float newPosX = m_NearPos.x - (PercentDistance * (m_NearPos.x - m_FarPos.x));
        float newPosY = m_NearPos.y - (PercentDistance * (m_NearPos.y - m_FarPos.y));
        transform.localPosition = new Vector3(newPosX, newPosY, distance);
    }

}
