/*
 * Drives two scene behaviours: a scripted pillar "rising" sequence, and a marker effect that
 * follows the nearest registered group point. PillarLogicHelper takes its objects through Init and
 * picks an initial state from mission data in Start. The Event_Pillar_Rising event, registered in
 * OnEnable and removed in OnDisable, also switches it to the rising state. Rising hides UI, mounts
 * the main camera on a rig placed at the pillar, spawns effects, waits 2.75 seconds, restores the
 * camera and sends CG_PlayJump_Ask. WuHunCheckDistance is polled through Update; it is fed by
 * AddPoint and switched off through UpdateTowerNum.
 */
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Google.Protobuf;
using Garrevex;
using UnityEngine;

public class PillarLogicHelper {
    public GameObject m_TargetObj;
    private GameObject m_SelfObj;

    private float m_Time1;
    private float m_Time2 = 0.7f;
    private float m_Time3 = 0.7f;

    private Camera _camera;
    /// <summary>
    /// Camera field of view captured before Rising forces it to 30, so the original value can be
    /// restored after the wait.
    /// </summary>
    private float fieldOfView;

    public GameObject m_Effect01;
    public GameObject m_Effect02;
    public GameObject m_Effect03;

    public GameObject m_EffectAni;
    private Animator m_Ani;
    /// <summary>
    /// Filled from the first three children of m_TargetObj in Start; the slots stay null when there
    /// are fewer than three children, and Rising then spawns none of the three child effects.
    /// </summary>
    private Transform[] targetObjs = new Transform[3];
    private string m_AniName = "2_CJ_WSTY_tiaotai_ani";

    /// <summary>
    /// Must run before Start, which dereferences m_SelfObj and m_TargetObj.
    /// </summary>
    public void Init(
        GameObject effect1,
        GameObject effect2,
        GameObject effect3,
        GameObject aniObj,
        GameObject selfObj,
        GameObject targetObj) {
        m_Effect01 = effect1;
        m_Effect02 = effect2;
        m_Effect03 = effect3;
        m_EffectAni = aniObj;
        m_SelfObj = selfObj;
        m_TargetObj = targetObj;
    }

    public void OnEnable() {
        CEventManager.Instance.RegisterEvent(EEventType.Event_Pillar_Rising, StartRising);
    }

