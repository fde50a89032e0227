/*
 * Holds the runtime objects of the loaded map and drives them each frame. Init finds each root
 * object in the scene by name, or instantiates a prefab when it is absent. It also lays out the
 * fake-object preview roots from table rows and builds the damage board, name board pool and
 * selection circle. Update and LateUpdate then tick the selection circle, the slow-motion timer,
 * the artifact camera, the damage boards, the group points and the fake object helper.
 * RelaseActiveSceneData drops most references and removes factory-created components, so Init must
 * run again before the per-frame calls can rely on them. Static helpers find ground height through
 * physics probes and nav sampling.
 */
using UnityEngine;
using Garrevex;

namespace Games.Scene
{
    public class ActiveScene
    {
        /// <summary>
        /// Looked up by the name "Main Camera" in Init only while null, and not cleared by
        /// RelaseActiveSceneData, so the found camera stays cached while that object is alive.
        /// </summary>
        private GameObject m_MainCamera;
        
        /// <summary>
        /// Set to -1 by RelaseActiveSceneData; otherwise changed only through CurSceneServerID.
        /// </summary>
        private int m_nCurSceneServerID = 0;
        
        private GameObject m_UIRoot;

        /// <summary>
        /// Filled in Init from every object tagged SceneSoundEffect; SetSceneSoundEffect walks this
        /// array.
        /// </summary>
        private GameObject[] m_SceneAudioSources;

        GameObject m_Teleport;
        GameObject m_TeleportCopyScene;

        public DamageBoardManager m_DamageBoardManager;

        GameObjectPool m_NameBoardPool;

        /// <summary>
        /// The single selection-circle instance; it marks the selected object or, in server-trace
        /// mode, the main player's server position.
        /// </summary>
        GameObject m_SelectCircle;

        /// <summary>
        /// Cached transform of m_SelectCircle, set by Init; the methods that move the circle test
        /// only m_SelectCircle for null and assume this was set with it.
        /// </summary>
        Transform m_SelectCircleTran;

        GameObject m_SelectObj;

        /// <summary>
        /// UpdateSelectCircle reads this cache every frame, so write the selection through
        /// SelectObj rather than through m_SelectObj.
        /// </summary>
        Transform m_SelectObjTran = null;

        /// <summary>
        /// Bit 9 only, so the terrain probes hit only colliders on layer 9; shared by every static
        /// terrain lookup.
        /// </summary>
        private static LayerMask m_moveLayerMask = 1 << 9;

        static RaycastHit m_moveRaycastHit;

      
        private GameObject m_ArtifactGameObj;


        /// <summary>
        /// Created once in Init and kept by RelaseActiveSceneData; Init reruns its Init(false) on
        /// every call.
        /// </summary>
        private ArtifactUICameraLogic m_ArtifactCameraLogic;

        public GameObject AreaItem;

        /// <summary>
        /// Component on a GroupPointRoot object made in Init; ticked by Update and removed on
        /// release.
        /// </summary>
        public GroupPointMessage GroupPoints;
        public GameObject MissionSceneEffect;
        public GameObject FakeObjRoot;
        public GameObject TeamFakeObjRoot;
        public GameObject OfflineCompetitionFakeObjRoot;

        public GroupPointMessage GroupPointMessage;
        /// <summary>
        /// Added only when Init has to instantiate FakeObjRoot; if a FakeObjectSceneRoot already
        /// exists in the scene, this keeps its previous value. Ticked in LateUpdate.
        /// </summary>
        public FakeObjectHelper FakeObjHelper;

        public GameObject MainCamera
        {
            get { return m_MainCamera; }
        }

        public int CurSceneServerID
        {
            get { return m_nCurSceneServerID; }
            set { m_nCurSceneServerID = value; }
        }

        public GameObject UIRoot
        {
            get
            {
                return m_UIRoot;
            }
            set
            {
                m_UIRoot = value;
            }
        }

        public GameObject NameBoardRoot { get; set; }
       
