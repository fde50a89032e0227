/*
 * Drives the role-select and role-create screen, from building its scenes and slot buttons to
 * entering the game with the chosen role. Awake must run InitAttr first, because the attribute
 * list supplies the prefabs, buttons and the RotateSelectRoleCamera that later steps use.
 * Selecting a slot flows through OnSelectRoleBtnClick and SelectRole into SetRoleBackground.
 * SetRoleBackground picks model and weapon ids, asks ObjManager to build or reuse a cached model,
 * then poses the model and places the camera in a callback. The static ButtonLocked flag, set by
 * LockButton and cleared after LockedDuration seconds in UpdateLock, makes every button handler
 * that checks it ignore clicks while a request is in flight.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;

public class SelectRoleUILogic : ComponentBase
{
    private enum ROLE_SCENE
    {
        NONE,
        SELECT_ROLE,
        CREATE_ROLE
    }

    private ROLE_SCENE mCurSceneType = ROLE_SCENE.NONE; 

    public float Speed = 25.0f;               //绕人体旋转结点的旋转速度
    private CreateRoleUILogic CreateRoleUI;
    public bool IsRotateCamera = true;  //是否可旋转镜头（当在角色创建状态为true，否则为false）

    private GameObject SelectRoleUI;                 //角色选择界面
    private GameObject SelectScenePrefab;
    private GameObject ChuangJuePrefab;
    /// <summary>
    /// Four slot buttons filled by InitAttr; a button's position in this list is the slot index
    /// used for SelectIndex, SelectRoleNum and CharList.
    /// </summary>
    private List<SelectRoleBtn> RoleList;

    private GameObject DianFengLevelPrefab;

    [HideInInspector]
    public RotateSelectRoleCamera RotateLogic;            //角色旋转组建
    public bool IsBloodAwaken = false;
    private Vector3 StarSoulPos;
    private Vector3 ShouHuPos;
    public GameObject ShowModelRoot;
    /// <summary>
    /// Index of the currently highlighted slot, or -1 when none is selected; the create-role paths
    /// reset it to -1 after storing it in SelectRoleNum.
    /// </summary>
    private int SelectIndex = -1;
    /// <summary>
    /// Sorted by CharGuid in InitByCharList, so CharList[i] belongs to RoleList[i].
    /// </summary>
    private List<CharListUnit> CharList;
    private int RoleCount = 0;
    /// <summary>
    /// Row of the create-player table last shown by SetRoleBackground; ResetGuaDian and UpdateAnima
    /// read it.
    /// </summary>
    private Tab_CreatePlayer vCreatePlayer = null;
    private GameObject vModel = null;
    public GameObject Model { get { return vModel; } }
    private GameObject _fakeLoading;
    private UITexture _fakeBg;
    private CombatShow m_Combat;
    public bool bPlayingAnim = false;
    /// <summary>
    /// Animation component of the model now on display; cleared at the start of SetRoleBackground
    /// and set again in its callback or by SetSelectRole.
    /// </summary>
    private ObjAnimModel ObjAnima = null;
    /// <summary>
    /// Cached "Model" child that RotateModelMove spins; reset to null whenever a new model is
    /// requested so the next drag looks it up again.
    /// </summary>
    private Transform RotateTrans = null;
    /// <summary>
    /// True when the shown model belongs to an existing character, false for a creation preview.
    /// </summary>
    private bool IsLogin = false;

    /// <summary>
    /// Model caches keyed by model id, one for existing roles, one for creation previews and one
    /// for blood-awaken models; SetRoleBackground hands one of them to ObjManager and OnDestroy
    /// destroys every entry.
    /// </summary>
    private Dictionary<int, GameObject> selectModel = new Dictionary<int, GameObject>();
    private Dictionary<int, GameObject> createModel = new Dictionary<int, GameObject>();
    private Dictionary<int, GameObject> bloodModel = new Dictionary<int, GameObject>();

    /// <summary>
    /// Static, so the lock is shared by all instances and by the static LockButton; UpdateLock
    /// clears it once LockedDuration seconds have passed since LockedTime.
    /// </summary>
    public static bool ButtonLocked = false;
    private float LockedTime = 0.0f;
    private float LockedDuration = 10.0f;

    //待机修仙
    private float XiuXianTime = 20.0f;
    /// <summary>
    /// Time at which the next idle animation fires; a negative value means the timer has not
    /// started yet.
    /// </summary>
    private float StartXiuXianTime = -1;

    private GameObject m_SelectScene;
    private GameObject m_ChuangJueScene;

    #region 不同界面下不一样的相机视野
    /// <summary>
    /// Field of view used by SwitchRoleScene: 50 while creating a role, 30 while selecting one.
    /// </summary>
    private int CREATE_ROLE_FOV = 50;
    private int SELECT_ROLE_FOV = 30;
    #endregion

    public override void Awake()
    {
        LogModule.DebugLog("### SelectRoleUILogic");
        Shader.EnableKeyword("OnSelectRoleUI");
        Shader.DisableKeyword("OnCreateRoleUI");
        // InitAttr has to run before anything else here, because it assigns RotateLogic and the
        // scene prefabs that the following lines use.
        InitAttr();

        IsRotateCamera = false;
        RotateLogic.IsRotateCamera = false;

        ShowModelRoot = GameObject.Find("ShowRoot");

        if (ShowModelRoot == null)
        {
            ShowModelRoot = new GameObject("ShowRoot");
            ShowModelRoot.transform.localPosition = Vector3.zero;
            ShowModelRoot.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
            ShowModelRoot.transform.localScale = Vector3.one;
        }

        // Both scenes are instantiated once and kept alive; SwitchRoleScene only toggles which one
        // is active, and OnDestroy destroys both.
        m_SelectScene = Instantiate(SelectScenePrefab);
        m_SelectScene.name = "SelectRoleScene";
        m_ChuangJueScene = Instantiate(ChuangJuePrefab);
        m_ChuangJueScene.name = "CreateRoleScene";

        SwitchRoleScene(ROLE_SCENE.SELECT_ROLE);

        GameObject MessageTips = transform.Find("MessageTips").gameObject;
        if (MessageTips)
        {
            CheckAndAddComp<MessageTips>(MessageTips);
        }

        // OnEnable and Start are called directly here, so event registration, quality and shader
        // setup and the button-lock reset all happen during Awake.
        OnEnable();

        Start();

        //伪loading
        int rand = RandomHelper.Instance.Range(1, 9);
        // Picks one of three fake-loading textures: a roll of 3 or less gives the first path, 7 or
        // more the second, and anything in between, such as 5, the third.
        if (rand <= 3)
        {
            FakeLoadingPath = "Texture/LoadingMap/loading20";
        }
        else if (rand >= 7)
        {
            FakeLoadingPath = "Texture/LoadingMap/loading22";
        }
        else
        {
            FakeLoadingPath = "Texture/LoadingMap/loading26";
        }
        // The chosen texture is queued on the asset-bundle manager and loaded into _fakeBg;
        // FakeLoadingPath is static, so the choice can be read from outside this instance.
        var task = new TexutrueLoadTask(FakeLoadingPath, _fakeBg);
        GameManager.gameManager.ABManager.AddLoadTask(task);
        LoadingWindow.IsFirst = true;
        CreateUpdateTimer(UpdateTimerType.FRAME);
        QKDot.Instance.RecordDot("SelectRoleUI");
    }

    /// <summary>
    /// Activates the scene that matches the mode and sets rotation, process file and field of view
    /// to match it. NONE hides both scenes, and the select-role field of view is used for it
    /// because only CREATE_ROLE selects the create value.
    /// </summary>
    private void SwitchRoleScene(ROLE_SCENE curScene)
    {
        UIChecker.SetActive(m_SelectScene, curScene == ROLE_SCENE.SELECT_ROLE);
        UIChecker.SetActive(m_ChuangJueScene, curScene == ROLE_SCENE.CREATE_ROLE);
        RotateLogic.DisableRotate = curScene == ROLE_SCENE.CREATE_ROLE;
        if (RotateLogic != null)
        {
            RotateLogic.SetProcessFile(curScene == ROLE_SCENE.CREATE_ROLE ? 1 : 0);
        }
        RotateLogic.SetCaneraFOV(curScene == ROLE_SCENE.CREATE_ROLE ? CREATE_ROLE_FOV : SELECT_ROLE_FOV, 0.01f, 1000);
    }

    //初始化UI各个组建
    private void InitAttr()
    {
        // Reads objects by fixed position in the attribute list, so these indices must match the
        // list's layout: 0 create UI, 1 select UI, 2 and 13 scene prefabs, 3 to 6 slot buttons, 7,
        // 11 and 12 the remaining widgets, and texture 0 the fake-loading background.
        RoleList = new List<SelectRoleBtn>();
        AttributeList temp = GetAttrList();
        CreateRoleUI = CheckAndAddComp<CreateRoleUILogic>(temp.m_lstGameObj[0], false);
        SelectRoleUI = temp.m_lstGameObj[1];
        SelectScenePrefab = temp.m_lstGameObj[2];
        ChuangJuePrefab = temp.m_lstGameObj[13];

        // Each of the four slot buttons gets the same two callbacks; which handler fires depends
        // on whether the slot holds a role or is empty.
        SelectRoleBtn btnTemp = CheckAndAddComp<SelectRoleBtn>(temp.m_lstGameObj[3]);
        btnTemp.OnCreateRoleBtnClick = this.OnCreateRoleBtnClick;
        btnTemp.OnSelectRoleBtnClick = this.OnSelectRoleBtnClick;
        RoleList.Add(btnTemp);
        btnTemp = CheckAndAddComp<SelectRoleBtn>(temp.m_lstGameObj[4]);
        btnTemp.OnCreateRoleBtnClick = this.OnCreateRoleBtnClick;
        btnTemp.OnSelectRoleBtnClick = this.OnSelectRoleBtnClick;
        RoleList.Add(btnTemp);
        btnTemp = CheckAndAddComp<SelectRoleBtn>(temp.m_lstGameObj[5]);
        btnTemp.OnCreateRoleBtnClick = this.OnCreateRoleBtnClick;
        btnTemp.OnSelectRoleBtnClick = this.OnSelectRoleBtnClick;
        RoleList.Add(btnTemp);
        btnTemp = CheckAndAddComp<SelectRoleBtn>(temp.m_lstGameObj[6]);
        btnTemp.OnCreateRoleBtnClick = this.OnCreateRoleBtnClick;
        btnTemp.OnSelectRoleBtnClick = this.OnSelectRoleBtnClick;
        RoleList.Add(btnTemp);

        DianFengLevelPrefab = temp.m_lstGameObj[7];

        // RotateLogic gets a back-reference so camera code can call into this class, for example
        // RotateModelMove while dragging.
        RotateLogic = CheckAndAddComp<RotateSelectRoleCamera>(gameObject);
        RotateLogic.SelectLogic = this;

        // Button order in the attribute list fixes the handlers: 0 goes back, 1 enters the game, 2
        // leaves role creation.
        temp.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGoBackBtnClick));
        temp.m_lstUIButton[1].onClick.Add(new EventDelegate(OnEnterGameBtnClick));
        temp.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCreateRoleGoBackBtnClick));

        _fakeLoading = temp.m_lstGameObj[11];
        m_Combat = CheckAndAddComp<CombatShow>(temp.m_lstGameObj[12]);
        _fakeBg = temp.m_lstTexture[0];
    }

    private void Start()
    {
        ButtonLocked = false;
    }

    public override void OnEnable()
    {
        // Quality is forced to level 4 while this screen is enabled; OnDisable restores the level
        // saved in player preferences.
        GameManager.gameManager.GameSettingManager.UpdateQuality(4);
        // These three registrations are undone in OnDisable; without them LockButton's event would
        // not restart the lock timer and other code could not reopen role creation or reset the
        // camera.
        CEventManager.Instance.RegisterEvent(EEventType.Event_LockSelectButton, LockBtn);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BackCreateRoleUI, OnCreateRoleBtnClickOfIndex);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetGuaDianForRotateCamera, ResetGuaDian);
        // Sets global shader colors and keywords that the scenes render with; OnDisable turns off
        // FAKEOBJ_ON and NPCDIALOG_ON again.
        Shader.SetGlobalColor("_AmbientPBRDay", FittingTool.ConvetIntToColor(11448242));
        Shader.SetGlobalColor("_LightColDay", FittingTool.ConvetIntToColor(7831428));
        Shader.SetGlobalColor("_LightCol2Day", FittingTool.ConvetIntToColor(7965908));
        Shader.SetGlobalFloat("_Factor", 0);
        Shader.EnableKeyword("WEATHER_ON");
        Shader.DisableKeyword("WEATHER_OFF");
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
    }

    public override void OnDisable()
    {
        // Restores the saved quality level, removes the event handlers, releases the button lock
        // and clears the face-kneading flag set by OnCreateRoleBtnClick.
        GameManager.gameManager.GameSettingManager.UpdateQuality(PlayerPreferenceData.GameFrameQuality);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LockSelectButton, LockBtn);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BackCreateRoleUI, OnCreateRoleBtnClickOfIndex);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetGuaDianForRotateCamera, ResetGuaDian);
        ButtonLocked = false;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_IsKneadFace = false;
        Shader.DisableKeyword("NPCDIALOG_ON");
        Shader.DisableKeyword("FAKEOBJ_ON");
    }

    /// <summary>
    /// Runs the idle-animation timer, the lock timeout, and then lets the camera component correct
    /// its state against the current model.
    /// </summary>
    public override void Update()
    {
        UpdateAnima();
        UpdateLock();
        RotateLogic.TryRepairCameraState(vModel);
    }

    public override void OnDestroy()
    {
        // OnDisable is called so the same unregistering and quality restore run on teardown.
        OnDisable();
        Utils.StopSceneMusic();
        Object.Destroy(m_SelectScene);
        Object.Destroy(m_ChuangJueScene);
        // For each cached model, its Obj_SelectRole component is removed from the object factory
        // and combined-mesh children are destroyed before the GameObject itself is destroyed.
        foreach (var pair in selectModel)
        {
            var go = pair.Value;
            var comp = ObjFactory.Inst.GetComponent<Obj_SelectRole>(go);
            if (comp != null) ObjFactory.Inst.RemoveComponent(comp);
            ComponentFactory.Inst.DestroyChildren<CombineSmrMgr>(go);
            Object.Destroy(go);
        }

        foreach (var pair in createModel)
        {
            var go = pair.Value;
            var comp = ObjFactory.Inst.GetComponent<Obj_SelectRole>(go);
            if (comp != null) ObjFactory.Inst.RemoveComponent(comp);
            ComponentFactory.Inst.DestroyChildren<CombineSmrMgr>(go);
            Object.Destroy(go);
        }
        
        foreach (var pair in bloodModel)
        {
            var go = pair.Value;
            var comp = ObjFactory.Inst.GetComponent<Obj_SelectRole>(go);
            if (comp != null) ObjFactory.Inst.RemoveComponent(comp);
            Object.Destroy(go);
        }
        selectModel.Clear();
        createModel.Clear();
        bloodModel.Clear();
    }

    /// <summary>
    /// 使用角色列表初始化本界面
    /// </summary>
    /// <param name="nCharList">角色列表</param>
    public void InitByCharList(List<CharListUnit> nCharList)
    {
        //将角色类表按照CharId升序排序
        nCharList.Sort(delegate(CharListUnit left, CharListUnit right)
        {
            // Sorts ascending by CharGuid so each slot always shows the same character for a given
            // list.
            return left.CharGuid >= right.CharGuid ? 1 : -1;
        });
        // An oversized list is only logged here; the code below still fills slots from CharList.
        if (nCharList.Count > RoleList.Count)
        {
            LogModule.ErrorLog("Char List Count is more than Role List Length !");
        }
        CharList = nCharList;
        RoleCount = nCharList.Count;
        // With no characters the screen opens directly on role creation, using the first slot.
        if (RoleCount == 0)
        {
            //进入创建人物界面
            SetCreatePanel(RoleList[0]);
            return;
        }

        // The sorted list is handed to the face data so its indices line up with SelectIndex when
        // SelectRole calls ChangeRoleFaceMesh.
        GameManager.gameManager.PlayerDataPool.KneadFaceData.KneadFaceMeshList = (nCharList);

        int targetIndex = 0;
        // The last-played character is preselected by name only when guid, name and level are all
        // stored in preferences; otherwise, or if no name matches, slot 0 is chosen.
        if (PlayerPreferenceData.CurGuid != -1
            && !string.IsNullOrEmpty(PlayerPreferenceData.RoleName)
            && PlayerPreferenceData.LastLevel != -1)
        {
            for (int i = 0; i < CharList.Count; i++)
            {
                if (CharList[i].CharName.Equals(PlayerPreferenceData.RoleName))
                {
                    targetIndex = i;
                    break;
                }
            }
        }

        // Filled slots show their character and the remaining slots up to four are marked empty;
        // with two roles, slots 0 and 1 get SetRole and slots 2 and 3 get SetRoleEmpty.
        for (int i = 0; i < RoleCount; i++)
        {
            RoleList[i].SetRole(CharList[i]);
        }
        for (int i = RoleCount; i < RoleList.Count; i++)
        {
            RoleList[i].SetRoleEmpty();
        }

        // Goes through OnSelectRoleBtnClick, so the lock and already-selected checks apply;
        // SelectIndex is -1 at this point on first use, so the selection proceeds.
        SetButtonClick(RoleList[targetIndex]);
    }

    public void OnSelectRoleBtnClick(SelectRoleBtn go)
    {

        if (ButtonLocked) return;
        // Clicking the slot that is already selected does nothing, which avoids reloading the same
        // model and effects.
        if (SelectIndex >= 0 && SelectIndex < RoleList.Count && RoleList[SelectIndex] == go)
        {
            return;
        }

        // Effects from the previous selection are removed before SelectRole may spawn new ones
        // through Createeffect.
        EffectManager.Instance.RemoveByGroupName("SelectRoleEffect");
        SelectRole(go);
    }

    /// <summary>
    /// 进入角色创建界面
    /// </summary>
    public void SetCreatePanel(SelectRoleBtn go)
    {
        if (ButtonLocked)
        {
            return;
        }

        // Camera rotation is allowed in creation mode; UpdateAnima also stops playing idle
        // animations while IsRotateCamera is true.
        IsRotateCamera = true;
        RotateLogic.IsRotateCamera = true;
        // The slot index is published through SelectRoleNum and then SelectIndex goes back to -1,
        // so OnEnterGameBtnClick rejects entry and any slot click counts as a new selection
        // afterwards.
        SelectIndex = GetIndex(go);
        GameManager.gameManager.SelectRoleNum = SelectIndex;
        CreateRoleUI.gameObject.SetActive(true);
        if (!CreateRoleUI.IsInit)
            CreateRoleUI.ProcessInit();
        SelectRoleUI.SetActive(false);
        SwitchRoleScene(ROLE_SCENE.CREATE_ROLE);
        SelectIndex = -1;

        // The role-create page event is reported only while ChanConnector says the game server
        // login has not yet been recorded.
        if (!ChanConnector.bGameServerLoggedin)
        {
            ChanConnector.GameServerLoggedin("RoleCreatePageEvent");
        }
    }

    //创建新角色
    public void OnCreateRoleBtnClick(SelectRoleBtn go)
    {
        if (go.transform.parent.gameObject == null)
        {
            return;
        }

        if (ButtonLocked)
        {
            return;
        }

        // Unlike SetCreatePanel, this path turns face kneading on, clears equipped hair and cloth
        // ids, and hides every preview model before creation starts.
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_IsKneadFace = true;
        IsRotateCamera = true;
        RotateLogic.IsRotateCamera = true;
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = -1;
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = -1;

        SelectIndex = GetIndex(go);
        GameManager.gameManager.SelectRoleNum = SelectIndex;
        HideOtherModel(null);

        // An already-initialised create UI only needs SetCreatePlayer; otherwise it is activated
        // and ProcessInit runs.
        if (CreateRoleUI.IsInit)
            CreateRoleUI.SetCreatePlayer();
        else
        {
            CreateRoleUI.gameObject.SetActive(true);
            CreateRoleUI.ProcessInit();
        }
        SelectRoleUI.SetActive(false);
        SwitchRoleScene(ROLE_SCENE.CREATE_ROLE);
        SelectIndex = -1;

        if (!ChanConnector.bGameServerLoggedin)
        {
            ChanConnector.GameServerLoggedin("RoleCreatePageEvent");
        }
    }

    /// <summary>
    /// Handler for Event_BackCreateRoleUI, which reopens creation for a slot index given by the
    /// event instead of a button.
    /// </summary>
    public void OnCreateRoleBtnClickOfIndex(int i)
    {
        if (ButtonLocked)
        {
            return;
        }

        IsRotateCamera = true;
        RotateLogic.IsRotateCamera = true;
        SelectIndex = i;
        GameManager.gameManager.SelectRoleNum = SelectIndex;

        // When the create UI is already initialised, its root object is reactivated before
        // SetCreatePlayer runs.
        if (CreateRoleUI.IsInit)
        {
            CreateRoleUI.SetRootObjActive(true);
            CreateRoleUI.SetCreatePlayer();
        }
        else
        {
            CreateRoleUI.gameObject.SetActive(true);
            CreateRoleUI.ProcessInit();
        }

        SelectRoleUI.SetActive(false);
        SwitchRoleScene(ROLE_SCENE.CREATE_ROLE);
        SelectIndex = -1;
    }

    //登录游戏
    public void OnEnterGameBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // SelectIndex is -1 after any create-role path and stays so until a filled slot is
        // selected, so entering the game needs a valid selection first.
        if (SelectIndex < 0 || SelectIndex >= CharList.Count)
        {
            LogModule.ErrorLog("Select Role Index is more than CharList Count !");
            return;
        }
        // A ban ending at or after the current server time blocks entry; the remaining time is
        // treated as milliseconds and shown as whole minutes, at least 1, so 90000 gives 1 and
        // 30000 is raised from 0 to 1.
        if (CharList[SelectIndex].BanTime >= ServerTimeHelper.CurServerTime)
        {
            var vTime = Mathf.Max((int)((CharList[SelectIndex].BanTime - ServerTimeHelper.CurServerTime) / 60000d), 1);
            MessageTipManager.ShowTips(11314, vTime);
            return;
        }

        // The lock check comes after the ban check, so a banned role still gets its tip while the
        // lock is held.
        if (ButtonLocked)
        {
            return;
        }

        // Locking before showing the loading UI keeps later clicks from sending a second
        // selection; the lock clears itself after LockedDuration seconds.
        LockButton();
        _fakeLoading.SetActive(true);

        UIManager.ShowUI(32, (windowName, fun) =>
        {
            // This callback reads SelectIndex when the UI finishes showing, then sends the role
            // choice to the server and copies class, level and sex into the local attribute data.
            PlayerPreferenceData.LastLevel = CharList[SelectIndex].CharLvl;
            NetworkSystem.Instance.SelectRole(CharList[SelectIndex].CharName, CharList[SelectIndex].CharGuid, CharList[SelectIndex].CharLvl);
            GameManager.Instance.PlayerDataPool.AttrData.MenPai = CharList[SelectIndex].CharMenPai;
            GameManager.Instance.PlayerDataPool.AttrData.Level = CharList[SelectIndex].CharLvl;
            GameManager.Instance.PlayerDataPool.AttrData.Sex = CharList[SelectIndex].CharSex;
        });
    }

    public void OnGoBackBtnClick()
    {
        if (ButtonLocked)
        {
            return;
        }

        // Hides both scenes, resets the network system and shows UI 31, clearing any equipped hair
        // and cloth ids picked during selection or creation.
        SwitchRoleScene(ROLE_SCENE.NONE);
        NetworkSystem.Instance.Reset(true);

        UIManager.ShowUI(31, null);

        GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = -1;
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = -1;
    }

    public void OnCreateRoleGoBackBtnClick()
    {
        if (ButtonLocked)
        {
            return;
        }

        // Stops any sound started by the current model's animation and by the create UI before
        // leaving creation.
        if (ObjAnima != null && ObjAnima.AnimLogic.m_curAnimData != null && ObjAnima.AnimLogic.m_curAnimData.SoundID > 0)
        {
            ObjAnima.StopPreSound(ObjAnima.AnimLogic.m_curAnimData.SoundID);
        }
        CreateRoleUILogic.StopPreSound();
        // With no existing characters there is nothing to return to, so leaving creation goes all
        // the way back.
        if (RoleCount == 0)
        {
            OnGoBackBtnClick();
        }
        else
        {
            IsRotateCamera = false;
            RotateLogic.IsRotateCamera = false;
            IsBloodAwaken = false;
            Shader.EnableKeyword("OnSelectRoleUI");
            Shader.DisableKeyword("OnCreateRoleUI");
            CreateRoleUI.gameObject.SetActive(false);
            SelectRoleUI.SetActive(true);
            SwitchRoleScene(ROLE_SCENE.SELECT_ROLE);
            // SelectIndex is -1 after creation, so slot 0 is reselected and its model reloaded
            // instead of being skipped as already selected.
            SetButtonClick(RoleList[0]);
        }
    }

    /// <summary>
    /// 选择角色，切换选中背景框
    /// </summary>
    /// <param name="go"></param>
    private void SelectRole(SelectRoleBtn go)
    {
        // Only the clicked button is highlighted; every slot is cleared first.
        SelectIndex = GetIndex(go);
        for (int i = 0; i < RoleList.Count; i++)
        {
            RoleList[i].UpdateSelectStatus(false);
        }
        go.UpdateSelectStatus(true);
        GameManager.gameManager.SelectRoleNum = SelectIndex;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.ChangeRoleFaceMesh(SelectIndex);

        // Empty slots past the character count only change the highlight; filled ones play a sound
        // and load the character's model, and the callback adds the button's class effect once
        // loading finishes.
        if (SelectIndex < CharList.Count)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            SetRoleBackground(SelectIndex, GetCreatePlayerIndex(CharList[SelectIndex].CharMenPai, CharList[SelectIndex].CharSex), CharList[SelectIndex], true, false, () =>
            {
                var data = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(GetCreatePlayerIndex(CharList[SelectIndex].CharMenPai, CharList[SelectIndex].CharSex));
                if (data != null) go.Createeffect(data.MenPai);
            });
        }
    }

    //根据职业和性别，获取职业创建数据表的index
    private int GetCreatePlayerIndex(int nMenPai, int nSex)
    {
        // Returns the ID of the first table row whose class and sex both match, or -1 if none
        // does; SetRoleBackground then receives that -1 as the create-player id.
        List<Tab_CreatePlayer> list = DataInstance<Tab_CreatePlayer>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].MenPai == nMenPai && list[i].Sex == nSex)
            {
                return list[i].ID;
            }
        }

        return -1;
    }

    private void ClearAllTweenPosition()
    {
        // Snaps every slot's position tween back to its start value and stops it.
        for (int i = 0; i < RoleList.Count; ++i)
        {
            TweenPosition tp = RoleList[i].gameObject.GetComponent<TweenPosition>();
            if (tp != null)
            {
                tp.value = tp.from;
                tp.enabled = false;
            }
        }
    }

    private void SetTweenPositionEnd(GameObject go)
    {
        // Snaps a single position tween to its end value and stops it, so the object lands there
        // without animating.
        TweenPosition tp = go.GetComponent<TweenPosition>();
        if (tp != null)
        {
            tp.value = tp.to;
            tp.enabled = false;
        }
    }

    private void SetButtonClick(SelectRoleBtn go)
    {
        OnSelectRoleBtnClick(go);
    }

    /// <summary>
    /// A button that is not in RoleList falls back to index 0.
    /// </summary>
    private int GetIndex(SelectRoleBtn go)
    {
        for (int i = 0; i < RoleList.Count; i++)
        {
            if (RoleList[i].Equals(go))
            {
                return i;
            }
        }
        return 0;
    }

    private void SetButton(Transform trans, bool bActive)
    {
        // Enables or disables the UIButton on a child named "Button"; a missing child or component
        // leaves everything unchanged.
        Transform btnTrans = trans.Find("Button");
        if (btnTrans != null)
        {
            UIButton btn = btnTrans.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = bActive;
            }
        }
    }

    private bool IsBloodAwakenGameObject(GameObject go)
    {
        // Linear scan comparing the object with each cached blood-awaken model.
        foreach (int key in bloodModel.Keys)
        {
            if (go == bloodModel[key])
            {
                return true;
            }
        }

        return false;
    }

    // 除了modelTr以外，全部设置成不活动性
    private void HideOtherModel(Transform modelTr)
    {
        // Deactivates every child of ShowModelRoot except modelTr; passing null hides all of them.
        Transform tran = ShowModelRoot.transform;
        for (int i = 0; i < ShowModelRoot.transform.childCount; ++i)
        {
            if (tran.GetChild(i) != modelTr)
            {
                tran.GetChild(i).gameObject.SetActive(false);
            }   
        }
    }

    public void SetRoleBackground(int nIndex, int nCreateRoleId, CharListUnit vCharUnit = null, 
        bool bSelect = true, bool bBloodAwaken = false, System.Action OnloadModelFinish = null, bool isTaoZhuang = false)
    {
        // On a missing table row the completion callback still runs, so callers waiting on it,
        // such as SelectRole's effect spawn, are not left hanging.
        vCreatePlayer = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nCreateRoleId);
        if (vCreatePlayer == null)
        {
            LogModule.ErrorLog("Table CreatePlayer is not find nIndex:" + nCreateRoleId + " !");
            OnloadModelFinish?.Invoke();
            return;
        }

        Tab_BloodPossessedModel vBloodPosModel =  DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(vCreatePlayer.BloodPossessedModelId);

        // Any character unit marks this as an existing role; with no unit the model is a creation
        // preview, which changes the cache, rotation, animation and camera binding below.
        IsLogin = false;
        if (null != vCharUnit)
        {
            IsLogin = true;
        }

        // The camera is unbound and its blur animation reset before the new model is requested, so
        // nothing stays tied to the old model's bones.
        RotateLogic.SetCameraState(null, false);
        RotateLogic.ResetCameraBlurAnimation();
        //设置战力
        if (null != vCharUnit)
        {
            m_Combat.gameObject.SetActive(true);
            m_Combat.SetSelectRootCombat (vCharUnit.CharCombatPower,false,true);
        }
        else
        {
            m_Combat.gameObject.SetActive(false);
        }


        // Demo mode never shows the blood-awaken form.
        if (GfxLogicBrige.IsInDemo)
        {
            bBloodAwaken = false;
        }

        int nShowModelId = GetShowModel(vCharUnit, nCreateRoleId, bBloodAwaken);
        int nShowWeaponId = GetShowWeapon(vCharUnit, nCreateRoleId, bBloodAwaken);

        // Hair and cloth ids are copied only when the character has them set; -1 leaves the
        // current avatar values untouched.
        if (vCharUnit != null  && vCharUnit.AvatarHair != -1)
        {
            GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = vCharUnit.AvatarHair;
            
        }
        
        if (vCharUnit != null  &&  vCharUnit.AvatarCloth != -1)
        {
            GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = vCharUnit.AvatarCloth;
        }

        vModel = null;
        ObjAnima = null;
        RotateTrans = null;

        // Cache choice: createModel for previews, selectModel for existing roles, and bloodModel
        // for any blood-awaken request regardless of the other two.
        var dic = !IsLogin ? createModel : selectModel;
        if (bBloodAwaken)
        {
            dic = bloodModel;
        }

        // Any cached model is picked up now so that Model returns it even before the load callback
        // runs.
        if (dic.ContainsKey(nShowModelId))
        {
            vModel = dic[nShowModelId];
            
        }

        if (bSelect)
        {
            Utils.PlaySceneMusic(vCreatePlayer.BGMusic);
        }

        // Outfit previews keep the current model visible until the new one is ready; the callback
        // then hides the rest. Other requests hide everything immediately.
        if (!isTaoZhuang)
        {
            HideOtherModel(null);
        } 
        GameManager.gameManager.PreLoadMgr.PreloadEffectForAnim(vCreatePlayer.ShowAniID, 30);

        Action action = () =>
        {
            // The dictionary is indexed directly, so this relies on InitCreateRoleModel having
            // stored the model under nShowModelId.
            vModel = dic[nShowModelId];
            
            if (vModel != null)
            {
                vModel.SetActive(true);
                if (isTaoZhuang)
                {
                    HideOtherModel(vModel.transform);
                }

                // Existing roles always face CharRotateY; previews use CharRotateY only for rows
                // with ID above 4, so row 6 uses its table angle while row 3 faces 180 degrees.
                if (vCharUnit != null)
                {
                    vModel.transform.localRotation = Quaternion.Euler(0.0f,vCreatePlayer.CharRotateY, 0.0f);
                }
                else
                {
                    if (vCreatePlayer.ID > 4)
                    {
                        vModel.transform.localRotation = Quaternion.Euler(0.0f,vCreatePlayer.CharRotateY, 0.0f);
                    }
                    else
                    {
                        vModel.transform.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                    }
                }

                // The inner "Model" child is reset to identity, undoing any spin left by
                // RotateModelMove.
                var modeltrans = vModel.transform.Find("Model");
                if (modeltrans != null)
                {
                    modeltrans.localRotation = Quaternion.identity;
                }

                ObjAnima = ComponentFactory.Inst.GetComponent<ObjAnimModel>(vModel);
                if (ObjAnima != null)
                {
                    EffectLogic effectLogic = ComponentFactory.Inst.GetComponent<EffectLogic>(ObjAnima.gameObject);
                    // Blood-awaken effects are stopped first so a reused cached model does not
                    // keep effects from its previous use.
                    if (effectLogic != null && vBloodPosModel != null)
                    {
                        effectLogic.StopEffect(vBloodPosModel.EffectID);
                        effectLogic.StopEffect(vBloodPosModel.EndEffectID);
                        if (vCharUnit != null)
                        {
                            var avatarData = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(vCharUnit.ActivityAvatarId);
                            if (avatarData != null)
                            {
                                // Picks the activity avatar effect from class and sex: class 20
                                // with sex 2 gives (20 / 10 - 1) * 2 + 2 - 1 = 3.
                                int index = (vCharUnit.CharMenPai / 10 - 1) * 2 + vCharUnit.CharSex - 1;
                                effectLogic.StopEffect(avatarData.EffectIDList[index], true);
                                effectLogic.PlayEffect(avatarData.EffectIDList[index]);
                            }
                        }
                    }

                    // The blood form plays its own animation and effect; otherwise existing roles
                    // play an idle and previews play the row's show animation.
                    if (bBloodAwaken)
                    {
                        if (vBloodPosModel != null)
                        {
                            ObjAnima.AnimLogic.Play(vBloodPosModel.AnimID);
                            if (effectLogic != null)
                            {
                                effectLogic.PlayEffect(vBloodPosModel.EffectID);
                            }
                        }
                    }
                    else
                    {
                        int aniId = -1;
                        if (IsLogin)
                        {
                            // IsBloodAwaken is also set after InitCreateRoleModel returns, so the
                            // value read here depends on whether that call runs this action before
                            // returning.
                            aniId = IsBloodAwaken ? vCreatePlayer.LoginIdleAnimID : GetRandomLeisureId();
                        }
                        else
                            aniId = vCreatePlayer.ShowAniID;

                        ObjAnima.AnimLogic.Play(aniId);
                        if (IsBloodAwaken && vBloodPosModel != null && effectLogic != null)
                        {
                            effectLogic.PlayEffect(vBloodPosModel.EndEffectID);
                        }
                    }
                }

                // Camera blur animation and bPlayingAnim are only started for creation previews.
                if (vCharUnit == null)
                {
                    if (bBloodAwaken)
                    {
                        RotateLogic.PlayCameraBlurAnimation(vCreatePlayer.BloodCameraBlurAnim);
                    }
                    else
                        RotateLogic.PlayCameraBlurAnimation(vCreatePlayer.CameraBlurAnima);
                    bPlayingAnim = true;
                }

                RotateLogic.SetBloomColor(vCreatePlayer.CreateBloomColor);
                // In blood form with a preview and a bind point other than "Nil", the camera is
                // attached to that bone under the model; otherwise it stays free.
                if (bBloodAwaken)
                {
                    if (vCharUnit == null && !vCreatePlayer.Cam_XueMaiBindPoint.Equals("Nil") && modeltrans != null)
                    {
                        Transform tran = modeltrans.Find(vCreatePlayer.Cam_XueMaiBindPoint);
                        RotateLogic.SetCameraState(tran, true);
                        RotateLogic.IsCreateScene = true;
                    }
                    else
                        RotateLogic.SetCameraState(null, false);
                }
                else if (IsBloodAwaken)
                {
                    // Same bone binding as above but using the normal bind point, chosen when the
                    // blood-awaken flag is still set.
                    if (vCharUnit == null && !vCreatePlayer.Cam_BindPoint.Equals("Nil") && modeltrans != null)
                    {
                        Transform tran = modeltrans.Find(vCreatePlayer.Cam_BindPoint);
                        RotateLogic.SetCameraState(tran, true);
                        RotateLogic.IsCreateScene = true;
                    }
                    else
                    {
                        RotateLogic.IsCreateScene = false;
                        RotateLogic.SetCameraState(null, false);
                    }
                }
                else if (GfxLogicBrige.IsInDemo)
                {
                    // Demo mode places the camera from table offsets without binding it to a bone:
                    // creation offsets while rotation is enabled, far select offsets otherwise.
                    RotateLogic.StopAutoMove();

                    Vector3 cameraPos = new Vector3(
                        IsRotateCamera ? vCreatePlayer.CreateCameraOffsetX : vCreatePlayer.SelectFarCameraOffsetX,
                        IsRotateCamera ? vCreatePlayer.CreateCameraOffsetY : vCreatePlayer.SelectFarCameraOffsetY,
                        IsRotateCamera ? vCreatePlayer.CreateCameraOffsetZ : vCreatePlayer.SelectFarCameraOffsetZ);

                    Quaternion cameraRot = Quaternion.Euler(
                        IsRotateCamera
                            ? vCreatePlayer.CreateCameraRotateX
                            : vCreatePlayer.SelectFarCameraRotateX,
                        IsRotateCamera
                            ? vCreatePlayer.CreateCameraRotateY
                            : vCreatePlayer.SelectFarCameraRotateY,
                        IsRotateCamera
                            ? vCreatePlayer.CreateCameraRotateZ
                            : vCreatePlayer.SelectFarCameraRotateZ);

                    RotateLogic.SetCameraPostion(cameraPos, cameraRot);
                    RotateLogic.SetCameraRotation(vCreatePlayer.CreateCameraRotateX, vCreatePlayer.CreateCameraRotateY);
                    RotateLogic.IsCreateScene = false;
                    RotateLogic.SetCameraState(null, false);
                    ProjectorManager.Instance.ResetShadowPos();

                    var otherPos = new Vector3(vCreatePlayer.SelectCloseCameraOffsetX,
                        vCreatePlayer.SelectCloseCameraOffsetY, vCreatePlayer.SelectCloseCameraOffsetZ);
                    var otherRot = Quaternion.Euler(vCreatePlayer.SelectCloseCameraRotateX,
                        vCreatePlayer.SelectCloseCameraRotateY, vCreatePlayer.SelectCloseCameraRotateZ);
                    RotateLogic.SetPinchPos(cameraPos, otherPos, cameraRot, otherRot);
                }
                else
                {
                    //暂时机制 最后一次相机播放一次 shadow move
                    RotateLogic.StopAutoMove();

                    // Start position: creation offsets while IsRotateCamera is true, far select
                    // offsets otherwise; the close select pose below is the other end passed to
                    // SetPinchPos.
                    Vector3 cameraPos = new Vector3(
                        IsRotateCamera ? vCreatePlayer.CreateCameraOffsetX : vCreatePlayer.SelectFarCameraOffsetX,
                        IsRotateCamera ? vCreatePlayer.CreateCameraOffsetY : vCreatePlayer.SelectFarCameraOffsetY,
                        IsRotateCamera ? vCreatePlayer.CreateCameraOffsetZ : vCreatePlayer.SelectFarCameraOffsetZ);

                    Quaternion cameraRot = Quaternion.Euler(
                        IsRotateCamera
                            ? vCreatePlayer.CreateCameraRotateX
                            : vCreatePlayer.SelectFarCameraRotateX,
                        IsRotateCamera
                            ? vCreatePlayer.CreateCameraRotateY
                            : vCreatePlayer.SelectFarCameraRotateY,
                        IsRotateCamera
                            ? vCreatePlayer.CreateCameraRotateZ
                            : vCreatePlayer.SelectFarCameraRotateZ);

                    RotateLogic.SetCameraPostion(cameraPos, cameraRot);
                    RotateLogic.SetCameraRotation(vCreatePlayer.CreateCameraRotateX, vCreatePlayer.CreateCameraRotateY);

                    // Previews with a bind point other than "Nil" attach the camera to that bone
                    // and move the shadow out of the way; existing roles or "Nil" keep a free
                    // camera and reset the shadow.
                    if (vCharUnit == null && !vCreatePlayer.Cam_BindPoint.Equals("Nil") && modeltrans != null)
                    {
                        ProjectorManager.Instance.HideShadowByMove();
                        Transform tran = modeltrans.Find(vCreatePlayer.Cam_BindPoint);
                        RotateLogic.SetCameraState(tran, true);
                        RotateLogic.IsCreateScene = true;
                    }
                    else
                    {
                        RotateLogic.IsCreateScene = false;
                        RotateLogic.SetCameraState(null, false);
                        ProjectorManager.Instance.ResetShadowPos();
                    }

                    var otherPos = new Vector3(vCreatePlayer.SelectCloseCameraOffsetX,
                        vCreatePlayer.SelectCloseCameraOffsetY, vCreatePlayer.SelectCloseCameraOffsetZ);
                    var otherRot = Quaternion.Euler(vCreatePlayer.SelectCloseCameraRotateX,
                        vCreatePlayer.SelectCloseCameraRotateY, vCreatePlayer.SelectCloseCameraRotateZ);
                    RotateLogic.SetPinchPos(cameraPos, otherPos, cameraRot, otherRot);
                }

                // Records the form shown so that the next call and ResetGuaDian know whether the
                // blood form was on screen.
                IsBloodAwaken = bBloodAwaken;
            }

            // Runs even when the model is missing, so the caller's completion step always happens
            // once loading ends.
            OnloadModelFinish?.Invoke();
        };

        // The chosen cache is passed on, so ObjManager can store a newly built model under
        // nShowModelId for reuse by later calls.
        Singleton<ObjManager>.Instance.InitCreateRoleModel(ShowModelRoot, dic, nIndex, vCreatePlayer, nShowModelId, nShowWeaponId, 
        bSelect, vCharUnit, bBloodAwaken, this, action);

        IsBloodAwaken = bBloodAwaken;
    }

    /// <summary>
    /// 重新设置原来视角（不要求休闲切换）
    /// </summary>
    private void ResetGuaDian()
    {
        // Unbinds the camera and turns rotation off, then pinches between the camera's current
        // local pose and either the creation pose or, when the blood form is shown, its near pose.
        RotateLogic.StopAutoMove();
        RotateLogic.IsCreateScene = false;
        RotateLogic.IsRotateCamera = false;
        RotateLogic.SetCameraState(null, false);
        bPlayingAnim = false;
        // Needs vCreatePlayer to be set, which means SetRoleBackground must have found a table row
        // before this event fires.
        Vector3 nearPos = Camera.main.transform.localPosition;
        Quaternion q1 = Camera.main.transform.localRotation;
        Vector3 farPos = new Vector3();
        Quaternion q2 = new Quaternion();
        if (!IsBloodAwaken)
        {
            farPos = new Vector3(vCreatePlayer.CreateCameraOffsetX, vCreatePlayer.CreateCameraOffsetY,
                vCreatePlayer.CreateCameraOffsetZ);
            q2 = Quaternion.Euler(vCreatePlayer.CreateCameraRotateX, vCreatePlayer.CreateCameraRotateY,
                vCreatePlayer.CreateCameraRotateZ);
        }
        else
        {
            farPos = new Vector3(vCreatePlayer.XueMaiCameraNearPosX, vCreatePlayer.XueMaiCameraNearPosY,
                vCreatePlayer.XueMaiCameraNearPosZ);
            q2 = Quaternion.Euler(vCreatePlayer.XueMaiCameraNearRotoX, vCreatePlayer.XueMaiCameraNearRotoY,
                vCreatePlayer.XueMaiCameraNearRotoZ);
        }
        RotateLogic.SetPinchPos(nearPos, farPos, q1, q2);
    }

    //判断是否显示战魂模型或者守护模型,-1表示不显示
    private int GetShowModel(CharListUnit vCharUnit, int nIndex, bool bBloodAwaken)
    {
        // Model id priority: blood form, then preview or outfit preview, then the character's
        // cloth skin, then the class model matching the row's sex.
        Tab_CreatePlayer vCreatePlayerTemp = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nIndex);
        if (vCreatePlayerTemp == null)
        {
            LogModule.ErrorLog("Table CreatePlayer is not find index:" + nIndex + " !");
            return -1;
        }

        Tab_BloodPossessedModel vBloodPosModel = null;
        // If blood form is requested but has no table row, selection falls through to the normal
        // rules below.
        if (bBloodAwaken)
        {
            vBloodPosModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(vCreatePlayerTemp.BloodPossessedModelId);
            if (vBloodPosModel != null)
            {
                return vBloodPosModel.CharModelID;
            }
        }
        // Previews show the outfit model when the create UI has outfit mode on; this is what
        // SetRoleBackground's isTaoZhuang callers expect.
        if (vCharUnit == null)
        {
            if (CreateRoleUI != null && CreateRoleUI.ShowTaoZhuangModel)
                return vCreatePlayerTemp.TaoZhuangCharModelID;
            else
                return vCreatePlayerTemp.CharModelID;
        }
        else
        {
            if (vCharUnit.AvatarCloth != -1)
            {
                Tab_PlayerSkinBase vSkinData = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vCharUnit.AvatarCloth);
                if (vSkinData != null)
                {
                    return vSkinData.ModelID;
                }
            }
        }
        // Fallback when no class row exists: class 30 gives 3011.
        int modelId = vCharUnit.CharMenPai * 100 + 11;
        var vOccData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vCharUnit.CharMenPai);
        if (vOccData == null)
        {
            return modelId;
        }
        // Sex comes from the create-player row, not the character unit; 2 picks the female model
        // and any other value the default one.
        if (vCreatePlayerTemp.Sex == 1)
            modelId = vOccData.DefaultModel;
        else if (vCreatePlayerTemp.Sex == 2)
            modelId = vOccData.FemaleModel;
        else
            modelId = vOccData.DefaultModel;
        return modelId;
    }

    private int GetShowWeapon(CharListUnit vCharUnit, int nIndex, bool bBloodAwaken)
    {
        // Blood form shows no weapon and returns -1; previews use the weapon of the vCreatePlayer
        // field, which SetRoleBackground assigns before calling this.
        Tab_CreatePlayer vCreatePlayerTemp = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nIndex);
        if (vCreatePlayer == null)
        {
            LogModule.ErrorLog("Table CreatePlayer is not find nIndex:" + nIndex + " !");
            return -1;
        }

        if (bBloodAwaken)
        {
            return -1;
        }

        if (vCharUnit == null)
        {
            return vCreatePlayer.WeapenModelID;
        }

        // Existing roles check the weapon skin first, then the equipped item in component slot 0,
        // then the class default, and return -1 if no class row exists.
        if (vCharUnit.AvatarWeapon != -1)
        {
            Tab_PlayerSkinBase vSkinData = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vCharUnit.AvatarWeapon);
            if (vSkinData != null)
            {
                return vSkinData.ModelID;
            }
        }

        int nWeaponId = GetEquipModel(vCharUnit.Equip, 0);
        if (nWeaponId < 0)
        {
            var vOccData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vCharUnit.CharMenPai);
            if (vOccData == null) return -1;
            nWeaponId = vOccData.DefaultWeapon;
        }
        return nWeaponId;
    }

    private int GetEquipModel(List<WELTATROEquipItem> vEquipList, int nComponentId)
    {
        // Returns the model of the first equipped item whose table row has the given component, or
        // -1 for a null list or when nothing matches.
        int nModelId = -1;
        if (vEquipList == null)
        {
            return nModelId;
        }
        for (int j = 0; j < vEquipList.Count; j++)
        {
            Tab_EquipAttr vEquipTemp = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vEquipList[j].ItemId);
            if (vEquipTemp != null &&
                vEquipTemp.Component == nComponentId)
            {
                nModelId = vEquipTemp.ModelId;
                break;
            }
        }
        return nModelId;
    }

    public void RotateModelMove(Vector3 delta)
    {
        // The "Model" child is looked up lazily after each model change; EffectPoint is moved
        // under it so attached effects turn with the model.
        if (RotateTrans == null)
        {
            if (ObjAnima == null) return;
            RotateTrans = ObjAnima.transform.Find("Model");

            var effectPoint = ObjAnima.transform.Find("EffectPoint");
            if (effectPoint != null && effectPoint.parent != RotateTrans)
            {
                effectPoint.parent = RotateTrans;
            }

            if (RotateTrans == null) return;
        }

        if (RotateTrans == null) return;

        // Rotation happens only while the camera component reports a drag in progress.
        if (!RotateLogic.IsDrag) return;

        // Degrees scale with drag distance, Speed and frame time: delta.x 10, Speed 25 and a 0.02
        // s frame give 5, applied as -5 around world Y.
        var angle = delta.x * Speed * Time.deltaTime;
        RotateTrans.Rotate(new Vector3(0, -angle, 0), Space.World);
    }

    //播放休闲动作
    private void UpdateAnima()
    {
        // Idle animations play only on a loaded animated model with a table row, and never in
        // creation mode, where IsRotateCamera is true.
        if (ObjAnima == null || ObjAnima.AnimLogic == null || ObjAnima.AnimLogic.Animation == null)
            return;
        if (vCreatePlayer == null)
        {
            return;
        }

        if (IsRotateCamera)
        {
            return;
        }

        // The first eligible frame only arms the timer; an idle then plays every XiuXianTime
        // seconds, 20 by default.
        if (StartXiuXianTime < 0.0f)
        {
            StartXiuXianTime = Time.time + XiuXianTime;
        }

        if (StartXiuXianTime < Time.time)
        {
            int AnimId = GetRandomLeisureId();
            ObjAnima.AnimLogic.Play(AnimId);
            StartXiuXianTime = Time.time + XiuXianTime;
        }
    }

    //随机获取闲暇的动作ID
    private int GetRandomLeisureId()
    {
        // Returns one of two fixed idle animation ids with equal chance, since Range(0, 2) yields
        // 0 or 1.
        int rand = UnityEngine.Random.Range(0, 2);
        if (rand == 0)
        {
            rand = 32;
        }
        else
        {
            rand = 4;
        }
        return rand;
    }

    private void UpdateLock()
    {
        // Clears the lock once more than LockedDuration seconds, 10 by default, have passed since
        // LockBtn stamped LockedTime.
        if (!ButtonLocked) return;

        if (Time.time - LockedTime > LockedDuration)
            ButtonLocked = false;
    }

    public void SetSelectRole(ObjAnimModel objAnima, bool bIsLogin)
    {
        // Lets the model loader report the animated model and whether it belongs to an existing
        // role, then refreshes the camera position for it.
        ObjAnima = objAnima;
        IsLogin = bIsLogin;
        RotateLogic.UpdatePos();
    }

    public void LockBtn()
    {
        // Runs on Event_LockSelectButton and starts the timeout that UpdateLock checks.
        LockedTime = Time.time;
    }

    public static void LockButton()
    {
        // Sets the shared lock and fires the event so each registered instance records when the
        // lock began.
        ButtonLocked = true;
        CEventManager.Instance.FireEvent(EEventType.Event_LockSelectButton);
    }

    /// <summary>
    /// Texture path chosen at random in Awake for the fake loading background.
    /// </summary>
    public static string FakeLoadingPath;
}
