/*
 * Caches server records by Id, answers level, temper and culture queries, and runs a 3D scene
 * built from four part models: their items, effects, camera moves and unlock animations.
 * SetDestinySvrData must run first, because GetBloodData, the update methods and the story checks
 * write straight into destinyServerData. LoadModelScene must finish before the LoadPart_* loaders
 * start, because its callback finds the part roots those loads are parented to. Each loader picks
 * Tab_DestinyObjParams rows by Id / 100 and turns them into DestinyGameObjectItem components in
 * objIdDic. It also registers clickable model names in objStrDic, which clicks, camera moves and
 * unlock coroutines then read. DestroyScene destroys the scene and empties both lookups so loading
 * can run again.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.Animation_Modle;
using System.Collections;
using Games.GlobeDefine;
using Google.Protobuf.Collections;

/// <summary>
/// One instance is reached through GameManager.gameManager.TheDestinyManager, and several members
/// below go through that global reference rather than this, so they read and write that instance's
/// state.
/// </summary>
public class DestinyManager
{
    /// <summary>
    /// Root created by LoadModelScene; the loaded scene sits under it, as the DestinyScene/...
    /// paths in PlayBloodDragonAni show, so destroying this one object in DestroyScene removes
    /// everything loaded beneath it.
    /// </summary>
    private GameObject sceneObjRoot = null;

    /// <summary>
    /// Part roots found by path in LoadModelScene's callback and passed as the parent of each
    /// LoadPart_* load; they are null until that callback has run, so the part loaders belong after
    /// it.
    /// </summary>
    private GameObject natalChartObjRoot01 = null;
    private GameObject galaxyObjRoot = null;
    private GameObject spiritObjRoot = null;

    private GameObject bloodObjRoot = null;
    /// <summary>
    /// Parent of the blood-awakened character model; UpdatePlayerModel loads under it and
    /// LoadPlayerFinish adds an EffectLogic to it.
    /// </summary>
    private GameObject playerObjRoot = null;
    /// <summary>
    /// Animator of the loaded character; null until LoadPlayerFinish runs, which SetPlayerAni and
    /// AnimationUpdate check before using it.
    /// </summary>
    private AnimationLogic playerObjAni = null;
    /// <summary>
    /// Its children are destroyed on each SetPlayerAni call, so effects placed there last only
    /// until the next animation starts.
    /// </summary>
    private GameObject playerObjEffect = null;
	/// <summary>
	/// The loaded character model, kept so UpdatePlayerBloodAwakenColor can recolour it without
	/// loading it again.
	/// </summary>
	private GameObject bloodAwakeObj = null;
    /// <summary>
    /// Item the camera currently focuses. ChangeTarget compares against it to skip a repeat move,
    /// ChangeState reads its default camera state, and DestroyScene clears it.
    /// </summary>
    private DestinyGameObjectItem targetItem = null;

    /// <summary>
    /// Maps a clickable model's GameObject name to its Tab_DestinyObjParams Id.
    /// AnalyseMousePos_Click resolves hit objects here, so a name can stand for only one Id.
    /// </summary>
    private Dictionary<string, int> objStrDic = new Dictionary<string, int>();
    /// <summary>
    /// Maps a Tab_DestinyObjParams Id to the scene item built for it. Every loader fills it with
    /// Dictionary.Add, so a repeated Id throws until DestroyScene clears the map.
    /// </summary>
    private Dictionary<int, DestinyGameObjectItem> objIdDic = new Dictionary<int, DestinyGameObjectItem>();

	/// <summary>
	/// True while an Unlock* coroutine runs; each coroutine sets it at the start and clears it
	/// after its last wait.
	/// </summary>
	public bool Unlocking = false;
    /// <summary>
    /// Id of the most recently added level-up record, set by AddNatalChatData; IsUnlockingByType
    /// treats 0 or less, including the initial -1, as no unlock.
    /// </summary>
    public int UnlockId = -1;

    /// <summary>
    /// Counts SetPlayerAni plays: the first play after DestroyScene uses base animation 42, and
    /// later plays use 48.
    /// </summary>
    private int playerObjAniNum = 0;

    /// <summary>
    /// Easing curve for the selection pulse coroutines; when it is null the factor stays 1 and the
    /// pulse drops to zero on its first frame.
    /// </summary>
    public AnimationCurve m_Curve = null;

    /// <summary>
    /// Shared by every renderer that goes through it. Each use reads the renderer's current block,
    /// changes one property and writes it back, so that renderer's other properties survive.
    /// </summary>
    private static MaterialPropertyBlock m_prop = new MaterialPropertyBlock();

    /// <summary>
    /// Anchor for the galaxy ambient and all-unlocked effects, found when the scene loads; while it
    /// is null both effect creations are skipped.
    /// </summary>
    private Transform m_effect_xingzhen = null;

    /// <summary>
    /// Last placeholder blood record created by GetBloodData for an Id it did not know.
    /// </summary>
    private WELTATRONewBloodData temp = null;

    /// <summary>
    /// Server snapshot set by SetDestinySvrData; GetBloodData, the update and add methods and the
    /// story checks write into it directly, so it must be set before they run.
    /// </summary>
    public WELTATRODestinyData destinyServerData { get; private set; }

    /// <summary>
    /// Blood records by Id, holding the same objects as destinyServerData.NewBloodData, so a change
    /// made through either one is seen through both.
    /// </summary>
    private Dictionary<int, WELTATRONewBloodData> destinyServerDataDict = new Dictionary<int, WELTATRONewBloodData>();

	/// <summary>
	/// Level-up records by Id for all classes; the level, temper and culture queries read here and
	/// return 0 or null for an unknown Id.
	/// </summary>
	private Dictionary<int, WELTATRODestinyLevelUpData> destinyLvlUPDataDict = new Dictionary<int, WELTATRODestinyLevelUpData>();

    /// <summary>
    /// Per-Id temper lists stored by SetPreviousTemperData; the caller's list object is kept by
    /// reference, not copied.
    /// </summary>
    private Dictionary<int, List<int>> PreviousTemperDic = new Dictionary<int, List<int>>();

    /// <summary>
    /// Per-Id result lists stored by SetTemperIsSuccessfulList, kept by reference like
    /// PreviousTemperDic.
    /// </summary>
    private Dictionary<int, List<int>> TemperIsSuccessfuDic = new Dictionary<int, List<int>>();

    /// <summary>
    /// Renderers recoloured by ChangeDestinyNatalChartDetail; callers fill it,
    /// ClearMeshRendererList empties it, and null entries are skipped.
    /// </summary>
    public List<MeshRenderer> MeshRendererList = new List<MeshRenderer>();

    /// <summary>
    /// Skinned counterpart of MeshRendererList, recoloured by ChangeDestinySpiritDetail.
    /// </summary>
    public List<SkinnedMeshRenderer> skinnedMeshRendererList = new List<SkinnedMeshRenderer>();

    /// <summary>
    /// When false, AnalyseMousePos_Click returns at once, so scene clicks fire no events.
    /// </summary>
    public bool canOnClick = true;

    /// <summary>
    /// Created and emptied by CleanUp in the constructor; an Id missing from it counts as shown.
    /// </summary>
    private Dictionary<int, bool> m_CombatRedStates = null;

    public void SetDestinySvrData(WELTATRODestinyData svrData)
    {
        // Both lookups are upserted, not rebuilt: records from an earlier snapshot stay unless the
        // new one carries the same Id, which replaces them. A null snapshot leaves the lookups
        // alone but still sets destinyServerData to null.
        destinyServerData = svrData;
        if (destinyServerData != null)
        {
            for (int i = 0, dSize = destinyServerData.NewBloodData.Count; i < dSize; i++)
            {
                var temp = destinyServerData.NewBloodData[i];
                AddToBloodDataDict(temp);
            }
            for (int i = 0, dSize = destinyServerData.DestinyLevelUpData.Count; i < dSize; i++)
            {
                var temp = destinyServerData.DestinyLevelUpData[i];
                AddToLvlDataDict(temp);
            }
        }
    }

    private void AddToBloodDataDict(WELTATRONewBloodData weltatro)
    {
        // Inserts or replaces by Id, so of two records with the same Id the later one wins.
        if (!destinyServerDataDict.ContainsKey(weltatro.Id))
        {
            destinyServerDataDict.Add(weltatro.Id, weltatro);
        }
        else
        {
            destinyServerDataDict[weltatro.Id] = weltatro;
        }
    }

    private void AddToLvlDataDict(WELTATRODestinyLevelUpData weltatroLvlData)
    {
        // Same insert-or-replace rule as AddToBloodDataDict, applied to level-up records.
        if (destinyLvlUPDataDict.ContainsKey(weltatroLvlData.Id))
        {
            destinyLvlUPDataDict[weltatroLvlData.Id] = weltatroLvlData;
        }
        else
        {
            destinyLvlUPDataDict.Add(weltatroLvlData.Id, weltatroLvlData);
        }
    }

    // 是否是纯移动，没选中节点
    public bool IsMovAndNoSelect { get; set; } = false;

    public DestinyManager()
    {
        // Only prepares the combat red-point map; server data and scene objects arrive later
        // through SetDestinySvrData and the loaders.
        CleanUp();
    }

    /// <summary>
    /// 得到血魄数据
    /// </summary>
    public WELTATRONewBloodData GetBloodData(int id)
    {
        // Never returns null. An unknown Id gets a new level-0 record, appended to
        // destinyServerData.NewBloodData and stored in the lookup, so later calls return that same
        // object. This path needs destinyServerData to be set.
        WELTATRONewBloodData weltatroData;
        if (null != destinyServerDataDict && destinyServerDataDict.TryGetValue(id, out weltatroData))
        {
            return weltatroData;
        }
        else
        {
            temp = new WELTATRONewBloodData();
            temp.Id = id;
            temp.Level = 0;
            destinyServerData.NewBloodData.Add(temp);
            destinyServerDataDict.Add(id, temp);
            AddToBloodDataDict(temp);
            return temp;
        }

    }
    /// <summary>
    /// 更新血魄数据
    /// </summary>
    public void UpdateBloodData(WELTATRONewBloodData bloodData)
    {
        // Copies Level and BreachLv onto the stored record instead of replacing it, so references
        // held elsewhere see the change; an unknown Id first gets a placeholder through
        // GetBloodData. Both events fire after the copy, so listeners read the new values.
        WELTATRONewBloodData old = GetBloodData(bloodData.Id);
        old.Level = bloodData.Level;
        old.BreachLv = bloodData.BreachLv;
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyBloodUpdate, bloodData.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyBloodRedPoint);
    }

    /// <summary>
    /// 获取激活血魄总计算
    /// </summary>
    public int GetActiveBloodAwakenId()
    {
        // Walks the table in order and keeps the BloodPossessedId of the last row whose blood
        // level is above 0 and whose id is positive; with no such row it returns 1. Example: row A
        // (level 2, id 5) then row B (level 1, id 7) gives 7. Each GetBloodData call here also
        // creates level-0 records for rows not yet known.
        int actAwakenId = 1;
        var dataList = DataInstance<Tab_DestinyBloodBase>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (GetBloodData(dataList[i].ID).Level > 0 && dataList[i].BloodPossessedId > 0)
            {
                actAwakenId = dataList[i].BloodPossessedId;
            }
        }
        return actAwakenId;
    }

    /// <summary>
    /// 血魄最高等级
    /// </summary>
    public int GetBloodMaxLevel()
    {
        // Highest level over all table rows; rows at level 0 are ignored, so the result is 0 when
        // nothing is levelled. Like GetActiveBloodAwakenId, it creates records for unknown rows.
        int maxLevel = 0;
        var dataList = DataInstance<Tab_DestinyBloodBase>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            WELTATRONewBloodData weltatroData = GetBloodData(dataList[i].ID);
            if (weltatroData.Level > 0 && weltatroData.Level >= maxLevel)
            {
                maxLevel = weltatroData.Level;
            }
        }
        return maxLevel;
    }

    /// <summary>
    /// //获取命盘等级
    /// </summary>
    public int GetNatalChatLevel(int id)
    {
        // Returns 0 for an Id with no record, which isAllNatalChartUnLock and isAllGalaxyUnLock
        // read as still locked.
        WELTATRODestinyLevelUpData weltatroData;
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            return weltatroData.Level;
        }
        return 0;
    }

    /// <summary>
    /// 更新命盘，星阵，元神等级
    /// </summary>
    public void UpdateNatalChatLevel(int id, WELTATRODestinyLevelUpData data)
    {
        // Replaces each matching list entry with the new object and refreshes the lookup. An Id
        // not already in the list is ignored, so new records have to go through AddNatalChatData.
        for (int i = 0; i < destinyServerData.DestinyLevelUpData.Count; i++)
        {
            if (destinyServerData.DestinyLevelUpData[i].Id == id)
            {
                destinyServerData.DestinyLevelUpData[i] = data;
                AddToLvlDataDict(data);
            }
        }
    }

    /// <summary>
    /// 更新命盘，星阵，元神数据
    /// </summary>
    public void AddNatalChatData(WELTATRODestinyLevelUpData data)
    {
        // Marks the Id as the current unlock on the global manager, then appends and stores the
        // record, so GetNatalChatLevel sees it at once.
        GameManager.gameManager.TheDestinyManager.UnlockId = data.Id;
        destinyServerData.DestinyLevelUpData.Add(data);
        AddToLvlDataDict(data);
    }

    public int GetTemperTotalCount(int id)
    {
        WELTATRODestinyLevelUpData weltatroData;
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            // Returns the stored count, or 0 when the Id has no record.
            return weltatroData.TotalCount;
        }
        return 0;
    }

    public void AddTemperTotalCount(int id)
    {
        WELTATRODestinyLevelUpData weltatroData;
        // Increments the count on the stored record in place; an unknown Id is ignored and no
        // record is created.
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            weltatroData.TotalCount++;
        }
    }

    public void SetTemperData(int id, List<int> data)
    {
        WELTATRODestinyLevelUpData weltatroData;
        // Replaces the record's list with the caller's list object; an unknown Id is ignored.
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            weltatroData.DestinyTemperList = data;
        }
    }

    public List<int> GetTemperData(int id)
    {
        // Returns the stored list itself, so changes made by the caller alter the record; null
        // means no record exists for the Id.
        WELTATRODestinyLevelUpData weltatroData;
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            return weltatroData.DestinyTemperList;
        }
        return null;
    }

    public bool GetTemperIsMax(int id)
    {
        // True when the record's list is empty, or when a slot is below the table's MaxPercent and
        // the matching AttrIdList entry is not -1. False for an unknown Id or when every usable
        // slot is at MaxPercent. Example: MaxPercent 100, list [100, 80] and AttrIdList [3, 4]
        // give true at slot 1. AttrIdList is indexed by list position, so it must be at least as
        // long as the list.
        var tabData = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(id);
        WELTATRODestinyLevelUpData weltatroData;
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            if (weltatroData.DestinyTemperList.Count == 0)
            {
                return true;
            }
            for (int i = 0; i < weltatroData.DestinyTemperList.Count; i++)
            {
                if (weltatroData.DestinyTemperList[i] < tabData.MaxPercent && tabData.AttrIdList[i] != -1)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public void SetPreviousTemperData(int id, List<int> data)
    {
        // Overwrites any earlier list for the Id with the caller's object.
        PreviousTemperDic[id] = data;
    }

    public List<int> GetPreviousTemperData(int id)
    {
        // Null when nothing has been stored for the Id.
        if (PreviousTemperDic.ContainsKey(id))
        {
            return PreviousTemperDic[id];
        }
        return null;
    }

    public void SetTemperIsSuccessfulList(int id, List<int> data)
    {
        TemperIsSuccessfuDic[id] = data;
    }

    public List<int> GetTemperIsSuccessfulList(int id)
    {
        // Null when no result list has been stored for the Id.
        if (TemperIsSuccessfuDic.ContainsKey(id))
        {
            return TemperIsSuccessfuDic[id];
        }
        return null;
    }

    /// <summary>
    /// 获得云梦仙台相关界面数据
    /// </summary>
    public List<int> GetCultureLevel(int id)
    {
        WELTATRODestinyLevelUpData weltatroData;
        // Returns the record's culture list object, or null for an unknown Id; SetCultureLevel
        // below replaces that list as a whole, and an unknown Id there is ignored.
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            return weltatroData.DestinyCultureList;
        }
        return null;
    }

    public void SetCultureLevel(int id, List<int> LevelList)
    {
        WELTATRODestinyLevelUpData weltatroData;
        if (destinyLvlUPDataDict.TryGetValue(id, out weltatroData))
        {
            weltatroData.DestinyCultureList = LevelList;
        }
    }

    /// <summary>
    /// //加载场景
    /// </summary>
    public void LoadModelScene(Action loadFinish)
    {
        // Sets the global shader keywords for this scene, creates the root and queues an
        // asynchronous load of the scene prefab. The callback runs later: it fills the part roots,
        // builds items for rows whose Id / 100 is 100 (Ids 10000 to 10099), and only then calls
        // loadFinish. DestroyScene turns the keywords off again.
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        sceneObjRoot = new GameObject("Destiny");
        CharModelLoadTask.LoadSingleFinish loadFinished = (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "DestinyScene";
            natalChartObjRoot01 = resObj.transform.Find("Root/tianmingluopan1").gameObject;

            bloodObjRoot = resObj.transform.Find("Root/tianmingtaizi1").gameObject;
            
            galaxyObjRoot = resObj.transform.Find("Root/tianming_xingzhen").gameObject;

            if (galaxyObjRoot != null)
            {
                // The effect anchor is looked up once here and reused by LoadPart_Galaxy and
                // CreateEffectAllUnlock.
                m_effect_xingzhen = galaxyObjRoot.transform.Find("effect_xingzhen");
            }
            spiritObjRoot = resObj.transform.Find("Root/tianminghecheng1").gameObject;

            var dataList = DataInstance<Tab_DestinyObjParams>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                // Integer division drops the last two digits: Id 10012 / 100 = 100, so that row
                // belongs to the scene.
                int tClass = dataList[i].Id / 100;
                if (tClass == 100)
                {
                    var trsf = resObj.transform.Find(dataList[i].Path);
                    // A row whose Path is not found is skipped, so it leaves no objIdDic entry.
                    if (trsf != null)
                    {
                        var item = ComponentFactory.Inst.CheckAndCreateComponent<DestinyGameObjectItem>(trsf.gameObject);
                        item.InitData(dataList[i], null, null);
                        objIdDic.Add(dataList[i].Id, item);
                    }
                }
            }
            // Cleared after the call so the captured callback cannot run a second time from this
            // closure.
            loadFinish?.Invoke();
            loadFinish = null;
        };
        CharModelLoadTask.LoadSingleFinish finish = loadFinished;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/TianMing/DestinyScene", 17, sceneObjRoot, finish));
    }

    /// <summary>
    /// 加载命盘01
    /// </summary>
    public void LoadPart_NatalChart01(Action loadFinish)
    {
        // Loads the chart part under natalChartObjRoot01. It builds items for rows whose Id / 100
        // is 1 or 10, that is Ids 100 to 199 and 1000 to 1099; the second range holds the Id * 10
        // partners, e.g. 1050 for 105, that SetNatalChartUnlock and GetDestinyObjItem use.
        CharModelLoadTask.LoadSingleFinish loadFinished = (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "tianmingluopan1";
            var dataList = DataInstance<Tab_DestinyObjParams>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                int tClass = dataList[i].Id / 100;
                if (tClass == 1 || tClass == 10)
                {
                    var trsf = resObj.transform.Find(dataList[i].Path);
                    if (trsf != null)
                    {
                        var item = ComponentFactory.Inst.CheckAndCreateComponent<DestinyGameObjectItem>(trsf.gameObject);
                        var modelTrsf = resObj.transform.Find(dataList[i].ModelPath);
                        // The effect node is found by the rule ModelPath + "_effect"; when it is
                        // absent Find returns null, and InitData receives null.
                        var effectTrsf = resObj.transform.Find(dataList[i].ModelPath + "_effect");
                        item.InitData(dataList[i], modelTrsf, effectTrsf);
                        objIdDic.Add(dataList[i].Id, item);
                        // Only rows with a ModelPath become clickable, and the ContainsKey check
                        // keeps the first Id registered for a model name shared by several rows.
                        if (!string.IsNullOrEmpty(dataList[i].ModelPath))
                        {
                            if (!objStrDic.ContainsKey(modelTrsf.name))
                            {
                                objStrDic.Add(modelTrsf.name, dataList[i].Id);
                            }
                        }
                    }
                }
            }
            loadFinish?.Invoke();
            loadFinish = null;
        };
        CharModelLoadTask.LoadSingleFinish finish = loadFinished;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/TianMing/tianmingluopan1", 17, natalChartObjRoot01, finish));
    }
    /// <summary>
    /// 设置命盘根节点是否显示
    /// </summary>
    public void SetNatalChartObjActive(bool b)
    {
        // Toggles only when the state differs, and does nothing before the scene has loaded.
        if (natalChartObjRoot01 != null)
        {
            if (natalChartObjRoot01.activeSelf != b)
            {
                natalChartObjRoot01.SetActive(b);
            }
        }
    }

    /// <summary>
    /// 加载星阵
    /// </summary>
    public void LoadPart_Galaxy(Action loadFinish)
    {
        // Loads the galaxy part. It builds items for rows whose Id / 100 is 2 (Ids 200 to 299) or
        // whose Id / 100 / 1000 is 2 (Ids 200000 to 299999, e.g. the 201000 camera item
        // UnlockGalaxy uses for Id 201). It then restarts the ambient effect, adds the
        // all-unlocked effect when every entry is unlocked, reports completion and loads the pan
        // copy.
        CharModelLoadTask.LoadSingleFinish loadFinished = (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "tianming_xingzhen";
            var dataList = DataInstance<Tab_DestinyObjParams>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                int tClass = dataList[i].Id / 100;
                if (tClass == 2 || (tClass/1000 == 2))
                {
                    var trsf = resObj.transform.Find(dataList[i].Path);
                    if (trsf != null)
                    {
                        var item = ComponentFactory.Inst.CheckAndCreateComponent<DestinyGameObjectItem>(trsf.gameObject);
                        var modelTrsf = resObj.transform.Find(dataList[i].ModelPath);
                        var effectTrsf = resObj.transform.Find(dataList[i].ModelPath + "_effect");
                        item.InitData(dataList[i], modelTrsf, effectTrsf);
                        objIdDic.Add(dataList[i].Id, item);
                        if (!string.IsNullOrEmpty(dataList[i].ModelPath))
                        {
                            // Added without a ContainsKey check, so a model name already
                            // registered by another row or part makes Dictionary.Add throw.
                            objStrDic.Add(modelTrsf.name, dataList[i].Id);
                        }
                    }
                }
            }
            // Removing the group first keeps a reload from stacking a second copy of the ambient
            // effect.
            EffectManager.Instance.RemoveByGroupName("2_tianming_xingzhen_01");
            if (m_effect_xingzhen != null)
            {
                EffectManager.Instance.CreateEffect("WSScene/2_tianming_xingzhen_01", m_effect_xingzhen.gameObject, 0, "2_tianming_xingzhen_01", -1, null, false);
            }
			if (isAllGalaxyUnLock())
            {
				CreateEffectAllUnlock();
            }
            loadFinish?.Invoke();
            loadFinish = null;
            // Runs after loadFinish, so the caller hears the part is ready while the pan copy is
            // still loading.
            LoadGalaxyPan();
        };
        CharModelLoadTask.LoadSingleFinish finish = loadFinished;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(
            new CharModelLoadTask("Prefab/Model/TianMing/tianming_xingzhen", 17, galaxyObjRoot, finish)
            );
    }
    /// <summary>
    /// 设置星阵根节点是否显示
    /// </summary>
    public void SetGalaxyObjActive(bool b)
    {
        if (galaxyObjRoot != null)
        {
            if (galaxyObjRoot.activeSelf != b)
            {
                galaxyObjRoot.SetActive(b);
            }
        }
    }
    /// <summary>
    /// 加载血魄
    /// </summary>
    public void LoadPart_Blood(Action loadFinish)
    {
        // Loads the blood part and records the character parent and effect point. It builds items
        // for rows whose Id / 100 is 0 (Ids 0 to 99), then queues the character model load before
        // reporting completion; the character itself arrives later through LoadPlayerFinish.
        CharModelLoadTask.LoadSingleFinish loadFinished = (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "tianmingtaizi1";
            playerObjRoot = resObj.transform.Find("Player").gameObject;
            playerObjEffect = resObj.transform.Find("Player/EffectPoint").gameObject;
            var dataList = DataInstance<Tab_DestinyObjParams>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                int tClass = dataList[i].Id / 100;
                if (tClass == 0)
                {
                    var trsf = resObj.transform.Find(dataList[i].Path);
                    if (trsf != null)
                    {
                        var item = ComponentFactory.Inst.CheckAndCreateComponent<DestinyGameObjectItem>(trsf.gameObject);
                        var modelTrsf = resObj.transform.Find(dataList[i].ModelPath);
                        var effectTrsf = resObj.transform.Find(dataList[i].ModelPath + "_effect");
                        item.InitData(dataList[i], modelTrsf, effectTrsf);
                        objIdDic.Add(dataList[i].Id, item);
                        if (!string.IsNullOrEmpty(dataList[i].ModelPath))
                        {
                            // Added without a ContainsKey check, so a model name registered
                            // earlier makes Dictionary.Add throw.
                            objStrDic.Add(modelTrsf.name, dataList[i].Id);
                        }
                    }
                }
            }
            UpdatePlayerModel();
            loadFinish?.Invoke();
            loadFinish = null;
        };
        CharModelLoadTask.LoadSingleFinish finish = loadFinished;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/TianMing/tianmingtaizi1", 17, bloodObjRoot, finish));
    }
    /// <summary>
    /// 设置血魄根节点是否显示
    /// </summary>
    public void SetBloodTaiZiObjActive(bool b)
    {
        if (bloodObjRoot != null)
        {
            if (bloodObjRoot.activeSelf != b)
            {
                bloodObjRoot.SetActive(b);
            }
            // Turning the part on, even when it is already active, starts the next character
            // animation through SetPlayerAni.
            if (b == true)
            {
                SetPlayerAni();
            }
        }
    }
    /// <summary>
    /// 加载元神
    /// </summary>
    public void LoadPart_Spirit(Action loadFinish)
    {
        // Loads the spirit part and builds items for rows whose Id / 100 is 3 or 30, i.e. Ids 300
        // to 399 and 3000 to 3099; the second range holds the Id * 10 partners used by
        // SetNatalChartUnlock case 3.
        CharModelLoadTask.LoadSingleFinish loadFinished = (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "Tianminghecheng1";
            var dataList = DataInstance<Tab_DestinyObjParams>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                int tClass = dataList[i].Id / 100;
                if (tClass == 3 || tClass == 30)
                {
                    var trsf = resObj.transform.Find(dataList[i].Path);
                    if (trsf != null)
                    {
                        var item = ComponentFactory.Inst.CheckAndCreateComponent<DestinyGameObjectItem>(trsf.gameObject);
                        var modelTrsf = resObj.transform.Find(dataList[i].ModelPath);
                        var effectTrsf = resObj.transform.Find(dataList[i].ModelPath + "_effect");
                        item.InitData(dataList[i], modelTrsf, effectTrsf);
                        objIdDic.Add(dataList[i].Id, item);
                        if (!string.IsNullOrEmpty(dataList[i].ModelPath))
                        {
                            if (!objStrDic.ContainsKey(modelTrsf.name))
                            {
                                objStrDic.Add(modelTrsf.name, dataList[i].Id);
                            }
                        }
                    }
                }
            }
            loadFinish?.Invoke();
            loadFinish = null;
        };
        CharModelLoadTask.LoadSingleFinish finish = loadFinished;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Model/TianMing/Tianminghecheng1", 17, spiritObjRoot, finish));
    }
    /// <summary>
    /// 设置元神根节点是否显示
    /// </summary>
    public void SetSpiritObjActive(bool b)
    {
        if (spiritObjRoot != null)
        {
            // Toggles only when the state differs, and does nothing before the scene has loaded.
            if (spiritObjRoot.activeSelf != b)
            {
                spiritObjRoot.SetActive(b);
            }
        }
    }

    public void UpdatePlayerModel()
    {
        // Picks the possession row from the active awaken id; when that row is missing, no model
        // is loaded.
        int bloodAwakenId = GetActiveBloodAwakenId();
		var tabPossess = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(bloodAwakenId);
		if (tabPossess != null)
        {
			// Job index from MenPai: MenPai 10 gives 0 and MenPai 20 gives 1. It indexes
			// JobModelIDList, which therefore needs one entry per job.
			int jobIdx = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
            var tabBloodModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(tabPossess.JobModelIDList[jobIdx]);
            var modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(tabBloodModel.CharModelID);

            // modelData is passed as the task parameter and comes back as param1 in
            // LoadPlayerFinish.
            GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask(modelData.ResPath, 17, playerObjRoot, LoadPlayerFinish, modelData));
        }
    }

	private void LoadPlayerFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
		// Keeps the model for later recolouring and moves its whole hierarchy to layer 11.
		bloodAwakeObj = resObj;
		NGUITools.SetChildLayer(resObj.transform, 11);
        // param1 is the Tab_CharModel handed to the load task in UpdatePlayerModel.
        Tab_CharModel modelData = (Tab_CharModel)param1;

		FittingTool.ChangePlayerBloodAwakenColor(resObj, modelData.Id);

        var effLogic = ComponentFactory.Inst.CheckAndCreateComponent<EffectLogic>(playerObjRoot);
        if (effLogic != null)
        {
            effLogic.InitEffect(playerObjRoot, modelData.Id);
        }
        playerObjAni = ComponentFactory.Inst.CheckAndCreateComponent<AnimationLogic>(resObj);
        playerObjAni.AnimResFilePath = modelData.AnimPath;
        // Finished clips route to AnimationFinished, which plays animation 2 after any other clip
        // ends.
        playerObjAni.AnimationFinished = new AnimationLogic.AnimationFinishedCallBack(AnimationFinished);
        playerObjAni.InitState(resObj, null as Obj_Character, false);
    }

	public void UpdatePlayerBloodAwakenColor()
    {
        // Repeats UpdatePlayerModel's lookup chain but only recolours the model already loaded;
        // nothing happens before LoadPlayerFinish has stored it.
        int bloodAwakenId = GetActiveBloodAwakenId();
		var tabPossess = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(bloodAwakenId);
		if (tabPossess != null && bloodAwakeObj != null)
        {
			int jobIdx = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
			var tabBloodModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(tabPossess.JobModelIDList[jobIdx]);
            var modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(tabBloodModel.CharModelID);

			FittingTool.ChangePlayerBloodAwakenColor (bloodAwakeObj, modelData.Id);
        }
    }

    /// <summary>
    /// 删除场景
    /// </summary>
    public void DestroyScene()
    {
        // Reverses LoadModelScene. It turns the keywords off, destroys the root with everything
        // under it and empties both lookups, so the next load can Add the same Ids and names
        // again. Server data, the renderer lists and the player fields other than the play counter
        // are kept.
        Shader.DisableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
        GameObject.Destroy(sceneObjRoot);
        objStrDic.Clear();
        objIdDic.Clear();
        targetItem = null;
        playerObjAniNum = 0;
    }

    public DestinyGameObjectItem GetObjectItem(int id)
    {
        // Null for an Id that no loader registered.
        if (objIdDic.ContainsKey(id))
        {
            return objIdDic[id];
        }
        return null;
    }

    private DestinyGameObjectItem GetDestinyObjItem(int mclass, int tempId)
    {
        // Maps a table entry to its scene item: classes 1 and 3 use the Id * 10 partner (Id 105
        // gives item 1050), class 2 uses the Id itself, and any other class finds nothing.
        int id = -1;
        switch (mclass)
        {
            case 1:
                id = tempId * 10;
                break;
            case 2:
                id = tempId;
                break;
            case 3:
                id = tempId * 10;
                break;
            default:
                break;
        }
        if (id != -1 && objIdDic.ContainsKey(id))
        {
            return objIdDic[id];
        }
        return null;
    }

    /// <summary>
    /// 解锁命盘
    /// </summary>
    public IEnumerator UnlockNatalChart(int id, int mtype = 1)
    {
        // Coroutine: moves the camera to the item, fades it through its TweenRenderer while the
        // effect and sound play, waits the tween's duration and hides it. It then returns the
        // camera to the class overview item, applies the unlocked look and fades in the Id * 10
        // partner if one exists. The item at id must exist and carry a TweenRenderer.
        Unlocking = true;
        SetCameraPos(id, 2);
        var renderer = objIdDic[id].meshRenderer.GetComponent<TweenRenderer>();
        renderer.ResetToBeginning();
        renderer.PlayForward();
        objIdDic[id].CreateEffect("WSScene/WS_CJ_tianming_xiaoshi", true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(23038, 1f);
        yield return new WaitForSeconds(renderer.duration);
        objIdDic[id].SetActive(false);
        // GetBackDetailParamId maps the class to its overview item, e.g. mtype 1 to item 1000.
        SetCameraPos(GetBackDetailParamId(mtype), 2);
        SetNatalChartUnlock(id, true, mtype);
        if (objIdDic.ContainsKey(id * 10))
        {
            renderer = objIdDic[id * 10].meshRenderer.GetComponent<TweenRenderer>();
            renderer.ResetToBeginning();
            renderer.PlayForward();
            yield return new WaitForSeconds(renderer.duration);
        }
        Unlocking = false;
        // Unlocking is cleared before the event fires, so listeners see the unlock as finished.
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyStoryEnd);
    }
    /// <summary>
    /// 解锁星阵
    /// </summary>
    public IEnumerator UnlockGalaxy(int id, int mtype = 1)
    {
        // The camera targets the Id * 1000 item, e.g. Id 201 moves to 201000. A missing item only
        // logs a warning; the sound, the fixed 1.6 second wait, the camera return and the unlock
        // still run.
        Unlocking = true;
        SetCameraPos(id * 1000, 2);
        DestinyGameObjectItem temp = null;
        if (objIdDic.ContainsKey(id))
        {
            temp = objIdDic[id];
        }
        if (temp != null)
        {
            temp.CreateEffect("WSScene/2_tianming_xinghun_qi_01", 5000, 1);
        }
        else
        {
            LogModule.WarningLog("UnlockGalaxy, id is not exist in objIdDic,id is______" + id);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(23040, 1f);
        yield return new WaitForSeconds(1.6f);

        if (temp != null)
            objIdDic[id].SetGray(temp.meshRenderer, 0.0f);

        SetCameraPos(GetBackDetailParamId(mtype), 2);
        SetNatalChartUnlock(id, true, mtype);
        Unlocking = false;
        // Checked after this unlock is applied, so the unlock that completes the set also adds the
        // all-unlocked effect.
        if (isAllGalaxyUnLock())
        {
            CreateEffectAllUnlock();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyGalaxyUnlock);
    }
    /// <summary>
    /// 解锁元神
    /// </summary>
    public IEnumerator UnlockSpirit(int id, int mtype = 1)
    {
        // Same sequence as UnlockNatalChart on skinned renderers, except that a missing
        // TweenRenderer skips the fade and its wait.
        Unlocking = true;
        SetCameraPos(id, 2);
        objIdDic[id].CreateEffect("WSScene/WS_CJ_tianming_xiaoshi", true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(23038, 1f);

        TweenRenderer renderer = objIdDic[id].skinnedMeshRenderer.GetComponent<TweenRenderer>();
        if (renderer != null)
        {
            renderer.ResetToBeginning();
            renderer.PlayForward();
            yield return new WaitForSeconds(renderer.duration);
        }
       
        objIdDic[id].SetActive(false);
        SetCameraPos(GetBackDetailParamId(mtype), 2);
        SetNatalChartUnlock(id, true, mtype);
        if (objIdDic.ContainsKey(id * 10))
        {
            renderer = objIdDic[id * 10].skinnedMeshRenderer.GetComponent<TweenRenderer>();
            if (renderer != null)
            {
                renderer.ResetToBeginning();
                renderer.PlayForward();
                yield return new WaitForSeconds(renderer.duration);
            }
        }
        Unlocking = false;
        CEventManager.Instance.FireEvent(EEventType.Event_DestinySpiritUnlock);
    }

    public void RemoveActiveEffect()
    {
        EffectManager.Instance.RemoveByGroupName("WSScene/2_tianming_xinghun_qi_01");
    }
    /// <summary>
    /// 解锁
    /// </summary>
    public void SetNatalChartUnlock(int id, bool b, int mtype)
    {
        // Applies the locked or unlocked look by class; b true means unlocked. Classes 1 and 3
        // swap between the Id item and its Id * 10 partner, while class 2 changes effects and gray
        // on a single item.
        switch (mtype)
        {
            case 1:
                DestinyGameObjectItem item01 = null;
                DestinyGameObjectItem item02 = null;
                if (objIdDic.ContainsKey(id * 10))
                {
                    item01 = objIdDic[id * 10];
                }
                if (objIdDic.ContainsKey(id))
                {
                    item02 = objIdDic[id];
                }
                if (b == true)
                {
                    if (item01 != null)
                    {
                        // Caches the partner's own material and the Id item's material on the
                        // partner, then shows the Id item's material ungrayed; SelectNatalChart
                        // and UnselectNatalChart later swap between these two caches. Reading
                        // .material gives each renderer its own instance. Whenever the partner
                        // exists, the Id item must exist too.
                        item01.cacheRenderer1 = item01.meshRenderer.material;
                        item01.cacheRenderer2 = item02.meshRenderer.material;
                        item01.meshRenderer.sharedMaterial = item01.cacheRenderer2;
                        item01.SetGray(item01.meshRenderer, 0.0f);
                    }

                    if (item02 != null)
                    {
                        item02.SetActive(false);
                    }
                }
                else
                {
                    // Relocking shows the Id item again at full gray.
                    if (item02 != null)
                    {
                        if (item02.meshRenderer != null)
                        {
                            item02.SetGray(item02.meshRenderer, 1);
                        }
                        item02.SetActive(true);
                    }
                }
                break;
            case 2:
                // The last two digits become the effect suffix: Id 203 builds
                // WSScene/2_tianming_xinghun_qi_cz_03.
                int nLevel = id % 100;
                DestinyGameObjectItem item03 = null;
                if (objIdDic.ContainsKey(id))
                {
                    item03 = objIdDic[id];
                }
                if (item03 != null)
                {
                    if (b == true)
                    {
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append("WSScene/2_tianming_xinghun_qi_cz_0"); sb.Append(nLevel);
                        string tempStr = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        // The locked effect is removed before the unlocked effects are added, so
                        // the two do not overlap.
                        item03.RemoveEffect("WSScene/2_tianming_xinghun_01");
                        item03.CreateEffect(tempStr, false);
                        item03.CreateEffect("WSScene/2_tianming_xinghun_02", false);
                        item03.SetGray(item03.meshRenderer, 0.0f);
                    }
                    else
                    {
                        // Locked look: locked effect and full gray; both branches leave the item
                        // visible.
                        item03.CreateEffect("WSScene/2_tianming_xinghun_01", false);
                        item03.SetGray(item03.meshRenderer, 1.0f);
                    }
                    item03.SetActive(true);
                }
                break;
            case 3:
                DestinyGameObjectItem item04 = null;
                DestinyGameObjectItem item05 = null;
                if (objIdDic.ContainsKey(id * 10))
                {
                    item04 = objIdDic[id * 10];
                }
                if (objIdDic.ContainsKey(id))
                {
                    item05 = objIdDic[id];
                }
                if (b == true)
                {
                    if (item04 != null)
                    {
                        // Same material caching as class 1, on skinned renderers.
                        item04.cacheRenderer1 = item04.skinnedMeshRenderer.material;
                        item04.cacheRenderer2 = item05.skinnedMeshRenderer.material;
                        item04.skinnedMeshRenderer.sharedMaterial = item04.cacheRenderer2;
                        item04.SetSkinnedMeshRendererGray(item04.skinnedMeshRenderer, 0.0f);
                    }

                    if (item05 != null)
                    {
                        item05.SetActive(false);
                    }
                }
                else
                {
                    // Relocking shows the Id item again with a gray value of 0.
                    if (item05 != null)
                    {
                        if (item05.skinnedMeshRenderer != null)
                        {
                            item05.SetSkinnedMeshRendererGray(item05.skinnedMeshRenderer, 0);
                        }
                        item05.SetActive(true);
                    }
                }
                break;
            default:
                break;
        }
    }
    public void SelectNatalChart(int id, int mtype)
    {
        // For each table entry of the class, the selected one gets its cacheRenderer2 material and
        // a pulse, and the others get cacheRenderer1. Items whose caches were never filled by
        // SetNatalChartUnlock keep their current material. The detail colour is applied last.
        var baseList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            if (mtype == baseList[i].Class)
            {
                int temp_id = baseList[i].Id;
                if (temp_id == id)
                {
                    var temp02 = GetDestinyObjItem(mtype, temp_id);
                    if (temp02 != null)
                    {
                        if (temp02.cacheRenderer2 != null)
                        {
                            temp02.meshRenderer.sharedMaterial = temp02.cacheRenderer2;
                        }
                        StartCoroutineManager.inst.StartCoroutine(PlayItemEffect(temp02));
                    }
                }
                else
                {
                    var temp03 = GetDestinyObjItem(mtype, temp_id);
                    if (temp03 != null)
                    {
                        if (temp03.cacheRenderer1 != null)
                        {
                            temp03.meshRenderer.sharedMaterial = temp03.cacheRenderer1;
                        }
                    }
                }
            }
        }
        ChangeDestinyNatalChartDetail(true);
    }
    public void SelectSpirit(int id, int mtype)
    {
        // Skinned-renderer version of SelectNatalChart, ending with the spirit detail colour.
        var baseList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            if (mtype == baseList[i].Class)
            {
                int temp_id = baseList[i].Id;
                if (temp_id == id)
                {
                    var temp02 = GetDestinyObjItem(mtype, temp_id);
                    if (temp02 != null)
                    {
                        if (temp02.cacheRenderer2 != null)
                        {
                            temp02.skinnedMeshRenderer.sharedMaterial = temp02.cacheRenderer2;
                        }
                        StartCoroutineManager.inst.StartCoroutine(PlaySpiritItemEffect(temp02));
                    }
                }
                else
                {
                    var temp03 = GetDestinyObjItem(mtype, temp_id);
                    if (temp03 != null)
                    {
                        if (temp03.cacheRenderer1 != null)
                        {
                            temp03.skinnedMeshRenderer.sharedMaterial = temp03.cacheRenderer1;
                        }
                    }
                }
            }
        }
        ChangeDestinySpiritDetail(true);
    }

    public void ChangeDestinyNatalChartDetail(bool isShow)
    {
        Color outColor;
        if (isShow == true)
        {
            // Picks one of two colours by isShow and writes it to ShaderProp.node_11 on every
            // listed renderer through the shared block.
            outColor = ConvetIntToColor(1714553);
        }
        else
        {
            outColor = ConvetIntToColor(2969599);
        }
        for (int i = 0; i < MeshRendererList.Count; i++)
        {
            if (MeshRendererList[i] != null)
            {
                MeshRendererList[i].GetPropertyBlock(m_prop);
                m_prop.SetColor(ShaderProp.node_11, outColor);
                MeshRendererList[i].SetPropertyBlock(m_prop);
            }
        }
    }
    public void ChangeDestinySpiritDetail(bool isShow)
    {
        Color outColor;
        if (isShow == true)
        {
            // Both branches produce the same colour, so isShow does not change the result.
            outColor = ConvetIntToColor(16766760);
        }
        else
        {
            outColor = ConvetIntToColor(16766760);
        }
        for (int i = 0; i < skinnedMeshRendererList.Count; i++)
        {
            if (skinnedMeshRendererList[i] != null)
            {
                skinnedMeshRendererList[i].GetPropertyBlock(m_prop);
                m_prop.SetColor(ShaderProp.node_11, outColor);
                skinnedMeshRendererList[i].SetPropertyBlock(m_prop);
            }
        }
    }
    public void ClearMeshRendererList()
    {
        // The Count check only skips clearing an empty list; the renderers themselves are
        // untouched.
        if (MeshRendererList.Count > 0)
        {
            MeshRendererList.Clear();
        }
    }

    public void ClearSkinnedMeshRendererList()
    {
        if (skinnedMeshRendererList.Count > 0)
        {
            skinnedMeshRendererList.Clear();
        }
    }

    /// <summary>
    /// 将气泡颜色代码转换为颜色
    /// </summary>
    public Color ConvetIntToColor(int nColor)
    {
        // Splits a 0xRRGGBB integer into bytes and scales each to 0..1, with alpha 1. Example:
        // 3368601 (0x336699) gives red 51/255 = 0.2, green 102/255 = 0.4 and blue 153/255 = 0.6.
        // Bits above the low 24 are ignored.
        int p3 = 255 & nColor;
        int p2 = (65280 & nColor) >> 8;
        int p1 = (16711680 & nColor) >> 16;
        return new Color(p1 / 255f, p2 / 255f, p3 / 255f);
    }
    IEnumerator PlayItemEffect(DestinyGameObjectItem vItem)
    {
        float vel = 0.0f;  //计算出来的值
        float factor = 1f;  //曲线所表示的速度
        float duration = 3f; //曲线相应的时间
        // Eases ShaderProp.OutPower from near 1 to 0 over about 3 seconds. vel grows by deltaTime
        // / 3 each frame, and power is multiplied by 1 - factor, so a steady factor of 0.5 writes
        // 0.5, 0.25, 0.125 and so on. Once power drops below 0.001 it is pinned to 0 and stays
        // there.
        float power = 1000f;
        while (vel <= 1f)
        {
            vel += Time.deltaTime / duration;
            if (m_Curve != null)
                factor = m_Curve.Evaluate(vel); //根据vel 返回当前曲线的值
            power *= 1f - factor;
            float inv = Mathf.Max(0, power) / 1000;
            if (power < 0.001)
            {
                power = 0;
                inv = 0;
            }
            // Stops early if the renderer has been destroyed during the pulse.
            if (vItem.meshRenderer == null)
            {
                yield break;
            }
            vItem.meshRenderer.GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.OutPower, Mathf.Max(0, inv));
            vItem.meshRenderer.SetPropertyBlock(m_prop);

            // Waits to the end of each frame, so one step runs per rendered frame.
            yield return new WaitForEndOfFrame();
        }
    }
    IEnumerator PlaySpiritItemEffect(DestinyGameObjectItem vItem)
    {
        float vel = 0.0f;  //计算出来的值
        float factor = 1f;  //曲线所表示的速度
        float duration = 3f; //曲线相应的时间
        // Same easing as PlayItemEffect, written to the skinned renderer.
        float power = 1000f;
        while (vel <= 1f)
        {
            vel += Time.deltaTime / duration;
            if (m_Curve != null)
                factor = m_Curve.Evaluate(vel); //根据vel 返回当前曲线的值
            power *= 1f - factor;
            float inv = Mathf.Max(0, power) / 1000;
            if (power < 0.001)
            {
                power = 0;
                inv = 0;
            }
            if (vItem.skinnedMeshRenderer == null)
            {
                yield break;
            }
            vItem.skinnedMeshRenderer.GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.OutPower, Mathf.Max(0, inv));
            vItem.skinnedMeshRenderer.SetPropertyBlock(m_prop);

            yield return new WaitForEndOfFrame();
        }
    }
    public void UnselectNatalChart(int mtype)
    {
        // Gives every item of the class its cacheRenderer2 material, so all return to the same
        // look with none singled out; null table rows and missing items are skipped.
        var baseList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            if (baseList[i] != null)
            {
                if (baseList[i].Class == mtype)
                {
                    int temp_id = baseList[i].Id;
                    var temp02 = GetDestinyObjItem(mtype, temp_id);
                    if (temp02 != null)
                    {
                        if (temp02.cacheRenderer2 != null)
                        {
                            temp02.meshRenderer.sharedMaterial = temp02.cacheRenderer2;
                        }
                    }
                }
            }
        }
    }
    public void UnselectSpirit(int mtype)
    {
        // Skinned-renderer version of UnselectNatalChart.
        var baseList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            if (baseList[i] != null)
            {
                if (baseList[i].Class == mtype)
                {
                    int temp_id = baseList[i].Id;
                    var temp02 = GetDestinyObjItem(mtype, temp_id);
                    if (temp02 != null)
                    {
                        if (temp02.cacheRenderer2 != null)
                        {
                            temp02.skinnedMeshRenderer.sharedMaterial = temp02.cacheRenderer2;
                        }
                    }
                }
            }
        }
    }
    public void PlayBloodDragonAni()
    {
        // The path starts at the scene root, so this finds the object only after LoadModelScene
        // and LoadPart_Blood have placed tianmingtaizi1; the found object must carry an Animation
        // component.
        var temp = sceneObjRoot.transform.Find("DestinyScene/Root/tianmingtaizi1/tianmingtaizi1/tianming_zhuzi_05");
        if (temp != null)
        {
            temp.GetComponent<Animation>().enabled = true;
        }
    }
    public void PlayBloodNiePanAni()
    {
        var temp = sceneObjRoot.transform.Find("DestinyScene/Root/tianmingtaizi1/tianmingtaizi1/tianming_zhuzi_13");
        if (temp != null)
        {
            temp.GetComponent<Animation>().enabled = true;
        }
    }
    public void SetPlayerAni()
    {
        // The first play after a reset uses 42 and later plays use 48, each offset by the job
        // index: MenPai 20 gives jobIdx 1, so 43 first and then 49. The counter only advances when
        // the animator exists.
        int animId = (playerObjAniNum == 0) ? 42 : 48;
		int jobIdx = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
        if (playerObjAni != null)
        {
            playerObjAni.Play(animId + jobIdx);
            playerObjAniNum++;
        }
        if (playerObjEffect != null)
        {
            // Clears effects left at the effect point by the previous animation.
            playerObjEffect.transform.DestroyChildren();
        }
    }
    public void AnimationUpdate()
    {
        // Forwards a frame tick to the character's animator once it is loaded.
        if (playerObjAni != null)
            playerObjAni.AnimationUpdate();
    }

    private void AnimationFinished(int nAnimId)
    {
        // Any clip other than 2 falls back to 2 when it ends, so the character returns to that
        // clip after each one-off animation.
        if (nAnimId != 2)
        {
            playerObjAni.Play(2);
        }
    }
    /// <summary>
    /// 射线检测
    /// </summary>
    public void AnalyseMousePos_Click(Vector3 posPressed)
    {
        // Ignores the click while clicks are disabled or when the camera is missing or inactive.
        if (!canOnClick)
        {
            return;
        }
        if (DestinyCamera.Instance == null)
        {
            return;
        }
        if (!DestinyCamera.Instance.gameObject.activeSelf)
        {
            return;
        }

        Ray ray01 = DestinyCamera.Instance.m_Camera.ScreenPointToRay(posPressed);
        RaycastHit hit01;
        GameObject hitObj = null;
        // Casts up to 200 units with a fixed layer mask. Only colliders tagged CollectItem whose
        // GameObject name a loader registered fire the click event, which carries the table Id
        // from objStrDic.
        if (Physics.Raycast(ray01, out hit01, 200, -2049))
        {
            hitObj = hit01.collider.gameObject;
            if (hitObj != null)
            {
                if (hitObj.CompareTag("CollectItem"))
                {
                    if (objStrDic.ContainsKey(hitObj.name))
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_DestinyClickObj, objStrDic[hitObj.name]);
                    }
                }
            }
        }
    }
    public void SetCameraLayer(int x, bool state)
    {
        if (state == true)
        {
            // Sets or clears bit x of the culling mask: x = 11 with state true ORs in 2048, and
            // false clears only that bit.
            DestinyCamera.Instance.m_Camera.cullingMask |= (1 << x);
        }
        else
        {
            DestinyCamera.Instance.m_Camera.cullingMask &= ~(1 << x);
        }
    }
    public void SetCameraPos(int id, int durationIndex)
    {
        // An unknown Id leaves the target and camera unchanged. Aspect ratios above 1.5 use the
        // item's field of view and narrower ones add 10: 1920x1080 (1.78) keeps it, while 1024x768
        // (1.33) adds 10.
        if (objIdDic.ContainsKey(id))
        {
            targetItem = objIdDic[id];
            float width = NGUITools.screenSize.x;
            float hieght = NGUITools.screenSize.y;
            float temp = width / hieght;
            float FOV = 0;
            if (temp > 1.5f)
            {
                FOV = targetItem.fieldOfView;
            }
            else
            {
                FOV = targetItem.fieldOfView + 10;
            }
            DestinyCamera.Instance.SetCameraPos(targetItem.rotateCenter, targetItem.freeDis, targetItem.fixedPos, durationIndex, FOV);
        }
    }

    public void ChangeTarget(int id, int durationIndex, int lastid = -1)
    {
        // Skips when the requested item is already the target; uses the same aspect rule as
        // SetCameraPos but calls the camera's ChangeTarget.
        if (targetItem == null || targetItem.id != id)
        {
            if (objIdDic.ContainsKey(id))
            {
                targetItem = objIdDic[id];

                float width = NGUITools.screenSize.x;
                float hieght = NGUITools.screenSize.y;
                float temp = width / hieght;
                float FOV = 0;
                if (temp > 1.5f)
                {
                    FOV = targetItem.fieldOfView;
                }
                else
                {
                    FOV = targetItem.fieldOfView + 10;
                }
                DestinyCamera.Instance.ChangeTarget(targetItem.rotateCenter, targetItem.freeDis, targetItem.fixedPos, durationIndex, FOV);
                // When a previous Id is given and something lies between the model and the
                // expected camera position, the camera input is offset by (0, -40).
                if (lastid != -1 && IsHaveBlock(targetItem.rotateCenter, targetItem.freeDis, targetItem.GetModel()))
                {
                    DestinyCamera.Instance.SetInputT(new Vector2(0f, -40f));
                }
            }
        }
    }

    public void ChangeState(DestinyCamera.CameraState state = DestinyCamera.CameraState.Free)
    {
        if (targetItem != null)
        {
            // Passing Free means use the target's own cameraState; with no target nothing changes.
            if (state == DestinyCamera.CameraState.Free)
            {
                state = targetItem.cameraState;
            }
            DestinyCamera.Instance.ChangeState(state);
        }
    }

    public void SelectTarget(bool value = true)
    {
        DestinyCamera.Instance.SelectTarget(value);
    }

    /// <summary>
    /// Rotate centre from the previous IsHaveBlock call; Vector3.zero means none has been cached
    /// yet.
    /// </summary>
    private Vector3 cashRotateCenter = Vector3.zero;
    private bool IsHaveBlock(Vector3 rotateCenter, float rotateDis, Transform tarModel)
    {
        if (tarModel == null)
            return false;
        // Estimates the camera position as rotateDis from the new centre, along the current camera
        // direction measured from the cached centre when one exists, then casts from the model
        // toward it. Any hit whose name differs from the model's counts as a block.
        Vector3 cameraToCenter;
        if (cashRotateCenter == Vector3.zero)
            cameraToCenter = DestinyCamera.Instance.m_Camera.transform.position - rotateCenter;
        else
            cameraToCenter = DestinyCamera.Instance.m_Camera.transform.position - cashRotateCenter;
        Vector3 cameraVec = rotateCenter + cameraToCenter.normalized * rotateDis - tarModel.position;
        cashRotateCenter = rotateCenter;
        Vector3 dirTo = cameraVec.normalized;
        RaycastHit[] hits = Physics.RaycastAll(tarModel.position, dirTo, 1000f);
        for (int i = 0; i < hits.Length; i++)
        {
            if (hits[i].collider.transform.name != tarModel.name)
            {
                return true;
            }
        }
        return false;
    }
    public void CheckPlayMov()
    {
        // Runs only while the status is 0 or less: it sends type 0 to the server, sets the status
        // to 1 and fires story-end, so a second call does nothing.
        if (destinyServerData.DestinyMovStatus <= 0)
        {
            var tempMsg = new CG_DestinyMovStatus();
            tempMsg.MovType = 0;
            NetworkSystem.Instance.SendMessage(tempMsg);

            destinyServerData.DestinyMovStatus = 1;
            CEventManager.Instance.FireEvent(EEventType.Event_DestinyStoryEnd);
        }
    }
    private void StoryStopDelegate(object obj, int nParam = 1)
    {
        // Marks the status as played and fires the same story-end event as CheckPlayMov.
        destinyServerData.DestinyMovStatus = 1;
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyStoryEnd);
    }

    public bool GetMovOpenState()
    {
        return destinyServerData.DestinyMovStatus > 0;
    }

    public bool CheckGalaxyPlayMov()
    {
        // Returns true only when the galaxy is open and its story has not been seen. It then
        // starts the story, sets the local status to 1 and sends type 1, so the next call returns
        // false; GalaxyStoryStopDelegate fires the end event when playback stops.
        if (GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false))
        {
            if (!GetGalaxyMovOpenState())
            {
                IsMovAndNoSelect = true;
                DestinyUI.jumpId = 3;
                Singleton<StoryManager>.Instance.Play(7002, GalaxyStoryStopDelegate, null, 1);

                destinyServerData.StarArrayMovStatus = 1;
                var tempMsg = new CG_DestinyMovStatus();
                tempMsg.MovType = 1;
                NetworkSystem.Instance.SendMessage(tempMsg);
                return true;
            }
        }
        return false;
    }

    private void GalaxyStoryStopDelegate(object obj, int nParam = 1)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyGalaxyStoryEnd);
    }

    public bool GetGalaxyMovOpenState()
    {
        return destinyServerData.StarArrayMovStatus > 0;
    }

    public bool CheckSpiritPlayMov()
    {
        // Same flow as CheckGalaxyPlayMov for the spirit, gated by IsOpenSpirit and sending type
        // 2.
        if (GameManager.gameManager.TheDestinyManager.IsOpenSpirit(false))
        {
            if (!GetSpiritMovOpenState())
            {
                IsMovAndNoSelect = true;
                DestinyUI.jumpId = 4;
                Singleton<StoryManager>.Instance.Play(7003, SpiritStoryStopDelegate, null, 1);

                destinyServerData.YuanShenMovStatus = 1;
                var tempMsg = new CG_DestinyMovStatus();
                tempMsg.MovType = 2;
                NetworkSystem.Instance.SendMessage(tempMsg);
                return true;
            }
        }
        return false;
    }

    private void SpiritStoryStopDelegate(object obj, int nParam = 1)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_DestinySpiritStoryEnd);
    }
    public bool GetSpiritMovOpenState()
    {
        return destinyServerData.YuanShenMovStatus > 0;
    }

    public List<Tab_DestinyBase> GetDestinyBaseList(int mClass)
    {
        // Returns a new list of the table rows of the class, skipping null rows; the list is empty
        // when none match.
        var mList = new List<Tab_DestinyBase>();
        var tempList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < tempList.Count; i++)
        {
            var temp = tempList[i];
            if (temp != null)
            {
                if (temp.Class == mClass)
                {
                    mList.Add(temp);
                }
            }
        }
        return mList;
    }

    public int GetBackDetailParamId(int mtype = 1)
    {
        // Unknown classes fall back to 1000, the class-1 overview item.
        switch (mtype)
        {
            case 1:
                return 1000;
            case 2:
                return 2000;
            case 3:
                return 3000;
            default:
                return 1000;
        }
    }

    public bool IsDestinyCopySecneId(int copySceneId)
    {
        // True when any table row uses this copy scene id.
        var tempList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < tempList.Count; i++)
        {
            var temp = tempList[i];
            if (temp != null)
            {
                if (temp.CopySceneID == copySceneId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsDestinyCopyScene(int copySceneId)
    {
        // Only these three fixed ids count.
        if (copySceneId == 998 || copySceneId == 997 || copySceneId == 996)
        {
            return true;
        }
        return false;
    }


    public bool IsOpenGalaxy(bool isShow = false)
    {
        // Opening needs every class-1 entry above level 0 and function bit 541. On failure it
        // returns false, showing the tip only when isShow is set, but only if table row 541
        // exists; without that row it returns true.
        var functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        // 条件1判断所有命盘是否解锁，功能开启判断
        bool condOne = GameManager.gameManager.TheDestinyManager.isAllNatalChartUnLock() && BitOperator.GetBitFlag(functionOpen, 541);
        if (!condOne)
        {
            var tabData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(541);
            if (tabData != null)
            {
                string tips = StrDictionary.GetClientDictionaryString(tabData.LockedTipsID);
                if (isShow)
                    MessageTipManager.ShowTips(tips);
                return false;
            }
        }
        return true;
    }

    public bool IsOpenSpirit(bool isShow = false)
    {
        // Same rule as IsOpenGalaxy, with class-2 entries and function 577.
        var functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        // 条件1，先判断之前的玩法是否解锁，功能开启判断
        bool cond1 = GameManager.gameManager.TheDestinyManager.isAllGalaxyUnLock() && BitOperator.GetBitFlag(functionOpen, 577);
        if (!cond1)
        {
            var tabData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(577);
            if (tabData != null)
            {
                string tips = StrDictionary.GetClientDictionaryString(tabData.LockedTipsID);
                if (isShow)
                    MessageTipManager.ShowTips(tips);
                return false;
            }
        }
        return true;
    }

    public bool IsUnlockingByType(int mType)
    {
        var tempManager = GameManager.gameManager.TheDestinyManager;
        // True when the last added level-up Id belongs to this class; UnlockId is read from the
        // global manager.
        if (tempManager.UnlockId > 0)
        {
            var tabObj = DataInstance<Tab_DestinyBase>.Instance.GetDataById(tempManager.UnlockId);
            if (tabObj != null && tabObj.Class == mType)
            {
                return true;
            }
        }
        return false;
    }

    public void SetCombatRedShow(int destinyId, bool state)
    {
        // Inserts or overwrites the flag for the Id; before CleanUp has created the map, nothing
        // is stored.
        if (m_CombatRedStates != null)
        {
            if (m_CombatRedStates.ContainsKey(destinyId))
            {
                if (state != m_CombatRedStates[destinyId])
                    m_CombatRedStates[destinyId] = state;
            }
            else
            {
                m_CombatRedStates.Add(destinyId, state);
            }
        }
    }

    public bool IsCombatRedShow(int destinyId)
    {
        // Defaults to shown: with no map or no entry the result is true.
        if (null == m_CombatRedStates)
        {
            return true;
        }

        if (!m_CombatRedStates.ContainsKey(destinyId))
        {
            return true;
        }

        return m_CombatRedStates[destinyId];
    }

    /// <summary>
    /// 判断是否命盘全部解锁
    /// </summary>
    private bool isAllNatalChartUnLock()
    {
        // When function bit 517 is off the check is skipped and true is returned; otherwise every
        // class-1 entry must be above level 0. An empty class list also gives true.
        var functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        // 关卡开启
        if (BitOperator.GetBitFlag(functionOpen, 517))
        {
            var ids = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(1);
            for (int i = 0; i < ids.Count; i++)
            {
                if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(ids[i].Id) <= 0)
                {
                    return false;
                }
            }
        }
        return true;
    }
	private bool isAllGalaxyUnLock()
	{
		// Same rule for class-2 entries, gated by function bit 541.
		var functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		// 关卡开启
        if (BitOperator.GetBitFlag(functionOpen, 541))
		{
            var ids = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(2);
			for (int i = 0; i < ids.Count; i++)
			{
				if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(ids[i].Id) <= 0)
				{
					return false;
				}
			}
		}
		return true;
	}

	private void CreateEffectAllUnlock()
	{
		// Removes the previous group first, so repeated calls from LoadPart_Galaxy and
		// UnlockGalaxy keep a single copy.
		EffectManager.Instance.RemoveByGroupName("2_tianming_xingzhen_02_AllUnlock");
		if (m_effect_xingzhen != null)
		{
			EffectManager.Instance.CreateEffect("WSScene/2_tianming_xingzhen_02", m_effect_xingzhen.gameObject, 0, "2_tianming_xingzhen_02_AllUnlock");
		}
    }

    private void CleanUp()
    {
        // Creates the map on first use and empties it.
        if (null == m_CombatRedStates)
        {
            m_CombatRedStates = new Dictionary<int, bool>();
        }
        m_CombatRedStates.Clear();
    }

    private void LoadGalaxyPan()
    {
        // Loads a second copy of the chart prefab under the galaxy root. For each row whose Id /
        // 100 is 1, it gives the partner row's mesh (Id * 10) the base model's material ungrayed
        // and registers the partner's model name for clicks. It then hides the base model and its
        // effect, so the copy shows each chart piece in its unlocked look. No items are added to
        // objIdDic.
        CharModelLoadTask.LoadSingleFinish loadFinished = (modelName, resObj, param1, param2, param3) =>
        {
            resObj.name = "tianmingluopan1";
            var dataList = DataInstance<Tab_DestinyObjParams>.Instance.ListData;
            for (int i = 0; i < dataList.Count; i++)
            {
                int tClass = dataList[i].Id / 100;
                if (tClass == 1)
                {
                    // Needs a partner row for every class-1 row and both meshes to be found; the
                    // lookup is by Id * 10, e.g. 105 to 1050.
                    var newData = DataInstance<Tab_DestinyObjParams>.Instance.GetDataById(dataList[i].Id * 10);
                    var mesh1 = CreateMesh(resObj, newData);
                    var mesh2 = CreateMesh(resObj, dataList[i]);
                    // Reading .material on mesh2 gives it its own instance, which mesh1 then
                    // shares.
                    mesh1.sharedMaterial = mesh2.material;
                    SetGray(mesh1, 0);
                    var modelTrsf = resObj.transform.Find(newData.ModelPath);
                    if (modelTrsf != null && !string.IsNullOrEmpty(newData.ModelPath))
                    {
                        if (!objStrDic.ContainsKey(modelTrsf.name))
                        {
                            objStrDic.Add(modelTrsf.name, newData.Id);
                        }
                    }
                }
                if (tClass == 1)
                {
                    var modelTrsf = resObj.transform.Find(dataList[i].ModelPath);
                    if (modelTrsf != null)
                    {
                        if (modelTrsf.gameObject.activeSelf)
                        {
                            modelTrsf.gameObject.SetActive(false);
                        }
                    }
                    var effectTrsf = resObj.transform.Find(dataList[i].ModelPath + "_effect");
                    if (effectTrsf != null)
                    {
                        if (effectTrsf.gameObject.activeSelf)
                        {
                            effectTrsf.gameObject.SetActive(false);
                        }
                    }
                }
            }
        };
        CharModelLoadTask.LoadSingleFinish finish = loadFinished;
        GfxLogicBrige.Instance.ABManager.AddLoadTask(
            new CharModelLoadTask("Prefab/Model/TianMing/tianmingluopan1", 17, galaxyObjRoot, finish)
            );
    }

    private void SetGray(MeshRenderer meshRenderer, float f)
    {
        // Uses a fresh block rather than the shared m_prop and clamps f to 0..1, so 1.5 is written
        // as 1.
        var temp = new MaterialPropertyBlock();
        meshRenderer.GetPropertyBlock(temp);
        f = Mathf.Clamp01(f);
        temp.SetFloat(ShaderProp.GrayRange, f);
        meshRenderer.SetPropertyBlock(temp);
    }
    private MeshRenderer CreateMesh(GameObject resObj, Tab_DestinyObjParams tabParams)
    {
        // Returns the MeshRenderer on the ModelPath node, but only when the Path node also exists;
        // null inputs, a missing node or a node without a renderer give null.
        if (resObj == null || tabParams == null)
        {
            return null;
        }
        var trsf = resObj.transform.Find(tabParams.Path);
        if (trsf != null)
        {
            var modelTrsf = resObj.transform.Find(tabParams.ModelPath);
            if (modelTrsf != null)
            {
                var mesh = modelTrsf.GetComponent<MeshRenderer>();
                return mesh;
            }
        }
        return null;
    }
}
