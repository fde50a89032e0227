/*
 * Drives the full-screen loading UI and the scene switch behind it. The static LoadScene stores
 * the target scene in shared statics, then either reuses the current scene when the same target is
 * requested again or starts a full load: an existing window restarts the load itself, otherwise
 * LoadingMsgUI is shown and NeedLoadScene stays set for Start to read. The LoadScene coroutine
 * waits for pending bundle loads, table reads and config setup, then queues a SceneLoadTask whose
 * callback OnSceneLoad runs LoadSceneFromBundle. That coroutine activates the Unity scene, runs
 * the bar to the end, fires the end-of-loading events and closes the UI. Update animates the bar
 * toward the target set by SetUpdateProgress, and OnDestroy reports the counted duration.
 */
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using LitJson;
using Garrevex;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingWindow : ComponentBase
{

    /// <summary>
    /// Set true near the end of a full LoadScene and cleared when LoadSceneFromBundle finishes; the
    /// same-scene shortcut leaves it untouched.
    /// </summary>
    public static bool IsLoading = false;

    private UISlider m_progressSlider;
    private UITexture m_backGround;
    /// <summary>
    /// Appended to in ShowLoadHelpTips and never cleared, so it holds the tip table once per
    /// window, as Awake calls that method once.
    /// </summary>
    private List<Tab_StrLoading> m_LoadTips = new List<Tab_StrLoading>();
    private UILabel m_HelpTip;
    private UILabel m_ProgressTxt;

    private UISlider m_AnimSlider;


    /// <summary>
    /// Only the first window uses the fixed fake loading texture; Awake clears this so later
    /// windows use the target scene's own LoadingPath.
    /// </summary>
    public static bool IsFirst = true;
    /// <summary>
    /// Set by the static LoadScene and read then nulled by Awake, so every window after the first
    /// needs LoadScene to have run before it is created.
    /// </summary>
    private static Tab_SceneClass m_SceneInfo = null;
    /// <summary>
    /// Target of the current switch; LoadScene compares a new request with it to detect the same
    /// scene, and OnDestroy reports it.
    /// </summary>
    private static GameDefine_Globe.SCENE_DEFINE m_nextSceneID;
    private static string m_nextSceneName;

    private const int m_dotOffSet = 50;
    private const int m_dotNum = 6;
    private const int m_displayNumOffSet = 27;

    /// <summary>
    /// One-shot flags: when set, LoadSceneFromBundle preloads skill resources and the LoadScene
    /// coroutine preloads the main UI, each clearing its flag afterwards.
    /// </summary>
    static bool PreadLoadSkillRes { get; set; } = false;

    static bool PreloadMainUIRes { get; set; } = false;

    /// <summary>
    /// Lets the static LoadScene start a load in a window that does not exist yet; Start begins the
    /// load when it is set, and both Start and OnDestroy clear it.
    /// </summary>
    private static bool NeedLoadScene = false;

    /// <summary>
    /// The live window, set in Awake and cleared in OnDestroy; LoadScene calls BeginLoadScene on it
    /// directly when present.
    /// </summary>
    private static LoadingWindow inst = null;

    /// <summary>
    /// Queues, at the lowest bundle priority, the same fake loading texture the first Awake shows,
    /// so it can be fetched ahead of that window.
    /// </summary>
    public static void PrelaodBgTex()
    {
        GameManager.gameManager.ABManager.AddLoadTask(
             new PreloadRsTask(SelectRoleUILogic.FakeLoadingPath, (int)ASSETBUNDLE_PRIORITY.AP_LOWEST));
    }

    private static void DebugLog(string log)
    {
        // IsDebug starts true and is only replaced in Awake, so logs from the static LoadScene
        // before the first window exists always print.
        if (IsDebug)
        {
            Debug.Log("### <color=yellow>LoadingWindow " + log + "</color>");
        }
    }

    public override void Awake()
    {
        if (Utils.IsCollectDataTb())
        {
            ResourceManager.CollectDataTypeStage2();
        }
        IsDebug = Singleton<HotfixCfgMgr>.Instance.IsOpenLog();
        DebugLog("Awake");
        inst = this;
        // Must run before the texture task and ShowLoadHelpTips, which write into the widgets it
        // binds.
        InitAttr();
        //这是第一次loading 直接进去选服场景的loading
        if (IsFirst) //第一次进来静态变量命名为SelectRoleScene
        {
            GameManager.gameManager.ABManager.AddLoadTask(
                new TexutrueLoadTask(SelectRoleUILogic.FakeLoadingPath, m_backGround));
            IsFirst = false; //第二次之后，去到场景就用字段SceneInfo
        }
        else
        {
            // Relies on LoadScene having stored m_SceneInfo before this window was created; it is
            // nulled right after.
            GameManager.gameManager.ABManager.AddLoadTask(
                new TexutrueLoadTask(m_SceneInfo.LoadingPath, m_backGround));
        }

        m_SceneInfo = null;
        ShowLoadHelpTips();

        CEventManager.Instance.FireEvent(EEventType.Event_LoadingBegin); //广播退出游戏场景
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader);//切换光照shader为单光源

        CreateUpdateTimer(UpdateTimerType.FRAME);
        // Shows 2% at once, matching the starting point of the animation Start sets up.
        SetLoadingProgress(2f);

        QKDot.Instance.RecordDot("ShowLoading");

        // Start is called here directly; because Start clears NeedLoadScene after beginning the
        // load, any later Start call finds the flag clear and does not start a second load.
        Start();
    }

    /// <summary>
    /// Binds widgets by fixed index: objects 0 and 1 carry the two sliders, texture 0 is the
    /// background, labels 0 and 1 the tip and percentage text; a prefab with another layout breaks
    /// these indexes.
    /// </summary>
    void InitAttr()
    {
        m_AttriList = GetAttrList();
        m_progressSlider = m_AttriList.m_lstGameObj[0].GetComponent<UISlider>();
        m_backGround = m_AttriList.m_lstTexture[0];
        m_HelpTip = m_AttriList.m_lstLabel[0];
        m_ProgressTxt = m_AttriList.m_lstLabel[1];
        m_AnimSlider = m_AttriList.m_lstGameObj[1].GetComponent<UISlider>();
        // When GfxLogicBrige.Instance.IsTiShen is set on iOS builds, the tip, percentage text and
        // progress bar are hidden, leaving the background and the animated slider.
        if (GfxLogicBrige.Instance.IsTiShen)
        {
            if (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE())
            {
                if (m_HelpTip != null) UIChecker.SetActive(m_HelpTip.gameObject, false);
                if (m_ProgressTxt != null) UIChecker.SetActive(m_ProgressTxt.gameObject, false);
                if (m_progressSlider != null) UIChecker.SetActive(m_progressSlider.gameObject, false);
            }
        }
    }
    

    /// <summary>
    /// 显示加载提示文字
    /// </summary>
    private void ShowLoadHelpTips()
    {

        // Tips are drawn only for a player with experience above zero; otherwise a fixed tip row
        // is shown to a level-0 player, and any other case leaves the label unchanged.
        PlayerData tmpPlayerData = GameManager.gameManager.PlayerDataPool;
        if (tmpPlayerData != null && tmpPlayerData.AttrData.CurExp > 0)
        {
            // This realm level is checked against AdvanceMin and AdvanceMax, while AttrData.Level
            // is checked against LvlMin and LvlMax.
            int tmpPlayerLv = GameManager.gameManager.PlayerDataPool.RealmData.Level;

            int k = 0;
            int m = 0;

            //: 键值只是自定义编号，不是提示表的id
            Dictionary<int, int> tmpWeightDic = new Dictionary<int, int>();

            List<Tab_StrLoading> tabStrLodading = DataInstance<Tab_StrLoading>.Instance.ListData;
            if (tabStrLodading == null)
            {
                return;
            }
            for (int i = 0; i < tabStrLodading.Count; i++)
            {
                m_LoadTips.Add(tabStrLodading[i]);
            }

            Dictionary<int, Tab_StrLoading> tmpLoadTipsDic = new Dictionary<int, Tab_StrLoading>();
            for (int i = 0; i < m_LoadTips.Count; i++)
            {
                Tab_StrLoading ts = m_LoadTips[i];
                // SceneID -1 marks a tip valid in every scene. Level and VIP bounds are inclusive
                // at both ends, but AdvanceMax is exclusive.
                if (ts.SceneID == -1 || ts.SceneID == (int)m_nextSceneID)
                {
                    if (tmpPlayerData.AttrData.Level >= ts.LvlMin &&
                        tmpPlayerData.AttrData.Level <= ts.LvlMax &&
                        tmpPlayerLv >= ts.AdvanceMin && tmpPlayerLv < ts.AdvanceMax &&
                        tmpPlayerData.VipLvl >= ts.VIPMin && tmpPlayerData.VipLvl <= ts.VIPMax)
                    {
                        // Matches are numbered from 1 in table order, and m accumulates their
                        // total weight.
                        k++;
                        tmpLoadTipsDic.Add(k, ts);
                        tmpWeightDic.Add(k, ts.Weight);
                        m += ts.Weight;
                    }
                }
            }

            // Draws the number that selects a tip by cumulative weight; with no matching tip there
            // are no keys below, so the label keeps its text.
            int RandomNum = RandomHelper.Instance.Range(0, m + 1);

            List<int> weightList = new List<int>(tmpWeightDic.Keys);
            Dictionary<int, Tab_StrLoading>.KeyCollection keyCol = tmpLoadTipsDic.Keys;
            // For each numbered tip, min becomes the sum of the weights of lower-numbered tips and
            // max adds its own weight, so tips cover adjacent ranges. Example: weights 3, 5, 2
            // give [0,3], [3,8], [8,10]; a draw of 3 lies in both of the first two and the first
            // wins, a draw of 6 picks the second.
            foreach (int k1 in keyCol)
            {
                Tab_StrLoading temp = tmpLoadTipsDic[k1];
                int min = 0;
                int max = 0;
                for (int i = 0; i < weightList.Count; i++)
                {
                    if (k1 > weightList[i])
                    {
                        min += tmpWeightDic[weightList[i]];
                        continue;
                    }

                    if (k1 <= weightList[i])
                    {
                        max = min + tmpWeightDic[weightList[i]];
                        break;
                    }
                }

                if (RandomNum >= min && RandomNum <= max)
                {
                    m_HelpTip.text = temp.Text;
                    return;
                }
            }
        }
        else
        {
            //第一次进游戏时显示的字符
            if (tmpPlayerData != null && tmpPlayerData.AttrData.Level == 0)
            {
                // Fixed tip row by id, shown to a player still at level 0.
                m_HelpTip.text = ((Tab_StrLoading)DataInstance<Tab_StrLoading>.Instance.GetDataById(206)).Text;
            }
        }
    }

    /// <summary>
    /// Statics are updated before the loading UI exists so Awake, Start and both coroutines can
    /// read them; an unknown scene ID or the loading scene itself returns early without loading.
    /// </summary>
    public static void LoadScene(GameDefine_Globe.SCENE_DEFINE secenID)
    {
        QKDot.Instance.RecordDot("SvrLoadScene");
        NeedLoadScene = true;

        DebugLog(string.Format("LoadScene CanProcessMsg:{0}",NetworkSystem.Instance.CanProcessMsg));

        JsonData jd = new JsonData();
        jd["scene_id"] = ((int)secenID).ToString();
        SdkEvent.DotShuShuTrack("loading_start", jd.ToJson());
        SdkEvent.DotAdjustTrack("o61pnq");
        // Restarts the duration reported in OnDestroy; counting runs until LoadSceneFromBundle
        // reaches a scene without a boss movie or the window is destroyed.
        loadingAllTime = 0;
        canCountLoadingTime = true;


        Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById((int)secenID);
        if (sceneData == null)
        {
            LogModule.ErrorLog("next scene not defined:" + secenID.ToString());
            return;
        }

        if (secenID == GameDefine_Globe.SCENE_DEFINE.SCENE_LOADINGSCENE)
        {
            LogModule.WarningLog("loading scene can not be loaded");
            return;
        }

        Tab_SceneClass tmpCurScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        // When Utils.IsNewTiShen3() holds and the scene being left has type 2 and a CopySceneID
        // from 2200 to 2209, the player stops counting as a new character, which later decides
        // between the story video and the first-mission branch.
        if (Utils.IsNewTiShen3() && tmpCurScene != null && tmpCurScene.Type == 2 &&
            tmpCurScene.CopySceneID >= 2200 && tmpCurScene.CopySceneID <= 2209)
        {
            GameManager.gameManager.IsNewCharacter = false;
            DotUtil.Inst.TishenDot(11013);
        }

        // Kept before overwriting so the request can be compared with the previous target.
        GameDefine_Globe.SCENE_DEFINE lastNextSceneID = m_nextSceneID;

        // RunningScene holds the loading scene while the switch runs; LoadSceneFromBundle sets the
        // target once its bundle is ready.
        GameManager.gameManager.RunningScene = (int)GameDefine_Globe.SCENE_DEFINE.SCENE_LOADINGSCENE;
        m_nextSceneID = secenID;

        m_nextSceneName = sceneData.ResName;
        m_SceneInfo = sceneData;

        // Shortcut when the new target equals the previous one and is not select-role: no load
        // runs, RunningScene is restored, messages flow again and the main UI, mission panel and
        // minimap are refreshed. Example: asking for the same map twice in a row takes this path;
        // asking for select-role again does not.
        if (!(m_nextSceneID == GameDefine_Globe.SCENE_DEFINE.SCENE_SELECT_ROLE_SCENE || lastNextSceneID != secenID))
        {
            GameManager.gameManager.RunningScene = (int)m_nextSceneID;
            NetworkSystem.Instance.CanProcessMsg = true; //加载界面立即上线
            Singleton<ObjManager>.Instance.OnChaneScene();
            UIManager.ShowMainUI();
            GameManager.gameManager.ShowCameraEffect((int)AUDIO_DEFINE_GLOBE.AUDIO_EFFECT_CAMERA_OPEN);
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel,
                GameManager.gameManager.CheckIsSceneCopyMap());
            CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicInit);
            Singleton<ObjManager>.Instance.MainPlayer.GoToBossOnEnterScene();
            if (GameManager.gameManager.ActiveScene.DropItemBoardRoot != null
                && GameManager.gameManager.ActiveScene.DropItemBoardRoot.transform.childCount > 0)
            {
                // Clears leftover drop-item boards from the reused scene.
                NGUITools.DestroyChildren(GameManager.gameManager.ActiveScene.DropItemBoardRoot.transform);
            }
            return;
        }

        UIManager.CloseUI(UIInfo.BVNlockUI);
        UIManager.CloseUI(UIInfo.BvnUI);
        if (((int)secenID) != ((int)GameDefine_Globe.SCENE_DEFINE.SCENE_SELECT_ROLE_SCENE))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_StopAcRedBagEffect);
        }

        if (UIManager.GetUIByUIInfo(UIInfo.StrongPopUI) != null)
        {
            UIManager.CloseUI(UIInfo.StrongPopUI);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SetUiModelFalse);

        // Uses the scene info just stored, which Awake reads again for the background texture.
        GameManager.Instance.PreLoadMgr.PreloadLoadingBGTex(m_SceneInfo.LoadingPath);

        //! 切换场景前入队的UI
        CEventManager.Instance.FireEvent(EEventType.Event_GoToCopySceneChangeScene);

        //如果UI未运行，则创建 如果已经运行，则更新界面进度时，首帧渲染是白屏
        if (inst != null)
        {
            // An existing window restarts the load coroutine itself; otherwise NeedLoadScene, set
            // at the top, lets the new window's Start begin it.
            inst.BeginLoadScene();
        }
        else
            UIManager.ShowUI(UIInfo.LoadingMsgUI);

        // Raised for the load and lowered to BelowNormal at the end of LoadSceneFromBundle.
        Application.backgroundLoadingPriority = ThreadPriority.High;

        if (m_nextSceneID == GameDefine_Globe.SCENE_DEFINE.SCENE_SELECT_ROLE_SCENE)
        {
            GameManager.gameManager.PreLoadMgr.PreLoadLoginUI();
        }

        GameManager.gameManager.BeforeChangeScene();
        IsLoading = true;
        GfxLogicBrige.Instance.IsSceneLoading = true;
        GameManager.gameManager.SoundManager.StopAllSoundEffect();
    }

    /// <summary>
    /// Bar runs from 2% toward 90% over 200 steps: 88 / 200 = 0.44% per step, and at one step per
    /// 0.1 s of Update time it reaches 90% after about 20 seconds.
    /// </summary>
    void Start()
    {
        SetUpdateProgress(2f, 90f, 200);
        DebugLog("Start");
        if (NeedLoadScene)
        {
            BeginLoadScene();
            NeedLoadScene = false;
        }
    }


    void BeginLoadScene()
    {
        DebugLog("BeginLoadScene");
        AddAndProcessCoroutine(LoadScene());
    }

    /// <summary>
    /// 销毁异步加载器
    /// 为了解决选择服务器-->返回-->进行选择角色界面成功后，还是选择角色场景
    /// </summary>
    static SceneLoadTask m_SceneLoadTask = null;

    /// <summary>
    /// Prepares for the scene load in stages, yielding a frame at a time between them, and ends by
    /// queueing the scene bundle task; activation of the scene happens later in
    /// LoadSceneFromBundle.
    /// </summary>
    IEnumerator LoadScene()
    {
        QKDot.Instance.RecordDot("DLSceneRes");
        // Child 0 is hidden while popups and the main camera are torn down and shown again before
        // the table reads begin.
        transform.GetChild(0).gameObject.SetActive(false);

        // Waits at most 60 frames for pending bundle loads, then continues regardless.
        int nCount = 60;
        while (GameManager.gameManager.ABManager.isCurrentLoading)//等待登录界面加载完成
        {
            if (nCount-- <= 0)
            {
                break;
            }
            yield return new WaitForEndOfFrame();
        }

        if (UIManager.Instance()._mainCam != null)
        {
            UIManager.Instance()._mainCam.gameObject.SetActive(false);
        }
        
        // A cached fitting UI has its state reset now; if only a popup holds it, the reset is
        // flagged for later.
        if (UIManager.Instance().bCacheUIContainFitting())
        {
            Singleton<FittingManager>.Instance.ResetAllState();
        }
        else if (UIManager.Instance().bPopUIContainFitting())
        {
            Singleton<FittingManager>.Instance.IsNeedReset = true;
        }
        UIManager.Instance().CloseAllPopUI();
        if (UIManager.GetUIByUIInfo(UIInfo.SeldomTipUI) != null)
        {
            UIManager.CloseUI(UIInfo.SeldomTipUI);
        }
        transform.GetChild(0).gameObject.SetActive(true);

        // The scene-change event fires here and again in LoadSceneFromBundle after RunningScene
        // holds the target; the previous scene's bundle loader is released next, before a new task
        // replaces the stored one.
        CEventManager.Instance.FireEvent(EEventType.Event_SceneChange);

        //! 消除后续使用如图集Atals存在的问题
        if (m_SceneLoadTask != null && m_SceneLoadTask.m_ABLoader != null)
            m_SceneLoadTask.m_ABLoader.Release();

        //开始读表，但同一时间只执行最重要的一个

        ResourceManager.BeginLoadPreGameTxt2();
        // No frame limit here: the coroutine waits as long as table reading takes.
        while (!GameManager.IsFinishReadTables)
        {
            yield return new WaitForEndOfFrame();
        }
        //只执行一次
        if (!GameManager.gameManager.IsCommonInit)//这部分预加载分割到读表之后
        {
            GameManager.gameManager.IsCommonInit = true;
            GameManager.gameManager.InitAfterLoadPublicTxt(); //应该要放到读表完成才做初始化操作
            GameManager.gameManager.PreLoadMgr.PreloadInLoading();
        }

        if (TablesLoadTask.m_abLoader != null)
        {
            GameManager.gameManager.ABManager.RemoveLoader(TablesLoadTask.m_abLoader);
        }

        //用于提供各种策划表化的配置
        DataOpt.Init();
        // Also waits without a frame limit, here for DataOpt to finish setting up.
        while (!DataOpt.IsInit)
        {
            yield return new WaitForEndOfFrame();
        }

        //此表放在DataOpt里面广播 easyUI
        GameManager.gameManager.PlayerDataPool.InitRMBRedDic();

        AssetBundleManager ABMgr = GameManager.gameManager.ABManager;
        if (PreloadMainUIRes)
        {
            GameManager.gameManager.PreLoadMgr.PreLoadMainUI();
            PreloadMainUIRes = false;

            // Same 60-frame cap as the first wait, now for the main UI preload.
            nCount = 60;
            DebugLog(string.Format("开始加载主界面，loading:{0}", ABMgr.isCurrentLoading));
            while (GameManager.gameManager.ABManager.isCurrentLoading)//等待登录界面加载完成
            {
                if (nCount-- <= 0)
                {
                    break;
                }
                yield return new WaitForEndOfFrame();
            }
            DebugLog("主界面加载完成");
        }

        GameManager.gameManager.CheckAndCleanUnUseObj();

        // Stays empty when the scene row is missing; otherwise it is the table's Path, a slash and
        // the scene's ResName.
        string resName = "";
        Tab_SceneClass tsc = DataInstance<Tab_SceneClass>.Instance.GetDataById((int)m_nextSceneID);
        if (tsc != null)
        {
            resName = tsc.Path + "/" + m_nextSceneName;
        }
        DebugLog(string.Format("开始加载场景 {0}  loading:{1} ", resName, ABMgr.isCurrentLoading));
        // The task calls OnSceneLoad when the bundle is ready; keeping it in the static lets the
        // next load release its loader.
        m_SceneLoadTask = new SceneLoadTask(resName, OnSceneLoad, m_nextSceneName);
        GameManager.gameManager.ABManager.AddLoadTask(m_SceneLoadTask);

        if (Utils.IsCollectEditorRes())
        {
            ResTool.RecordRes("Assets" + resName + ".unity");
        }
    }

    /// <summary>
    /// Activation needs several frames, so the bundle-ready callback hands off to a coroutine.
    /// </summary>
    void OnSceneLoad(string sceneName)
    {
        AddAndProcessCoroutine(LoadSceneFromBundle());
    }

    /// <summary>
    /// Switches RunningScene, loads the Unity scene with activation held back, waits with limits
    /// for loading and the bar, activates, runs the bar to 100%, then fires the end-of-loading
    /// events, shows follow-up UI and closes the loading UI.
    /// </summary>
    IEnumerator LoadSceneFromBundle()
    {
        QKDot.Instance.RecordDot("SceneRedLoaded");
        AssetBundleManager ABMgr = GameManager.gameManager.ABManager;

        DebugLog(string.Format("场景资源加载完毕loading:{0}", ABMgr.isCurrentLoading));

        int targetLevel = GameManager.gameManager.RunningScene;
        GameManager.gameManager.RunningScene = (int)m_nextSceneID;
        CEventManager.Instance.FireEvent(EEventType.Event_SceneChange);
        //卸载战斗中的背景音乐再加载新的背景音乐
        GameManager.Instance.SoundManager.UnLoadBGMCache();
        GameManager.gameManager.PreLoadMgr.UnLoadCreatePreloadRes();

        // Newborn resources are preloaded once, only when the active Unity scene has build index 0
        // and the target's ID is above the loading scene's ID.
        if (SceneManager.GetActiveScene().buildIndex == 0 && ((int)m_nextSceneID) > (int)GameDefine_Globe.SCENE_DEFINE.SCENE_LOADINGSCENE && GameManager.Instance.PreLoadMgr.IsNewBorn)
        {
            GameManager.Instance.PreLoadMgr.IsNewBorn = false;
            GameManager.Instance.PreLoadMgr.PreloadNewbornRes();
        }

        DebugLog(string.Format("LoadSceneFromBundle 1 开始激活场景 loading:{0}", ABMgr.isCurrentLoading));
        yield return new WaitForEndOfFrame();
        AsyncOperation curAsync = SceneManager.LoadSceneAsync(m_nextSceneName);
        // Held back so the scene does not switch in before other bundle loads and the bar have
        // caught up.
        curAsync.allowSceneActivation = false;

        QKDot.Instance.RecordDot("ActiveSecene");
        yield return null;
        yield return new WaitForEndOfFrame();

        //等待场景激活完成\
        DebugLog(string.Format("LoadSceneFromBundle 场景LoadSceneAsync完毕 loading:{0}", ABMgr.isCurrentLoading));
        curAsync.allowSceneActivation = false;      //阻止青青草原直接加载完成
        int nFails = 0;
        float fLastProgress = 0;
        yield return new WaitForEndOfFrame();
        // With activation held, Unity stops progress at 0.9, so this waits for the data load.
        // nFails resets whenever progress is above fLastProgress; after more than 30 frames in a
        // row without that, the wait gives up.
        while (curAsync.progress < 0.9f)
        {
            if (fLastProgress < curAsync.progress)
            {
                nFails = 0;
            }
            else
            {
                if (++nFails > 30)
                {
                    break;
                }
            }

            yield return new WaitForEndOfFrame();
        }

        QKDot.Instance.RecordDot("WaitDLOtherRes");
        DebugLog(string.Format("LoadSceneFromBundle 3 loading:{0}", ABMgr.isCurrentLoading));
        // Waits up to 5 seconds of frame time for other bundle loads and for the bar to reach its
        // target, then activates the scene regardless.
        float fWaitSec = 5f;
        while (ABMgr.isCurrentLoading || m_fCurProgress < m_fToProgress)
        {
            fWaitSec -= Time.deltaTime;
            if (fWaitSec < 0) 
                break;
            yield return new WaitForEndOfFrame();
        }

        curAsync.allowSceneActivation = true;

        while (!curAsync.isDone)
        {
            yield return new WaitForEndOfFrame();
        }
        QKDot.Instance.RecordDot("AllReady");
        DebugLog(string.Format("LoadSceneFromBundle 4 curAsync.isDone，等待进度条走完 loading:{0}", ABMgr.isCurrentLoading));

        if(PreadLoadSkillRes)
        {
            DebugLog(string.Format("开始加载主角技能资源 loading:{0}", ABMgr.isCurrentLoading));
            GameManager.Instance.PreLoadMgr.PreloadAllSkillResouce();
            PreadLoadSkillRes = false;
        }

        // Runs the bar from where it stands to 100% in 10 steps; from 60% that is 4% per step,
        // about one second at 0.1 s per step.
        SetUpdateProgress(m_fCurProgress, 100f, 10);
        // Ends once Update has clamped m_fCurProgress to the target.
        while (m_fCurProgress < m_fToProgress && m_fToProgress > displayProgress)//加载进度条最后强制显示100%
        {
            yield return new WaitForEndOfFrame();
        }

        DebugLog(string.Format("LoadSceneFromBundle 5 loading:{0}", ABMgr.isCurrentLoading));
        // Scenes with a boss movie stop at 85% and keep counting duration; others show 100% and
        // stop counting.
        if (!DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene).IsShowBossMov)
        {
            canCountLoadingTime = false;
            SetLoadingProgress(100);
        }
        else
        {
            SetLoadingProgress(85);
        }

        yield return new WaitForEndOfFrame();

        //游戏逻辑场景与UI层逻辑初始化及其消隐

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, GameManager.gameManager.CheckIsSceneCopyMap());
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
        CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicInit);  
        CEventManager.Instance.FireEvent(EEventType.Event_LoadingEnd);     
        CEventManager.Instance.FireEvent(EEventType.Event_OnSceneLoadEnd);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetInheritBtn);  
        int tmpCopySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;

        if (GameManager.gameManager.PlayerDataPool.CopySceneId > 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenCSRankUI, tmpCopySceneId);
        }

        // At most one follows: the version panel on select-role, the story video for a new
        // character entering a type 0 scene, or, without the Utils flag, the newbie video while
        // mission 10 is not done.
        if (GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_DEFINE.SCENE_SELECT_ROLE_SCENE)
        {
            GameManager.gameManager.IsSDKOnSwitchUserWhileLoading = false;
            UIManager.ShowUI(UIInfo.ClientVersionPanel);
        }
        else if (Utils.IsNewTiShen3() && GameManager.gameManager.IsNewCharacter &&
            DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene).Type == 0)
        {
            UIManager.ShowUI(UIInfo.ShowStoryVideoUI);

            // The coroutine pauses 5 seconds after opening the story video before turning 3D
            // camera mode off, so everything below is delayed by that.
            yield return new WaitForSeconds(5.0f);
            CameraLogic.Set3DMode(false);
        }
        else if(!Utils.IsNewTiShen3() && !GameManager.gameManager.MissionManager.IsMissionHaveDone(10))
        {
            UIManager.ShowUI(UIInfo.NewbieVideoUI);
        }

        yield return new WaitForEndOfFrame();

        // The loading UI stays open only when the scene has a boss movie and the story manager
        // reports story resources; otherwise it closes here.
        if (!DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene).IsShowBossMov ||
            !Singleton<StoryManager>.Instance.IsStoryRes)
        {
            UIManager.CloseUI(UIInfo.LoadingMsgUI);
        }

        Application.backgroundLoadingPriority = ThreadPriority.BelowNormal;

        // Requires an object named UI Root with a camera among its children; that camera's depth
        // becomes 3.
        GameObject.Find("UI Root").GetComponentInChildren<Camera>().depth = 3;
        AddAndProcessCoroutine(WarmPvpScene());

        // Loading flags clear and network messages resume only now, after activation and the end
        // events.
        IsLoading = false;
        GfxLogicBrige.Instance.IsSceneLoading = false;
        NetworkSystem.Instance.CanProcessMsg = true;
        GameManager.IsDelayProcessMsg = false;

        // For a character that is not new, in a type 0 scene under the same Utils flag, mission 10
        // is accepted if not yet done, a behaviour log message is sent and the welcome panel is
        // marked closed.
        if (Utils.IsNewTiShen3() && !GameManager.gameManager.IsNewCharacter &&
            DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene).Type == 0
            && !GameManager.gameManager.MissionManager.IsMissionHaveDone(10))
        {
            GameManager.Instance.MissionManager.AcceptFirstMission(10);
            CG_PrintBehaviorLog msg = new CG_PrintBehaviorLog();
            msg.LogId = 4;
            NetworkSystem.Instance.SendMessage(msg);
            GameManager.gameManager.PlayerDataPool.IsWelcomePanelClose = true;
            CEventManager.Instance.FireEvent(EEventType.Event_InitMiniMapTip);
        }

        GameManager.gameManager.GameSettingManager.ResetEffectNum();
        GameManager.gameManager.GuideManager.OnUIChange();

        // Both branches open GetNewArtifactUI, closing ChooseLimitDecomPosUI first if it is open;
        // the artifact check wins when both IDs are set.
        if (GameManager.gameManager.PlayerDataPool.ArtifactData.GetNewArtifactId > 0)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.ChooseLimitDecomPosUI) != null)
            {
                UIManager.CloseUI(UIInfo.ChooseLimitDecomPosUI);
            }
            UIManager.ShowUI(UIInfo.GetNewArtifactUI);
        }
        else if( GameManager.gameManager.PlayerDataPool.ArtifactData.GetNewDestinyId > 0)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.ChooseLimitDecomPosUI) != null)
            {
                UIManager.CloseUI(UIInfo.ChooseLimitDecomPosUI);
            }
            UIManager.ShowUI(UIInfo.GetNewArtifactUI);
        }

        DebugLog("LoadSceneFromBundle End");
        QKDot.Instance.RecordDot("EnterWorld");

    }

    /// <summary>
    /// Restarts the bar animation; speed is the distance per Update step, e.g. 2 to 90 in 200 steps
    /// gives 0.44. step must be above zero.
    /// </summary>
    void SetUpdateProgress(float fFrom, float fTo, int step=30)
    {
        m_fCurProgress = fFrom;
        m_fToProgress = fTo;
        m_fDeltaUpdate = 0;

        m_fProgressSpeed = (fTo - fFrom) / step;
    }

    private float m_fCurProgress;
    private float m_fToProgress;
    private float m_fDeltaUpdate;
    private float m_fProgressSpeed;
    AttributeList m_AttriList;
    private float displayProgress = 0;//每帧实际进度，与m_fCurProgress同步，用于判断WarmPvp在所有主界面资源加载完成后开始

    private float progressStep = 1f;
    /// <summary>
    /// Every 0.1 s of accumulated frame time advances the bar by one speed step; the last step is
    /// clamped to the target, after which the first condition fails and the animation stops.
    /// </summary>
    public override void Update()
    {
        if (m_fCurProgress < m_fToProgress && m_fToProgress > displayProgress)//加载进度条最后强制显示100%
        {
            m_fDeltaUpdate += Time.deltaTime * progressStep;
            if (m_fDeltaUpdate > 0.1f)
            {
                // Subtracting instead of zeroing keeps leftover time for the next step; at most
                // one step is taken per Update.
                m_fDeltaUpdate -= 0.1f;

                m_fCurProgress += m_fProgressSpeed;

                if (m_fCurProgress < m_fToProgress)
                {
                    // displayProgress only follows values below the target; the final clamped
                    // value is not copied into it.
                    displayProgress = m_fCurProgress;
                    SetLoadingProgress(m_fCurProgress);
                }
                else
                {
                    SetLoadingProgress(m_fToProgress);
                    m_fCurProgress = m_fToProgress;
                }
            }
        }

        // Counts one per Update call, so the duration sent from OnDestroy is a number of updates,
        // not seconds.
        if (canCountLoadingTime)
        {
            loadingAllTime++;
        }
    }

    static long loadingAllTime = 0;
    static bool canCountLoadingTime = false;

    static bool IsDebug = true;

    /// <summary>
    /// Fires the minimap tip event 0.1 s after loading ends, apart from the first-mission branch
    /// that fires it at once.
    /// </summary>
    IEnumerator WarmPvpScene()
    {
        yield return new WaitForSeconds(0.1f);

        //无缝地图内的怪物可能只有头顶血条的时候
        CEventManager.Instance.FireEvent(EEventType.Event_InitMiniMapTip);
    }

    /// <summary>
    /// 用来控制进度条进度
    /// </summary>
    /// <param name="displayProgress"></param>
    void SetLoadingProgress(float displayProgress)
    {
        // The cast binds before the division, so values truncate to whole percent: 45.7 gives 0.45
        // on both sliders and the text 45%. The parameter shadows the displayProgress field, which
        // this method leaves unchanged.
        m_progressSlider.value = (int)displayProgress / 100f;
        m_AnimSlider.value = (int)displayProgress / 100f;
        m_ProgressTxt.text = string.Format("{0}%", Mathf.FloorToInt(displayProgress));

        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetLoadingProgress, (int)displayProgress);
    }

    /// <summary>
    /// Reports the finish event with the target scene and counted updates, clears the shared window
    /// and NeedLoadScene so a later LoadScene shows a new window, and returns to login if the SDK
    /// switched user during loading.
    /// </summary>
    public override void OnDestroy()
    {
        canCountLoadingTime = false;

        JsonData jd = new JsonData();
        jd["scene_id"] = ((int)m_nextSceneID).ToString();
        jd["duration"] = loadingAllTime;

        SdkEvent.DotShuShuTrack("loading_finish", jd.ToJson());
        SdkEvent.DotAdjustTrack("vy8hua");
        inst = null;
        NeedLoadScene = false;
        //切换账号重新登录时的handle
        if (GameManager.gameManager.IsSDKOnSwitchUserWhileLoading)
        {

            GameManager.gameManager.IsSDKOnSwitchUserWhileLoading = false;
            GameManager.gameManager.BackToLogin();
        }

    }
}