        /// <summary>
        /// Looks up the TransformOff child on every call; FakeObjRoot must already be set by Init.
        /// </summary>
        public GameObject FakeObjTrans
        {
            get
            {
                return FakeObjRoot.transform.Find("TransformOff").gameObject;
            }
        }

        public Camera FakeObjCam
        {
            get 
            {
                return FakeObjRoot.GetComponent<Camera>();
            }
        }

        public GameObject FakeObjShadowPlane
        {
            get
            {
                return FakeObjRoot.transform.Find("ShadowPlane").gameObject;
            }
        }
       
        /// <summary>
        /// Returns the Transform itself, which is null when the child is absent; Init's placement
        /// loop checks for that null.
        /// </summary>
        public Transform TeamFakeObjTrans
        {
            get
            {
                return TeamFakeObjRoot.transform.Find("TransformOff");
            }
        }

        /// <summary>
        /// Same lookup for the offline competition root; Init's placement loop uses it for slots 1
        /// to 4.
        /// </summary>
        public Transform OfflineCompetitionFakeObjTrans
        {
            get
            {
                return OfflineCompetitionFakeObjRoot.transform.Find("TransformOff");
            }
        }

        public GameObject PostProcess { get; set; }

        public ArtifactUICameraLogic ArtifactCameraLogic
        {
            get { return m_ArtifactCameraLogic; }
        }


        public GameObject[] SceneAudioSources
        {
            get { return m_SceneAudioSources; }
            set { m_SceneAudioSources = value; }
        }
        
        public GameObject Teleport
        {
            get
            {
                return m_Teleport;
            }
            set
            {
                m_Teleport = value;
            }
        }

        public GameObject TeleportCopyScene
        {
            get
            {
                return m_TeleportCopyScene;
            }
            set
            {
                m_TeleportCopyScene = value;
            }
        }

        public DamageBoardManager DamageBoardManager
        {
            get
            {
                return m_DamageBoardManager;
            }
        }

        public GameObjectPool NameBoardPool
        {
            get
            {
                return m_NameBoardPool;
            }
            set
            {
                m_NameBoardPool = value;
            }
        }

        public GameObject DropItemBoardRoot { get; set; }

        public GameObject DropSoulRoot { get; set; }

        public GameObject SelectObj
        {
            get
            {
                return m_SelectObj;
            }
            set
            {
                m_SelectObj = value;
                // The cached transform is kept in step with the object here.
                m_SelectObjTran = (null != m_SelectObj) ? m_SelectObj.transform : null;
            }
        }

        /// <summary>
        /// Shows the circle under obj and makes obj the selection. The call is ignored while
        /// server-trace mode owns the circle, and when either the circle or obj is null.
        /// </summary>
        public void ActiveSelectCircle(GameObject obj)
        {
            if (GameManager.gameManager.ShowMainPlayerServerTrace)
                return;

            if (null == m_SelectCircle || null == obj)
                return;

            if (false == m_SelectCircle.activeSelf)
                m_SelectCircle.SetActive(true);

            SelectObj = obj;
            m_SelectCircleTran.position = obj.transform.position;
        }

        /// <summary>
        /// Hides the circle and clears the selection, except in server-trace mode, where the call
        /// changes nothing.
        /// </summary>
        public void DeactiveSelectCircle()
        {
            if (GameManager.gameManager.ShowMainPlayerServerTrace)
                return;

            if (null != m_SelectCircle && m_SelectCircle.activeSelf)
                m_SelectCircle.SetActive(false);

            SelectObj = null;
        }

        /// <summary>
        /// Called from Update so the circle follows the selected object. If that object is
        /// destroyed, Unity's null comparison treats it as null and the circle stays where it was.
        /// </summary>
        void UpdateSelectCircle()
        {
            if (GameManager.gameManager.ShowMainPlayerServerTrace)
                return;

            if (null != m_SelectObj && null != m_SelectCircle)
                m_SelectCircleTran.position = m_SelectObjTran.position;
        }