    public void Start() {
        // The animator stays disabled until Rising enables it, so the pillar animation does not
        // play in the hidden or finished states.
        m_Ani = m_SelfObj.GetComponent<Animator>();
        if (m_Ani != null) {
            m_Ani.enabled = false;
        }

        //主要根据不同配置搜索子节点，赋值子节点
        Transform tfmTarget = m_TargetObj.transform;
        if (tfmTarget.childCount >= 3) {
            targetObjs[0] = tfmTarget.GetChild(0);
            targetObjs[1] = tfmTarget.GetChild(1);
            targetObjs[2] = tfmTarget.GetChild(2);
        }

        // The stored mission value picks the starting state; any value other than 0, 1 or 2 leaves
        // the objects untouched.
        SetState(
            GameManager.Instance.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_Pillar_State));
    }

    public void OnDisable() {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_Pillar_Rising, StartRising);
    }

    private void SetState(int state) {
        switch (state) {
            // 未解锁，隐藏，且位置不对
            case 0:
                HideState();
                break;
            // 已解锁，显示出现，且位置对
            case 1:
                EndState();
                break;
            // 正在解锁
            case 2:
                RisingState();
                break;
        }
    }

    private void HideState() {
        HideOrShow(false);
    }

    private void StartRising() {
        SetState(2);
    }

    private void RisingState() {
        HideOrShow(true);
        // The class has no base type and cannot run coroutines itself, so it borrows
        // StartCoroutineManager's host to run Rising.
        StartCoroutineManager.inst.StartCoroutine(Rising());
    }

    private IEnumerator<WaitForSeconds> Rising() {
        // Tip, pop-up and main UI are closed and dialog display is turned off; only the NPC bubble
        // root is reopened after the wait.
        UIManager.CloseAllTipUI();
        UIManager.Instance().CloseAllPopUI();
        UIManager.CloseMainUI();
        Singleton<DialogCore>.Instance.IsShow = false;

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);

        if (m_Ani != null) {
            m_Ani.enabled = true;
        }

        // Integer division groups MenPai by its tens: MenPai 23 gives 2 and plays 30023. Group 3
        // further picks by Sex == 1. Any other group plays no sound.
        if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 1) {
            GameManager.gameManager.SoundManager.PlaySoundEffect(30022, 1f);
        }
        else if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 2) {
            GameManager.gameManager.SoundManager.PlaySoundEffect(30023, 1f);
        }
        else if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 3) {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1) {
                GameManager.gameManager.SoundManager.PlaySoundEffect(30031, 1f);
            }
            else {
                GameManager.gameManager.SoundManager.PlaySoundEffect(30131, 1f);
            }
        }

        //关闭寻路
        GameManager.gameManager.AutoSearch.Stop();

        _camera = Camera.main;
        fieldOfView = _camera.fieldOfView;

        CameraLogic.Instance.IsJumping = true;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_BigSkillShowTime, false);
        _camera.fieldOfView = 30;

        GameObject cameraAnimationParentObj;
        GameObject cameraAnimation1Obj;
        GameObject cameraAnimation2Obj;
        // An existing rig from an earlier run is reused only when all three objects are found.
        // Otherwise three fresh objects are built. Their names and the parenting below let the
        // next Find calls locate them.
        GameObject cameraAnimationParent = GameObject.Find("cameraAnimationParent");
        Transform cameraAnimation1 = null;
        Transform cameraAnimation2 = null;
        if (cameraAnimationParent != null) {
            cameraAnimation1 = cameraAnimationParent.transform.Find("cameraAnimation1");
            cameraAnimation2 = cameraAnimationParent.transform.Find("cameraAnimation1/cameraAnimation2");
        }

        if (cameraAnimationParent != null && cameraAnimation1 != null && cameraAnimation2 != null) {
            cameraAnimationParentObj = cameraAnimationParent;
            cameraAnimation1Obj = cameraAnimation1.gameObject;
            cameraAnimation2Obj = cameraAnimation2.gameObject;
        }
        else {
            cameraAnimationParentObj = new GameObject();
            cameraAnimationParentObj.name = "cameraAnimationParent";

            cameraAnimation1Obj = new GameObject();
            cameraAnimation1Obj.name = "cameraAnimation1";

            cameraAnimation2Obj = new GameObject();
            cameraAnimation2Obj.name = "cameraAnimation2";
        }

        // The rig root copies the pillar's transform, so the fixed local offset and rotation of
        // cameraAnimation1 are measured relative to the pillar.
        cameraAnimationParentObj.transform.position = m_SelfObj.transform.position;
        cameraAnimationParentObj.transform.localRotation = m_SelfObj.transform.localRotation;
        cameraAnimationParentObj.transform.localScale = m_SelfObj.transform.localScale;

        cameraAnimation1Obj.transform.parent = cameraAnimationParentObj.transform;
        cameraAnimation1Obj.transform.localPosition = new Vector3(78.0f, 165.0f, 110.0f);
        cameraAnimation1Obj.transform.localRotation = Quaternion.Euler(-40f, -153f, -5f);
        cameraAnimation1Obj.transform.localScale = Vector3.zero;

        cameraAnimation2Obj.transform.parent = cameraAnimation1Obj.transform;
        cameraAnimation2Obj.transform.localPosition = Vector3.zero;
        cameraAnimation2Obj.transform.localRotation = Quaternion.Euler(0, 180, 0);
        cameraAnimation2Obj.transform.localScale = Vector3.zero;

        // The camera sits at the origin of cameraAnimation2, so it follows wherever the rig is
        // animated. The lock flag set below is cleared again after the wait.
        Transform trans = _camera.gameObject.transform;
        trans.transform.parent = cameraAnimation2Obj.transform;
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;

        CameraLogic.Instance.m_bIsLock = true;

        // Each effect is spawned only when both its prefab and its target child slot exist.
        if (m_Effect01 != null && targetObjs[0] != null) {
            Object.Instantiate(m_Effect01, targetObjs[0]);
        }

        if (m_Effect02 != null && targetObjs[1] != null) {
            Object.Instantiate(m_Effect02, targetObjs[1]);
        }

        if (m_Effect03 != null && targetObjs[2] != null) {
            Object.Instantiate(m_Effect03, targetObjs[2]);
        }

        if (m_EffectAni != null && m_TargetObj) {
            Object.Instantiate(m_EffectAni, m_TargetObj.transform);
        }

        // The sequence holds for 2.75 seconds before restoring the bubbles, the field of view and
        // the camera lock.
        yield return new WaitForSeconds(2.75f);

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);

        _camera.fieldOfView = fieldOfView;
        // Detaching leaves the camera at the world pose the rig gave it.
        _camera.gameObject.transform.parent = null;
        CameraLogic.Instance.m_bIsLock = false;

        //升空成功，发送协议
        CG_PlayJump_Ask msgCsPillar = new CG_PlayJump_Ask();
        //向服务器发送协议
        NetworkSystem.Instance.SendMessage(msgCsPillar);

        GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
    }

    /// <summary>
    /// The finished state shows the target and moves m_SelfObj to the world origin.
    /// </summary>
    private void EndState() {
        HideOrShow(true);
        m_SelfObj.transform.position = Vector3.zero;
    }

    /// <summary>
    /// The activeSelf guard skips SetActive when the state already matches.
    /// </summary>
    private void HideOrShow(bool bShow) {
        if (m_TargetObj.activeSelf != bShow)
            m_TargetObj.SetActive(bShow);
    }
}

