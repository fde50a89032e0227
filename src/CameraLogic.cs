using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene camera: it follows a target (the main player) at a distance and angle the player
/// can pinch and turn, in a 2.5D or 3D view, eases back after being moved, turns behind the
/// player while auto pathing, frames an NPC for a dialogue, shakes, and can be locked for a
/// time (cut scenes, jumps). GameManager runs DoLateUpdate each frame.
/// </summary>
public class CameraLogic
{
    public enum CameraShakeMode
    {
        eShake_X = 0,
        eShake_Y = 1,
        eShake_XY = 2,
        // The same modes by the names other callers give them.
        Horizontal = eShake_X,
        Vertical = eShake_Y,
        Random = eShake_XY,
    }

    private static CameraLogic s_Instance;
    public static CameraLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new CameraLogic();
            }
            return s_Instance;
        }
    }

    /// <summary>Free 3D view (true) or the fixed-angle 2.5D view.</summary>
    public static bool Is3DMode;
    /// <summary>The fitting (try-on) view is shown, with its own distance range.</summary>
    public static bool isFit;

    public static void Set3DMode(bool b3D)
    {
        Is3DMode = b3D;
        if (!b3D)
        {
            Instance.m_fCurXAngle = DEFAULT_X_ANGLE;
        }
        Instance.ClampDistance();
    }

    private const float DEFAULT_X_ANGLE = 40f;
    private const float DEFAULT_DISTANCE = 10f;
    private const float MIN_X_ANGLE = 5f;
    private const float MAX_X_ANGLE = 80f;
    /// <summary>Height over the target's feet the camera looks at.</summary>
    private const float LOOK_HEIGHT = 1.2f;
    /// <summary>How fast distance and angles ease to their goals (per second).</summary>
    private const float EASE_SPEED = 5f;
    private const float SHAKE_TIME = 0.4f;
    private const float SHAKE_POWER = 0.15f;

    public float MIN_DISTANCE = 5f;
    public float MAX_DISTANCE = 15f;
    public float MIN_3DFit_DISTANCE = 1f;
    public float MAX_3DFit_DISTANCE = 6f;

    public float m_fDistance = DEFAULT_DISTANCE;
    public float m_fDesiredDistance = DEFAULT_DISTANCE;
    public float m_fCurXAngle = DEFAULT_X_ANGLE;
    public float m_fCurYAngle;
    public float m_RotateSpeedRatio = 1f;
    public float m_DistanceSpeedRatio = 1f;
    /// <summary>Angle (degrees) by which the target's facing may differ before auto pathing turns the camera.</summary>
    public float m_RotateOutValue = 25f;

    public bool m_bIsLock;
    public bool IsJumping;
    public bool IsChating;
    public bool IsSpecialFit;
    public bool IsCameraMoving;
    /// <summary>How far the fitting view looks below the model's head.</summary>
    public float FitDownValue;

    private Transform m_Target;
    private GameObject m_ModelObj;
    private float m_fUnlockTime = -1f;
    private float m_fGoalXAngle = DEFAULT_X_ANGLE;
    private float m_fGoalYAngle;
    private bool m_bAutoRotate;
    private bool m_bAutoPathing;
    private float m_fMarkDistance = DEFAULT_DISTANCE;
    private float m_fMarkXAngle = DEFAULT_X_ANGLE;
    private float m_fMarkYAngle;
    private float m_fShakeEndTime = -1f;
    private Vector3 m_LookPos;
    private bool m_bHasLookPos;

    private float m_fChatZDis;
    private float m_fChatYDis;
    private float m_fChatYRota;

    /// <summary>Follows the main player again from the default view.</summary>
    public void Init()
    {
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        m_Target = player != null ? player.ObjTransform : null;
        m_ModelObj = null;
        m_bIsLock = false;
        m_fUnlockTime = -1f;
        IsJumping = false;
        IsChating = false;
        m_bAutoRotate = false;
        m_bAutoPathing = false;
        m_bHasLookPos = false;
        m_fDesiredDistance = DEFAULT_DISTANCE;
        ClampDistance();
        ResetCameraPos();
    }

    public void SetTarget(Transform target)
    {
        m_Target = target;
        m_bHasLookPos = false;
    }

    public GameObject GetTarget()
    {
        return m_Target != null ? m_Target.gameObject : null;
    }

    /// <summary>The model the camera frames in a dialogue or fitting.</summary>
    public void SetModelObj(GameObject modelObj)
    {
        m_ModelObj = modelObj;
    }

    private Camera MainCamera
    {
        get
        {
            GameObject cameraObj = GameManager.gameManager != null && GameManager.gameManager.ActiveScene != null ? GameManager.gameManager.ActiveScene.MainCamera : null;
            Camera camera = cameraObj != null ? cameraObj.GetComponent<Camera>() : null;
            return camera != null ? camera : Camera.main;
        }
    }

    #region distance
    private float MinDistance
    {
        get { return isFit ? MIN_3DFit_DISTANCE : MIN_DISTANCE; }
    }

    private float MaxDistance
    {
        get { return isFit ? MAX_3DFit_DISTANCE : MAX_DISTANCE; }
    }

    private void ClampDistance()
    {
        m_fDesiredDistance = Mathf.Clamp(m_fDesiredDistance, MinDistance, MaxDistance);
    }

    public float GetDistance()
    {
        return m_fDistance;
    }

    /// <summary>Pinch on the screen: a positive value comes nearer.</summary>
    public void updateDistanceByPinch(float fPinch)
    {
        if (m_bIsLock || IsChating)
        {
            return;
        }
        m_fDesiredDistance -= fPinch * m_DistanceSpeedRatio;
        ClampDistance();
    }

    /// <summary>Sets the distance to go to; a negative one means the default.</summary>
    public void SetCameraDistance(float fDistance)
    {
        m_fDesiredDistance = fDistance < 0f ? DEFAULT_DISTANCE : fDistance;
        ClampDistance();
    }

    /// <summary>Remembers distance and angles to come back to with RecoverCamera.</summary>
    public void MarkDistance()
    {
        m_fMarkDistance = m_fDesiredDistance;
        m_fMarkXAngle = m_fCurXAngle;
        m_fMarkYAngle = m_fCurYAngle;
    }

    public void RecoverCamera()
    {
        m_fDesiredDistance = m_fMarkDistance;
        SetCameraAutoRoate(m_fMarkXAngle, m_fMarkYAngle, m_fMarkDistance);
    }

    /// <summary>Back to the default distance after the blood-awakening view.</summary>
    public void ResetBloodDistance()
    {
        m_fDesiredDistance = DEFAULT_DISTANCE;
        ClampDistance();
    }
    #endregion

    #region angle
    public void SetImmediateAngle(float fXAngle, float fYAngle)
    {
        m_bAutoRotate = false;
        m_fCurXAngle = Mathf.Clamp(fXAngle, MIN_X_ANGLE, MAX_X_ANGLE);
        m_fCurYAngle = fYAngle;
        m_fGoalXAngle = m_fCurXAngle;
        m_fGoalYAngle = m_fCurYAngle;
    }

    /// <summary>Turns smoothly to the angles and goes to fDistance.</summary>
    public void SetCameraAutoRoate(float fXAngle, float fYAngle, float fDistance)
    {
        m_fGoalXAngle = Mathf.Clamp(fXAngle, MIN_X_ANGLE, MAX_X_ANGLE);
        m_fGoalYAngle = fYAngle;
        m_bAutoRotate = true;
        IsCameraMoving = true;
        if (fDistance > 0f)
        {
            m_fDesiredDistance = fDistance;
            ClampDistance();
        }
    }

    /// <summary>Behind the target at yaw fYAngle, at the wanted distance, at once.</summary>
    public void FastRecoverCamera(float fYAngle)
    {
        m_fCurYAngle = fYAngle;
        m_fGoalYAngle = fYAngle;
        m_bAutoRotate = false;
        m_fDistance = m_fDesiredDistance;
        UpdateCameraTransform();
    }

    /// <summary>While auto pathing the camera turns behind the player when the player turns away.</summary>
    public void StartAutoPathingCamera()
    {
        m_bAutoPathing = true;
    }
    #endregion

    #region lock
    /// <summary>Locks the camera for fTime seconds (0 unlocks now).</summary>
    public void SetUnlockTime(float fTime)
    {
        if (fTime <= 0f)
        {
            m_bIsLock = false;
            m_fUnlockTime = -1f;
            return;
        }
        m_bIsLock = true;
        m_fUnlockTime = Time.time + fTime;
    }
    #endregion

    #region positions
    /// <summary>Puts the camera at once where it belongs behind the target.</summary>
    public void ResetCameraPos()
    {
        m_fDistance = m_fDesiredDistance;
        m_fCurXAngle = m_fGoalXAngle;
        m_fCurYAngle = m_fGoalYAngle;
        UpdateCameraTransform();
    }

    /// <summary>Looks at pos from fDistance (at once when bImmediate) until a target is set again.</summary>
    public void ResetCameraPosition(Vector3 pos, bool bImmediate, float fDistance)
    {
        m_LookPos = pos;
        m_bHasLookPos = true;
        m_fDesiredDistance = fDistance;
        ClampDistance();
        if (bImmediate)
        {
            m_fDistance = m_fDesiredDistance;
            UpdateCameraTransform();
        }
    }
    #endregion

    #region chat
    /// <summary>Frames the NPC of a dialogue (its offsets come with SetChatInfo).</summary>
    public void BeginChat(Transform npc)
    {
        IsChating = true;
        MarkDistance();
        if (npc != null)
        {
            m_ModelObj = npc.gameObject;
        }
    }

    /// <summary>Dialogue camera: fZDis in front of the model, fYDis up, turned fYRota; nLayer is the model's layer.</summary>
    public void SetChatInfo(float fZDis, float fYDis, float fYRota, int nLayer)
    {
        m_fChatZDis = fZDis;
        m_fChatYDis = fYDis;
        m_fChatYRota = fYRota;
        IsChating = true;
    }

    public void EndChat()
    {
        IsChating = false;
        m_ModelObj = null;
        RecoverCamera();
    }
    #endregion

    public void BeginShakeCamera()
    {
        m_fShakeEndTime = Time.time + SHAKE_TIME;
    }

    public void DoLateUpdate()
    {
        if (m_bIsLock)
        {
            if (m_fUnlockTime < 0f || Time.time < m_fUnlockTime)
            {
                return;
            }
            m_bIsLock = false;
            m_fUnlockTime = -1f;
        }
        float t = Mathf.Clamp01(Time.deltaTime * EASE_SPEED * m_RotateSpeedRatio);
        m_fDistance = Mathf.Lerp(m_fDistance, m_fDesiredDistance, Mathf.Clamp01(Time.deltaTime * EASE_SPEED));
        if (m_bAutoRotate)
        {
            m_fCurXAngle = Mathf.LerpAngle(m_fCurXAngle, m_fGoalXAngle, t);
            m_fCurYAngle = Mathf.LerpAngle(m_fCurYAngle, m_fGoalYAngle, t);
            if (Mathf.Abs(Mathf.DeltaAngle(m_fCurYAngle, m_fGoalYAngle)) < 0.1f && Mathf.Abs(m_fCurXAngle - m_fGoalXAngle) < 0.1f)
            {
                m_bAutoRotate = false;
                IsCameraMoving = false;
            }
        }
        else if (m_bAutoPathing && m_Target != null)
        {
            AutoSearch autoSearch = GameManager.gameManager.AutoSearch;
            if (autoSearch == null || !autoSearch.IsAutoSearching)
            {
                m_bAutoPathing = false;
            }
            else if (Mathf.Abs(Mathf.DeltaAngle(m_fCurYAngle, m_Target.eulerAngles.y)) > m_RotateOutValue)
            {
                m_fCurYAngle = Mathf.LerpAngle(m_fCurYAngle, m_Target.eulerAngles.y, t);
            }
        }
        UpdateCameraTransform();
    }

    private void UpdateCameraTransform()
    {
        Camera camera = MainCamera;
        if (camera == null)
        {
            return;
        }
        Transform cameraTrans = camera.transform;
        if (IsChating && m_ModelObj != null)
        {
            Transform model = m_ModelObj.transform;
            Quaternion turn = Quaternion.Euler(0f, model.eulerAngles.y + m_fChatYRota, 0f);
            cameraTrans.position = model.position + turn * new Vector3(0f, m_fChatYDis, m_fChatZDis);
            cameraTrans.LookAt(model.position + Vector3.up * m_fChatYDis);
            return;
        }
        Vector3 lookAt;
        if (m_bHasLookPos)
        {
            lookAt = m_LookPos;
        }
        else if (m_Target != null)
        {
            lookAt = m_Target.position;
        }
        else
        {
            return;
        }
        lookAt += Vector3.up * (isFit ? LOOK_HEIGHT - FitDownValue : LOOK_HEIGHT);
        float fXAngle = Is3DMode ? m_fCurXAngle : DEFAULT_X_ANGLE;
        Quaternion rotation = Quaternion.Euler(fXAngle, m_fCurYAngle, 0f);
        Vector3 pos = lookAt - rotation * Vector3.forward * m_fDistance;
        if (Time.time < m_fShakeEndTime)
        {
            pos += new Vector3(UnityEngine.Random.Range(-SHAKE_POWER, SHAKE_POWER), UnityEngine.Random.Range(-SHAKE_POWER, SHAKE_POWER), 0f);
        }
        cameraTrans.position = pos;
        cameraTrans.rotation = rotation;
    }
}