        /// <summary>
        /// Reuses the selection circle to mark the main player's server position, but only in
        /// server-trace mode. The server gives x and z, and y is the main player's current height.
        /// For example, (12, 30) with the player at y 4.5 puts the circle at (12, 4.5, 30).
        /// </summary>
        public void ShowMainPlayerServerPosition(float fX, float fZ)
        {
            if (false == GameManager.gameManager.ShowMainPlayerServerTrace)
                return;

            if (null != m_SelectCircle)
            {
                if (false == m_SelectCircle.activeSelf)
                    m_SelectCircle.SetActive(true);

                var vPos = new Vector3(fX, 0.0f, fZ);
                vPos.y = Singleton<ObjManager>.GetInstance().MainPlayer.ObjTransform.position.y;

                m_SelectCircleTran.position = vPos;
            }
        }

        /// <summary>
        /// With useRD true, the fake-object camera renders at depth 0 into GameManager's
        /// FakeTexture and clears to a solid colour. With false, it renders to the screen at depth
        /// 3, after lower-depth cameras, and clears only depth so their image stays underneath.
        /// </summary>
        public void SwitchFakeObjCamera(bool useRD = false)
        {
            Camera fakeObjCam = FakeObjRoot.GetComponent<Camera>();
            if (fakeObjCam != null)
            {
                if (useRD)
                {
                    fakeObjCam.depth = 0;
                    fakeObjCam.clearFlags = CameraClearFlags.SolidColor;
                    fakeObjCam.targetTexture = GameManager.gameManager.FakeTexture;
                }
                else
                {
                    fakeObjCam.depth = 3;
                    fakeObjCam.clearFlags = CameraClearFlags.Depth;
                    fakeObjCam.targetTexture = null;
                }
            }
        }

