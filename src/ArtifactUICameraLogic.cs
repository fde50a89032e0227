/*
 * Runs an off-screen showcase of artifact models. It builds a root, a far-off offset node, a
 * camera and one row node per artifact class, lines each class's models up along its row, and
 * slides the camera between them. Init(true) must run first to create the models and class
 * dictionaries. Init(classId, isActive) or QuickMoveTo then picks a row, restyles every model and
 * sets the camera's travel range. Drags arrive through SetCameraPosX and snapping through
 * AutoMoveCamera. The owner's Update and LateUpdate calls do nothing until SetObjActive sets
 * IsActive, and move start and end go to the delegates from SetDel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrevex;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class ArtifactUICameraLogic
{
    /// <summary>
    /// Callback type for move start and end. It receives the current Target, which is still null if
    /// a drag happens before any CameraMoveTo.
    /// </summary>
    public delegate void ArtifactDelegate(ArtifactMoveControl go);

    public Transform InitList = null;

    public Transform ArtifactCamera = null;

    public bool IsActive = false;

    /// <summary>
    /// X position the glide heads for, copied from the target model's local x in CameraMoveTo.
    /// </summary>
    private float MoveTargetX;

    private ArtifactMoveControl Target;

    /// <summary>
    /// IsCameraMoving drives the per-frame glide in UpdateCamera. IsStartMove makes the start
    /// delegate fire only once per move, until OnMoveEnd clears it.
    /// </summary>
    private bool IsCameraMoving = false;

    private bool IsStartMove = false;

    private ArtifactUICameraLogic.ArtifactDelegate OnDelMoveStart = null;

    private ArtifactUICameraLogic.ArtifactDelegate OnDelMoveEnd = null;

    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    public GameObject ArtifactObj = null;

    /*这里经常变化需要注意这里是对应不同类型的list*/
    public List<ArtifactMoveControl> ArtifactList = null;

    /// <summary>
    /// These speeds, limits and offsets are overwritten on every Init(bool) call. MinPosX and
    /// MaxPosX are replaced again whenever a row is chosen.
    /// </summary>
    public float SpeedRate = 100f;

    public float MoveSpeed = 5f;

    public float ActiveMoveSpeed = 100f;

    public float MinPosX = -8f;

    public float MaxPosX = 8f;

    public float OffsetY = 5f;

    public float OffsetX = 3f;

    public float MoveClassSpeed = 10f;

    /// <summary>
    /// The sign of the current glide, +1 or -1. CameraMoveTo sets it from which side of the target
    /// the camera is on.
    /// </summary>
    private float MoveDir = 1f;

    /*初始化数据，必须执行*/
    public void Init(bool initModel = false)
    {
        // The root and its children are reused when they already exist. Calling Init again
        // therefore only resets positions and speeds and, with initModel, fills in models that are
        // missing.
        if (!ArtifactObj)
        {
            ArtifactObj = new GameObject("ArtifactGameObj");
            ArtifactObj.layer = LayerMask.NameToLayer("UI");
        }

        Transform findHandTrans = ArtifactObj.transform.Find("Offset");
        if (!findHandTrans)
        {
            findHandTrans = NGUITools.AddChild(ArtifactObj).transform;
            findHandTrans.name = "Offset";
        }

        // The camera and all row nodes are positioned locally to this node, so the whole showcase
        // sits at this fixed far-off spot.
        findHandTrans.localPosition = new Vector3(-5000, -5001, 0);

        //摄像机初始化
        InitCamera(findHandTrans);


        InitList = findHandTrans.Find("Artifact");
        if (!InitList)
        {
            if(!InitList)
            {
                InitList = NGUITools.AddChild(findHandTrans.gameObject).transform;
                InitList.name = "Artifact";
            }
        }

        // These values replace the field initializers on every call; for example MoveSpeed goes
        // from 5 to 10 and MaxPosX from 8 to 100.
        SpeedRate = 100f;
        MoveSpeed = 10f;//神兵拖动
        ActiveMoveSpeed = 100f;
        MinPosX = 0f;
        MaxPosX = 100f;
        OffsetY = 7f;
        OffsetX = 3.5f;
        // Models are built only when asked. Without them the class dictionaries stay empty, and
        // row selection returns early.
        if (initModel)
        {
            InitArtifactModel();
        }
    }

    //摄像机的初始化
    private void InitCamera(Transform parent)
    {
        // A camera child left by an earlier call is kept. Otherwise one is instantiated from the
        // post-processing camera prefab and reparented with an identity local transform.
        ArtifactCamera = parent.Find("Camera");
        if (!ArtifactCamera)
        {
            GameObject cameraObj = ResourceManager.InstantiateResource("Prefab/PostProcessing/PostProcessCamera") as GameObject;
            ArtifactCamera = cameraObj.transform;
            ArtifactCamera.parent = parent;
            ArtifactCamera.localPosition = Vector3.zero;
            ArtifactCamera.localEulerAngles = Vector3.zero;
            ArtifactCamera.localScale = Vector3.one;
            ArtifactCamera.name = "Camera";
        }
        // A y of 1.47 is the camera height for class 1; Init(classId, isActive) and QuickMoveTo
        // lower it by OffsetY for each further class.
        ArtifactCamera.localPosition = new Vector3(0f, 1.47f, -5.74f);
        ArtifactCamera.localRotation = Quaternion.Euler(5f, 0, 0);

        PostProcessLayer layer = ArtifactCamera.gameObject.AddComponent<PostProcessLayer>();

        Camera raCamera = ArtifactCamera.GetComponent<Camera>();
        if (raCamera == null)
        {
            raCamera = ArtifactCamera.gameObject.AddComponent<Camera>();
        }

        // Clearing only depth lets this camera, at depth 2, draw over what lower-depth cameras
        // already rendered. Its mask starts from 0 and sets only the UI layer's bit, which is the
        // layer given to the showcase root.
        raCamera.clearFlags = CameraClearFlags.Depth;
        //相机不需要renDer所有
        raCamera.cullingMask = BitOperator.SetBitFlag(0, LayerMask.NameToLayer("UI"), true);
        raCamera.orthographic = false;
        raCamera.fieldOfView = 60;
        raCamera.farClipPlane = 50.0f;
        raCamera.nearClipPlane = 0.3f;
        raCamera.depth = 2;
        raCamera.renderingPath = RenderingPath.UsePlayerSettings;
        raCamera.useOcclusionCulling = true;
        raCamera.allowHDR = true;
        raCamera.allowMSAA = false;
    }

    public void Update()
    {
        if (IsActive)
        {
            // Classes are visited in m_DicControlKey order, so each control gets one Update per
            // frame, in the order its class was first seen.
            if (m_DicControl != null)
            {
                List<ArtifactMoveControl> datas = null;
                for (int id = 0; id < m_DicControlKey.Count; id++)
                {
                    datas = m_DicControl[m_DicControlKey[id]];
                    for (int i = 0; i < datas.Count; i++)
                    {
                        datas[i].Update();
                    }
                }
            }
        }
    }

    public void LateUpdate()
    {
        if (IsActive)
        {
            // The camera moves in LateUpdate, after the controls have run their Update for the
            // frame.
            UpdateCamera();
        }
    }

    //根据不同的id去重新取得不同类的神兵
    public void Init(int nClassId, bool isActive)
    {
        // TryGetValue sets ArtifactList to null when the class has no entry, which later makes
        // ActiveMoveTo return early.
        CurClassId = nClassId;
        ArtifactList = null;
        if (!m_DicControl.TryGetValue(nClassId, out ArtifactList))
        {
            return;
        }
        if (ArtifactList == null)
        {
            return;
        }
        //根据激活状态进行模型的状态设置
        ResetArtifactModel();
        // The camera snaps to the row's first control, which requires the row to hold at least one
        // control.
        CameraMoveTo(ArtifactList[0], true, isActive);
        Vector3 vPos = ArtifactCamera.localPosition;
        // The camera drops OffsetY per class to line up with the row node at y = -OffsetY * (class
        // - 1), plus its own base height. Class 3 with OffsetY 7 gives -14 + 1.47 = -12.53.
        vPos.y = -((nClassId - 1) * OffsetY) + (float)(1.47);
        ArtifactCamera.localPosition = vPos;
        MinPosX = -1;
        // Travel is limited to one unit past each end of the row. With five models spaced 3.5
        // apart the last sits at x 14, so x ranges from -1 to 15.
        MaxPosX = ArtifactList[ArtifactList.Count - 1].ArtifactObj.transform.localPosition.x + 1;
    }

    public void QuickMoveTo(int nId)
    {
        // Does the same row setup as Init(classId, isActive), but takes the row from the id's
        // class and snaps to that id's model. If the id is not in the row, only the row changes.
        Tab_ArtifactBase artifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifactData == null)
        {
            return;
        }

        ArtifactList = null;
        if (!m_DicControl.TryGetValue(artifactData.Class, out ArtifactList))
        {
            return;
        }
        if (ArtifactList == null)
        {
            return;
        }

        ResetArtifactModel();

        Vector3 vPos = ArtifactCamera.localPosition;
        vPos.y = -((artifactData.Class - 1) * OffsetY) + (float)(1.47);
        ArtifactCamera.localPosition = vPos;
        MinPosX = -1;
        MaxPosX = ArtifactList[ArtifactList.Count - 1].ArtifactObj.transform.localPosition.x + 1;

        ArtifactMoveControl artifactMoveControl = null;

        for (int i = 0; i < ArtifactList.Count; i++)
        {
            if (ArtifactList[i].m_DataId == nId)
            {
                artifactMoveControl = ArtifactList[i];
                break;
            }
        }

        if (artifactMoveControl != null)
        {
            // The snap passes isActive as false, so OnMoveStart sets the chosen model's state to
            // false.
            CameraMoveTo(artifactMoveControl, true);
        }
    }

    private void ResetArtifactModel()
    {
        ArtifactMoveControl control = null;
        List<ArtifactMoveControl> dics = null;
        for (int id = 0; id < m_DicControlKey.Count; id++)
        {
            dics = m_DicControl[m_DicControlKey[id]];
            for (int i = 0; i < dics.Count; i++)
            {
                control = dics[i];

                int nCurId = control.m_DataId;
                // Every class is processed, not only the selected row. A model counts as active
                // only when it is activated and is not the artifact set as ShowArtifactId, and
                // such models are never greyed.
                bool isActive = ArtifactData.IsArtifactActivated(nCurId) && (ArtifactData.ShowArtifactId != nCurId);
                control.IsArtifactActivated = GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(control.CurId);
                control.SetActiveMove(false);
                control.SetPosition(false);
                if (isActive)
                {
                    control.SetGray(false);
                }
                else
                {
                    // Other models are greyed by progress. With no god-weapon row the grey is full
                    // (1); a positive level at the row's Order removes the grey. Otherwise the
                    // level row keyed by CurId * 10000 supplies the Exp needed.
                    Tab_GodWeaponBase godData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(control.CurId);

                    if (godData == null)
                    {
                        control.SetGray(true, 1);
                    }
                    else
                    {
                        if (GameManager.gameManager.PlayerDataPool.m_GodEngineryLvl[godData.Order] > 0)
                        {
                            control.SetGray(false);
                        }
                        else
                        {
                            Tab_GodWeaponLevel godLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(control.CurId * 10000);
                            if (godLevelData != null)
                            {
                                // The rate is the share of Exp still missing: Exp 200 with 50
                                // gained gives (200 - 50) / 200 = 0.75. Without a level row
                                // SetGray is not called, and the model keeps its earlier grey
                                // state.
                                float fRate = (float)(godLevelData.Exp - GameManager.gameManager.PlayerDataPool.GodEngineryExp[godData.Order]) / (float)godLevelData.Exp;
                                control.SetGray(true, fRate);
                            }
                        }
                    }
                }
            }
        }
    }

    public void ActiveMoveTo(int nId)
    {
        // A row must have been chosen first, although the control is then looked up by id across
        // the whole dictionary.
        if (ArtifactList == null)
        {
            return;
        }
        ArtifactMoveControl control = GetArtifactMoveControl(nId);
        if (control == null)
        {
            return;
        }
        GameObject art = control.ArtifactObj;
        if (!art)
        {
            return;
        }
        // Snapping with isActive true stops OnMoveStart from setting the new target's model state
        // to false.
        CameraMoveTo(control, true, true);
        control.SetPosition(false);
    }

    private void InitArtifactModel()
    {
        //剔除阶段表需要屏蔽的部分
        Tab_ArtifactBase data = GetLadderBeginData();

        // Walks every artifact row in table order. The first time a class appears it creates the
        // class list and records its key, even if that row is skipped later.
        List<Tab_ArtifactBase> listArtifact = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < listArtifact.Count; i++)
        {
            Tab_ArtifactBase ex = listArtifact[i];
            List<ArtifactMoveControl> itemList = null;
            if (!m_DicControl.TryGetValue(ex.Class, out itemList))
            {
                itemList = new List<ArtifactMoveControl>();
                m_DicControl.Add(ex.Class, itemList);
                m_DicControlKey.Add(ex.Class);
            }

            //这个是为了屏蔽天阶神兵的操作，这里需要删除checek是否已经加入。
            if (data != null && data.Class == ex.Class && ex.Index > data.Index)
            {
                // Rows of the ladder artifact's class whose Index is beyond the ladder row's Index
                // are left out, and any control already built for them is dropped from the list.
                for (int j = 0; j < itemList.Count; j++)
                {
                    if (itemList[j].m_DataId == ex.Id)
                    {
                        itemList.RemoveAt(j);
                    }
                }
                continue;
            }

            // For an existing control, nIndex ends as its position in the list, which sets its x
            // slot. A new control takes the slot at the end of the list instead.
            int nIndex = 0;
            ArtifactMoveControl findMoveControl = null;
            for (int j = 0; j < itemList.Count; j++)
            {
                if (itemList[j].m_DataId == ex.Id)
                {
                    findMoveControl = itemList[j];
                    break;
                }
                nIndex++;
            }

            //通过机种数据
            Tab_FakeObject fake = DataInstance<Tab_FakeObject>.Instance.GetDataById(ex.FakeobjID);
            // Rows whose fake object or character model row is missing get no control, so they
            // take no slot in the row.
            if (fake == null)
            {
                continue;
            }
            Tab_CharModel cha = DataInstance<Tab_CharModel>.Instance.GetDataById(fake.CharModelId);
            if (cha == null)
            {
                continue;
            }

            //找到分类父节点
            Transform findTrans = InitList.Find(ex.Class.ToString());
            // Each class gets one row node named by its class number, at y = -OffsetY * (class -
            // 1); class 2 with OffsetY 7 sits at -7.
            if (findTrans == null)
            {
                findTrans = new GameObject(ex.Class.ToString()).transform;
                int nCount = InitList.childCount;
                findTrans.parent = InitList;
                findTrans.localPosition = new Vector3(0, -OffsetY * (ex.Class - 1), 0);
                findTrans.localRotation = Quaternion.identity;
                findTrans.localScale = Vector3.one;
                findTrans.gameObject.layer = InitList.gameObject.layer;
            }

            if (findMoveControl == null)
            {
                nIndex = itemList.Count;
                findMoveControl = new ArtifactMoveControl();
                findMoveControl.m_DataId = ex.Id;
                itemList.Add(findMoveControl);
            }

            //设计子节点
            Transform subTransform = findTrans.Find(ex.Id.ToString());
            if (!subTransform)
            {
                subTransform = new GameObject(ex.Id.ToString()).transform;
                subTransform.parent = findTrans;
                // Models are spaced OffsetX apart along the row, so the third control in a class
                // with OffsetX 3.5 sits at x 7. A node that already exists keeps its position.
                subTransform.localPosition = new Vector3(OffsetX * nIndex, 0, 0);
                subTransform.localRotation = Quaternion.identity;
                subTransform.localScale = Vector3.one;
                subTransform.gameObject.layer = findTrans.gameObject.layer;
            }

            // A model is loaded only for a control without a model object, so repeated calls do
            // not reload models that are already present.
            if (!findMoveControl.ModelObj)
            {
                findMoveControl.ArtifactObj = subTransform.gameObject;
                findMoveControl.Init(ex.Id);
                ObjManager.ReloadArtifactModel(subTransform.gameObject, cha.ResPath, ex, findMoveControl);
            }
        }
    }

    /// <summary>
    /// Picks one artifact from the first ladder row by the month of the server date: odd months use
    /// DIdShenQi and even months SIdShenQi, so March gives the DIdShenQi artifact. A null result
    /// turns off the exclusion in InitArtifactModel.
    /// </summary>
    private Tab_ArtifactBase GetLadderBeginData()
    {
        int nResId = 0;
        int nMonth = ServerTimeHelper.GetCurDateTime().Month;

        Tab_Ladder tabLadder = DataInstance<Tab_Ladder>.Instance.ListData.First();
        if (tabLadder == null)
        {
            return null;
        }

        if (nMonth % 2 == 1)//单数用大花坛
        {
            nResId = tabLadder.DIdShenQi;
        }
        else//双数用小花坛
        {
            nResId = tabLadder.SIdShenQi;
        }
        return DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nResId);
    }

    /// <summary>
    /// Drag deltas are divided by SpeedRate and inverted, so a drag of 50 with SpeedRate 100 moves
    /// the camera by -0.5; the result is then clamped to MinPosX..MaxPosX. The start delegate fires
    /// on the first drag step after a move has ended.
    /// </summary>
    public void SetCameraPosX(float x)
    {
        Vector3 vPos = ArtifactCamera.localPosition;
        vPos.x += -x / SpeedRate;
        if (vPos.x > MaxPosX)
        {
            vPos.x = MaxPosX;
        }
        else if (vPos.x < MinPosX)
        {
            vPos.x = MinPosX;
        }
        ArtifactCamera.localPosition = vPos;
        if (!IsStartMove)
        {
            if (OnDelMoveStart != null)
            {
                OnDelMoveStart(Target);
            }
            IsStartMove = true;
        }
    }

    public void SetDel(ArtifactUICameraLogic.ArtifactDelegate start, ArtifactUICameraLogic.ArtifactDelegate end)
    {
        OnDelMoveStart = start;
        OnDelMoveEnd = end;
    }

    /// <summary>
    /// Glides rather than snaps to the model horizontally closest to the camera. Nothing happens if
    /// no model in the row has an object.
    /// </summary>
    public void AutoMoveCamera()//自动归位。
    {
        CameraMoveTo(FindNearestTargetId());
    }

    //每帧更新摄像机移动到达目标的距离
    private void UpdateCamera()
    {
        // Each frame moves the camera by MoveSpeed * MoveDir * deltaTime. The glide ends when the
        // stepped position is within 0.01 of the target or would pass it. Moving right from 6.9
        // toward 7 with speed 10 and deltaTime 0.016 gives 7.06, which is past the target, so x is
        // set to 7 and OnMoveEnd runs.
        if (ArtifactCamera == null)
        {
            return;
        }

        if (IsCameraMoving)
        {
            float fOffset = MoveSpeed * MoveDir * Time.deltaTime;
            Vector3 vPos = ArtifactCamera.localPosition;
            float direction = (vPos.x + fOffset - MoveTargetX) > 0 ? 1 : -1;
            float fDistance = Mathf.Abs(vPos.x + fOffset - MoveTargetX);
            if (fDistance <= 0.01f || (direction * MoveDir > 0))
            {
                IsCameraMoving = false;
                vPos.x = MoveTargetX;
                OnMoveEnd();
            }
            else
            {
                vPos.x = vPos.x + fOffset;
            }
            ArtifactCamera.localPosition = vPos;
        }
    }

    //找到附近的位置
    private ArtifactMoveControl FindNearestTargetId()
    {
        // A row must be selected before this runs. It scans the current row for the smallest
        // absolute x distance and skips controls without an object. The first of several equally
        // close models wins, and the result is null when no control qualifies.
        if (ArtifactCamera == null)
        {
            return null;
        }

        ArtifactMoveControl movecontrol = null;
        float fDistance = -1;

        for (int i = 0; i < ArtifactList.Count; i++)
        {
            ArtifactMoveControl control = ArtifactList[i];
            if (control.ArtifactObj)
            {
                Transform trans = control.ArtifactObj.transform;
                float calcData = Mathf.Abs(ArtifactCamera.localPosition.x - trans.localPosition.x);
                if (fDistance < 0 || fDistance > calcData)
                {
                    movecontrol = control;
                    fDistance = calcData;
                }
            }

        }
        return movecontrol;
    }

    /// <summary>
    /// Glides to the model for the id. An unknown id gives null, which CameraMoveTo ignores.
    /// </summary>
    public void CameraMoveTo(int nId)
    {
        ArtifactMoveControl movecontrol = GetArtifactMoveControl(nId);
        CameraMoveTo(movecontrol, false);
    }

    //运镜到某个神兵台
    public void CameraMoveTo(ArtifactMoveControl target, bool isQuick = false, bool isActive = false)
    {
        if (ArtifactCamera == null)
        {
            return;
        }
        if (target == null)
        {
            return;
        }
        if (!target.ArtifactObj)
        {
            return;
        }

        Transform tagTransform = target.ArtifactObj.transform;
        if (tagTransform == null)
        {
            return;
        }

        // A quick move cancels any glide, sets x at once, and runs OnMoveStart and OnMoveEnd in
        // the same call, so only the end delegate fires. A glide records the target and direction,
        // fires the start delegate once, and leaves the end to UpdateCamera.
        if (isQuick)
        {
            IsCameraMoving = false;
            Vector3 vPos = ArtifactCamera.localPosition;
            vPos.x = tagTransform.localPosition.x;
            ArtifactCamera.localPosition = vPos;
            OnMoveStart(target, isActive);
            MoveTargetX = tagTransform.localPosition.x;
            OnMoveEnd();
        }
        else
        {
            IsCameraMoving = true;
            MoveTargetX = tagTransform.localPosition.x;

            // MoveDir is -1 when the camera is to the right of the target, and +1 otherwise,
            // including when it already sits on the target.
            MoveDir = ArtifactCamera.localPosition.x > MoveTargetX ? -1 : 1;
            OnMoveStart(target, isActive);
            if (!IsStartMove)
            {
                if (OnDelMoveStart != null)
                {
                    // Target here is already the new target set by OnMoveStart.
                    OnDelMoveStart(Target);
                }
                IsStartMove = true;
            }


        }
    }

    private void OnMoveStart(ArtifactMoveControl target, bool isActive)
    {
        // Only one model at a time is the target. The previous target gets SetModelState(true)
        // back, and the new one gets false unless the move is an activation.
        if (Target != null)
        {
            Target.SetModelState(true);
        }
        Target = target;
        if (Target != null)
        {
            if (!isActive)
            {
                Target.SetModelState(false);
            }
        }
    }

    private void OnMoveEnd()
    {
        // Clearing this lets the next drag or glide fire the start delegate again.
        IsStartMove = false;

        if (OnDelMoveEnd != null)
        {
            OnDelMoveEnd(Target);
        }
    }

    //执行激活
    public bool StartActive()
    {
        // Returns true only when a target exists and has finished initializing, after telling that
        // target to start its activation.
        if (Target != null)
        {
            if (Target != null && Target.IsInited)
            {
                Target.StartActive();
                return true;
            }
        }
        return false;
    }

    //显示神力进度
    public void SetGray(bool bGray)
    {
        // Applies the same grey rules as the reset loop to the current target alone. When bGray is
        // false the target is ungreyed without any lookup.
        if (Target != null)
        {
            if (bGray)
            {
                Tab_GodWeaponBase godData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(Target.CurId);
                if (godData == null)
                {
                    Target.SetGray(true, 1);
                    return;
                }
                if (GameManager.gameManager.PlayerDataPool.m_GodEngineryLvl[godData.Order] > 0)
                {
                    Target.SetGray(false);
                    return;
                }
                Tab_GodWeaponLevel godLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(Target.CurId * 10000);
                if (godLevelData == null)
                {
                    return;
                }
                // Unlike the reset loop, this reads m_GodEngineryExp.
                float fRate = (float)(godLevelData.Exp - GameManager.gameManager.PlayerDataPool.m_GodEngineryExp[godData.Order]) / (float)godLevelData.Exp;
                Target.SetGray(true, fRate);
            }
            else
            {
                Target.SetGray(false);
            }
        }
    }

    public void SetModelDisappear(int nExId, bool bDisappear)
    {
        if (DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nExId) == null)
        {
            return;
        }
        List<ArtifactMoveControl> itemList = null;
        for (int j = 0; j < m_DicControlKey.Count; j++)
        {
            itemList = m_DicControl[m_DicControlKey[j]];
            for (int i = 0; i < itemList.Count; i++)
            {
                // Every other control has its activation refreshed and gets
                // SetActiveMove(bDisappear). The control whose CurId matches gets
                // SetEffectDisappear instead. An id missing from the table changes nothing.
                if (itemList[i].CurId != nExId)
                {
                    itemList[i].IsArtifactActivated = GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(itemList[i].CurId);
                    itemList[i].SetActiveMove(bDisappear);
                }
                else if (itemList[i].CurId == nExId)
                {
                    itemList[i].SetEffectDisappear(bDisappear);
                }
            }
        }
    }

    public void SetModelActive(int nId)
    {
        if (DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId) == null)
        {
            return;
        }

        ArtifactMoveControl control = GetArtifactMoveControl(nId);
        if (control == null)
        {
            return;
        }
        GameObject art = control.ArtifactObj;
        if (!art)
        {
            return;
        }
        // Runs only when the id is in the table and its control has a model object.
        control.SetUnLockMove();
        return;
    }

    /*开启动画*/
    public void SetObjActive()
    {
        // Turns on the per-frame Update and LateUpdate work and the showcase root, then restarts
        // the animation of every control in every class.
        IsActive = true;
        ArtifactObj.SetActive(true);
        List<ArtifactMoveControl> itemList = null;
        for (int j = 0; j < m_DicControlKey.Count; j++)
        {
            itemList = m_DicControl[m_DicControlKey[j]];
            for (int i = 0; i < itemList.Count; i++)
            {
                //控制模型动画
                itemList[i].ChangeAnima();
            }
        }
    }
    /*获取神兵运动组件*/
    public ArtifactMoveControl GetArtifactMoveControl(int nId)
    {
        // The id's class chooses the list, and the search inside it matches on m_DataId. Returns
        // null when the id is not in the table, its class has no list, or the row was left out
        // when the models were built.
        Tab_ArtifactBase artifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifactData == null)
        {
            return null;
        }

        List<ArtifactMoveControl> itemList = null;
        if (!m_DicControl.TryGetValue(artifactData.Class, out itemList))
        {
            return null;
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            if (nId == itemList[i].m_DataId)
            {
                return itemList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Holds the classes in the order InitArtifactModel first met them. InitArtifactModel fills
    /// this list and m_DicControl together, and loops walk the list to reach the dictionary.
    /// </summary>
    private List<int> m_DicControlKey = new List<int>();

    private Dictionary<int, List<ArtifactMoveControl>> m_DicControl = new Dictionary<int, List<ArtifactMoveControl>>();

    private int CurClassId = -1;
}