public class WuHunCheckDistance {
    public float defaultDis = 5;
    private string effectName = "WSScene/WS_whfb_fanwei_01";
    private GameObject effectRoot;
    private Transform effectRootTran;

    /// <summary>
    /// Registered through AddPoint and cleared by Init. Destroyed entries are pruned lazily during
    /// Update.
    /// </summary>
    private List<Obj_GroupPoint> points = new List<Obj_GroupPoint>();
    private GameObject target;

    /// <summary>
    /// isEnough is set by UpdateTowerNum and suppresses the effect. onShow tracks the intended
    /// visibility so frames with no change do not toggle the root.
    /// </summary>
    private bool isEnough = false;
    private bool onShow = false;

    public void Init() {
        points.Clear();
    }

    public void Update() {
        // Does nothing unless RunningScene equals 352.
        if (352 != GameManager.gameManager.RunningScene) return;

        // The effect root is built once, inactive, with the effect attached. It is then reused and
        // moved between points.
        if (effectRoot == null) {
            effectRoot = new GameObject("WuHunEffectRoot");
            effectRootTran = effectRoot.transform;
            effectRoot.SetActive(false);
            EffectManager.Instance.CreateEffect(effectName, effectRoot, 0, effectName, -1, null, false);
        }

        // Once enough towers exist, the effect is hidden and stays hidden until UpdateTowerNum
        // clears isEnough.
        if (isEnough) {
            if (onShow) {
                if (effectRoot.activeSelf)
                    effectRoot.SetActive(false);

                onShow = false;
            }


            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null) {
            if (effectRoot.activeSelf)
                effectRoot.SetActive(false);

            onShow = false;

            return;
        }

        // Starting at defaultDis means only points strictly closer qualify. With defaultDis 5 and
        // distances 6 and 3.2, the point at 3.2 wins.
        float minDis = defaultDis;
        GameObject minTarget = null;
        for (int i = 0; i < points.Count; i++) {
            Obj_GroupPoint point = points[i];
            if (point != null && point.gameObject != null) {
                GameObject pointGo = point.gameObject;
                float dis = Vector3.Distance(pointGo.transform.position, mainPlayer.ObjTransform.position);
                if (dis < minDis) {
                    minDis = dis;
                    minTarget = pointGo;
                }
            }
            else {
                // A dead entry is removed and the scan stops for this frame. Points after it are
                // skipped, so a nearer one may be missed until the next frame.
                points.RemoveAt(i);
                break;
            }
        }

        //显示
        if (minDis < defaultDis) {
            // The root is reparented and its local transform reset only when the nearest point
            // changes.
            if (target != minTarget) {
                effectRootTran.SetParent(minTarget.transform);
                effectRootTran.localPosition = Vector3.zero;
                effectRootTran.localRotation = Quaternion.identity;
                effectRootTran.localScale = Vector3.one;

                target = minTarget;
            }

            if (!onShow) {
                if (!effectRoot.activeSelf)
                    effectRoot.SetActive(true);

                onShow = true;
            }
        }
        //隐藏
        else {
            if (onShow) {
                if (effectRoot.activeSelf)
                    effectRoot.SetActive(false);

                onShow = false;
            }
        }
    }

    public void AddPoint(Obj_GroupPoint point) {
        points.Add(point);
    }

    public void UpdateTowerNum() {
        int towerNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId
            .EMD_JuHunCopySceneTownTotalNum);

        // The effect is disabled once the stored total reaches 10; a lower total re-enables
        // tracking.
        isEnough = towerNum >= 10;
    }
}