        /// <summary>
        /// Can run on every scene load. Each root is first looked up by name and created only when
        /// absent, and the damage board, name board pool and artifact camera logic are created once
        /// and reused. Always returns true.
        /// </summary>
        public bool Init()
        {
            if (GroupPointMessage == null)
            {
                GroupPointMessage = new GroupPointMessage();
            }
            if (GroupPoints == null)
            {
                GameObject groupPointGameObject = new GameObject("GroupPointRoot");
                GroupPoints = ComponentFactory.Inst.CheckAndCreateComponent<GroupPointMessage>(groupPointGameObject);
            }

            // An object with this name already in the loaded scene is reused as it stands.
            AreaItem = GameObject.Find("AreaItemRoot");
            if (null == AreaItem)
                AreaItem = new GameObject("AreaItemRoot");

            MissionSceneEffect = GameObject.Find("SceneEffectRoot");
            if (null == MissionSceneEffect)
                MissionSceneEffect = new GameObject("SceneEffectRoot");
            
            NameBoardRoot = GameObject.Find("CharacterRoot");
            if (null == NameBoardRoot)
                NameBoardRoot = ResourceManager.InstantiateResource(@"Prefab/HeadInfo/NameBoardRoot", string.Empty) as GameObject;

            // FakeObjRoot must be resolved before the offline competition root below, because that
            // root's fallback copies this root's camera.
            FakeObjRoot = GameObject.Find("FakeObjectSceneRoot");
            if (null == FakeObjRoot)
            {
                // Only a freshly instantiated root gets the helper component, starts inactive,
                // sits at (1000, 1000, 1000) and renders into FakeTexture; a root found in the
                // scene keeps its own state.
                FakeObjRoot = ResourceManager.InstantiateResource(@"Prefab/HeadInfo/FakeObjRoot", string.Empty) as GameObject;
                FakeObjRoot.name = "FakeObjectSceneRoot";
                FakeObjHelper = ComponentFactory.Inst.CheckAndCreateComponent<FakeObjectHelper>(FakeObjRoot);
                if (FakeObjRoot.activeSelf)
                    FakeObjRoot.SetActive(false);
                FakeObjRoot.transform.position = new Vector3(1000f, 1000, 1000);
                Camera cam = FakeObjRoot.GetComponent<Camera>();
                if (cam != null)
                    cam.targetTexture = GameManager.gameManager.FakeTexture;
            }

            // The logic object is created once; Init(false) and the hiding of its object run on
            // every Init, so the artifact object starts hidden in each scene.
            if (null == m_ArtifactCameraLogic)
                m_ArtifactCameraLogic = new ArtifactUICameraLogic();

            m_ArtifactCameraLogic.Init(false);
            m_ArtifactCameraLogic.IsActive = false;
            if (m_ArtifactCameraLogic.ArtifactObj.activeSelf)
            {
                m_ArtifactCameraLogic.ArtifactObj.SetActive(false);
            }

            // Built only when no TeamFakeObjRoot exists; it shares FakeTexture with FakeObjRoot,
            // sits at z -1000 and has an orthographic size of 4.
            TeamFakeObjRoot = GameObject.Find("TeamFakeObjRoot");
            if (null == TeamFakeObjRoot)
            {
                TeamFakeObjRoot = ResourceManager.InstantiateResource(@"Prefab/HeadInfo/TeamFakeObjRoot", string.Empty) as GameObject;
                if (TeamFakeObjRoot.activeSelf)
                    TeamFakeObjRoot.SetActive(false);
                TeamFakeObjRoot.transform.position = new Vector3(1000f, 1000, -1000);
                Camera cam = TeamFakeObjRoot.GetComponent<Camera>();
                if (cam != null)
                {
                    cam.targetTexture = GameManager.gameManager.FakeTexture;
                    cam.orthographicSize = 4;
                }

                Tab_TeamPostion data = null;
                Transform localTran = null;
                Transform parentTran = null;
                // Places slots 1 to 3 under TransformOff from the Tab_TeamPostion rows with the
                // same ids. A missing row leaves its slot untouched, and a missing child named
                // after the id is created. Scale is reset to one.
                for (int i = 1; i <= 3; i++)
                {
                    data = DataInstance<Tab_TeamPostion>.Instance.GetDataById(i);
                    if (data != null)
                    {
                        parentTran = TeamFakeObjTrans;
                        if (parentTran == null)
                            continue;
                        
                        localTran = parentTran.Find(i.ToString());
                        if (localTran == null)
                        {
                            GameObject tempObject = new GameObject(i.ToString());
                            localTran = tempObject.transform;
                            localTran.parent = parentTran;
                        }
                        
                        localTran.localPosition = new Vector3(data.PosX, data.PosY, data.PosZ);
                        localTran.localRotation = Quaternion.Euler(data.XRotation, data.YRotation, data.ZRotation);
                        localTran.localScale = Vector3.one;
                    }
                }
            }

            OfflineCompetitionFakeObjRoot = GameObject.Find("OfflineCompetitionFakeObjRoot");
            if (null == OfflineCompetitionFakeObjRoot)
            {
                // The prefab may fail to load; the fallback then builds the same layout by hand: a
                // camera copied from FakeObjRoot's camera, a TransformOff child and four empty
                // slots named 1 to 4.
                UnityEngine.Object offlineCompetitionRootRes = ResourceManager.InstantiateResource(@"Prefab/HeadInfo/OfflineCompetitionFakeObjRoot", string.Empty);
                if (null != offlineCompetitionRootRes)
                {
                    OfflineCompetitionFakeObjRoot = offlineCompetitionRootRes as GameObject;
                }

                if (null == OfflineCompetitionFakeObjRoot)
                {
                    OfflineCompetitionFakeObjRoot = new GameObject("OfflineCompetitionFakeObjRoot");
                    OfflineCompetitionFakeObjRoot.AddComponent<Camera>().CopyFrom(FakeObjRoot.GetComponent<Camera>());
                    Transform fakeRootTran = new GameObject("TransformOff").transform;
                    fakeRootTran.parent = OfflineCompetitionFakeObjRoot.transform;
                    fakeRootTran.localPosition = Vector3.zero;
                    fakeRootTran.localEulerAngles = Vector3.zero;
                    fakeRootTran.localScale = Vector3.one;
                    for (int pIndex = 1; pIndex <= 4; pIndex++)
                    {
                        Transform pTran = new GameObject(pIndex.ToString()).transform;
                        pTran.parent = fakeRootTran;
                        pTran.localPosition = Vector3.zero;
                        pTran.localEulerAngles = Vector3.zero;
                        pTran.localScale = Vector3.one;
                    }
                }

                // Applies to either source: the root starts inactive at (1000, 1000, -1000) and
                // its camera is orthographic with size 4, rendering into FakeTexture.
                if (null != OfflineCompetitionFakeObjRoot)
                {
                    if (OfflineCompetitionFakeObjRoot.activeSelf)
                        OfflineCompetitionFakeObjRoot.SetActive(false);
                    OfflineCompetitionFakeObjRoot.transform.position = new Vector3(1000f, 1000f, -1000f);
                    Camera offCompeCam = OfflineCompetitionFakeObjRoot.GetComponent<Camera>();
                    if (null != offCompeCam)
                    {
                        offCompeCam.orthographic = true;
                        offCompeCam.targetTexture = GameManager.gameManager.FakeTexture;
                        offCompeCam.orthographicSize = 4f;
                    }
                }
                else
                {
                    Debug.Log("### OfflineCompetitionFakeObjRoot Is Null");
                }

                Tab_OfflineCompetitionPlayerShowPostion ocPos = null;
                Transform ocLocalTran = null;
                Transform ocPosTran = null;
                // Slot pIndex takes its pose from row pIndex * 10, so slot 3 reads row 30; a slot
                // whose row is missing keeps its existing pose.
                for (int pIndex = 1; pIndex <= 4; pIndex++)
                {
                    ocPos = DataInstance<Tab_OfflineCompetitionPlayerShowPostion>.Instance.GetDataById(pIndex * 10);
                    if (null != ocPos)
                    {
                        ocPosTran = OfflineCompetitionFakeObjTrans;
                        if (ocPosTran == null)
                            continue;
                        ocLocalTran = ocPosTran.Find(pIndex.ToString());
                        if (ocLocalTran == null)
                        {
                            GameObject tempObject = new GameObject(pIndex.ToString());
                            ocLocalTran = tempObject.transform;
                            ocLocalTran.parent = ocPosTran;
                        }

                        ocLocalTran.localPosition = new Vector3(ocPos.PosX, ocPos.PosY, ocPos.PosZ);
                        ocLocalTran.localRotation = Quaternion.Euler(ocPos.XRotation, ocPos.YRotation, ocPos.ZRotation);
                        ocLocalTran.localScale = Vector3.one;
                    }
                }
            }

            DropItemBoardRoot = GameObject.Find("DropItemBoardRoot");
            if (null == DropItemBoardRoot)
                DropItemBoardRoot = ResourceManager.InstantiateResource(@"Prefab/HeadInfo/DropItemBoardRoot", string.Empty) as GameObject;

            // DropSoulRoot is looked up or created only in these two running scenes; in any other
            // scene it keeps whatever value it had.
            if (GameManager.Instance.RunningScene == 1108 || GameManager.Instance.RunningScene == 1117)
            {
                DropSoulRoot = GameObject.Find("DropSoulRoot");
                if (DropSoulRoot == null)
                    DropSoulRoot = new GameObject("DropSoulRoot");
            }

            // Any PostProcess object already in the scene is destroyed and replaced by a new
            // prefab instance on every Init; Unity defers Destroy to the end of the frame.
            PostProcess = GameObject.Find("PostProcess");

            if (PostProcess)
            {
                GameObject.Destroy(PostProcess.gameObject);
            }
            
            PostProcess = ResourceManager.InstantiateResource(@"Prefab/PostProcessing/PostProcess", string.Empty) as GameObject;

            // A circle found in the scene only fills the cached transform if that cache is empty;
            // an instantiated circle starts at the origin, unrotated and hidden.
            m_SelectCircle = GameObject.Find("SelectCircle");
            if (null == m_SelectCircle)
            {
                m_SelectCircle = ResourceManager.InstantiateResource(@"Prefab/Effect/SelectCircle", string.Empty) as GameObject;
                if (null != m_SelectCircle)
                {
                    m_SelectCircleTran = m_SelectCircle.transform;
                    m_SelectCircleTran.position = Vector3.zero;
                    m_SelectCircleTran.rotation = Quaternion.Euler(Vector3.zero);
                    if (m_SelectCircle.activeSelf)
                        m_SelectCircle.SetActive(false);
                }
            }
            else if ( null == m_SelectCircleTran )
                m_SelectCircleTran = m_SelectCircle.transform;

            // Both teleport objects are hidden in copy scenes and left as found elsewhere.
            m_Teleport = GameObject.Find("Teleport");
            if (null != m_Teleport && m_Teleport.activeSelf && IsCopyScene())
                m_Teleport.SetActive(false);

            m_TeleportCopyScene = GameObject.Find("TeleportCopyScene");
            if (m_TeleportCopyScene && m_TeleportCopyScene.activeSelf && IsCopyScene())
                m_TeleportCopyScene.SetActive(false);

            // Created on its own root with a UIPanel at depth 20; RelaseActiveSceneData removes
            // it, so the next Init builds a new one.
            if (null == m_DamageBoardManager)
            {
                GameObject oDamageBoardRoot = new GameObject("DamageBoard Root");
                UIPanel pUIPanel = oDamageBoardRoot.AddComponent<UIPanel>();
                if (null != pUIPanel)
                {
                    pUIPanel.depth = 20;
                }
                m_DamageBoardManager = ComponentFactory.Inst.CheckAndCreateComponent<DamageBoardManager>(oDamageBoardRoot);
            }

            // Scene sounds start hidden when the system sound-effect preference is 0; otherwise
            // their active state is left as authored.
            m_SceneAudioSources = GameObject.FindGameObjectsWithTag("SceneSoundEffect");
            for (int i = 0; i < m_SceneAudioSources.Length; i++)
            {
                if (m_SceneAudioSources[i] != null && PlayerPreferenceData.SystemSoundEffect == 0 && m_SceneAudioSources[i].activeSelf)
                    m_SceneAudioSources[i].SetActive(false);
            }

            // The pool is created once (name HeadInfo, size 128) and emptied on every Init, so
            // name boards from the previous scene are not reused.
            if (null == m_NameBoardPool)
                m_NameBoardPool = new GameObjectPool("HeadInfo", 128);
            if (null != m_NameBoardPool)
                m_NameBoardPool.ClearAllPool();

            if (null == m_MainCamera)
            {
                m_MainCamera = GameObject.Find("Main Camera");
            }

            return true;
        }
        
