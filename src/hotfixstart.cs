/*
 * Boots the hot-fix code. Start routes joystick and resource-load hooks to their handlers, and
 * Init builds the camera-effect and projector objects and the GameManager and registers protobuf
 * types. Start then launches the StartGame coroutine. StartGame waits in turn on the hot-fix
 * config, the pre-game text, the remote server, notice and maintenance texts, and bundle loading,
 * moving a progress bar as it goes. It then installs the server and notice tables through
 * OverWriteServerLst and opens the login UI. If the remote texts or the main server list fail, a
 * retry box restarts StartGame with isReTry set, which skips the one-time setup.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using Garrevex;
using UnityEngine;

public class HotFixStart
{
    //Unity 启动入口
    public static void Start()
    {
        Debug.Log("### HotFixStart.Start");
        QKDot.Instance.RecordDot("HotFixCodeLoaded");

        // These static hooks route joystick input from JoyStickLogic to GfxEventHandler.
        JoyStickLogic._DragInSky = GfxEventHandler.OnJoyStickDragFly;
        JoyStickLogic._DragOnLand = GfxEventHandler.OnJoyStickDragMove;
        JoyStickLogic._DragStopNextSkill = GfxEventHandler.OnJoyStickDragStopNextSkill;

        // Each load task type's static execute hook is pointed at its ResourceLoadDel handler.
        UILoadTask._actExecute = ResourceLoadDel.OnLoadUI;
        CharModelLoadTask._actExecute = ResourceLoadDel.OnLoadModel;
        StoryAnimationLoadTask._actExecute = ResourceLoadDel.OnLoadStoryAnimation;
        SoundLoadtask._actExecute = ResourceLoadDel.OnLoadSound;

        HotFixStart hotFix = new HotFixStart();
        hotFix.Init();

        // StartGame runs as a coroutine on StartCoroutineManager, so Start returns before loading
        // finishes.
        StartCoroutineManager.inst.StartCoroutine(hotFix.StartGame());
    }

    public void Init()
    {
        // Camera Effect
        GameObject cameraEffectInstance = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Logic/CameraEffectManager") as GameObject);
        // The component is stored on the bridge so other code reaches the camera effects through
        // GfxLogicBrige.
        GfxLogicBrige.Instance.CameraEffectManager = cameraEffectInstance.GetComponent<CameraEffectManager>();

        //shader params set
        Shader.DisableKeyword("ClipSelf");


        //Init GameManager
        GfxLogicBrige.Instance.SetIsDynamicBone(true);
        GameObject projectInstance = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Logic/Projector") as GameObject);
        ProjectorManager projectManager = projectInstance.GetComponent<ProjectorManager>();

        // The projector manager is passed in before Awake runs. The quit and pause hooks below
        // read the static GameManager.gameManager rather than this local.
        var gameManager = new GameManager();
        gameManager.SetProjectManager(projectManager);

        gameManager.Awake();

        UnityInvoke.Instance.ActOnApplicationQuit = GameManager.gameManager.OnApplicationQuit;
        UnityInvoke.Instance.ActOnApplicationPause = GameManager.gameManager.OnApplicationPause;
        // InitProto comes last in Init and does nothing outside a hot-fix environment.
        InitProto();
    }

    public IEnumerator StartGame(bool isReTry = false)
    {
        // curProgress climbs toward toProgress through UpdateProgress. Each wait stage raises
        // toProgress, so the bar only moves forward.
        float curProgress = 0.2f;
        float toProgress = 0.30f;
        int step = 5;
        // Each call adds deltaTime * 0.01 * step and stops at or just past toProgress. With step 5
        // and a 60 fps frame (deltaTime about 0.0167), a call adds about 0.00083, so going from
        // 0.2 to 0.3 takes roughly 120 frames.
        var UpdateProgress = new System.Action(() =>
        {
            if (curProgress < toProgress)
            {
                curProgress += Time.deltaTime * 0.01f * step;
                SetUpdateTargetPorgress(curProgress, curProgress);
            }
        });

        // A retry skips this block, so data collection, the config fetch, pre-game text loading
        // and GameManager setup run once only.
        if (!isReTry)
        {
            if (Utils.IsCollectDataTb())
                ResourceManager.CollectDataTypeStage1();
            if (Utils.IsCollectLostData())
                ResourceManager.RegisterHanderForNoData();

            ChanConnector.CustomizedEvent("HotFixStart.StartGame_1", "", "");

            // wait for hotfix cfg loaded
            using (new OcWatchDog("GetHotfixCfgFromCDN"))
            {
                if (!EnvUtils.IsUnity_Editor()) //屏蔽编辑器读caflist2
                {
                    Singleton<HotfixCfgMgr>.Instance.GetHotfixCfgFromCDN();
                    // Polls once per frame until the CDN config reports ready. In the editor both
                    // the fetch and this wait are skipped.
                    while (!Singleton<HotfixCfgMgr>.Instance.IsInit())
                    {
                        UpdateProgress();
                        yield return new WaitForEndOfFrame();
                    }
                }
            }
            DataProvider.IsDelayLoad = true;
            DataProvider.UseThreadleep = false;

            ResourceManager.BeginLoadPreGameTxt1();
            toProgress = 0.50f;
            // toProgress was raised to 0.5 just before this, so the bar keeps moving while the
            // pre-game text loads.
            while (!GameManager.IsPreGameTxt1Finish)
            {
                UpdateProgress();
                yield return new WaitForEndOfFrame();
            }

            GameManager.gameManager.PreLoadMgr.PrelaodBeforeLogin();

            GameStatics.DeviceActivationMonitor(320);
            GameManager.gameManager.InitManagerScript();
            GameManager.gameManager.InitGame(UnityInvoke.Instance.gameObject);

            // The per-frame update hooks are installed only after InitGame has run.
            UnityInvoke.Instance.ActUpdate = GameManager.gameManager.Update;
            UnityInvoke.Instance.ActLateUpdate = GameManager.gameManager.LateUpdate;
        }
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.ToFetchingBundleProgress);

        yield return new WaitForEndOfFrame();
        toProgress = 0.60f;

        int nCount = 0;
        LogModule.ErrorLog(string.Format("<color=orange>### fwqlist:{0} Notice:{1} maintain:{2}</color>", string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList), string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList), string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo)));
        // Without CDN access, both the fetch loop and its failure check are skipped, and loading
        // continues with whatever texts are already present.
        if (UpdateUILogic.CanVisitCDN())
        {
            // Makes up to three requests, one second apart, while any of the three texts is still
            // empty. An exception from RequestConfig is logged and still counts as an attempt.
            while (nCount < 3 && (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo)))
            {
                ++nCount;
                try
                {
                    UpdateUILogic.RequestConfig();
                    UpdateProgress();
                }
                catch (System.Exception e)
                {
                    LogModule.ErrorLog(string.Format("### {0} {1}", nCount, e.ToString()));
                }
                yield return new WaitForSeconds(1.0f);
            }

            // If a text is still missing after the attempts, this run stops, and the retry box can
            // start StartGame again.
            if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo))
            {
                OpenServerLstRetryBox();
                yield break;
            }
        }

        toProgress = 0.7f;

        while (GameManager.gameManager.ABManager.isCurrentLoading)
        {
            UpdateProgress();
            yield return new WaitForEndOfFrame();
        }
        // step rises from 5 to 50, so the bar fills ten times faster over the last stretch to 1.0.
        // A 0.0167 s frame now adds about 0.0083.
        step = 50;
        GameManager.gameManager.PreLoadMgr.PreloadbAterLogin();
        toProgress = 1.0f;

        // This waits until the bar itself reaches 1.0, not until any particular work ends.
        while (curProgress < toProgress)
        {
            UpdateProgress();
            yield return new WaitForEndOfFrame();
        }
        // Lets UI labels look up dictionary strings by id. An unknown id yields text such as "42
        // not found" instead of null.
        UILabelStrDicDataProvider.GetStrDictionFromHotFix = (int id) =>
        {
            var d = DataInstance<Tab_StrDictionary>.Instance.GetDataById(id);
            if (d != null)
            {
                return DataInstance<Tab_StrDictionary>.Instance.GetDataById(id).StrDictionary;

            }

            return $"{id} not found";
        };
        QKDot.Instance.RecordDot("ConfigReq");
        // A false result means the main server list is unusable, so the run stops at the retry
        // box.
        if (!OverWriteServerLst())
        {
            OpenServerLstRetryBox();
            yield break;
        }
        Application.backgroundLoadingPriority = ThreadPriority.BelowNormal;
        ChanConnector.CustomizedEvent("HotFixStart.BeginShowLoginUI", "", "");
        GameManager.Instance.PreLoadMgr.PreLoadUILoading();

        UIManager.ShowUI(31, (retB, param) =>
        {
            ChanConnector.CustomizedEvent("HotFixStart.BeginShowLoginUI_True", "", "");
            // 批量处理崩溃上报 完成
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.SendCrashReportComplate);
        });
    }

    private void SetUpdateTargetPorgress(float fCur, float fTo)
    {
        // The same value is sent as both the current and the target progress.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.HotFixPatchLoading, fCur, fTo);
    }

    private void OpenServerLstRetryBox()
    {
        // Offers retry or quit. Retry restarts StartGame with isReTry true; the other button
        // records an exit event and quits the game.
        MessageBoxLogic.OpenOKCancelBox("区服列表载失败，是否重试?", "提示",
            () => //重试
            {
                StartCoroutineManager.inst.StartCoroutine(StartGame(true)); //参数isReTry为true 重试让hotfix不要重新执行，否则GLua#1无法执行多次
            },
            () => //确定 退出游戏
            {
                SdkEvent.Dot("EVENT_EXIT");
                ChanConnector.ExitGame();
            }, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// False when the main server list failed to load, leaving the table empty or partial.
    /// </summary>
    private bool OverWriteServerLst()
    {
        try
        {
            // The secondary list is parsed through the same Tab_fwqlist table as the main list,
            // copied into LoginInfo.SecServerList by Id, and its text is cleared. The main list
            // load below clears the table again. A failure here is logged and reported but does
            // not make the method return false.
            var txt = GfxLogicBrige.Instance.TxtSecServerList;
            if (!string.IsNullOrEmpty(txt))
            {
                try
                {
                    Garrevex.DataInstance<Tab_fwqlist>.Instance.GetData().Clear();
                    Garrevex.DataInstance<Tab_fwqlist>.Instance.Load(txt);
                    List<Tab_fwqlist> lstData = Garrevex.DataInstance<Tab_fwqlist>.Instance.ListData;
                    for (int i = 0; i < lstData.Count; ++i)
                    {
                        Tab_fwqlist server = lstData[i];

                        GameManager.Instance.LoginInfo.SecServerList.Add(server.Id, server);
                    }
                    GfxLogicBrige.Instance.TxtSecServerList = null;
                    ChanConnector.GameServerListed("null", "null", "succ");
                    ChanConnector.CustomizedEvent("HotFixStart.OverWriteServerLstTrue", "", "");
                }
                catch (System.Exception e)
                {
                    ChanConnector.CustomizedEvent("HotFixStart.OverWriteServerLstFalse", "", "");
                    ChanConnector.GameServerListed("null", "null", "fail");
                    LogModule.ErrorLog(e.ToString() + " " + txt);
                }
            }
            txt = GfxLogicBrige.Instance.TxtServerList;
            if (!string.IsNullOrEmpty(txt))
            {
                // If Load throws, TxtServerList stays set and control jumps to the outer catch.
                Garrevex.DataInstance<Tab_fwqlist>.Instance.GetData().Clear();
                Garrevex.DataInstance<Tab_fwqlist>.Instance.Load(txt);
                GfxLogicBrige.Instance.TxtServerList = null;
            }

            string strServerTime = Singleton<HotfixCfgMgr>.Instance.GetMainSvrTime();
            long serverTime;
            // Raises each server's start time to at least the main server time. For example, a
            // start time of 100 with a server time of 150 becomes 150, while 200 stays 200. An
            // empty or non-numeric time skips this step.
            if (!string.IsNullOrEmpty(strServerTime) && long.TryParse(strServerTime, out serverTime))
            {
                List<Tab_fwqlist> lstData = Garrevex.DataInstance<Tab_fwqlist>.Instance.ListData;
                for (int i = 0; i < lstData.Count; ++i)
                {
                    Tab_fwqlist server = lstData[i];
                    if (server.ServerStartTime < serverTime)
                        server.ServerStartTime = serverTime;
                }
            }

            // Notices load last. An exception here lands in the outer catch after TxtServerList is
            // already null, so the method still returns true.
            txt = GfxLogicBrige.Instance.TxtNoticeList;
            if (!string.IsNullOrEmpty(txt))
            {
                DataInstance<Tab_gonggao>.Instance.GetData().Clear();
                DataInstance<Tab_gonggao>.Instance.Load(txt);
                GfxLogicBrige.Instance.TxtNoticeList = null;
            }
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(ex);
            // The main list's text is cleared only once it has loaded, so text still held here
            // means the table was left empty or partial.
            if (!string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList))
            {
                // From the CDN, the retry then asks for the list again.
                if (UpdateUILogic.CanVisitCDN())
                {
                    GfxLogicBrige.Instance.TxtServerList = null;
                }
                return false;
            }
        }
        // Reached on success and on any caught failure other than an unloaded main list.
        return true;
    }

    public void InitProto()
    {
        // Only a hot-fix environment registers types.
        if (!EnvUtils.IsHotFix()) { return; }
        var lstTypes = GfxLogicBrige.Instance.GetHotfixTypes();
        for (int i = 0; i < lstTypes.Count; i++)
        {
            var item = lstTypes[i];
            // Only types marked with ProtoContract are registered with PType, under a lookup name.
            if (item.GetCustomAttributes(typeof(ProtoContractAttribute), false).Length > 0)
            {
                string fullName = item.FullName;
                if (!item.Name.Contains("/")) // 嵌套类不能使用FullName
                {
                    // Top-level types are keyed as "Garrevex." plus the short name, whatever their
                    // real namespace. Names containing "/" keep their FullName.
                    fullName = "Garrevex." + item.Name;
                }
                PType.RegisterType(fullName, item);
            }
        }

        // ResetAppDomin runs once, after every type has been registered.
        GfxLogicBrige.Instance.ResetAppDomin();
    }
}
