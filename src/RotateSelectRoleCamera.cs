using UnityEngine;

/// <summary>
/// Camera of the select and create role screens (角色旋转组建 of SelectRoleUILogic): a drag on the
/// screen turns the shown role (SelectRoleUILogic.RotateModelMove), a pinch moves the camera
/// between the far and close positions the screen sets, and during a creation preview the camera
/// can follow a bind point of the model. Also plays the camera blur animation and sets the bloom
/// colour of the role's table row.
/// </summary>
public class RotateSelectRoleCamera : ComponentBase
{
    // Pinch distance in pixels that moves the camera the whole way between the two positions.
    private const float PinchRange = 400f;

    public SelectRoleUILogic SelectLogic;
    // The create screen turns the camera for its own preview: no pinch.
    public bool IsRotateCamera;
    // No drag turns the role (the create scene).
    public bool DisableRotate;
    // The camera follows a bind point of the creation preview model.
    public bool IsCreateScene;

    private bool m_bDrag;
    private Vector3 m_LastPos;

    // Camera bind point of the preview model while bound.
    private Transform m_BindPoint;
    private bool m_bBind;

    // The two camera positions of the pinch and how far between them the camera is (0 to 1).
    private bool m_bHasPinch;
    private Vector3 m_PinchFromPos;
    private Vector3 m_PinchToPos;
    private Quaternion m_PinchFromRot;
    private Quaternion m_PinchToRot;
    private float m_PinchFactor;
    private float m_LastPinchDistance = -1f;

    // Angles (x, y) of the create view, which the camera takes back while IsRotateCamera.
    private float m_RotationX;
    private float m_RotationY;

    /// <summary>A drag on the screen is going on and may turn the role.</summary>
    public bool IsDrag
    {
        get { return m_bDrag && !DisableRotate; }
    }

    private Camera MainCamera
    {
        get { return Camera.main; }
    }

    /// <summary>
    /// Post-processing profile of the scene camera: 1 on the create scene, 0 on the select scene.
    /// The profiles are the host camera's own; the camera of the stand-in host has none, so
    /// nothing changes here.
    /// </summary>
    public void SetProcessFile(int index)
    {
    }

    public void SetCaneraFOV(int fov, float nearClip, int farClip)
    {
        Camera camera = MainCamera;
        if (camera == null)
        {
            return;
        }
        camera.fieldOfView = fov;
        camera.nearClipPlane = nearClip;
        camera.farClipPlane = farClip;
    }

    /// <summary>Binds the camera to the bind point (it follows it each frame), or frees it.</summary>
    public void SetCameraState(Transform bindPoint, bool bind)
    {
        m_BindPoint = bind ? bindPoint : null;
        m_bBind = bind && bindPoint != null;
    }

    /// <summary>
    /// Frees the camera when its bind point is gone or no longer belongs to the shown model
    /// (the role was switched while the camera was bound).
    /// </summary>
    public void TryRepairCameraState(GameObject model)
    {
        if (!m_bBind)
        {
            return;
        }
        if (m_BindPoint == null || model == null || !IsUnder(m_BindPoint, model.transform))
        {
            SetCameraState(null, false);
            IsCreateScene = false;
            return;
        }
        Camera camera = MainCamera;
        if (camera != null)
        {
            camera.transform.position = m_BindPoint.position;
            camera.transform.rotation = m_BindPoint.rotation;
        }
    }

    public void PlayCameraBlurAnimation(string animName)
    {
        Animation animation = GetCameraAnimation();
        if (animation == null || string.IsNullOrEmpty(animName) || animName.Equals("Nil"))
        {
            return;
        }
        animation.Stop();
        animation.Play(animName);
    }

    public void ResetCameraBlurAnimation()
    {
        Animation animation = GetCameraAnimation();
        if (animation != null)
        {
            animation.Stop();
        }
    }