        /// <summary>
        /// Per-frame tick in this order: selection circle, end of slow motion, artifact camera,
        /// damage boards, group points. Each part is skipped when null; the selection circle and
        /// the time scale check their own state.
        /// </summary>
        public void Update()
        {            
            UpdateSelectCircle();

            UpdateSceneTimeScale();
            if (m_ArtifactCameraLogic != null)
                m_ArtifactCameraLogic.Update();

            if (null != m_DamageBoardManager)
                m_DamageBoardManager.update();

            if (GroupPoints != null)
                GroupPoints.MyUpdate();
        }

        /// <summary>
        /// Late tick of the artifact camera, the damage boards and the fake object helper, each
        /// wrapped in its own profiler sample.
        /// </summary>
        public void LateUpdate()
        {
            if (m_ArtifactCameraLogic != null)
            {
                ProfilerUtil.BeginSample("### ArtifactCameraLogic.LateUpdate");
                m_ArtifactCameraLogic.LateUpdate();
                ProfilerUtil.EndSample();
            }

            if (null != m_DamageBoardManager)
            {
                ProfilerUtil.BeginSample("### DamageBoardManager.LateUpdate");
                m_DamageBoardManager.LateUpdate();
                ProfilerUtil.EndSample();
            }

            if (FakeObjHelper != null)
            {
                ProfilerUtil.BeginSample("### FakeObjHelper.MyUpdate");
                FakeObjHelper.MyUpdate();
                ProfilerUtil.EndSample();
            }
        }

