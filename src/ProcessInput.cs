using UnityEngine;

/// <summary>
/// Scene input of the game's main camera, run by GameManager every frame: a drag on the scene turns
/// the camera around the player (CameraLogic angles), a two-finger pinch brings it nearer or
/// farther (CameraLogic.updateDistanceByPinch). A tap on the ground is the host's gesture
/// (GfxEventHandler.OnGestureMouseUp). While a window filters input, or after ReleaseTouch, a held
/// touch stops acting until it is pressed again.
/// </summary>
public class ProcessInput
{
    // Degrees the camera turns for each pixel dragged.
    private const float RotateDegreesPerPixel = 0.2f;
    // Pinch value for each pixel the fingers move apart.
    private const float PinchPerPixel = 0.01f;

    private bool m_bPressed;
    // A press that began on a widget, or was released by ReleaseTouch, is ignored until it ends.
    private bool m_bIgnorePress;
    private Vector3 m_LastPos;
    private float m_LastPinchDistance = -1f;

    public void Update()
    {
        CameraLogic cameraLogic = CameraLogic.Instance;
        if (cameraLogic == null || UIManager.IsFilterInput())
        {
            ReleaseTouch();
            return;
        }

        if (Input.touchCount >= 2)
        {
            m_bPressed = false;
            UpdatePinch(cameraLogic);
            return;
        }
        m_LastPinchDistance = -1f;

        bool down = Input.touchCount == 1 || Input.GetMouseButton(0);
        if (!down)
        {
            m_bPressed = false;
            m_bIgnorePress = false;
            return;
        }
        if (m_bIgnorePress)
        {
            return;
        }
        Vector3 pos = Input.touchCount == 1 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition;
        if (!m_bPressed)
        {
            // A press that starts on a widget (the joystick, a button) belongs to the UI.
            if (UICamera.selectedObject != null && UICamera.selectedObject.activeInHierarchy)
            {
                m_bIgnorePress = true;
                return;
            }
            m_bPressed = true;
            m_LastPos = pos;
            return;
        }

        Vector3 delta = pos - m_LastPos;
        m_LastPos = pos;
        if ((delta.x == 0f && delta.y == 0f) || cameraLogic.m_bIsLock || cameraLogic.IsChating)
        {
            return;
        }
        cameraLogic.SetImmediateAngle(cameraLogic.m_fCurXAngle - delta.y * RotateDegreesPerPixel,
            cameraLogic.m_fCurYAngle + delta.x * RotateDegreesPerPixel);
    }

    /// <summary>释放触屏: the touch held now stops turning or pinching the camera.</summary>
    public void ReleaseTouch()
    {
        if (m_bPressed || m_LastPinchDistance >= 0f)
        {
            m_bIgnorePress = true;
        }
        m_bPressed = false;
        m_LastPinchDistance = -1f;
    }

    private void UpdatePinch(CameraLogic cameraLogic)
    {
        if (m_bIgnorePress)
        {
            return;
        }
        float distance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
        if (m_LastPinchDistance >= 0f)
        {
            cameraLogic.updateDistanceByPinch((distance - m_LastPinchDistance) * PinchPerPixel);
        }
        m_LastPinchDistance = distance;
    }
}