    /// <summary>Bloom colour of the role's scene, as a hex string of the table ("Nil" keeps it).</summary>
    public void SetBloomColor(string color)
    {
        if (string.IsNullOrEmpty(color) || color.Equals("Nil"))
        {
            return;
        }
        Shader.SetGlobalColor("_BloomColor", Utils.GetColorByString(color));
    }

    public void StopAutoMove()
    {
        m_bDrag = false;
        m_LastPinchDistance = -1f;
    }

    public void SetCameraPostion(Vector3 localPos, Quaternion localRot)
    {
        Camera camera = MainCamera;
        if (camera == null)
        {
            return;
        }
        camera.transform.localPosition = localPos;
        camera.transform.localRotation = localRot;
    }

    /// <summary>The camera's turn (degrees about x and y) the position was set with.</summary>
    public void SetCameraRotation(float rotationX, float rotationY)
    {
        m_RotationX = rotationX;
        m_RotationY = rotationY;
    }

    /// <summary>The two camera positions (local) a pinch moves between; the camera starts at the first.</summary>
    public void SetPinchPos(Vector3 fromPos, Vector3 toPos, Quaternion fromRot, Quaternion toRot)
    {
        m_PinchFromPos = fromPos;
        m_PinchToPos = toPos;
        m_PinchFromRot = fromRot;
        m_PinchToRot = toRot;
        m_PinchFactor = 0f;
        m_bHasPinch = true;
        m_LastPinchDistance = -1f;
    }

    /// <summary>
    /// Puts the camera back where the pinch has it after a role was switched; on the create view
    /// it takes back the create view's angles.
    /// </summary>
    public void UpdatePos()
    {
        m_bDrag = false;
        if (m_bBind)
        {
            return;
        }
        if (m_bHasPinch)
        {
            ApplyPinch();
        }
        Camera camera = MainCamera;
        if (IsRotateCamera && camera != null)
        {
            camera.transform.localRotation = Quaternion.Euler(m_RotationX, m_RotationY, camera.transform.localEulerAngles.z);
        }
    }

    public override void Update()
    {
        if (Input.touchCount >= 2)
        {
            m_bDrag = false;
            UpdatePinch();
            return;
        }
        m_LastPinchDistance = -1f;

        Vector3 pos = Input.touchCount == 1 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition;
        bool pressed = Input.touchCount == 1 || Input.GetMouseButton(0);
        if (!pressed)
        {
            m_bDrag = false;
            return;
        }
        if (!m_bDrag)
        {
            // A press that starts on a widget is the UI's, not a drag of the role.
            if (UICamera.selectedObject != null && UICamera.selectedObject.activeInHierarchy)
            {
                return;
            }
            m_bDrag = true;
            m_LastPos = pos;
            return;
        }
        Vector3 delta = pos - m_LastPos;
        m_LastPos = pos;
        if (SelectLogic != null && delta.x != 0f)
        {
            SelectLogic.RotateModelMove(delta);
        }
    }

    private void UpdatePinch()
    {
        if (!m_bHasPinch || IsRotateCamera || m_bBind)
        {
            return;
        }
        float distance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
        if (m_LastPinchDistance >= 0f)
        {
            m_PinchFactor = Mathf.Clamp01(m_PinchFactor + (distance - m_LastPinchDistance) / PinchRange);
            ApplyPinch();
        }
        m_LastPinchDistance = distance;
    }

    private void ApplyPinch()
    {
        Camera camera = MainCamera;
        if (camera == null)
        {
            return;
        }
        camera.transform.localPosition = Vector3.Lerp(m_PinchFromPos, m_PinchToPos, m_PinchFactor);
        camera.transform.localRotation = Quaternion.Slerp(m_PinchFromRot, m_PinchToRot, m_PinchFactor);
    }

    private static bool IsUnder(Transform child, Transform root)
    {
        for (Transform t = child; t != null; t = t.parent)
        {
            if (t == root)
            {
                return true;
            }
        }
        return false;
    }

    private Animation GetCameraAnimation()
    {
        Camera camera = MainCamera;
        return camera != null ? camera.GetComponent<Animation>() : null;
    }
}