        /// <summary>
        /// Sets the server ID to -1, drops scene references, and removes the damage board, group
        /// points and fake object helper through ComponentFactory. The main camera, fake object
        /// roots, PostProcess and artifact camera logic are kept.
        /// </summary>
        public void RelaseActiveSceneData()
        {
            m_nCurSceneServerID = -1;

            m_UIRoot = null;
            NameBoardRoot = null;

            m_SelectCircle = null;
            m_SelectCircleTran = null;

            m_Teleport = null;
            m_TeleportCopyScene = null;

            m_NameBoardPool = null;

            m_SceneAudioSources = null;

            if (null != m_DamageBoardManager)
                ComponentFactory.Inst.RemoveComponent(m_DamageBoardManager);

            m_DamageBoardManager = null;
                    
            if(GroupPoints != null)
                ComponentFactory.Inst.RemoveComponent(GroupPoints);

            if (FakeObjHelper != null)
            {
                ComponentFactory.Inst.RemoveComponent(FakeObjHelper);
                FakeObjHelper = null;
            }
            GroupPoints = null;
        }

        #region 慢动作 大招的时候使用
        /// <summary>
        /// Both are -1 while no slow motion runs; UpdateSceneTimeScale uses m_ChangeTime &gt; 0 as
        /// the running flag.
        /// </summary>
        float m_ChangeTime = -1f;
        float m_SceneTimeScaleStart = -1f;
        
