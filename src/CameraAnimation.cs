/*
 * Plays a close-up camera shot from a Tab_CloseUpShot row by moving the main camera onto a
 * three-level rig placed at a given transform and driving the rig with an AnimationLogic clip.
 * PlayAnima builds or reuses the rig, changes the field of view, locks CameraLogic and records
 * finishTime. Update polls that time and calls OnFinish, which restores the field of view,
 * detaches the camera and points CameraLogic back at the main player; finishTime is -1 while no
 * shot is pending.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Games.Animation_Modle;
public class CameraAnimation
{
    private Camera _camera;
    private float fieldOfView;

    private bool isPlayingCameraAnim = false;
    private float m_Distance;
    private bool isPlayingLastShotCamera = false;

    public void PlayAnima(int animaId, string animResFilePath, Transform transform)
    {
        // Any of these guards leaves the camera untouched: this flag, a missing table row, an open
        // popup, or a BigSkillCamAnim preference of 1 or above.
        if (isPlayingLastShotCamera)
        {
            return;
        }

        Tab_CloseUpShot cameraDataAni = DataInstance<Tab_CloseUpShot>.Instance.GetDataById(animaId);
        if (cameraDataAni == null)
        {
            return;
        }
        if (UIManager.IsHavePopUI())
        {
            return;
        }
        if (PlayerPreferenceData.BigSkillCamAnim >= 1)
        {
            // 玩家主动关闭摄像机播放动画，设置不播放
            return;
        }

        m_Distance = cameraDataAni.Distance;

        _camera = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Camera>();
        // The current field of view is saved so OnFinish can restore it.
        fieldOfView = _camera.fieldOfView;
        _camera.fieldOfView = cameraDataAni.FOV;

        GameObject cameraAnimationParent;
        GameObject cameraAnimation1;
        GameObject cameraAnimation2;
        // The rig is reused only when the parent and both nested children are found by name;
        // otherwise a new set is created, and the parenting below nests it so later calls can find
        // it.
        GameObject cameraAnimationParentFind = GameObject.Find("cameraAnimationParent");
        Transform trans1 = null;
        Transform trans2 = null;

        if (cameraAnimationParentFind != null)
        {
            trans1 = cameraAnimationParentFind.transform.Find("cameraAnimation1");
            trans2 = cameraAnimationParentFind.transform.Find("cameraAnimation1/cameraAnimation2");
        }

        if (cameraAnimationParentFind != null && trans1 != null && trans2 != null)
        {
            cameraAnimationParent = cameraAnimationParentFind;
            cameraAnimation1 = trans1.gameObject;
            cameraAnimation2 = trans2.gameObject;
        }
        else
        {
            cameraAnimationParent = new GameObject();
            cameraAnimationParent.name = "cameraAnimationParent";

            cameraAnimation1 = new GameObject();
            cameraAnimation1.name = "cameraAnimation1";

            cameraAnimation2 = new GameObject();
            cameraAnimation2.name = "cameraAnimation2";
        }

        // The parent copies the given transform's position, local rotation and scale, so the table
        // offsets below are relative to it.
        cameraAnimationParent.transform.position = transform.position;
        cameraAnimationParent.transform.localRotation = transform.localRotation;
        cameraAnimationParent.transform.localScale = transform.localScale;

        cameraAnimation1.transform.parent = cameraAnimationParent.transform;
        cameraAnimation1.transform.localPosition = new Vector3(cameraDataAni.PosX, cameraDataAni.PosY, cameraDataAni.PosZ);
        cameraAnimation1.transform.localRotation = Quaternion.Euler(cameraDataAni.RotX, cameraDataAni.RotY, cameraDataAni.RotZ);
        cameraAnimation1.transform.localScale = Vector3.one;

        cameraAnimation2.transform.parent = cameraAnimation1.transform;
        cameraAnimation2.transform.localPosition = Vector3.zero;
        // The inner node is turned 180 degrees about Y relative to the offset node, and the camera
        // sits at its origin with no extra rotation.
        cameraAnimation2.transform.localRotation = Quaternion.Euler(0, 180, 0);
        cameraAnimation2.transform.localScale = Vector3.one;

        Transform cameraTransform = _camera.gameObject.transform;
        // Reparenting makes the camera follow the animated rig; OnFinish clears the parent again.
        cameraTransform.transform.parent = cameraAnimation2.transform;
        cameraTransform.localPosition = Vector3.zero;
        cameraTransform.localRotation = Quaternion.identity;
        cameraTransform.localScale = Vector3.one;

        // An Animation component is added first if absent, then the AnimationLogic on the same
        // object plays the row's clip from the given resource path.
        if (cameraAnimation1.GetComponent<Animation>() == null)
        {
            cameraAnimation1.gameObject.AddComponent<Animation>();
        }
        AnimationLogic cameraAnimationPlayer = ComponentFactory.Inst.CheckAndCreateComponent<AnimationLogic>(cameraAnimation1.gameObject);
        cameraAnimationPlayer.InitState(cameraAnimation1.gameObject, null, false);
        cameraAnimationPlayer.AnimResFilePath = animResFilePath;
        cameraAnimationPlayer.Play(cameraDataAni.AnimationID);

        isPlayingCameraAnim = true;
        // The table Time is in milliseconds: 1500 gives a finish 1.5 s from now, which is also the
        // CameraLogic unlock time.
        finishTime = Time.time + cameraDataAni.Time / 1000f;

        CameraLogic.Instance.m_bIsLock = true;
        CameraLogic.Instance.SetUnlockTime(finishTime);
    }

    public void Update()
    {
        if (finishTime < 0)
        {
            return;
        }

        // The finish time has not been reached yet, so polling continues.
        if (Time.time - finishTime < 0)
        {
            return;
        }

        finishTime = -1;
        OnFinish();
    }

    public void OnFinish()
    {
        // Clearing finishTime here means a direct call, not only one from Update, also stops
        // further polling.
        finishTime = -1;

        isPlayingCameraAnim = false;
        if (_camera != null)
        {
            _camera.fieldOfView = fieldOfView;
            // Only the camera is detached; the rig objects stay in the scene for the next shot to
            // reuse.
            _camera.gameObject.transform.parent = null;
        }

        CameraLogic.Instance.SetUnlockTime(0f);
        CameraLogic.Instance.m_bIsLock = false;

        Singleton<DialogCore>.Instance.IsShow = true;
        Obj_MainPlayer mPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        CameraLogic.Instance.SetTarget(mPlayer.ObjTransform);
        // The camera is re-aimed at the main player at the distance stored from the shot's table
        // row.
        CameraLogic.Instance.ResetCameraPosition(mPlayer.ObjTransform.position, true, m_Distance);
    }

    private float finishTime = -1;

    public bool IsPlaying()
    {
        return isPlayingCameraAnim;
    }
}