        /// <summary>
        /// Only type 0 does anything: time runs at 0.2 speed for 0.6 units of Time.fixedTime.
        /// Because fixedTime is scaled time, this lasts about 0.6 / 0.2 = 3 real seconds. A second
        /// call restarts the window.
        /// </summary>
        public void SceneTimeScale(int nTimeScaleType)
        {
            if (nTimeScaleType == 0)
            {
                Time.timeScale = 0.2f;
                m_ChangeTime = 0.6f;
                m_SceneTimeScaleStart = Time.fixedTime;
            }
        }

        /// <summary>
        /// Once the window has passed, timeScale is set to 1, not to whatever value was in force
        /// before SceneTimeScale.
        /// </summary>
        void UpdateSceneTimeScale()
        {
            if (m_ChangeTime > 0f && Time.fixedTime - m_SceneTimeScaleStart >= m_ChangeTime)
            {
                m_SceneTimeScaleStart = -1f;
                m_ChangeTime = -1f;
                Time.timeScale = 1f;
            }
        }
        #endregion

        /// <summary>
        /// 获取地形高度
        /// </summary>
        public float GetTerrainHeight(Vector3 pos)
        {
            // Returns the y of GetTerrainPosition, so when no probe hits, pos.y comes back
            // unchanged.
            return GetTerrainPosition(pos).y;
        }

        public Vector3 GetNavSamplePosition(Vector3 pos)
        {            
            // Searches within 200 units; the -1 mask has every bit set.
            var tempResult = GameManager.gameManager.PhysicHelper.SamplePosition(pos, 200.0f, -1);
            return tempResult;
        }

        /// <summary>
        /// True only when the running scene has a Tab_SceneClass row and that row's Type is 2.
        /// </summary>
        public bool IsCopyScene()
        {
            Tab_SceneClass data = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (data != null)
                return data.Type == 2;

            return false;
        }

        /// <summary>
        /// Needs m_SceneAudioSources filled by Init; after RelaseActiveSceneData the array is null.
        /// Objects already in the requested state are left alone.
        /// </summary>
        public void SetSceneSoundEffect(bool bIsActive)
        {
            for (int i = 0; i < m_SceneAudioSources.Length; i++)
            {
                if (m_SceneAudioSources[i] != null && m_SceneAudioSources[i].activeSelf != bIsActive)
                    m_SceneAudioSources[i].SetActive(bIsActive);
            }
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public static Vector3 GetTrrainPositionByAndroid(Vector3 orgPosition)
        {
            return orgPosition;
        }

        /// <summary>
        /// Overload that discards the hit flag.
        /// </summary>
        public static Vector3 GetTerrainPosition(Vector3 orgPosition)
        {
            bool bIsHit = false;
            return GetTerrainPosition(orgPosition,out bIsHit);
        }

        /// <summary>
        /// The first probe starts at y 300 and reaches 500 units against layer 9; the NavHelper
        /// zero vector means a miss. If that probe misses, a ray is cast down from the scene's
        /// entry point. With no GameManager, or no scene row, the input comes back with bHit false.
        /// </summary>
        public static Vector3 GetTerrainPosition(Vector3 orgPosition, out bool bHit)
        {
            bHit = false;

            if (null == GameManager.gameManager)
                return orgPosition;
            PhysicHelper tempPhysicHelper = GameManager.gameManager.PhysicHelper;
            NavHelper tempNavHelper = GameManager.gameManager.NavHelper;
            var result = orgPosition;
            var tempTestPos = orgPosition;
            tempTestPos.y = 300f;
            orgPosition = tempPhysicHelper.GetOrgPosition(tempTestPos, orgPosition, 500.0f, m_moveLayerMask);
            if (orgPosition != tempNavHelper.GetVector3Zero())
            {
                bHit = true;
                return orgPosition;
            }

            #region 测试是否地面并不是100高度处放了一个Collider
            var tab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (tab != null)
            {
                // The fallback measures height at the entry point, not at the requested x and z.
                // For example, a request at (50, 0, 80) in a scene whose entry ray hits y 12 first
                // gets y 12, then the nav-sampled height at (50, 12, 80).
                Vector3 enterPos = tempNavHelper.GetNewV3(tab.Entry_x, 100f, tab.Entry_z);
                Vector3 downDirection = -(tempNavHelper.GetVector3Up());
                Vector3 temp = tempPhysicHelper.PhysicsRayCast(enterPos, downDirection, 500, (int)m_moveLayerMask);
                if (temp != tempNavHelper.GetVector3Zero())
                {
                    result.y = temp.y;
                    result.y = tempNavHelper.GetNavSampleHeight(result);
                    bHit = true;
                }
                else
                {
                    LogModule.ErrorLog("ActiveScene [GetTerrainPosition] ERROR! Not Find This Point!!!" + result.ToString());
                }

               
            }
            #endregion
            return result;
        }
        
        /// <summary>
        /// 显示假人
        /// </summary>
        public void ShowFakeObj()
        {           
            if (FakeObjRoot != null && FakeObjRoot.activeSelf == false)
            {
                FakeObjRoot.SetActive(true);
            }
        }

        /// <summary>
        /// 隐藏假人
        /// </summary>
        public void HideFakeObj()
        {
            // While the UI with info id 468 is open, the fake object root stays visible.
            if (null != UIManager.GetUIByUIInfo(468))
                return;

            if (FakeObjRoot != null && FakeObjRoot.activeSelf == true)
            {                
                FakeObjRoot.SetActive(false);
            }
        }

        /// <summary>
        /// These Show and Hide helpers call SetActive only when the state would change, so repeated
        /// calls do nothing.
        /// </summary>
        public void ShowPostPrccess()
        {
            if (PostProcess != null && PostProcess.activeSelf == false)
            {
                PostProcess.SetActive(true);
            }
        }

        public void HidePostPrccess()
        {
            if (PostProcess != null && PostProcess.activeSelf == true)
            {
                PostProcess.SetActive(false);
            }
        }

        public void ShowTeamFakeObj()
        {
            if (TeamFakeObjRoot != null && TeamFakeObjRoot.activeSelf == false)
            {
                TeamFakeObjRoot.SetActive(true);
            }
        }

        public void HideTeamFakeObj()
        {
            if (TeamFakeObjRoot != null && TeamFakeObjRoot.activeSelf == true)
            {
                TeamFakeObjRoot.SetActive(false);
            }
        }

        public void ShowOfflineCompetitionFakeObj()
        {
            if (OfflineCompetitionFakeObjRoot != null && OfflineCompetitionFakeObjRoot.activeSelf == false)
            {
                OfflineCompetitionFakeObjRoot.SetActive(true);
            }
        }

        public void HideOfflineCompetitionFakeObj()
        {
            if (OfflineCompetitionFakeObjRoot != null && OfflineCompetitionFakeObjRoot.activeSelf == true)
            {
                OfflineCompetitionFakeObjRoot.SetActive(false);
            }
        }
    }
}
