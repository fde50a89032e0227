/*
 * Opens, closes and tracks NGUI windows, filing each by its UIPathData type under one of seven
 * layer roots of "UI Root" and in a name-keyed dictionary. ShowUI counts a pending open in
 * m_dicWaitLoad, then reuses a held window or queues a UILoadTask. DoAddUI consumes that count,
 * attaches the registered logic component, parents and depth-sorts the window and fires the open
 * callback. CloseUI reverses this per type, recycling the window or parking it inactive in
 * m_dicCacheUI, and a normal pop close reopens the id on top of m_CacheLastUIIds. Awake must run
 * first, since it sets the static instance and fills the name-to-logic-type table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using LitJson;

/// <summary>
/// A plain class, not a MonoBehaviour, so Unity calls none of Awake, Update or Reset by itself;
/// whoever creates it must call Awake, which stores the object in m_instance. Coroutines go through
/// StartCoroutineManager for the same reason, and many static members dereference m_instance with
/// no null check.
/// </summary>
public class UIManager
{
    /// <summary>
    /// Panel ids of the UI info table for the tip panels that are opened and closed by these names.
    /// They take a block of their own after the ids of EUIID (3001 on), in order of first use.
    /// </summary>
    public enum EUIID
    {
        UI_TipSellItem = 3201,
        UI_AutoSellSet = 3202,
        UI_ShenShouItemTip = 3203,
        UI_TipGoods = 3204,
    }

    /// <summary>
    /// The format argument of GetAttrValueTxt (its level argument): NoneFormat is the plain value.
    /// </summary>
    public enum AttrFormat
    {
        /// <summary>
        /// Passed as the nLevel argument of GetAttrValueTxt, zero sends the two RMB property types
        /// to the branch that prints the attribute name followed by "：????" instead of a level
        /// value; the other property types ignore nLevel.
        /// </summary>
        NoneFormat = 0,
    }

    /// <summary>
    /// Function ids (Tab_FunctionBase rows, bits of the player's open-function flags) checked by name.
    /// </summary>
    public enum FuncOpenID
    {
        RINL_CHANGEJOB_TIP = 0,
    }

    #region member
    /// <summary>
    /// Seven layer parents under the UI root, found by name or created in Awake. DoAddUI reparents
    /// each new window under the one matching its UIPathData type, with TYPE_TOP windows sharing
    /// TipUIRoot; story and death windows switch the other roots off and on as a group.
    /// </summary>
    public Transform BaseUIRoot;
    Transform PopUIRoot;
    Transform StoryUIRoot;
    Transform TipUIRoot;
    Transform MenuPopUIRoot;
    Transform MessageUIRoot;
    Transform DeathUIRoot;
    /// <summary>
    /// Template for CreateEmptyNode, made on first use and cloned by NGUITools.AddChild. It is an
    /// ordinary scene object outside the UI root, so a scene load can destroy it, after which
    /// Unity's null comparison makes CreateEmptyNode build a new one.
    /// </summary>
    GameObject emptyPrefab;
    /// <summary>
    /// Transform of the UI_LIMIT_FIGHT base window, captured in DoAddUI when that window is
    /// attached; ShowNoLimitUI does nothing until it is set.
    /// </summary>
    Transform NoLimitUI;
    /// <summary>
    /// Secondary name-to-type map: DoAddUI consults it only when m_dicUILogic_ex has no entry for
    /// the window name, and then adds the type with AddComponent unless the object already carries
    /// that component.
    /// </summary>
    Dictionary<string, System.Type> m_dicUILogic = new Dictionary<string, System.Type>();
    /// <summary>
    /// Main window-name to logic-type table, filled by RegistTgs3weUI and RegisterUILogic. DoAddUI
    /// looks it up by the window GameObject's name to create the component through
    /// ComponentFactory, while RemoveComponentBase looks it up by the dictionary key to remove it,
    /// so the two names must match. Dictionary.Add throws on a repeated key, so each name can be
    /// registered once across both methods.
    /// </summary>
    Dictionary<string, System.Type> m_dicUILogic_ex = new Dictionary<string, System.Type>();
    /// <summary>
    /// Bare window names (the part after the last slash of a path) whose prefabs load from "NewUI/"
    /// instead of "UI/"; see IsTgsw3UI. It holds item and sub-panel names that have no logic type
    /// as well as full windows.
    /// </summary>
    HashSet<string> m_Tgsw3UISet = new HashSet<string>();
    /// <summary>
    /// Pending-open counter per UIPathData name. ShowUI adds one, CloseUI takes one off and drops
    /// the key at zero, and DoAddUI removes the key outright when a window arrives; a window
    /// arriving with no key is recycled instead of shown, which is how a close issued during
    /// loading cancels the open. Awake replaces this initial instance.
    /// </summary>
    Dictionary<string, int> m_dicWaitLoad = new Dictionary<string, int>();//等待加載列表

    /// <summary>
    /// Open windows per layer, keyed by UIPathData name. GetUIDictByType maps both TYPE_TIP and
    /// TYPE_TOP to m_dicTipUI, so those two types share one key space and one count.
    /// </summary>
    Dictionary<string, GameObject> m_dicTipUI;
    Dictionary<string, GameObject> m_dicBaseUI;

    /// <summary>
    /// 详情界面
    /// </summary>
    Dictionary<string, GameObject> m_dicPopUI;
    Dictionary<string, GameObject> m_dicStoryUI;
    Dictionary<string, GameObject> m_dicMenuPopUI;
    Dictionary<string, GameObject> m_dicMessageUI;
    Dictionary<string, GameObject> m_dicDeathUI;
    /// <summary>
    /// Closed windows kept alive but inactive for reuse, keyed by name. TryDestroyUI parks windows
    /// whose UIPathData has isDestroyOnUnload false, OnLoadNewPopUI parks the pops it hides, and
    /// ShowUI moves an entry back into its layer dictionary. On low-end iOS nothing is parked here
    /// and ShowUI skips the lookup.
    /// </summary>
    Dictionary<string, GameObject> m_dicCacheUI; //缓存界面

    /// <summary>
    /// Names registered by AddMask. IsFilterInput subtracts this count from SubUICount, so windows
    /// listed here don't make input filtered. It is a list, so a name added twice must be removed
    /// twice.
    /// </summary>
    List<string> m_SubUIMask;//需要屏蔽输入的UI列表
    /// <summary>
    /// Logic components registered through AddUIComponentBase, without duplicates; the private
    /// RemoveComponentBase that strips a component from a window does not touch this list.
    /// </summary>
    List<ComponentBase> m_UiComponents;//UI相关的所有组建
    /// <summary>
    /// Return stack of window ids: OnLoadNewPopUI pushes the id of each pop it destroys (not those
    /// it parks in the cache) when a new pop opens, and RunCacheUI pops and reopens one on a normal
    /// pop close. While it is non-empty, ShowMainUI does nothing.
    /// </summary>
    public Stack<int> m_CacheLastUIIds;
    /// <summary>
    /// Id of the most recent CheckPopUIDic timer, overwritten by each DoAddUI; CheckPopUIDic
    /// removes the timer whose id is stored when it runs. -1 means none has been created yet.
    /// </summary>
    private int timerId = -1;
    /// <summary>
    /// Tab to select per window id, written by AddCacheUIInfo under m_CurUIId or by
    /// AddCacheUIInfoToUI under an explicit id, and cleared together with the return stack.
    /// </summary>
    public Dictionary<int, int> m_CacheLastUIInfo; //用於二級界面的鏈接
    /// <summary>
    /// Clicked equipment id per window id, written under m_CurUIId by AddCacheClickedEquip and
    /// removed for the closing window's id on a normal pop close.
    /// </summary>
    public Dictionary<int, long> m_CacheLastUIEquipList;//用于纪录界面是谁点击的装备

    /// <summary>
    /// When true, a tip named "SophisticationThree" is spared by CloseAllTipUI and not counted by
    /// CheckIsHasTipUI; see CheckSopThreeTip.
    /// </summary>
    bool haveSopThreeTipPanel = false;
    public bool HaveSopThreeTipPanel
    {
        get { return haveSopThreeTipPanel; }
        set { haveSopThreeTipPanel = value; }
    }

    /// <summary>
    /// Windows whose ids are listed in m_dicResidentUIId: TryDestroyUI records them here by name on
    /// close, and ShowUI moves a recorded object straight back into m_dicPopUI without loading or
    /// DoAddUI.
    /// </summary>
    Dictionary<string, GameObject> m_dicResidentUI;
    List<int> m_dicResidentUIId;

    /// <summary>
    /// Creates both resident collections empty; Awake calls it before registering logic types. A
    /// later call drops any recorded resident windows without recycling them.
    /// </summary>
    public void InitResidentUI()
    {
        m_dicResidentUIId = new List<int>();
        m_dicResidentUI = new Dictionary<string, GameObject>();
    }

    /// <summary>
    /// Exposes the live dictionary, not a copy; GetAcitiveUILayer reads its count to refuse an
    /// answer while a window is still loading.
    /// </summary>
    public Dictionary<string, int> DicWaitLoad
    {
        get
        {
            return m_dicWaitLoad;
        }
    }


    /// <summary>
    /// Root of the UI, found by name in Awake and kept across scene loads; layer roots, the click
    /// effect and the placeholder camera live under it.
    /// </summary>
    Transform _transUIRoot;
    GameObject _goUIRoot;
    public GameObject CurUIItem;
    /// <summary>
    /// The "Mian Camera" child of the UI root, or the placeholder SetSceneCameraState creates when
    /// it is missing; it stands in for the scene camera behind full-panel pops.
    /// </summary>
    public Transform _mainCam = null;
    /// <summary>
    /// Scratch lists reused across calls, objToRemove by OnLoadNewPopUI and vDelList by
    /// CheckPopUIDic, so neither method may be re-entered while its list is in use.
    /// </summary>
    List<string> objToRemove;
    List<string> vDelList = new List<string>();

    public GameObject ClickEffect;

    /// <summary>
    /// Local offsets along z given to a new window in DoAddUI while certain other windows are open,
    /// placing it apart from them in depth; hideVer3 moves an object far off-screen in x and y.
    /// </summary>
    static Vector3 vec3Vavability_1000 = new Vector3(0, 0, -1000);
    static Vector3 vec3Vavability_2000 = new Vector3(0, 0, -2000);
    static Vector3 vec3Vavability_2200 = new Vector3(0, 0, -2200);
    static Vector3 hideVer3 = new Vector3(5000, 5000, 0);
    #endregion

    #region atlas
    /// <summary>
    /// Atlases loaded so far, per atlas type and then per position within DataOpt.AtlasDict for
    /// that type. Static, so it outlives the instance; entries appear as asynchronous loads finish.
    /// </summary>
    public static Dictionary<ATLAS_TYPE, Dictionary<int, UIAtlas>> sAtlasDict = new Dictionary<ATLAS_TYPE, Dictionary<int, UIAtlas>>();

    /// <summary>
    /// Creates and stores an empty inner dictionary the first time a type is asked for, so it never
    /// returns null and callers may add to the result directly.
    /// </summary>
    static Dictionary<int, UIAtlas> GetAtlas(ATLAS_TYPE atlasType)
    {
        Dictionary<int, UIAtlas> atlasDict;
        sAtlasDict.TryGetValue(atlasType, out atlasDict);
        if (null == atlasDict)
        {
            atlasDict = new Dictionary<int, UIAtlas>();
            sAtlasDict[atlasType] = atlasDict;
        }
        return atlasDict;
    }

    /// <summary>
    /// Returns null when no atlas is loaded at that index.
    /// </summary>
    public static UIAtlas GetAtlaByIndex(ATLAS_TYPE atlasType, int index)
    {
        Dictionary<int, UIAtlas> atlasDict = GetAtlas(atlasType);
        UIAtlas atlas;
        if (atlasDict != null && atlasDict.TryGetValue(index, out atlas))
        {
            return atlas;
        }
        return null;
    }

    /// <summary>
    /// Counts atlases loaded so far, not those configured for the type, so the result grows as
    /// loads complete.
    /// </summary>
    public static int GetAtlasCount(ATLAS_TYPE atlasType)
    {
        Dictionary<int, UIAtlas> atlasDict = GetAtlas(atlasType);
        return atlasDict.Count;
    }

    /// <summary>
    /// Picks an atlas for the sprite in four steps, stopping at the first that works: the sprite's
    /// current atlas (only the name changes), the loaded atlas at atlasIdx, any loaded atlas of the
    /// type, and finally an asynchronous load of the type's missing atlases, whose callback sets
    /// the sprite from any arriving atlas that has it.
    /// </summary>
    public static void SetSpriteNameAndAtlas(ATLAS_TYPE atlasType, UISprite sp, string spriteName, int atlasIdx)
    {
        if (null != sp && null != sp.atlas && null != sp.atlas.GetSprite(spriteName))
        {
            sp.spriteName = spriteName;
            return;
        }
        Dictionary<int, UIAtlas> atlasDict = GetAtlas(atlasType);
        if (atlasDict.ContainsKey(atlasIdx))
        {
            // The index is used only when it is below the number of loaded atlases: with indices 0
            // and 3 loaded, Count is 2, so atlasIdx 3 yields null here and the loop below finds
            // that atlas instead.
            UIAtlas atlas = atlasIdx < atlasDict.Count ? atlasDict[atlasIdx] : null;
            if (null != atlas && null != atlas.GetSprite(spriteName))
            {
                UIChecker.SetSprite(sp, spriteName, atlas);
                return;
            }
        }
        // Dictionary enumeration order is unspecified, so when several loaded atlases contain the
        // name, which one gets used is not fixed.
        using (var map = atlasDict.Values.GetEnumerator())
        {
            while (map.MoveNext())
            {
                var atlas = map.Current;
                if (null != atlas && null != atlas.GetSprite(spriteName))
                {
                    UIChecker.SetSprite(sp, spriteName, atlas);
                    return;
                }
            }
        }
        // Already loaded indices get the callback at once, inside LoadAtlas; others get it when
        // their asset arrives. Each callback that delivers an atlas containing the sprite sets it,
        // so the last such arrival wins. In the editor and development builds an error is logged
        // when the requested index arrives without the sprite, which happens at once when that
        // index was already loaded.
        LoadAtlas((int)atlasType, atlasIdx, atlasDict, (index, newatlas, dict) =>
        {
            // Two calls before a load finishes queue two loads of the same asset; the ContainsKey
            // test keeps the second arrival from throwing on Add.
            if (null != newatlas && !dict.ContainsKey(index))
            {
                dict.Add(index, newatlas);
            }

            if (null != newatlas && null != newatlas.GetSprite(spriteName))
            {
                UIChecker.SetSprite(sp, spriteName, newatlas);
            }
            else if (index == atlasIdx)
            {
                if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
                {
                    UnityEngine.Debug.LogError(string.Format("### LOADATLAS {0}[{1}]({2})-[{3}]", atlasType, atlasIdx, null != newatlas ? newatlas.gameObject.name : "null", spriteName));
                }
            }
        });
    }

    /// <summary>
    /// Queues a load for each atlas of the type not yet in atlasDict and reports the loaded ones
    /// straight away. The key is the row's position i in DataOpt.AtlasDict, carried through the
    /// load task as its parameter and unboxed in the callback. Loaded assets are parented to the
    /// first NGUI UIRoot, so at least one must exist.
    /// </summary>
    static void LoadAtlas(int type, int atlasIndex, Dictionary<int, UIAtlas> atlasDict, Action<int, UIAtlas, Dictionary<int, UIAtlas>> OnCallBack)
    {
        GameObject theRoot = UIRoot.list[0].gameObject;
        List<Tab_Atlas> dataList = Garrevex.DataInstance<Tab_Atlas>.Instance.ListData;
        List<Tab_Atlas> arrary = DataOpt.AtlasDict[type];
        for (int i = 0; i < arrary.Count; i++)
        {
            Tab_Atlas data = arrary[i];
            if (!atlasDict.ContainsKey(i))
            {
                GameManager.gameManager.ABManager.AddLoadTask(new AssetLoadTask(data.Path, (sset, param1) =>
                {
                    GameObject goAtlas = sset as GameObject;
                    // A failed or non-GameObject load never calls back, so that index stays absent
                    // and is requested again on the next call.
                    if (null != goAtlas)
                    {
                        OnCallBack((int)param1, goAtlas.GetComponent<UIAtlas>(), atlasDict);
                    }
                }, theRoot, i, -1));
            }
            else
            {
                OnCallBack(i, atlasDict[i], atlasDict);
            }
        }
    }

    public static void SetItemIcon(UISprite sp, string spriteName, int index = 0)
    {
        SetSpriteNameAndAtlas(ATLAS_TYPE.ITEM, sp, spriteName, index);
    }

    public static void SetSkillIcon(UISprite sp, string spriteName, int index = 0)
    {
        SetSpriteNameAndAtlas(ATLAS_TYPE.SKILL, sp, spriteName, index);
    }

    public static void SetTitleIcon(UISprite sp, string spriteName, int index = 0)
    {
        SetSpriteNameAndAtlas(ATLAS_TYPE.TITLE, sp, spriteName, index);
    }

    /// <summary>
    /// Negative indices are ignored. A loaded title atlas is applied at once; otherwise the missing
    /// title atlases are loaded and only the arrival at the requested index is applied to sp.
    /// Exceptions thrown while this method runs are logged with the index; those in later load
    /// callbacks are outside the try.
    /// </summary>
    public static void SetTitleAtlas(UISprite sp, int index)
    {
        if (index < 0)
        {
            return;
        }
        try
        {
            Dictionary<int, UIAtlas> atlasDict = GetAtlas(ATLAS_TYPE.TITLE);
            UIAtlas loadedAtlas;
            if (atlasDict.TryGetValue(index, out loadedAtlas))
            {
                SetAtlas(sp, loadedAtlas);
            }
            else
            {
                LoadAtlas((int)ATLAS_TYPE.TITLE, index, atlasDict, (atIndex, newatlas, dict) =>
                {
                    if (!dict.ContainsKey(atIndex))
                    {
                        dict.Add(atIndex, newatlas);
                    }
                    if (atIndex == index)
                    {
                        SetAtlas(sp, newatlas);
                    }
                });
            }

        }
        catch (Exception ex)
        {
            LogModule.ErrorLog(string.Format("index:{0},{1}", index, ex));
        }

    }


    public static void SetActIcon(UISprite sp, string spriteName, int index = 0)
    {
        SetSpriteNameAndAtlas(ATLAS_TYPE.ActIcon, sp, spriteName, index);
    }

    public static void SetCardIcon(UISprite sp, string spriteName, int index = 0)
    {
        SetSpriteNameAndAtlas(ATLAS_TYPE.Card, sp, spriteName, index);
    }

    #endregion

    /// <summary>
    /// Registers the logic types for the TGS3WE windows and then fills m_Tgsw3UISet. Awake
    /// recreates m_dicUILogic_ex just before calling it but not the set; HashSet.Add simply ignores
    /// names already present.
    /// </summary>
    private void RegistTgs3weUI()
    {
        m_dicUILogic_ex.Add("LoginUI", typeof(LoginUI));
        m_dicUILogic_ex.Add("PlacardUI", typeof(PlacardUI));
        m_dicUILogic_ex.Add("SelectRoleRoot", typeof(SelectRoleUILogic));
        m_dicUILogic_ex.Add("FunctionSetUI", typeof(FunctionSetLogic));
        m_dicUILogic_ex.Add("WingUI", typeof(WingPanel));
        m_dicUILogic_ex.Add("TipHuanYing", typeof(TipHuanYingLogic));
        m_dicUILogic_ex.Add("PetUI", typeof(PetTabCtrlLogic));
        m_dicUILogic_ex.Add("UIBag", typeof(UIBagCtrl));
        m_dicUILogic_ex.Add("PlayerAttrUI", typeof(PlayerAttrUILogic));
        m_dicUILogic_ex.Add("TipChangeName", typeof(ChangeNameUILogic));
        m_dicUILogic_ex.Add("NpcDialogRoot", typeof(NpcDialogLogic));
        m_dicUILogic_ex.Add("OfflineUI", typeof(OfflineUILogic));
        // Two prefab names can share one logic type; lookups in DoAddUI and RemoveComponentBase go
        // by name, so each name needs its own entry.
        m_dicUILogic_ex.Add("OfflineMessageBox", typeof(OfflineUILogic));
        m_dicUILogic_ex.Add("MessageBox", typeof(MessageBoxLogic));
        m_dicUILogic_ex.Add("TipFuncPer", typeof(TipFuncPer));
        m_dicUILogic_ex.Add("GameSetUpUI", typeof(GameSetUpLogic));
        m_dicUILogic_ex.Add("baoxiangShow", typeof(baoxiang));
        m_dicUILogic_ex.Add("wish", typeof(Wish));
        m_dicUILogic_ex.Add("AchievementNotify", typeof(AchievementNotify));
        m_dicUILogic_ex.Add("PeiShiUI", typeof(PeiShiUILogic));
        m_dicUILogic_ex.Add("Target_OfflineCompetition", typeof(OfflineCompetitionTargetUILogic));
        m_dicUILogic_ex.Add("Target_Ladder", typeof(LadderTargetUILogic));
        m_dicUILogic_ex.Add("ShenShouUI", typeof(ShenShouUIRoot));
        m_dicUILogic_ex.Add("MaiDianStarSoulUI", typeof(MaiDianStarSoulUILogic));
        m_dicUILogic_ex.Add("StarSoulUIRoot", typeof(StarSoulUILogic));
        m_dicUILogic_ex.Add("OtherPlayerPropertUI", typeof(OtherPlayerPropertyUILogic));

        #region TGS3WE UIPanel
        // Names here decide only the load folder; the set also lists items such as ItemTitle or
        // SquareItemBig that load through LoadUIItem and have no entry in the type table.
        m_Tgsw3UISet.Add("LoginUI");
        m_Tgsw3UISet.Add("PlacardUI");
        m_Tgsw3UISet.Add("SelectRoleRoot");
        m_Tgsw3UISet.Add("TipHuanYing");
        m_Tgsw3UISet.Add("FunctionSetUI");
        m_Tgsw3UISet.Add("WingUI");
        m_Tgsw3UISet.Add("WingFantasyPanel");
        m_Tgsw3UISet.Add("gameAgreementUI");
        m_Tgsw3UISet.Add("AgeTip");
        m_Tgsw3UISet.Add("ItemTitle");
        m_Tgsw3UISet.Add("SquareItemBig");
        m_Tgsw3UISet.Add("SquareItemSmall");
        m_Tgsw3UISet.Add("PetUI");
        m_Tgsw3UISet.Add("PetTrainPanel");
        m_Tgsw3UISet.Add("PetSoulPanel");
        m_Tgsw3UISet.Add("PetSkillPanel");
        m_Tgsw3UISet.Add("UIBag");
        m_Tgsw3UISet.Add("PlayerAttrUI");
        m_Tgsw3UISet.Add("WorldLevelPanel");
        m_Tgsw3UISet.Add("TipChangeName");
        m_Tgsw3UISet.Add("AttGroup");
        m_Tgsw3UISet.Add("BagGroup");
        m_Tgsw3UISet.Add("NpcDialogRoot");
        m_Tgsw3UISet.Add("OfflineUI");
        m_Tgsw3UISet.Add("OfflineMessageBox");
        m_Tgsw3UISet.Add("MessageBox");
        m_Tgsw3UISet.Add("TitlePanel");
        m_Tgsw3UISet.Add("ChangeTitlePanel");
        m_Tgsw3UISet.Add("AchievementPanel");
        m_Tgsw3UISet.Add("JuHunPanel");
        m_Tgsw3UISet.Add("TipFuncPer");
        m_Tgsw3UISet.Add("GameSetUpUI");
        m_Tgsw3UISet.Add("baoxiangShow");
        m_Tgsw3UISet.Add("ChatSettings");
        m_Tgsw3UISet.Add("wish");
        m_Tgsw3UISet.Add("AchievementNotify");
        m_Tgsw3UISet.Add("ProgressBar");
        m_Tgsw3UISet.Add("PeiShiUI");
        m_Tgsw3UISet.Add("Target_OfflineCompetition");
        m_Tgsw3UISet.Add("Target_Ladder");
        m_Tgsw3UISet.Add("Combat");
        m_Tgsw3UISet.Add("ShenShouUI");
        m_Tgsw3UISet.Add("ShenShouUnitPanel");
        m_Tgsw3UISet.Add("StarSoulUIRoot");
        m_Tgsw3UISet.Add("StarSoulAttrPanel");
        m_Tgsw3UISet.Add("SoulStarLevelUpPanel");
        m_Tgsw3UISet.Add("NPCHeadInfo");
        m_Tgsw3UISet.Add("PlayerHeadInfo");
        m_Tgsw3UISet.Add("SkillLevelUpRoot");
        m_Tgsw3UISet.Add("SkillPanel");
        m_Tgsw3UISet.Add("ShenTong");
        m_Tgsw3UISet.Add("ShenTongPlan");
        m_Tgsw3UISet.Add("PassiveSkillPanel");
        m_Tgsw3UISet.Add("TianFuPanel");
        m_Tgsw3UISet.Add("NewSkillIcon");
        m_Tgsw3UISet.Add("SkillTips");
        m_Tgsw3UISet.Add("RongYaoAwakePanel");
        m_Tgsw3UISet.Add("MaiDianStarSoulUI");
        m_Tgsw3UISet.Add("MaiDianStarSoulChuZhanTip");
        m_Tgsw3UISet.Add("MaiDianStarSoulComponentTip");
        m_Tgsw3UISet.Add("GuiZeLingYuUI");
        m_Tgsw3UISet.Add("LongHunUI");
        m_Tgsw3UISet.Add("TipActivity");
        m_Tgsw3UISet.Add("VIPLuxuryGifts");
        m_Tgsw3UISet.Add("SpVIPUI");
        m_Tgsw3UISet.Add("ZeroPurchaseMainUI");
        m_Tgsw3UISet.Add("ZeroPurchaseUI");
        m_Tgsw3UISet.Add("RMBRechargeMainPanel");
        m_Tgsw3UISet.Add("RMBRechargePanel");
        m_Tgsw3UISet.Add("BiChongMainPanel");
        m_Tgsw3UISet.Add("BiChongPanel");
        m_Tgsw3UISet.Add("DZGDrawPanel");
        m_Tgsw3UISet.Add("DZGDrawGetRewardPanel");
        m_Tgsw3UISet.Add("BossGBMainPanel");
        m_Tgsw3UISet.Add("BossGaoBaoPanel");
        m_Tgsw3UISet.Add("Target_Player");
        m_Tgsw3UISet.Add("PlayerInfoBoard");
        m_Tgsw3UISet.Add("MissionShortCut");
        m_Tgsw3UISet.Add("JoyStickRoot");
        m_Tgsw3UISet.Add("ChatUI");
        m_Tgsw3UISet.Add("SkillRoot");
        m_Tgsw3UISet.Add("MiniMapRoot");
        m_Tgsw3UISet.Add("FlyRoot");
        m_Tgsw3UISet.Add("PlayerDetail");
        m_Tgsw3UISet.Add("BagUseGiftItemTip");
        m_Tgsw3UISet.Add("TipEmotion");
        #endregion
    }

    /// <summary>
    /// Matches on the text after the last '/', so "Bag/UIBag" tests "UIBag"; a path without a slash
    /// is tested whole. A slash at position 0 is not treated as a separator, so "/UIBag" is tested
    /// with its slash and fails. Reads the set through m_instance, so Awake must have run.
    /// </summary>
    static bool IsTgsw3UI(string uipath)
    {
        int lastSplashIndex = uipath.LastIndexOf("/");
        string winname = uipath;
        if (lastSplashIndex > 0)
        {
            winname = uipath.Substring(lastSplashIndex + 1);
        }
        return m_instance.m_Tgsw3UISet.Contains(winname);
    }

    /// <summary>
    /// Folder prefix for LoadUI and LoadUIItem: "UIBag" becomes "NewUI/UIBag", while a name outside
    /// the set gets "UI/" in front.
    /// </summary>
    public static string GetUIDir(string uipath)
    {
        if (IsTgsw3UI(uipath))
        {
            return "NewUI/";
        }
        return "UI/";
    }



    /// <summary>
    /// 注冊UILogic
    /// </summary>
    private void RegisterUILogic()
    {
        // The TGS3WE registrations go first; each name added below must differ from them and from
        // each other, or Dictionary.Add throws inside Awake and the remaining registrations and
        // the root setup after it never run.
        RegistTgs3weUI();
        m_dicUILogic_ex.Add("RealmUI", typeof(RealmRootUI));
        m_dicUILogic_ex.Add("MiniMapPanel", typeof(MiniMapPanel));
        m_dicUILogic_ex.Add("SelectSceneMirror", typeof(UISelectSceneMirror));
        m_dicUILogic_ex.Add("ShiLiZhanMapPanel", typeof(ShiLiZhanMapPanel));
        m_dicUILogic_ex.Add("TowerUI", typeof(TowerPanel));
        m_dicUILogic_ex.Add("UnLockNewFuWenPanel", typeof(UnLockNewFuWenPanel));
        m_dicUILogic_ex.Add("TowerCountDownEnterPanel", typeof(TowerCountDownEnterPanel));
        m_dicUILogic_ex.Add("MainPlayPropertyRoot", typeof(MainPlayerPropertyPanel));
        m_dicUILogic_ex.Add("AchvItemClickMenuPanel", typeof(AchvItemClickMenuPanel));
        m_dicUILogic_ex.Add("SectionRewardPanel", typeof(SectionRewardPanel));

        m_dicUILogic_ex.Add("PveCopyEndUI", typeof(PveCopyEndUI));

        m_dicUILogic_ex.Add("ShenQiShenWang", typeof(ShenQiShenWangPanel));
        m_dicUILogic_ex.Add("FindTwicePanel", typeof(FindTwicePanel));
        m_dicUILogic_ex.Add("OperationActivityUI", typeof(OperationActivityUILogic));
        m_dicUILogic_ex.Add("JingXiXianGouUI", typeof(JingXiXianGouUI));
        m_dicUILogic_ex.Add("JingXiXianGouUnit", typeof(JingXiXianGouUnit));
        // 福利-福利大厅
        m_dicUILogic_ex.Add("FuLiDaTing", typeof(FuLiDaTingPanel));

        // 本源系统
        m_dicUILogic_ex.Add("BenYuanMainUI", typeof(BenYuanMainUI));
        m_dicUILogic_ex.Add("BenYuanStepUpUI", typeof(BenYuanStepUpUI));
        m_dicUILogic_ex.Add("BenYuanLevelUpUI", typeof(BenYuanQiangHuaPanel));
        m_dicUILogic_ex.Add("TipBenYuanEquip", typeof(TipBenYuanEquip));
        m_dicUILogic_ex.Add("TipBenYuanItem", typeof(TipBenYuanItem));
        // 本源回收
        m_dicUILogic_ex.Add("BenYuanSellUI", typeof(BenYuanSellUI));

        // 公会
        m_dicUILogic_ex.Add("CreateGuild", typeof(CreatGuildPanel));
        m_dicUILogic_ex.Add("GuildChooseUI", typeof(GuildChooseTabUI));
        m_dicUILogic_ex.Add("GuildUI", typeof(GuildListPanel));
        m_dicUILogic_ex.Add("DonationPanel", typeof(DonationPanel));
        m_dicUILogic_ex.Add("TemporaryDonateTipPanel", typeof(TemporaryDonateTipPanel));
        // 公会战结束界面
        m_dicUILogic_ex.Add("GuildBattleEndUI", typeof(GuildBattleEndUILogic));
        // 公会战UI
        m_dicUILogic_ex.Add("GuildBattleUI", typeof(GuildBattlePanelLogic));
        m_dicUILogic_ex.Add("GuildBattleWSUI", typeof(GuildBattleWSUI));
        // 公会BOSS
        m_dicUILogic_ex.Add("GuildBoss", typeof(GuildBossUI));
        // 公会商店
        m_dicUILogic_ex.Add("GuildShopUI", typeof(GuildShopUI));
        m_dicUILogic_ex.Add("GuildDinner", typeof(GuildDinnerUI));
        m_dicUILogic_ex.Add("GuildFormationUpgrade", typeof(GuildFormationUpgradeUI));
        m_dicUILogic_ex.Add("GuildHornUI", typeof(GuildHornUI));
        m_dicUILogic_ex.Add("GuildLuckyPacket", typeof(GuildLuckyPacketUI));
        m_dicUILogic_ex.Add("GuildManager", typeof(GuildManagerUI));
        m_dicUILogic_ex.Add("GuildMemberPopTip", typeof(GuildMemberPopTip));
        m_dicUILogic_ex.Add("GuildTeamTip", typeof(GuildGroupMemTip));
        m_dicUILogic_ex.Add("GuildWarehouseMustItem", typeof(GuildWarehouseMustItem));
        m_dicUILogic_ex.Add("GuildWarehouseUI", typeof(GuildWarehousePanel));
        m_dicUILogic_ex.Add("TipBangCreator", typeof(GuildCretorTip));
        m_dicUILogic_ex.Add("TipChangeGuildName", typeof(TipChangeGuildName));
        // 好友UI
        m_dicUILogic_ex.Add("AddOrDelFriendPanel", typeof(AddOrDelPanelLogic));
        m_dicUILogic_ex.Add("FriendUI", typeof(FriendPanel));

        // boss副本
        m_dicUILogic_ex.Add("BossCopyScene", typeof(BossCopyScene));
        m_dicUILogic_ex.Add("InBossCopyScene", typeof(BossCopySceneInfo));
        //每日领取
        m_dicUILogic_ex.Add("DailyRechargePanel", typeof(DailyRechargeLogic));
        //每日签到
        m_dicUILogic_ex.Add("DailySgin", typeof(DailySignPanel));

        //离线奖励
        m_dicUILogic_ex.Add("UIOfflineReward", typeof(UIOfflineReward));
        //血脉
        m_dicUILogic_ex.Add("BloodCulture", typeof(BloodCultureLogic));
        //任务血色界面
        m_dicUILogic_ex.Add("BloodShowByMission", typeof(BloodShowUI));
        m_dicUILogic_ex.Add("BloodTips", typeof(BloodTips));

        m_dicUILogic_ex.Add("XianYuMainPanel", typeof(XianYuMainPanel));

        // 福利-幸运鉴宝 展示
        m_dicUILogic_ex.Add("LuckyRollShowPanel", typeof(LuckyRollShowPanel));

        m_dicUILogic_ex.Add("JuLingEnterPanel", typeof(JuLingCopySceneEnterPanel));
        m_dicUILogic_ex.Add("TipJulingEnter", typeof(TipJulingEnter));

        //福利-幸运鉴宝新活动
        m_dicUILogic_ex.Add("LuckyRollPanelNew", typeof(LuckyRollPanelLogicNew));
        m_dicUILogic_ex.Add("LuckyRollActivityTip", typeof(LuckyRollActivityTip));

        //任务UI
        m_dicUILogic_ex.Add("MissionRoot", typeof(MissionLogic));
        m_dicUILogic_ex.Add("ItemMissionRoot", typeof(ItemMissionLogic));

        m_dicUILogic_ex.Add("TipEquipTunShi", typeof(TipEquipTunShi));
        m_dicUILogic_ex.Add("TipIntegral", typeof(TipIntegral));
        //星魂
        m_dicUILogic_ex.Add("TipStarSoulMessage", typeof(TipStarSoulMessageLogic));
        m_dicUILogic_ex.Add("StarSoulSelectPanel", typeof(StarSoulSelectPanel));
        m_dicUILogic_ex.Add("YokeInfoPanel", typeof(YokeInfoPanel));
        m_dicUILogic_ex.Add("StarsoulUnlockPanel", typeof(StarSoulUnlockPanel));
        m_dicUILogic_ex.Add("TipLadderMission", typeof(TipLadderMission));
        //星魂特质系统
        m_dicUILogic_ex.Add("NewStarSoulUI", typeof(NewStarSoulUIControl));
        m_dicUILogic_ex.Add("StarSoulRoll", typeof(NewStarSoulRoll));
        m_dicUILogic_ex.Add("TeZhiBagUI", typeof(TeZhiBagUILogiccs));
        m_dicUILogic_ex.Add("TeZhiBaseAttrTip", typeof(TeZhiBaseAttrTip));
        m_dicUILogic_ex.Add("TeZhiFenJieTip", typeof(TeZhiFenJieTip));
        m_dicUILogic_ex.Add("TeZhiFenJieUI", typeof(TeZhiFenJieUILogic));
        m_dicUILogic_ex.Add("TeZhiMaxLvlTip", typeof(TeZhiMaxLvlTipcs));
        m_dicUILogic_ex.Add("TeZhiQiangHuaUI", typeof(TeZhiQiangHuaUI));
        m_dicUILogic_ex.Add("TipNewStarSoulEquip", typeof(TipNewStarSoulEquip));
        m_dicUILogic_ex.Add("TipResetZhuanJing", typeof(TipResetZhuanJing));
        m_dicUILogic_ex.Add("TipTeZhiItem", typeof(TipTeZhiItem));
        m_dicUILogic_ex.Add("TipTeZhiSkillItem", typeof(TipTeZhiSkillItem));
        m_dicUILogic_ex.Add("TipTeZhiEquipCompare", typeof(TipTeZhiEquipCompare));
        m_dicUILogic_ex.Add("ZhuanJingBagUI", typeof(ZhuanJingFenJieBagLogic));

        //守护系统
        m_dicUILogic_ex.Add("ShouHuChange", typeof(ShouHuChange));
        m_dicUILogic_ex.Add("ShouHuRenewUI", typeof(ShouHuRenew));

        //古神
        m_dicUILogic_ex.Add("GuShenUI", typeof(GuShenUILogic));
        m_dicUILogic_ex.Add("GuShenZhuZhanTip", typeof(GuShenZhuZhanTip));
        m_dicUILogic_ex.Add("TipGuShenEquip", typeof(TipGuShenEquip));
        m_dicUILogic_ex.Add("TipGuShenEquipCompare", typeof(TipGuShenEquipCompare));
        m_dicUILogic_ex.Add("GuShenAttrSource", typeof(GuShenAttrSource));
        m_dicUILogic_ex.Add("GuShenDecomposeTip", typeof(GuShenDecomposeTip));
        m_dicUILogic_ex.Add("GuShenLevelUpTip", typeof(GuShenLevelUpTip));

        //古神魔石
        m_dicUILogic_ex.Add("TipGuShenDiamondEquip", typeof(TipGuShenDiamondEquip));
        m_dicUILogic_ex.Add("TipGuShenItem", typeof(TipGuShenItem));
        m_dicUILogic_ex.Add("GuShenDiamondBagTip", typeof(GuShenDiamondBagTip));
        m_dicUILogic_ex.Add("GuShenDiamondSuitTip", typeof(GuShenDiamondSuitTip));

        //转职
        m_dicUILogic_ex.Add("ChangeJobSkillTip", typeof(ChangeJobSkillTip));
        m_dicUILogic_ex.Add("HunGeTips", typeof(HunGeTips));
        m_dicUILogic_ex.Add("MingGeTips", typeof(MingGeTips));
        m_dicUILogic_ex.Add("StageDialog", typeof(ChangeJobStageDialog));
        m_dicUILogic_ex.Add("ZhuanZhiUI", typeof(ChangeJobLogic));
        m_dicUILogic_ex.Add("ChangeJob6Tip", typeof(ChangeJob6Tip));
        m_dicUILogic_ex.Add("YuanShenTips", typeof(YuanShenTips));
        m_dicUILogic_ex.Add("ChangeJob8Tips", typeof(ChangeJob8Tips));

        //战队UI
        m_dicUILogic_ex.Add("Team", typeof(TeamRootUILogic));

        //试衣间
        m_dicUILogic_ex.Add("FittingUI", typeof(FittingMainLogic));
        m_dicUILogic_ex.Add("SpecialFittingUI", typeof(SpecialFittingUILogic));
        m_dicUILogic_ex.Add("TipEnterCopyScene", typeof(TipEnterCopySceneUILogic));

        m_dicUILogic_ex.Add("FreeViewUI", typeof(FreeViewCameraLogic));
        //圣物UI注册
        m_dicUILogic_ex.Add("ArtifactUI", typeof(ArtifactUILogic));
        //活动中心UI
        m_dicUILogic_ex.Add("NewActivityUI", typeof(ActivityUIControl));
        // TipActivity is also in m_Tgsw3UISet, so it loads from NewUI/ and gets PopTipActivity
        // attached.
        m_dicUILogic_ex.Add("TipActivity", typeof(PopTipActivity));
        m_dicUILogic_ex.Add("ActivityStepRewardUI", typeof(ActivityStepRewardUILogic));

        m_dicUILogic_ex.Add("FuLi", typeof(FuLiPanel));
        //副本入口
        m_dicUILogic_ex.Add("CopyScenEnterUI", typeof(CopySceneEnterControlLogic));
        m_dicUILogic_ex.Add("Level2PwdForceLock", typeof(Level2PwdForceLock1Panel));

        //点击跨天提示界面
        m_dicUILogic_ex.Add("TipGotoGuaJi", typeof(TipGotoOffLineCard));

        //经验副本购买次数提示界面
        m_dicUILogic_ex.Add("TipBuyCopySceneCount", typeof(TipButCopySceneCountLogic));
        //赢焰改版
        m_dicUILogic_ex.Add("YingYanRoot", typeof(YingYanUILogic));
        m_dicUILogic_ex.Add("YingYanStartRoot", typeof(YingYanStartLogic));

        //新记忆挑战
        m_dicUILogic_ex.Add("MemoryChallengeUI", typeof(MemoryChallengeLogic));
        m_dicUILogic_ex.Add("MergeActivity", typeof(MergeActivityPanel));

        //扫荡
        m_dicUILogic_ex.Add("TipMopUp", typeof(TipMopUpLogic));
        m_dicUILogic_ex.Add("MopUpUI", typeof(MopUpUILogic));
        //临时离开
        m_dicUILogic_ex.Add("TempLeavePanel", typeof(TempLeavePanel));

        //超市
        m_dicUILogic_ex.Add("CsShop", typeof(CsShop));
        //拍卖系统

        m_dicUILogic_ex.Add("NewAuctionUI", typeof(NewAuctionUIControl));
        m_dicUILogic_ex.Add("NewAuctionBuyTip", typeof(NewAuctionBuyTip));
        m_dicUILogic_ex.Add("NewAuctionItemTip", typeof(NewAuctionItemTip));
        m_dicUILogic_ex.Add("TipAuctionPassword", typeof(TipAuctionPassword));

        //成交记录
        m_dicUILogic_ex.Add("DealRecordPanel", typeof(RealRecordPanelLogic));

        //领取幻影面板
        m_dicUILogic_ex.Add("ActivityAvatarUI", typeof(ActivityAvatarUI));


        //周重构Ex
        m_dicUILogic_ex.Add("WeekPlanUI", typeof(WeekPlanUILogic));


        m_dicUILogic_ex.Add("LimitSpecialDiscount", typeof(LimitSpecialDiscount));
        m_dicUILogic_ex.Add("PurchaseAndRestitutUI", typeof(PurchaseAndRestitutUI));

        //千抽夺宝
        m_dicUILogic_ex.Add("QianKunDuoBaoUI", typeof(QianKunDuoBaoUI));
        //万抽好礼
        m_dicUILogic_ex.Add("AcTreasureHuntMainPanel", typeof(AcTreasureHuntMainPanel));
        m_dicUILogic_ex.Add("CollectActivity", typeof(CollectLogic));

        //查看奖励
        m_dicUILogic_ex.Add("TipAcTreasPreview", typeof(TipAcTreasPreview));


        //幸运转盘活动
        m_dicUILogic_ex.Add("MondayLuckDrawUI", typeof(MondayLuckDrawPanel));
        m_dicUILogic_ex.Add("MondayLuckDrawSelectItemUI", typeof(MondayLuckDrawSelectItemPanel));
        m_dicUILogic_ex.Add("MondayLuckDrawShowPanel", typeof(MondayLuckDrawShowPanel));

        //技能训练
        m_dicUILogic_ex.Add("SkillLevelUpRoot", typeof(SkillTabCtrlLogic));

        m_dicUILogic_ex.Add("SevenGiftPanel", typeof(SevenGiftPanel));
                
        //世界Boss
        m_dicUILogic_ex.Add("WorldBossUI", typeof(WorldBossUILogic));
        m_dicUILogic_ex.Add("TipGotoWorldBoss", typeof(TipGotoWorldBossUILogic));
        m_dicUILogic_ex.Add("ManMoDaoUILogic", typeof(ManMoDaoUILogic));
        m_dicUILogic_ex.Add("ShenMoJiangYuLogic", typeof(ShenMoJiangYuLogic));


        m_dicUILogic_ex.Add("TreasureUI", typeof(TreasureUI));
        m_dicUILogic_ex.Add("RefreTreasurePanel", typeof(RefreTreasurePanel));
        m_dicUILogic_ex.Add("MoDuoPanel", typeof(MoDuoDSLogic));


        m_dicUILogic_ex.Add("VIPMainPanel", typeof(VIPMainPanel));
        m_dicUILogic_ex.Add("FirstRechargePanel", typeof(FirstRecharge));
        m_dicUILogic_ex.Add("FirstRechargeTip", typeof(FirstRechargeTip));

        //充值弹框
        m_dicUILogic_ex.Add("TipRecharge", typeof(TipRecharge));
        m_dicUILogic_ex.Add("CZkuang", typeof(RechargeTipsUILogic));

        m_dicUILogic_ex.Add("VipRenew", typeof(VipRenew));

        m_dicUILogic_ex.Add("PayTip", typeof(PayTip));

        m_dicUILogic_ex.Add("PayTip2", typeof(TraditionalPayTip));

        //聚魂摇一摇
        m_dicUILogic_ex.Add("TipJuHunZH", typeof(TipJuHunZhaoHuan));
        m_dicUILogic_ex.Add("TipJunSaoDang", typeof(TipSaoDangByJh));
        m_dicUILogic_ex.Add("TipJuHun", typeof(TipJuHunItem));

        //二星宠物提示界面
        m_dicUILogic_ex.Add("TipPetEquip", typeof(TipPetEquip));
        m_dicUILogic_ex.Add("TipPetEquipCompare", typeof(TipPetEquipCompare));


        m_dicUILogic_ex.Add("ShouHuangXiSkillTip", typeof(ShouHuangXiSkillTip));


        m_dicUILogic_ex.Add("RuneUI", typeof(RuneControlUILogic));

        //经验祝福
        m_dicUILogic_ex.Add("ExpBlessing", typeof(ExpBlessing));

        //等级封印
        m_dicUILogic_ex.Add("LevelSeal", typeof(LevelSeal));

        //鲜花系统
        m_dicUILogic_ex.Add("FlowerUI", typeof(FlowerMainUI));

        //千法子爵
        m_dicUILogic_ex.Add("QianFaRank", typeof(QianFaRankUILogic));

        //排行榜
        m_dicUILogic_ex.Add("RankUI", typeof(RankUILogic));


        m_dicUILogic_ex.Add("TipEmotion", typeof(TipEmotion));

        //通用试穿tit
        m_dicUILogic_ex.Add("CommonItemTips", typeof(CommonItemTipsUILogic));
        m_dicUILogic_ex.Add("CommonEquipTips", typeof(CommonEquipTipsUILogic));
        // StarSoulTips reuses CommonItemTipsUILogic; each window instance still gets its own
        // component.
        m_dicUILogic_ex.Add("StarSoulTips", typeof(CommonItemTipsUILogic));

        //组队邀请

        m_dicUILogic_ex.Add("TipInvite", typeof(TipInvite));
        m_dicUILogic_ex.Add("TipPkState", typeof(TipPkState));
        m_dicUILogic_ex.Add("OnlyGetPathTips", typeof(OnlyGetPathTipsUILogic));

        m_dicUILogic_ex.Add("BulkBuyTip", typeof(BulkBuyTipsUILogic));

        m_dicUILogic_ex.Add("DrawUIRoot", typeof(DrawUILogic));

        //资料
        m_dicUILogic_ex.Add("PlayerDetail", typeof(PlayerDetailLogic));

        //充值
        m_dicUILogic_ex.Add("ShopTabLogic", typeof(ShopTabLogic));
        m_dicUILogic_ex.Add("ShopUI", typeof(ShopView));


        m_dicUILogic_ex.Add("TipWorldServer", typeof(TipWorldServer));

        m_dicUILogic_ex.Add("WorldServerUI", typeof(WorldServerUIControlcs));

        m_dicUILogic_ex.Add("TreasureShowPanel", typeof(TreasureShowPanel));
        m_dicUILogic_ex.Add("BinKeGuanLi", typeof(BinKeGuanLi));

        m_dicUILogic_ex.Add("DiJieYinYuan", typeof(DiJieYinYuan));
        m_dicUILogic_ex.Add("JieChuGuanXi", typeof(JieChuGuanXi));
        m_dicUILogic_ex.Add("JieHunLiuCheng", typeof(JieHunLiuCheng));
        //情侣副本
        m_dicUILogic_ex.Add("MarryAskPanel", typeof(AskMarryPanel));
        m_dicUILogic_ex.Add("MarryHongNiang", typeof(HongNiangPanel));
        m_dicUILogic_ex.Add("MarryJiNianRi", typeof(MarryJiNianRi));
        m_dicUILogic_ex.Add("MarryMainUI", typeof(MarryMainUI));
        m_dicUILogic_ex.Add("MarryYaoQing", typeof(MarryYaoQingPanel));
        m_dicUILogic_ex.Add("MarryYuYue", typeof(MarryYuYuePanel));

        m_dicUILogic_ex.Add("WoMenJieHunBa", typeof(WoMenJieHunBa));

        m_dicUILogic_ex.Add("WuNvUI", typeof(WuNvUI));
        m_dicUILogic_ex.Add("XinHunDaJi", typeof(XinHunDaJi));
        m_dicUILogic_ex.Add("YuYueChengGong", typeof(YuYueChengGong));


        m_dicUILogic_ex.Add("PetCriticalUI", typeof(PetCriticalUILogic));

        m_dicUILogic_ex.Add("GetNewModellUI", typeof(GetNewModelUILogic));
        m_dicUILogic_ex.Add("GoToCopySceneUI", typeof(GoToCopySceneUILogic));
        m_dicUILogic_ex.Add("GetArtifactUI", typeof(GetNewArtifactUILogic));

        m_dicUILogic_ex.Add("ZhiLiBiPinUI", typeof(ZhiLiBiPinUILogic));

        //二级密码解锁
        m_dicUILogic_ex.Add("Level2PwdUnLock", typeof(Level2PwdUnLockUILogic));

        m_dicUILogic_ex.Add("DanMuUI", typeof(DanMuUILogic));

        //王者膜拜
        m_dicUILogic_ex.Add("KingMoBaiUI", typeof(KingMoBaiUILogic));
        m_dicUILogic_ex.Add("KingStart", typeof(KingStartLogic));

        m_dicUILogic_ex.Add("EndStory", typeof(EndStoryUILogic));

        m_dicUILogic_ex.Add("HelpTipsUI", typeof(HelpTipsUI));

        m_dicUILogic_ex.Add("LevelUpLabel", typeof(LevelUpLabelLogic));
        m_dicUILogic_ex.Add("NpcDialogUI", typeof(MissionDialogue));

        //重生
        m_dicUILogic_ex.Add("Relive", typeof(RelifeUILogic));

        m_dicUILogic_ex.Add("PicturePuzzleUI", typeof(PicturePuzzleUI));

        m_dicUILogic_ex.Add("FlyCutterUI", typeof(FlyCutterUI));

        m_dicUILogic_ex.Add("ShengLingCopySceneUI", typeof(Games.Pet.ShengLingCopySceneUILogic));

        m_dicUILogic_ex.Add("TipShengLingDropBox", typeof(TipShengLingDropBox));

        m_dicUILogic_ex.Add("TipShengLingSpecialItem", typeof(TipShengLingSpecialItem));

        m_dicUILogic_ex.Add("TipShengLingSKillItem", typeof(TipShengLingSkillItem));

        m_dicUILogic_ex.Add("TheInheritUI", typeof(TheInheritUI));
        m_dicUILogic_ex.Add("BloodZY", typeof(BloodZYLogic));

        m_dicUILogic_ex.Add("ChangeMenPaiUI", typeof(ChangeMenPaiUILogic));
        m_dicUILogic_ex.Add("ChangeMenPaiEndUI", typeof(ChangeMenPaiEndUILogic));

        m_dicUILogic_ex.Add("KaiFuPaiHangUI", typeof(KaiFuActivityUI));
        m_dicUILogic_ex.Add("KaiFuPaiHangRankTip", typeof(KaiFuPaiHangRankTip));


        m_dicUILogic_ex.Add("BuyGiftPanel", typeof(BuyGiftPanel));
        m_dicUILogic_ex.Add("SelectGiftsPanel", typeof(SelectGiftPanel));
        m_dicUILogic_ex.Add("SelectGiftsPanelNew", typeof(SelectGiftsPanelNew));
        //选择道具数量
        m_dicUILogic_ex.Add("SelectGiftsNumTip", typeof(SelectGiftsNumTip));
        //选择结果确认
        m_dicUILogic_ex.Add("SelectGiftsResultTip", typeof(SelectGiftsResultTip));

        m_dicUILogic_ex.Add("CardGamePanelRoot", typeof(CardGamePanel));
        m_dicUILogic_ex.Add("CardTrainPanel", typeof(CardTrainPanel));
        m_dicUILogic_ex.Add("CardExpandUIRoot", typeof(CardExpandUIRoot));
        //主界面改造
        m_dicUILogic_ex.Add("NewMainUI", typeof(NewMianUIControlLogic));
        //添加首个任务的描述
        m_dicUILogic_ex.Add("MissionBottomDesc", typeof(MissionBottomDesc));

        //封印
        m_dicUILogic_ex.Add("BossShutUI", typeof(BossShutUILogic));
        //战场传送
        m_dicUILogic_ex.Add("BrawlCSUI", typeof(BrawlCSUI));

        //loading界面
        m_dicUILogic_ex.Add("UILoading", typeof(LoadingWindow));
        m_dicUILogic_ex.Add("LoadingEffect", typeof(LoadingEffectLogic));
        m_dicUILogic_ex.Add("OppoPrivilegeUI", typeof(OppoPrivilegeUI));
        //赤击
        m_dicUILogic_ex.Add("ChiJiEndUI", typeof(ChiJiEndUI));
        m_dicUILogic_ex.Add("ChiJiMainUI", typeof(ChiJiMainUI));
        m_dicUILogic_ex.Add("ChiJiRankUI", typeof(ChiJiRankUI));
        m_dicUILogic_ex.Add("ChiJiMap", typeof(KuaFuChiJiMapPanel));
        // 解元
        m_dicUILogic_ex.Add("JieSoulPanel", typeof(JieSoulStoneUILogic));
        // 解元养成属性详情
        m_dicUILogic_ex.Add("JieYuanAttrSource", typeof(JieYuanAttrSource));
        // 解元分解
        m_dicUILogic_ex.Add("JieYuanDecomposeUI", typeof(JieYuanDecomposeUI));
        // 解元强化
        m_dicUILogic_ex.Add("JieYuanLevelUpSource", typeof(JieYuanLevelUpSource));
        m_dicUILogic_ex.Add("JieYuanLevelUpUI", typeof(JieYuanLevelUpUI));
        m_dicUILogic_ex.Add("JieYuanMainUI", typeof(JieYuanMainUI));
        // 解元套装
        m_dicUILogic_ex.Add("JieYuanSuitUI", typeof(JieYuanSuitUI));
        //法宝分解
        m_dicUILogic_ex.Add("LingBaoDecompose", typeof(LingBaoDecompose));
        //法宝界面
        m_dicUILogic_ex.Add("LingBaoLevelUp", typeof(LingBaoLevelUp));
        m_dicUILogic_ex.Add("LingBaoQiLing", typeof(LingBaoQiLing));

        //运购活动
        m_dicUILogic_ex.Add("YunGouUI", typeof(YunGouUILogic));

        //NoLimitUI
        m_dicUILogic_ex.Add("NoLimitUI", typeof(NoLimitUILogic));
        //Menu
        m_dicUILogic_ex.Add("MenuUIRoot", typeof(MenuUILogic));
        m_dicUILogic_ex.Add("UIEquipRing", typeof(UIEquipRing));

        //PVPContest
        m_dicUILogic_ex.Add("PvPContestPanel", typeof(PvPContestPanel));

        m_dicUILogic_ex.Add("RechargeAndCounsumePanel", typeof(RechargeAndConsumePanel));
        m_dicUILogic_ex.Add("VipActivate", typeof(VipActivatePanel));
        m_dicUILogic_ex.Add("VIPexpires", typeof(VipExpiresPanel));
        m_dicUILogic_ex.Add("VipProbation", typeof(VipProbation));
        //PassiveSkillPanel
        m_dicUILogic_ex.Add("PassiveSkillPanelRoot", typeof(PassiveSkillPanelLogic));

        //ActivityPanel

        m_dicUILogic_ex.Add("ActivityPanel", typeof(ActivityPanel));
        //vip1
        m_dicUILogic_ex.Add("Vip1GetUI", typeof(Vip1GetUI));
        //临时背包
        m_dicUILogic_ex.Add("UITemBag", typeof(UITmpBagCtrl));

        //一眼万年戒指
        m_dicUILogic_ex.Add("RingTip", typeof(RingTips));
        //BagSetUpUILogic
        m_dicUILogic_ex.Add("BagSetUpUI", typeof(BagSetUpUILogic));

        m_dicUILogic_ex.Add("SevenStarUI", typeof(SevenStarUILogic));
        m_dicUILogic_ex.Add("TipSevenStarEffect", typeof(TipSevenStarEffect));

        m_dicUILogic_ex.Add("TipQingXuan", typeof(TipQingXuanControl));
        m_dicUILogic_ex.Add("TipQingXuanSubmit", typeof(TipQingXuanSubmit));
        m_dicUILogic_ex.Add("TianDaoShengYuanDropBox", typeof(TianDaoShengYuanDropBox));
        m_dicUILogic_ex.Add("TianDaoShengYuan", typeof(TianDaoShengYuanPanel));
        m_dicUILogic_ex.Add("TianDaoShengYuanRank", typeof(TianDaoShengYuanRank));

        //star属性
        m_dicUILogic_ex.Add("StarAttribute", typeof(StarAttribute));


        m_dicUILogic_ex.Add("TipSellItem", typeof(TipSellItemUILogic));
        m_dicUILogic_ex.Add("BagUseGiftItemTip", typeof(BagUseGiftItemTip));
        m_dicUILogic_ex.Add("ExpCSUI", typeof(ExpCSUI));
        //在穿界面查看详情
        m_dicUILogic_ex.Add("EquipSource", typeof(EquipSource));
        //屬性鑲嵌
        m_dicUILogic_ex.Add("DiamondCompoundUI", typeof(DiamondCompoundPanel));
        //纹身界面
        m_dicUILogic_ex.Add("TattooUI", typeof(TattooPanel));
        m_dicUILogic_ex.Add("TipHuLing", typeof(TipHuLing));
        m_dicUILogic_ex.Add("TipStoneEffect", typeof(TipStoneEffect));
        //更改脸型界面
        m_dicUILogic_ex.Add("KneadFaceRoot", typeof(KneadFaceUILogic));
        m_dicUILogic_ex.Add("TipKneadfaceItem", typeof(TipKneadfaceItem));
        //平c
        m_dicUILogic_ex.Add("ChuJiPingBi", typeof(ChuJiPingBiLogic));
        m_dicUILogic_ex.Add("GaojiPingBi", typeof(GaoJiPingBiLogic));
        //技能tips
        m_dicUILogic_ex.Add("SkillTips", typeof(SkillTips));
        // CombatPetSkillTips shares SkillTips with the SkillTips window.
        m_dicUILogic_ex.Add("CombatPetSkillTips", typeof(SkillTips));
        //GuideRoot
        m_dicUILogic_ex.Add("GuideRoot", typeof(GuideLogic));
        //OpenFunctionUI
        m_dicUILogic_ex.Add("OpenFunctionUI", typeof(OpenFunctionUILogic));
        m_dicUILogic_ex.Add("ShowFunctionUI", typeof(ShowFunctionUI));


        m_dicUILogic_ex.Add("TipGetSkill", typeof(TipGetSkillLogic));
        //BossAttr
        m_dicUILogic_ex.Add("TipsBossAttr", typeof(TipsAttrUILogic));
        m_dicUILogic_ex.Add("TipsAttr", typeof(TipsAttrUILogic));
        m_dicUILogic_ex.Add("PkModeChange", typeof(PkModeChangeUI));

        m_dicUILogic_ex.Add("TipUp", typeof(TipUILogic));

        m_dicUILogic_ex.Add("TipItemBatchUsed", typeof(PopBatchUsed));

        // 煙花购买提示
        m_dicUILogic_ex.Add("TipsPropertyIntro", typeof(PropertyDetailInfo));
        m_dicUILogic_ex.Add("FireWorksTip", typeof(BuyFireWorksTips));

        // GM工具界面
        m_dicUILogic_ex.Add("GMPanelRoot", typeof(GMPanelLogic));

        //ladder match
        m_dicUILogic_ex.Add("LadderMatchUI", typeof(LadderUIControl));
        m_dicUILogic_ex.Add("LadderSmallResUI", typeof(LadderSmallResUILogic));
        m_dicUILogic_ex.Add("UI_TianTi_Result", typeof(LadderResUILogic));

        //神器
        m_dicUILogic_ex.Add("TipShenQi", typeof(TipShenQi));

        //LingGangUI
        m_dicUILogic_ex.Add("LingGangMainUI", typeof(LingGangMainUI));
        m_dicUILogic_ex.Add("LingGangFenJieUI", typeof(LingGangFenJieUI));

        //等级奖励和通缉令
        m_dicUILogic_ex.Add("LevelRewardUI", typeof(LevelRewardUI));
        m_dicUILogic_ex.Add("DestinyUI", typeof(DestinyUI));

        //抽卡系统
        m_dicUILogic_ex.Add("TaiGuYiBaoMainUI", typeof(TaiGuYiBaoUILogic));


        //IAP Gift
        m_dicUILogic_ex.Add("IapGiftPanel", typeof(IapGiftUILogic));
        m_dicUILogic_ex.Add("BuyGiftBox", typeof(BuyShenBingBoxUILogic));
        m_dicUILogic_ex.Add("OpenShenQiRenZhuTip", typeof(OpenShenQiRenZhuTip));
        m_dicUILogic_ex.Add("ShenQiRenZhuPanel", typeof(ShenQiRenZhuPanel));
        m_dicUILogic_ex.Add("OpenKaiFuActivityTip", typeof(OpenKaiFuActivityTip));
        //card

        m_dicUILogic_ex.Add("CardTreasureHuntPanel", typeof(CardTreasureHuntPanel));
        m_dicUILogic_ex.Add("CardRankUI", typeof(CardRankUI));

        //情侣副本
        m_dicUILogic_ex.Add("MarryUIRoot", typeof(MarryUIRoot));
        m_dicUILogic_ex.Add("MarryTitleUI", typeof(MarryTitlePanel));
        m_dicUILogic_ex.Add("MarryTestUI", typeof(MarryTestUI));
        m_dicUILogic_ex.Add("MarryLoverActivityPanel", typeof(MarryLoverActivityPanel));
        m_dicUILogic_ex.Add("MarryFubenInviteUI", typeof(MarryFubenInviteUI));
        m_dicUILogic_ex.Add("MarryShopUI", typeof(MarryShopUI));

        //队伍机器人
        m_dicUILogic_ex.Add("RobotTeamMemberUI", typeof(TeamRobotMemberUI));

        m_dicUILogic_ex.Add("ChickenLittleUI", typeof(ChickenLittleUILogic));
        m_dicUILogic_ex.Add("ChickenLittleDailyMissionUI", typeof(ChickenLittleDailyMissionPanel));
        m_dicUILogic_ex.Add("ChickenLittleMysteriousGiftUI", typeof(ChickenLittleMysteriousGiftPanel));
        m_dicUILogic_ex.Add("ChickenLittleHowToPlayUI", typeof(ChickenLittleHowToPlayPanel));
        m_dicUILogic_ex.Add("ChickenLittleEndRankUI", typeof(ChickenLittleEndRankPanel));
        m_dicUILogic_ex.Add("ChickenLittleWaitRoom", typeof(ChickenLittleWaitRoom));

        //home
        m_dicUILogic_ex.Add("HomeShopUI", typeof(HomeShopUI));

        //星愿
        m_dicUILogic_ex.Add("XingYuXinYuangUI", typeof(XingYuUILogic));
        m_dicUILogic_ex.Add("XingYuGetRewardPanel", typeof(StarWishRewardShowPanel));
        m_dicUILogic_ex.Add("XinYuanRewardUI", typeof(XinYuanReward));
        m_dicUILogic_ex.Add("TipAcRedBag", typeof(TipAcRedBag));
        m_dicUILogic_ex.Add("AcRedBagPanel", typeof(AcRedBagPanel));


        //鬼街活动 
        m_dicUILogic_ex.Add("FindExpBallPanel", typeof(FindExpBallPanel));

        //解元活动商店

        m_dicUILogic_ex.Add("JieYuanShopUI", typeof(JieYuanShopUI));
        m_dicUILogic_ex.Add("CoinScenEnterUI", typeof(CoinSceneEnterUI));
        m_dicUILogic_ex.Add("CoinCopy_Select", typeof(CoinSceneSelect));

        m_dicUILogic_ex.Add("GreetingCardUIRoot", typeof(GreetingCardUIRoot));

        m_dicUILogic_ex.Add("XiLianFubenEnterUI", typeof(XiLianFuBenEnterUI));

        m_dicUILogic_ex.Add("SealCopyScene", typeof(LevelSealCopySceneEnterPanelLogic));

        m_dicUILogic_ex.Add("CombatPetUI", typeof(CombatPetUI));
        m_dicUILogic_ex.Add("WarPetDecomposeUI", typeof(WarPetDecomposeUI));
        m_dicUILogic_ex.Add("CombatPetEquipDecomposeUI", typeof(CombatPetEquipDecomposeUILogic));
        m_dicUILogic_ex.Add("CombatPetEquipStrengthenPanel", typeof(CombatPetEquipStrengthenPanelLogic));
        m_dicUILogic_ex.Add("CombatPetEnterPanel", typeof(CombatPetCopySceneEnter));

        m_dicUILogic_ex.Add("ShenWangZhanJiaPanel", typeof(ShenWangZhanJiaUILogic));
        m_dicUILogic_ex.Add("ZhanJiaDecomposeUI", typeof(ZhanJiaDecomposeUI));
        m_dicUILogic_ex.Add("ZhanJiaSellUI", typeof(ZhanJiaSellUI));


        //战甲场景

        m_dicUILogic_ex.Add("ZhanJiaScene", typeof(ZhanJiaCSUILogic));
        m_dicUILogic_ex.Add("ZhanJiaCSShop", typeof(ZhanJiaCSShop));
        m_dicUILogic_ex.Add("ZhanJiaItemShop", typeof(ZhanJiaItemShop));
        m_dicUILogic_ex.Add("ZhanJiaCSNextTip", typeof(ZhanJiaCSNextTip));


        //幻化绘画界面
        m_dicUILogic_ex.Add("BuyPaintPanel", typeof(BuyPaintPanel));
        m_dicUILogic_ex.Add("PaintRewardPreview", typeof(PaintRewardPreview));
        m_dicUILogic_ex.Add("PaintShowPanel", typeof(PaintShowPanel));
        m_dicUILogic_ex.Add("BuyPaintLevelPanel", typeof(BuyPaintLevelPanel));

        //魂力界面

        m_dicUILogic_ex.Add("AcWGQiBaoMainPanel", typeof(AcWGQiBaoMainPanel));

        m_dicUILogic_ex.Add("SoulPowerPanel", typeof(SoulPowerPanel));
        m_dicUILogic_ex.Add("SoulPowerDecomposeUI", typeof(SoulPowerDecomposeUI));
        //星运系统
        m_dicUILogic_ex.Add("XingYun", typeof(XingYunUILogic));
        m_dicUILogic_ex.Add("TipXingYunMission", typeof(TipQiYuanMission));

        //占卜选择界面
        m_dicUILogic_ex.Add("ZhanBuXuanZe", typeof(SelectZhanBu));


        //祝天宝轮
        m_dicUILogic_ex.Add("ZhuTianBaoLunUI", typeof(ZhuTianBaoLunUILogic));


        //机灵系统
        m_dicUILogic_ex.Add("JiLingPanel", typeof(JiLingUILogic));
        m_dicUILogic_ex.Add("JLJingJiePanel", typeof(JiLingJingJieUI));
        m_dicUILogic_ex.Add("JLQiLingPanel", typeof(JiLingQiLingUILogic));
        m_dicUILogic_ex.Add("JLTianMingPanel", typeof(JiLingTianMingUILogic));
        m_dicUILogic_ex.Add("JLWuHunPanel", typeof(JiLingWuHunUILogic));
        m_dicUILogic_ex.Add("JiLingMapTips", typeof(JiLingMapTips));
        m_dicUILogic_ex.Add("JiLingAllAttrTip", typeof(JiLingAllAttrTipLogic));
        m_dicUILogic_ex.Add("JiLingAttr", typeof(JiLingAttrLogic));

        m_dicUILogic_ex.Add("JLQiLingDecompose", typeof(JLQiLingDecomposeLogic));
        m_dicUILogic_ex.Add("JLTianMingDecompose", typeof(JLTianMingDecomposeLogic));
        m_dicUILogic_ex.Add("CardExpandDecomposeUI", typeof(CardExpandDecomposeUI));

        m_dicUILogic_ex.Add("DiamondMainPanel", typeof(DiamondMainPanel));
        m_dicUILogic_ex.Add("DiaGongZhenAttr", typeof(DiaGongZhenAttr));

        //异端派系
        m_dicUILogic_ex.Add("YuanShenMainUI", typeof(YuanShenMainUI));


        //神装界面
        m_dicUILogic_ex.Add("TipUnlockQuickChangeEquip", typeof(TipUnlockQuickChangeEquip));

        m_dicUILogic_ex.Add("ShenZhuangEquipDecomposeUI", typeof(ShenZhuangEquipDecomposeLogic));

        //深渊活动界面
        m_dicUILogic_ex.Add("ShenYuServerUI", typeof(ShenYuUILogic));
        m_dicUILogic_ex.Add("ShenYuRank", typeof(ShenYuRank));

        // 星瑶图
        m_dicUILogic_ex.Add("XingYuTuStarInfoPanel", typeof(XingYuTuStarInfoPanel));

        //积分赛

        m_dicUILogic_ex.Add("RacingPointAward", typeof(RacingPointAwardLogic));
        m_dicUILogic_ex.Add("RacingRank", typeof(RacingRankLogic));
        m_dicUILogic_ex.Add("RacingShop", typeof(RacingShopLogic));
        m_dicUILogic_ex.Add("RacingTask", typeof(RacingTaskLogic));

        //神旺殿

        m_dicUILogic_ex.Add("ShenWangDianUI", typeof(ShenWangDianMainLogic));
        m_dicUILogic_ex.Add("ShenWangDianAttrSource", typeof(ShenWangDianAttrSource));


        //神旺战令
        m_dicUILogic_ex.Add("ShenWangZhanLingPanel", typeof(ShenWangZhanLingLogic));
        m_dicUILogic_ex.Add("ShenWangZhanLingBuyTip", typeof(ShenWangZhanLingBuyTip));
        //神旺殿分解
        m_dicUILogic_ex.Add("ShenWangEquipOptTips", typeof(ShenWangEquipOptTips));

        //异端等级
        m_dicUILogic_ex.Add("YuanShenLevelTip", typeof(YuanShenLevelTip));

        m_dicUILogic_ex.Add("XingYuCopy_Select", typeof(XingYuSceneSelect));
        m_dicUILogic_ex.Add("XingYuSceneSaoDangUI", typeof(XingYuMopUpUILogic));
        m_dicUILogic_ex.Add("TianJiBox", typeof(TianJiBoxPanel));

        //限时抢购界面	
        m_dicUILogic_ex.Add("XianShiQiangGouUI", typeof(XianShiQiangGouUI));
        m_dicUILogic_ex.Add("WorldCupMainUI", typeof(WorldCupMainUI));
        m_dicUILogic_ex.Add("TipExchangeItem", typeof(TipExchangeItem));
        m_dicUILogic_ex.Add("NewXianYuMainPanel", typeof(NewXianYuMainPanel));


        //折扣商店
        m_dicUILogic_ex.Add("ZheKouShopUI", typeof(ZheKouShopUI));

        //奇缘宝阁
        m_dicUILogic_ex.Add("QiYuanBaoGeUI", typeof(QiYuanBaoGeUILogic));
        m_dicUILogic_ex.Add("QiYuanResultUI", typeof(QiYuanResultUI));
        m_dicUILogic_ex.Add("TreasureActivityUI", typeof(TreasureActivityUI));
        m_dicUILogic_ex.Add("BlackCardUI", typeof(BlackCardUI));

        //聚宝盆
        m_dicUILogic_ex.Add("JuBaoPenUI", typeof(JuBaoPenUILogic));
        // ZhaoCaiMaoUI shares JuBaoPenUILogic with JuBaoPenUI.
        m_dicUILogic_ex.Add("ZhaoCaiMaoUI", typeof(JuBaoPenUILogic));
        //许愿池
        m_dicUILogic_ex.Add("ActivityPrayUI", typeof(ActivityPrayUILogic));
        m_dicUILogic_ex.Add("ActivityPrayShowPanel", typeof(ActivityPrayShowPanel));
        m_dicUILogic_ex.Add("ActivityPrayShopTip", typeof(ActivityPrayShopTip));

        //鉴宝阁
        m_dicUILogic_ex.Add("JianBaoGePanel", typeof(JianBaoGePanel));
        m_dicUILogic_ex.Add("JianBaoGeTip", typeof(JianBaoGeTip));
        m_dicUILogic_ex.Add("NiuDanJiPanel", typeof(NiuDanJiPanel));


        //大知购活动
        m_dicUILogic_ex.Add("ActivityDaZhiGouUI", typeof(ActivityDaZhiGouUILogic));

        //充值
        m_dicUILogic_ex.Add("ActivityBuyMiddleUI", typeof(ActivityBuyMiddleUILogic));

        //限时特卖
        m_dicUILogic_ex.Add("XianShiTeMai", typeof(XianShiTeMaiLogic));

        //限时秒杀
        m_dicUILogic_ex.Add("XianShiMiaoSha", typeof(XianShiMiaoShaLogic));
        m_dicUILogic_ex.Add("XianShiMiaoSha2", typeof(XianShiMiaoSha2));

        //感恩回馈
        m_dicUILogic_ex.Add("GanEnHuiKui", typeof(GanEnHuiKuiLogic));

        m_dicUILogic_ex.Add("MaiDianStarSoulComponentTip", typeof(MaiDianStarSoulComponentTip));
        m_dicUILogic_ex.Add("MaiDianStarSoulChuZhanTip", typeof(MaiDianStarSoulChuZhanTip));
        m_dicUILogic_ex.Add("GuiZeLingYuUI", typeof(GuiZeLingYuUI));
        m_dicUILogic_ex.Add("JingPinTeHui", typeof(JingPinTeHuiLogic));

        m_dicUILogic_ex.Add("PrivilegeUI", typeof(PrivilegeUI));

        // Numbered variants share NewRecharge; each prefab name still needs its own key because
        // the lookup is by exact name.
        m_dicUILogic_ex.Add("NewRecharge_1", typeof(NewRecharge));
        m_dicUILogic_ex.Add("NewRecharge_2", typeof(NewRecharge));
        m_dicUILogic_ex.Add("NewRecharge_3", typeof(NewRecharge));


        m_dicUILogic_ex.Add("MergeConsumeRankUI", typeof(MergeConsumeRankUILogic));
        m_dicUILogic_ex.Add("MergeConsumeRankTip", typeof(MergeConsumeRankTip));

        //血雨活动
        m_dicUILogic_ex.Add("HuiJiUI", typeof(HuiJiLogic));

        m_dicUILogic_ex.Add("JuBaoMainPanel", typeof(JuBaoMainUILogic));
        m_dicUILogic_ex.Add("JuBaoDrawSelectItemUI", typeof(DrawSelectItemLogic));
        m_dicUILogic_ex.Add("FuDiaGetRewardPanel", typeof(FuDaiRewardShowPanel));

        //刮刮卡
        m_dicUILogic_ex.Add("ActivityZaDanUI", typeof(ActivityZaDanUILogic));
        m_dicUILogic_ex.Add("ActivityZaDanShowTip", typeof(ActivityZaDanShowTip));


        m_dicUILogic_ex.Add("ActivityAppleUI", typeof(ActivityAppleUILogic));
        m_dicUILogic_ex.Add("ActivityAppleShowTip", typeof(ActivityAppleShowTip));

        //百万积分欢乐赢
        m_dicUILogic_ex.Add("BaiWanJiJieUI", typeof(BaiWanJiJieLogic));

        m_dicUILogic_ex.Add("BaiWanJiJieUI2", typeof(BaiWanJiJieLogic2));



        m_dicUILogic_ex.Add("VIPLuxuryGifts", typeof(VIPLuxuryGifts));
        m_dicUILogic_ex.Add("SpVIPUI", typeof(SpVIPUI));

        m_dicUILogic_ex.Add("TianZunCardUI", typeof(TianZunCardPanel));

        m_dicUILogic_ex.Add("CollectSuitPanel", typeof(CollectSuitUILogic));

        m_dicUILogic_ex.Add("RongYaoAwakePanel", typeof(RongYaoAwakeUILogic));
        m_dicUILogic_ex.Add("NewSkillIcon", typeof(NewSkillIcon));

        m_dicUILogic_ex.Add("LongHunUI", typeof(LongHunUILogic));

        m_dicUILogic_ex.Add("OfflineCompetitionMainUI", typeof(OfflineCompetitionMainUI));
        m_dicUILogic_ex.Add("OfflineCompetitionRankRewardShowPanel", typeof(OfflineCompetitionRankRewardShowPanel));
        m_dicUILogic_ex.Add("BuyOfflineCompetitionCountUI", typeof(BuyOfflineCompetitionCountUI));
        m_dicUILogic_ex.Add("OfflineCompetitionCopySceneEndPanel", typeof(OfflineCompetitionCopySceneEndPanel));
        m_dicUILogic_ex.Add("OfflineCompetitionResultPanel", typeof(OfflineCompetitionResultPanel));
        m_dicUILogic_ex.Add("OfflineCompetitionRecordPanel", typeof(OfflineCompetitionRecordPanel));


        m_dicUILogic_ex.Add("NewFirstMainPanel", typeof(NewFirstRechargeMainPanel));
        m_dicUILogic_ex.Add("ChongJiGiftMainPanel", typeof(ChongJiMainPanel));
        m_dicUILogic_ex.Add("NewIapGiftPanel", typeof(SDirPurchaseLogic));
        m_dicUILogic_ex.Add("MoYuUI", typeof(MoYuUILogic));




        //积分战

        m_dicUILogic_ex.Add("RacingMapUINew", typeof(RacingMapUINew));

        m_dicUILogic_ex.Add("EquipCollectSuitMainUI", typeof(EquipCollectMainUILogic));
        m_dicUILogic_ex.Add("LingBaoPanel", typeof(LingBaoPanel));
        //精炼系统

        m_dicUILogic_ex.Add("NewFittingUI", typeof(NewFittingUILogic));
        m_dicUILogic_ex.Add("NewFittingLevelUpTip", typeof(NewFittingLevelUpTip));
        m_dicUILogic_ex.Add("NewFittingDecomposeTip", typeof(NewFittingDecomposeTip));

        m_dicUILogic_ex.Add("BaiWanHaoLiMainPanel", typeof(BaiWanHaoLiMainPanel));
        m_dicUILogic_ex.Add("GMHaoLiMainPanel", typeof(GMHaoLiMainLogic));

        //限时连购
        m_dicUILogic_ex.Add("ConPurchaseUI", typeof(ConPurchaseLogic));
        // Nine numbered variants share ConPurchaseLogic under separate keys, for the same reason.
        m_dicUILogic_ex.Add("ConPurchaseUI1", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI2", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI3", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI4", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI5", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI6", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI7", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI8", typeof(ConPurchaseLogic));
        m_dicUILogic_ex.Add("ConPurchaseUI9", typeof(ConPurchaseLogic));

        m_dicUILogic_ex.Add("NewVIPMainUI", typeof(NewVIPMainLogic));
        m_dicUILogic_ex.Add("ZeroPurchaseMainUI", typeof(ZeroPurchaseMainLogic));
        m_dicUILogic_ex.Add("RMBRechargeMainPanel", typeof(RMBRechargeMainLogic));
        m_dicUILogic_ex.Add("BiChongMainPanel", typeof(BiChongMainPanel));

        //抽卡系统
        m_dicUILogic_ex.Add("DZGDrawPanel", typeof(DaZhiGouDrawLogic));
        m_dicUILogic_ex.Add("DZGDrawGetRewardPanel", typeof(DZGDrawGetRewardLogic));

        //活动系统高爆
        m_dicUILogic_ex.Add("BossGBMainPanel", typeof(BossGBMainLogic));

        m_dicUILogic_ex.Add("RealPayTotalRecharge", typeof(RealPayTotalRecharge));
        m_dicUILogic_ex.Add("NewWelcomePanel", typeof(NewWelcomeLogic));
        m_dicUILogic_ex.Add("RealPayVoucherPanel", typeof(RealPayVoucherUILogic));

        m_dicUILogic_ex.Add("RacingMapTeQuan", typeof(MoYuTeQuanPanel));

    }

    /// <summary>
    /// 获取名称的type
    /// </summary>
    /// <param name="windowName"></param>
    /// <returns></returns>
    public System.Type GetTypeByName(string windowName)
    {
        // Exact-name lookup in m_dicUILogic_ex; unregistered names, and names registered only in
        // m_dicUILogic, give null, which makes RemoveComponentBase skip the removal.
        System.Type t = null;
        m_dicUILogic_ex.TryGetValue(windowName, out t);
        if (t == null)
        {
            m_dicUILogic_ex.TryGetValue(windowName, out t);
        }
        return t;
    }

    /// <summary>
    /// GetUiRootGameObject
    /// </summary>
    /// <returns>UITootGameObject</returns>
    public GameObject GetUiRootGameObject()
    {
        return _goUIRoot;
    }

    public Transform GetUIRootTransform()
    {
        return _transUIRoot;
    }

    /// <summary>
    /// 单例
    /// </summary>
    static UIManager m_instance;

    /// <summary>
    /// 当前UIId
    /// </summary>
    public int m_CurUIId = -1;

    /// <summary>
    /// 单例引用
    /// </summary>
    /// <returns></returns>
    public static UIManager Instance()
    {
        // Null until Awake has run.
        return m_instance;
    }

    private void LogCallBack(string condition, string stackTrace, LogType type)
    {
        // Forwards only exceptions, message then stack trace, to LogModule.DebugLog; Awake
        // subscribes it in development builds only.
        if (type == LogType.Exception)
        {
            LogModule.DebugLog(condition);
            LogModule.DebugLog(stackTrace);
        }
    }

    public void Awake()
    {
        m_instance = this;
        // GameObject.Find returns only active objects and the next line needs the result, so an
        // active "UI Root" must exist when Awake runs.
        _goUIRoot = GameObject.Find("UI Root");
        _transUIRoot = _goUIRoot.transform;
        // May be null; SetSceneCameraState creates the placeholder camera on first need.
        _mainCam = _transUIRoot.Find("Mian Camera");

        m_UiComponents = new List<ComponentBase>();

        m_dicUILogic = new Dictionary<string, System.Type>();
        m_dicTipUI = new Dictionary<string, GameObject>();
        m_dicBaseUI = new Dictionary<string, GameObject>();
        m_dicPopUI = new Dictionary<string, GameObject>();

        m_dicStoryUI = new Dictionary<string, GameObject>();
        m_dicMenuPopUI = new Dictionary<string, GameObject>();
        m_dicMessageUI = new Dictionary<string, GameObject>();
        m_dicDeathUI = new Dictionary<string, GameObject>();
        m_dicCacheUI = new Dictionary<string, GameObject>();
        m_dicWaitLoad = new Dictionary<string, int>();
        m_CacheLastUIInfo = new Dictionary<int, int>();
        m_CacheLastUIEquipList = new Dictionary<int, long>();
        m_CacheLastUIIds = new Stack<int>();

        m_SubUIMask = new List<string>();//需要屏蔽输入的UI列表

        m_dicUILogic = new Dictionary<string, System.Type>();
        // Recreated right before RegisterUILogic, which keeps a repeated Awake from throwing on
        // duplicate keys.
        m_dicUILogic_ex = new Dictionary<string, System.Type>();
        objToRemove = new List<string>();

        InitResidentUI();
        RegisterUILogic();
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            UnityEngine.Application.logMessageReceived += LogCallBack;
        }

        m_dicTipUI.Clear();
        m_dicBaseUI.Clear();
        m_dicPopUI.Clear();
        m_dicStoryUI.Clear();
        m_dicMenuPopUI.Clear();
        m_dicMessageUI.Clear();
        m_dicDeathUI.Clear();
        m_dicCacheUI.Clear();
        m_CacheLastUIInfo.Clear();
        m_CacheLastUIEquipList.Clear();
        // Each root is looked up by name and created empty when missing; layer 5 is Unity's
        // built-in UI layer.
        BaseUIRoot = _transUIRoot.Find("BaseUIRoot");

        if (null == BaseUIRoot)
        {
            BaseUIRoot = AddObjToRoot("BaseUIRoot").transform;
            BaseUIRoot.gameObject.layer = 5;
        }
        PopUIRoot = _transUIRoot.Find("PopUIRoot");
        if (null == PopUIRoot)
        {
            PopUIRoot = AddObjToRoot("PopUIRoot").transform;
            PopUIRoot.gameObject.layer = 5;
        }
        StoryUIRoot = _transUIRoot.Find("StoryUIRoot");
        if (null == StoryUIRoot)
        {
            StoryUIRoot = AddObjToRoot("StoryUIRoot").transform;
            StoryUIRoot.gameObject.layer = 5;
        }
        TipUIRoot = _transUIRoot.Find("TipUIRoot");
        if (null == TipUIRoot)
        {
            TipUIRoot = AddObjToRoot("TipUIRoot").transform;
            TipUIRoot.gameObject.layer = 5;
        }
        MenuPopUIRoot = _transUIRoot.Find("MenuPopUIRoot");
        if (null == MenuPopUIRoot)
        {
            MenuPopUIRoot = AddObjToRoot("MenuPopUIRoot").transform;
            MenuPopUIRoot.gameObject.layer = 5;
        }
        MessageUIRoot = _transUIRoot.Find("MessageUIRoot");
        if (null == MessageUIRoot)
        {
            MessageUIRoot = AddObjToRoot("MessageUIRoot").transform;
            MessageUIRoot.gameObject.layer = 5;
        }
        DeathUIRoot = _transUIRoot.Find("DeathUIRoot");
        if (null == DeathUIRoot)
        {
            DeathUIRoot = AddObjToRoot("DeathUIRoot").transform;
            DeathUIRoot.gameObject.layer = 5;
        }
        // Switches all roots on, undoing any deactivation left by story windows or by
        // ReliveCloseOtherSubUI.
        BaseUIRoot.gameObject.SetActive(true);
        TipUIRoot.gameObject.SetActive(true);
        PopUIRoot.gameObject.SetActive(true);
        StoryUIRoot.gameObject.SetActive(true);
        MenuPopUIRoot.gameObject.SetActive(true);
        MessageUIRoot.gameObject.SetActive(true);
        DeathUIRoot.gameObject.SetActive(true);

        // Keeps the whole UI hierarchy across scene loads, so windows in the layer dictionaries
        // and the cache survive a scene change unless closed.
        UnityEngine.Object.DontDestroyOnLoad(_goUIRoot);

        // The HP flash logic is attached only when the HpEffect child carries an AttributeList
        // whose object list is set.
        Transform transHpEffect = _transUIRoot.Find("Camera/HpEffect");
        if (transHpEffect != null)
        {
            AttributeList tempAttrList = transHpEffect.gameObject.GetComponent<AttributeList>();
            if (tempAttrList != null && tempAttrList.m_lstGameObj != null)
            {
                ComponentBase hremLogic = ComponentFactory.Inst.CheckAndCreateComponent<HpRedFlashEffectUILogic>(transHpEffect.gameObject);
                this.AddUIComponentBase(hremLogic);
            }
        }

        // Same pattern for the click effect; ClickEffect is kept even when no logic gets attached.
        Transform transclick = _transUIRoot.Find("ClickEffectRoot");
        if (transclick != null)
        {
            ClickEffect = transclick.gameObject;
            if (ClickEffect != null)
            {
                AttributeList tempAttrList = transclick.gameObject.GetComponent<AttributeList>();
                if (tempAttrList != null && tempAttrList.m_lstGameObj != null)
                {
                    ComponentBase hremLogic = ComponentFactory.Inst.CheckAndCreateComponent<UIClickEffectLogic>(transclick.gameObject);
                    this.AddUIComponentBase(hremLogic);
                }
            }
        }
    }



    const int GCCollectTime = 1;    //做UI | UI后 立刻GC一次
    float m_TotalTime;
    float m_TotalTime_Check;
    /// <summary>
    /// Counters for GCAfterOneSceond: opens since the last forced collection and the time of that
    /// collection.
    /// </summary>
    private int nCountGC = 0;//做UI | UI后 立刻GC一次的计数
    private float fTimeLastGC = 0;//做UI | UI后 立刻GC一次的计时
    /// <summary>
    /// update
    /// </summary>
    public void Update()
    {
    }

    /// <summary>
    /// reset
    /// </summary>
    public void Reset()
    {
        // Forgets the open, cached and return-stack windows, then recycles each child of each
        // layer root. Resident windows, pending-load counts, masks and registered components are
        // left as they are.
        m_dicTipUI.Clear();
        m_dicBaseUI.Clear();
        m_dicPopUI.Clear();
        m_dicStoryUI.Clear();
        m_dicMenuPopUI.Clear();
        m_dicMessageUI.Clear();
        m_dicDeathUI.Clear();
        m_dicCacheUI.Clear();
        m_CacheLastUIInfo.Clear();
        m_CacheLastUIEquipList.Clear();
        m_CacheLastUIIds.Clear();

        if (null != BaseUIRoot)
        {
            // DestroyUI ignores its name argument, so an empty string is passed.
            foreach (Transform item in BaseUIRoot)
                DestroyUI("", item.gameObject);
        }
        if (null != TipUIRoot)
        {
            foreach (Transform item in TipUIRoot)
                DestroyUI("", item.gameObject);
        }
        if (null != PopUIRoot)
        {
            foreach (Transform item in PopUIRoot)
                DestroyUI("", item.gameObject);
        }
        if (null != StoryUIRoot)
        {
            foreach (Transform item in StoryUIRoot)
                DestroyUI("", item.gameObject);
        }
        if (null != MenuPopUIRoot)
        {
            foreach (Transform item in MenuPopUIRoot)
                DestroyUI("", item.gameObject);
        }
        if (null != MessageUIRoot)
        {
            foreach (Transform item in MessageUIRoot)
                DestroyUI("", item.gameObject);
        }
        if (null != DeathUIRoot)
        {
            foreach (Transform item in DeathUIRoot)
                DestroyUI("", item.gameObject);
        }
    }

    #region 加载物件
    /// <summary>
    /// LoadItem
    /// </summary>
    /// <param name="nId">int</param>
    /// <param name="delLoadItem">委托</param>
    /// <param name="param">Obj</param>
    /// <returns></returns>
    public static bool LoadItem(int nId, UILoadTask.OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        // Returns true once the load is queued, not when it finishes; delLoadItem is called later
        // by the load task. The id must have a UIPathData entry, as the result is used unchecked.
        if (m_instance == null)
        {
            LogModule.ErrorLog("game manager is not init");
            return false;
        }

        UIPathData uiPathData = UIPathData.GetUIPathData(nId);
        m_instance.LoadUIItem(uiPathData.name, delLoadItem, param);
        return true;
    }
    #endregion
    #region 打開UI

    void OnUIChange(UIPathData vPathData)
    {
        //IOS保留登出后的界面
        if (vPathData.id == (int)UIDefine.UI_LOGIN || vPathData.id == (int)UIDefine.IOSOption)
        {
            return;
        }
        // Guide handling waits until the end of the frame through GuideOnUIChange, while the
        // mission robot is told at once; login and IOSOption windows trigger neither.
        StartCoroutineManager.inst.StartCoroutine(GuideOnUIChange());
        GameManager.gameManager.MissionRobot.OnUIChange(vPathData);
    }

    IEnumerator GuideOnUIChange()
    {
        yield return new WaitForEndOfFrame();
        GameManager.gameManager.GuideManager.OnUIChange();
    }


    /// <summary>
    /// 获取当前有效的界面list
    /// </summary>
    /// <param name="bGuidFitter"></param>
    /// <returns></returns>
    public Dictionary<string, GameObject> GetAcitiveUILayer(bool bGuidFitter = true)
    {
        // Returns the topmost layer dictionary that counts as active, scanning UIType values from
        // TYPE_TOP down to 0, or null. With bGuidFitter any pending load gives null at once. A
        // layer holding only the new-player guide (when filtering) or only the BUJIPLAYERGUID
        // window is skipped, and the returned dictionary is the live one.
        if (bGuidFitter && DicWaitLoad.Count > 0)
        {
            return null;
        }
        for (int i = (int)UIPathData.UIType.TYPE_TOP; i >= 0; i--)
        {
            Dictionary<string, GameObject> curDic = GetUIDictByType((UIPathData.UIType)i);
            if (bGuidFitter && IsSingleUI(curDic, UIDefine.NEWPLAYERGUID))
            {
                continue;
            }
            if (IsSingleUI(curDic, UIDefine.BUJIPLAYERGUID))
            {
                continue;
            }
            // The pop layer counts only while it holds the create-role or sex panel, or, without
            // filtering, the guide. Example: bGuidFitter true and the pop layer holds only UIBag,
            // so none of the three names is present, the layer is skipped and lower types are
            // examined.
            if (i == (int)UIPathData.UIType.TYPE_POP)
            {
                if (!curDic.ContainsKey(UIPathData.GetUIPathData(UIDefine.CREATEROLE).name)
                    && !curDic.ContainsKey(UIPathData.GetUIPathData(UIDefine.SEXPANEL).name)
                    && !(!bGuidFitter && curDic.ContainsKey(UIPathData.GetUIPathData(UIDefine.NEWPLAYERGUID).name)))
                {
                    continue;
                }
            }
            if (curDic != null && curDic.Count > 0)
            {
                return curDic;
            }
        }
        return null;
    }

    /// <summary>
    /// 判断是否特定的UI
    /// </summary>
    /// <param name="curDic"></param>
    /// <param name="nUIId"></param>
    /// <returns></returns>
    bool IsSingleUI(Dictionary<string, GameObject> curDic, int nUIId)
    {
        // True only for a layer with exactly one window whose name is that id's UIPathData name;
        // any second window makes it false.
        if (curDic != null && curDic.Count == 1 && curDic.ContainsKey(UIPathData.GetUIPathData(nUIId).name))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// nId 表格ID  param 打開UI后 要往newWindow里传的参数  delOpenUI 打开回调的事件
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="delOpenUI"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public static bool ShowUI(int nId, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        // Refusals come first, in this order; a return of true only means the window was reused or
        // its load queued, not that it is on screen. While Utils.IsFuncTmpClose is set these four
        // ids, one given as the raw number 19, are refused even before the instance check.
        if (Utils.IsFuncTmpClose() && (nId == (int)UIDefine.UI_QUICK_BUY || nId == (int)UIDefine.UI_MISSION || nId == (int)UIDefine.UI_MISSION_ITEM || nId == 19))
        {
            return false;
        }
        if (m_instance == null)
        {
            LogModule.ErrorLog("game manager is not init");
            return false;
        }
        // Redirected before the remaining checks, so they see UI_MY_HOME.
        if (nId == (int)UIDefine.UI_THREE_HOME)
        {
            nId = (int)UIDefine.UI_MY_HOME;
        }

        // While the single NPC dialog is open, nothing can be opened this way, including windows
        // RunCacheUI tries to reopen.
        if (UIManager.GetUIByUIInfo((int)UIDefine.SigleNpcDialogUI) != null)
        {
            return false;
        }

        // These two ids are refused unconditionally.
        if (nId == (int)UIDefine.ExperienceCopySelect)
        {
            return false;
        }

        if (nId == (int)UIDefine.MONDAYLUCKDRAWUI)
        {
            return false;
        }

        int tempActivityID = 0;
        // Sends the analytics event for ids mapped in DaDianTempData.ActivityIdDict before the
        // remaining checks, so it goes out even when a later check refuses the window.
        if (DaDianTempData.ActivityIdDict.TryGetValue(nId, out tempActivityID))
        {
            JsonData jsonData = ChanConnector.GetJsonData();
            jsonData["event_type"] = "EventActivityEnter";
            jsonData["ActivityID"] = tempActivityID.ToString() ?? "";
            SdkEvent.Dot(jsonData);
        }

        // The activity request opens the wedding activity instead while that function's bit is set
        // in the player's FunctionOpen flags.
        if (nId == (int)UIDefine.UI_ACTIVITY)
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)UIDefine.UI_AC_BECOME_WEDDING))
            {
                nId = (int)UIDefine.UI_AC_BECOME_WEDDING;
            }
        }
        else if (nId == (int)UIDefine.UI_DESTINY)
        {
            GameManager.gameManager.TheDestinyManager.CheckPlayMov();
        }
        UIPathData data;

        data = UIPathData.GetUIPathData(nId);        //UI信息
        // A window configured to stay hidden in the current scene is refused.
        if (data.NoShowSceneId == GameManager.gameManager.RunningScene)
        {
            return false;   //当隐藏场景一样时就不打开界面
        }

        // Overwrites type, layer, blur, animation and spinner settings on the UIPathData for this
        // tip: a fixed tip-layer layout at depth 330 while UI_PVP_WAIT is open, otherwise the
        // values from its Tab_UIInfo row; a missing row refuses the open.
        if (nId == (int)UIDefine.AutoFindWayTip)
        {
            if (GetUIByUIInfo((int)UIDefine.UI_PVP_WAIT))
            {
                data.uiType = UIPathData.UIType.TYPE_TIP;
                data.nLayer = 330;
                data.isShowBlurBg = false;
                data.nAnimationType = 1;
                data.IsShowJuHua = false;
            }
            else
            {
                var tempData = DataInstance<Tab_UIInfo>.Instance.GetDataById(nId);
                if (tempData == null)
                {
                    return false;
                }
                data.uiType = (UIPathData.UIType)tempData.Type;
                data.nLayer = tempData.Layer;
                data.isShowBlurBg = tempData.BlurBg;
                data.nAnimationType = tempData.AnimationType;
                data.IsShowJuHua = tempData.IsShowJuHua;
            }
        }
        // Counted before reuse or load; DoAddUI consumes the key, and a CloseUI in between
        // decrements it, which is what cancels a load in progress.
        UIManager.m_instance.AddLoadDicRefCount(data.name);

        // On devices, as opposed to the editor or a standalone build, overlay types release the
        // joystick and any held touch before the window appears; base, message and death windows
        // don't.
        if (!EnvUtils.IsUnity_Editor() && !EnvUtils.IsUNITY_STANDALONE())
        {
            if (data.uiType == UIPathData.UIType.TYPE_POP || data.uiType == UIPathData.UIType.TYPE_STORY
                || data.uiType == UIPathData.UIType.TYPE_TIP || data.uiType == UIPathData.UIType.TYPE_MENUPOP
                || data.uiType == UIPathData.UIType.TYPE_TOP)
            {
                if (JoyStickLogic.Instance() != null)
                {
                    JoyStickLogic.Instance().ReleaseJoyStick();
                }
                GameManager.Instance.ReleaseTouch();
            }
        }

        Dictionary<string, GameObject> curList = null;

        switch (data.uiType)
        {
            case UIPathData.UIType.TYPE_BASE:
                curList = m_instance.m_dicBaseUI;
                break;
            case UIPathData.UIType.TYPE_POP:
                // Pop side effects run before the window exists: spinner and blur, m_CurUIId set
                // to this id (the key for the tab and clicked-equipment caches), the auto
                // path-finding window closed, bottom mission text hidden and the main UI moved
                // away.
                if (data.IsShowJuHua)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenZhuanJuHua);
                }
                if (data.isShowBlurBg)
                {
                    // The blur is shown again in DoAddUI; OnClosePopUI hides it once the last pop
                    // closes.
                    CameraEffectManager.instance.ShowBoxBlur(1);
                }
                curList = m_instance.m_dicPopUI;
                m_instance.m_CurUIId = nId;
                //当TYPE_POP出现的时候，关闭自动寻路的界面
                CloseUI((int)UIDefine.AutoFindWay, true, true);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_HideBottomMissionDesc, -1);
                // NpcDialogUI and the achievement window also slide the menu window off-screen,
                // the NPC dialog additionally hiding the NPC bubble root.
                if (nId == (int)UIDefine.NpcDialogUI || nId == (int)UIDefine.UI_ACHIEVEMENT)
                {
                    if (nId == (int)UIDefine.NpcDialogUI)
                    {
                        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
                    }
                    CloseMainUIByMove();
                }
                CloseMainUI();

                if (data.bOpenUILight)
                {
                    GameManager.SwitchUILight(true);
                }

                break;
            case UIPathData.UIType.TYPE_STORY:
                curList = m_instance.m_dicStoryUI;
                break;
            case UIPathData.UIType.TYPE_TIP:
                // Tips other than these three ids also close the auto path-finding window and hide
                // the bottom mission text.
                switch (nId)
                {
                    case (int)UIDefine.UI_COPYSCENE_INFO:
                    case (int)UIDefine.UI_FIGHT_IN_SLAY_DEMON:
                    case (int)UIDefine.UI_RED_DOT:
                        break;
                    default:
                        CloseUI((int)UIDefine.AutoFindWay, true, true);
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_HideBottomMissionDesc, -1);
                        break;
                }
                curList = m_instance.m_dicTipUI;

                if (data.bOpenUILight)
                {
                    GameManager.SwitchUILight(true);
                }

                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                curList = m_instance.m_dicMenuPopUI;
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                curList = m_instance.m_dicMessageUI;
                break;
            case UIPathData.UIType.TYPE_DEATH:
                curList = m_instance.m_dicDeathUI;
                // Opening a death window first closes pop, menu-pop, tip and message windows
                // (loading screens excepted) and hides their roots; CloseDeathUI shows them again.
                m_instance.ReliveCloseOtherSubUI();
                break;
            case UIPathData.UIType.TYPE_TOP:
                switch (nId)
                {
                    case (int)UIDefine.UI_COPYSCENE_INFO:
                    case (int)UIDefine.UI_FIGHT_IN_SLAY_DEMON:
                    case (int)UIDefine.UI_RED_DOT:
                        break;
                    default:
                        CloseUI((int)UIDefine.AutoFindWay, true, true);
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_HideBottomMissionDesc, -1);
                        break;
                }
                // TYPE_TOP windows are stored and looked up in the tip dictionary.
                curList = m_instance.m_dicTipUI;
                break;
            default:
                return false;
        }

        if (curList == null)
        {
            return false;
        }
        if (GameManager.gameManager.IsLowIOS == false)
        {
            // Restores a parked window into its layer dictionary so the reuse branch below can
            // activate it. Example: a pop with isDestroyOnUnload false was closed and parked
            // inactive; reopening moves it from m_dicCacheUI to m_dicPopUI and shows it without
            // any load.
            if (m_instance.m_dicCacheUI.ContainsKey(data.name))
            {
                if (!curList.ContainsKey(data.name))
                {
                    curList.Add(data.name, m_instance.m_dicCacheUI[data.name]);
                }
                m_instance.m_dicCacheUI.Remove(data.name);
            }
        }
        // Reuse path: DoAddUI finds the name already present and only reactivates it before the
        // callbacks. If that throws, the stale entry is dropped, the pending count is restored if
        // DoAddUI had already consumed it, and a fresh load is queued; true is returned either
        // way.
        if (curList.ContainsKey(data.name))
        {
            try
            {
                curList[data.name].SetActive(true);
                ProfilerUtil.BeginSample("UIManager.DoAddUI");
                m_instance.DoAddUI(data, curList[data.name], delOpenUI, false, param);
                ProfilerUtil.EndSample();
            }
            catch (Exception ex)
            {
                LogModule.ErrorLog(ex.ToString());
                curList.Remove(data.name);
                if (!m_instance.m_dicWaitLoad.ContainsKey(data.name))
                {
                    m_instance.AddLoadDicRefCount(data.name);
                }
                m_instance.LoadUI(data, delOpenUI, param);
            }
            return true;
        }

        // Resident restore: the recorded object replaces any window of the same name in m_dicPopUI
        // (whose logic component is removed first) whatever the window's UIPathData type, leaves
        // the cache, and the callback is invoked synchronously with true. DoAddUI is not run on
        // this path.
        if (m_instance.m_dicResidentUIId.Contains(nId))
        {
            string key = data.name;
            GameObject residentObj;
            if (m_instance.m_dicResidentUI.TryGetValue(key, out residentObj))
            {
                m_instance.m_dicResidentUI.Remove(key);
                if (residentObj != null)
                {
                    GameObject outObj;
                    if (m_instance.m_dicPopUI.TryGetValue(key, out outObj))
                    {
                        m_instance.m_dicPopUI.Remove(key);
                        m_instance.RemoveComponentBase(outObj, key);
                    }
                    m_instance.m_dicPopUI.Add(key, residentObj);
                    if (m_instance.m_dicCacheUI.ContainsKey(key))
                    {
                        m_instance.m_dicCacheUI.Remove(key);
                    }
                    if (data.IsShowJuHua)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseZhuanJuHua);
                    }
                    if (delOpenUI != null)
                    {
                        delOpenUI.Invoke(true, param);
                    }
                    return true;
                }
            }
        }
        // Nothing reusable, so the load is queued with the path data, callback and parameters.
        m_instance.LoadUI(data, delOpenUI, param);
        var scene = GameManager.gameManager.RunningScene;
        return true;
    }

    public static void CloseUI(int nId, bool bIsNormalClosed = true, bool bIsUnlock = false, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        // Closes by id with type-specific handling. bIsNormalClosed false clears the return stack
        // for pops so nothing is reopened; bIsUnlock true leaves the main UI where it is;
        // delOpenUI and param go to a window reopened by RunCacheUI.
        if (m_instance == null)
        {
            return;
        }
        UIPathData data = UIPathData.GetUIPathData(nId);
        // Decided before closing: true only when a live window exists now (Equals(null) also
        // rejects a destroyed Unity object), and only then is OnUIChange fired at the end.
        bool isHaveGoRemoveEvent = GetUIByUIInfo(nId) == null ? false : GetUIByUIInfo(nId).Equals(null) == false;

        // Takes one pending open off even if the window never arrived. Example: ShowUI twice then
        // CloseUI once while loading leaves a count of 1, so the window is still shown when it
        // arrives; a single ShowUI then CloseUI removes the key and the arrival is recycled.
        UIManager.m_instance.RemoveLoadDicRefCount(data.name);
        switch (data.uiType)
        {
            case UIPathData.UIType.TYPE_BASE:
                // Windows with an animation type close through OnCloseUIAnimation, which confirms
                // the window exists and then runs the same type-specific close through
                // OnCommonCloseUI.
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseBaseUI(data.name);
                }
                break;
            case UIPathData.UIType.TYPE_POP:
                // Chat windows keep the shader keywords; other pops switch off the FAKEOBJ_ON
                // keyword DoAddUI switched on, and full-panel pops give the screen back to the
                // scene camera.
                if (data.uiInfo.Id != (int)UIDefine.UI_CHAT_UNDEFINE && data.uiInfo.Id != (int)UIDefine.UI_CHAT_REMODITY)
                {
                    Shader.DisableKeyword("FAKEOBJ_ON");
                    Shader.DisableKeyword("NPCDIALOG_ON");
                }
                SetSceneCameraState(data.bFullPanel, false);
                // An abnormal close clears the return stack before closing, so RunCacheUI finds
                // nothing to reopen.
                if (bIsNormalClosed == false)
                {
                    ClearAllCacheUI();
                }
                m_instance.ClosePopUI(data.name, bIsUnlock, bIsNormalClosed, delOpenUI, param);
                if (nId == (int)UIDefine.NpcDialogUI)
                {
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
                }
                if (nId == (int)UIDefine.UI_COPYSCENE_NEW)
                {
                    // Closing the new copy-scene window while the team refuses automatically sends
                    // the refusal.
                    if (GameManager.gameManager.TeamManager.AutoRefuseGotoCopyScene)
                    {
                        GameManager.gameManager.TeamManager.ReturnGoToCopyScene(false);
                    }
                }
                // Switches off the UI light that ShowUI switched on for this window.
                if (data.bOpenUILight)
                {
                    GameManager.SwitchUILight(false);
                }

                break;
            case UIPathData.UIType.TYPE_STORY:
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseStoryUI(data.name);
                }
                break;
            case UIPathData.UIType.TYPE_TIP:
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseTipUI(data.name);
                }

                if (data.bOpenUILight)
                {
                    GameManager.SwitchUILight(false);
                }

                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseMenuPopUI(data.name);
                }
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseMessageUI(data.name);
                }
                break;
            case UIPathData.UIType.TYPE_DEATH:
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseDeathUI(data.name);
                }
                break;
            case UIPathData.UIType.TYPE_TOP:
                if (data.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(data.name);
                }
                else
                {
                    m_instance.CloseTipUI(data.name);
                }
                break;
            default:
                break;
        }
        if (isHaveGoRemoveEvent)
        {
            Instance().OnUIChange(data);
        }
    }

    /// <summary>
    /// do open ui
    /// </summary>
    /// <param name="pathData">UIPathData</param>
    /// <param name="curWindow">创建出来的界面</param>
    /// <param name="fun"></param>
    /// <param name="bHasComp"></param>
    /// <param name="param"></param>
    public void DoAddUI(UIPathData pathData, GameObject curWindow, object fun, bool bHasComp, object[] param)
    {
        // The pending key decides whether the window is still wanted: if CloseUI cancelled
        // ShowUI's count, the object is recycled and nothing else happens. Remove drops the key
        // whatever its count, so one arrival satisfies several pending opens of the same name.
        if (!DicWaitLoad.Remove(pathData.name))
        {
            GameManager.gameManager.ABManager.Recycle(curWindow);
            return;
        }

        // A failed load consumes the pending key and logs, but the open callback is not called.
        if (curWindow == null)
        {
            LogModule.ErrorLog("UIPathData path = " + pathData.path + " ,Load Asset Not Exist");
            return;
        }

        // bHasComp false asks for the logic component: the type registered under the window's
        // GameObject name is created through ComponentFactory, marked as a panel and added to
        // m_UiComponents; names absent from both tables get no logic.
        if (!bHasComp)
        {
            //  判断名称是否有id 
            System.Type outType = null;
            if (m_dicUILogic_ex.TryGetValue(curWindow.name, out outType))
            {
                if (null == outType)
                {
                    LogModule.ErrorLog("ttype is null ,for window name is" + curWindow.name);
                }
                else
                {
                    ProfilerUtil.BeginSample("UIComponent.Awake");
                    ComponentBase comp = ComponentFactory.Inst.CheckAndCreateComponent(curWindow, outType, true, null);
                    comp.IsPanel = true;
                    AddUIComponentBase(comp);
                    ProfilerUtil.EndSample();
                }
            }
            else
            {
                if (m_dicUILogic.ContainsKey(curWindow.name) && curWindow.GetComponent(m_dicUILogic[curWindow.name]) == null)
                {
                    curWindow.AddComponent(m_dicUILogic[curWindow.name]);
                }
            }
        }

        Transform curParent = null;
        Dictionary<string, GameObject> curList = null;

        //根据不同类型加载到不同的UIRoot下
        switch (pathData.uiType)
        {
            case UIPathData.UIType.TYPE_BASE:
                curParent = BaseUIRoot;
                if (pathData.id == (int)UIDefine.UI_LIMIT_FIGHT)
                {
                    NoLimitUI = curWindow.transform;
                }
                curList = m_dicBaseUI;
                break;
            case UIPathData.UIType.TYPE_POP:
                // Pops other than the two chat windows switch FAKEOBJ_ON on and NPCDIALOG_ON off.
                if (pathData.uiInfo.Id != (int)UIDefine.UI_CHAT_UNDEFINE && pathData.uiInfo.Id != (int)UIDefine.UI_CHAT_REMODITY)
                {
                    Shader.EnableKeyword("FAKEOBJ_ON");
                    Shader.DisableKeyword("NPCDIALOG_ON");
                }

                // Full-panel pops hide the scene camera behind the placeholder camera; see
                // SetSceneCameraState.
                SetSceneCameraState(pathData.bFullPanel, true);
                curParent = PopUIRoot;
                curList = m_dicPopUI;

                // Opening sound chosen by info id: 18 gets its own effect, 309 none, other pops
                // the common one.
                switch (pathData.uiInfo.Id)
                {
                    case 18:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22015, 1f);
                        break;
                    case 309:
                        break;
                    default:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
                        break;
                }

                break;
            case UIPathData.UIType.TYPE_STORY:
                curParent = StoryUIRoot;
                curList = m_dicStoryUI;
                break;
            case UIPathData.UIType.TYPE_TIP:
                curParent = TipUIRoot;
                curList = m_dicTipUI;
                switch (pathData.uiInfo.Id)
                {
                    case (int)UIDefine.UI_TOAST:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(23025, 1f);
                        break;
                    case (int)UIDefine.TaskToast:
                    case (int)UIDefine.GuideActivityTip:
                    case (int)UIDefine.UI_DISAPPEAR_PATH:
                    case (int)UIDefine.UI_ITEM_COUNTDOWN:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
                        break;
                }
                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                curParent = MenuPopUIRoot;
                curList = m_dicMenuPopUI;
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                curParent = MessageUIRoot;
                curList = m_dicMessageUI;
                break;
            case UIPathData.UIType.TYPE_DEATH:
                curParent = DeathUIRoot;
                curList = m_dicDeathUI;
                break;
            case UIPathData.UIType.TYPE_TOP:
                curParent = TipUIRoot;
                curList = m_dicTipUI;
                switch (pathData.uiInfo.Id)
                {
                    case (int)UIDefine.UI_DISAPPEAR_PATH:
                    case (int)UIDefine.UI_ITEM_COUNTDOWN:
                    case (int)UIDefine.UI_TOAST:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
                        break;
                }
                break;
            default:
                break;
        }
        if (curWindow == null)
        {
            if (curList != null)
            {
                if (curList.ContainsKey(pathData.name))
                {
                    curWindow = curList[pathData.name];
                }
            }
        }

        if (null != curWindow)
        {
            // Opening a pop or menu pop hides each other window in both dictionaries, parking or
            // destroying it in OnLoadNewPopUI; the window being opened is kept by name.
            if (pathData.uiType == UIPathData.UIType.TYPE_POP || pathData.uiType == UIPathData.UIType.TYPE_MENUPOP)
            {
                //删除相关POP类型的UI 
                OnLoadNewPopUI(m_dicPopUI, pathData.name);
                OnLoadNewPopUI(m_dicMenuPopUI, pathData.name);
            }

            if (pathData.isShowBlurBg)
            {
                CameraEffectManager.instance.ShowBoxBlur(1);
            }
            // A window already registered under this name (the reuse path) is only reactivated; a
            // new one is parented, placed, scaled, registered and depth-sorted.
            if (curList != null && curList.ContainsKey(pathData.name))
            {
                curList[pathData.name].SetActive(true);
            }
            else if (null != curParent && curList != null)
            {
                // Assigning transform.parent keeps the world transform, hence the explicit local
                // position and scale that follow.
                curWindow.transform.parent = curParent;

                // Local z offset chosen from what is already open: with the property, job-change
                // or marriage window up, CardTrainPanel goes to -1000 and others to -2000; with
                // the ChiJi main window, three competition windows go to -1000 and others to
                // -2000; with currency exchange, -1000; otherwise 0. The id checks below can
                // override this.
                if (GetUIByUIInfo((int)UIDefine.UI_MAIN_PLAYER_PROPERTY) || GetUIByUIInfo((int)UIDefine.UI_CHANGJOB_NEW)
                    || GetUIByUIInfo((int)UIDefine.UI_MARRY_MAIN))
                {
                    if (curWindow.name.Equals("CardTrainPanel"))
                    {
                        curWindow.transform.localPosition = vec3Vavability_1000;
                    }
                    else
                    {
                        //左右移动的界面随机点击下面的多个面板时,被罩住的界面出现在右面
                        curWindow.transform.localPosition = vec3Vavability_2000;
                    }
                }
                else if (GetUIByUIInfo((int)UIDefine.CHIJI_MainUI))
                {
                    if (curWindow.name.Equals("BuyOfflineCompetitionCountUI") ||
                        curWindow.name.Equals("OfflineCompetitionRankRewardShowPanel") ||
                        curWindow.name.Equals("OfflineCompetitionRecordPanel"))
                    {
                        curWindow.transform.localPosition = vec3Vavability_1000;
                    }
                    else
                    {
                        //左右移动的界面随机点击下面的多个面板时,被罩住的界面出现在右面
                        curWindow.transform.localPosition = vec3Vavability_2000;
                    }
                }
                else if (GetUIByUIInfo((int)UIDefine.UI_CURRENCYEXCHANGE))
                {
                    curWindow.transform.localPosition = vec3Vavability_1000;
                }
                else
                {
                    curWindow.transform.localPosition = Vector3.zero;
                }
                // Per-id overrides: JULING_SURVIVE at -2200 always; BrawlCSUI and the team invite
                // tip at -2000 only when one of the listed windows is open, otherwise keeping the
                // value chosen above.
                if (pathData.id == (int)UIDefine.JULING_SURVIVE)
                {
                    curWindow.transform.localPosition = vec3Vavability_2200;
                }
                else if (pathData.id == (int)UIDefine.BrawlCSUI)
                {
                    if (GetUIByUIInfo((int)UIDefine.UI_BRAWL) || GetUIByUIInfo((int)UIDefine.UI_GOING_VIETNAM_WAR_PANEL) || GetUIByUIInfo((int)UIDefine.UI_FIGHT_IN_SLAY_DEMON))
                    {
                        curWindow.transform.localPosition = vec3Vavability_2000;
                    }
                }
                else if (pathData.id == (int)UIDefine.UI_TEAM_Invite_Tip)
                {
                    if (GetUIByUIInfo((int)UIDefine.UI_GOING_VIETNAM_WAR_PANEL))
                    {
                        curWindow.transform.localPosition = vec3Vavability_2000;
                    }
                }
                curWindow.transform.localScale = Vector3.one;




                // The branch condition guarantees the name is absent, so Add cannot throw here.
                curList.Add(pathData.name, curWindow);
                // Menu pops get the MenuSubUIShield prefab as a child, instantiated from resources
                // when the window is first attached.
                if (pathData.uiType == UIPathData.UIType.TYPE_MENUPOP)
                {
                    LoadMenuSubUIShield(curWindow);
                }
                // nLayer -1 leaves panel depths alone. Otherwise a UIPanel is ensured on the
                // window root; if it sits on the default sorting layer it takes depth nLayer (pops
                // also sortingOrder -1) and the type's layer name from UIPathData.LayerName.
                if (-1 != pathData.nLayer) //如果设定了层次则进行层次的设定
                {
                    UIPanel pane = curWindow.GetComponent<UIPanel>();
                    if (pane == null)
                    {
                        pane = curWindow.AddComponent<UIPanel>();
                        pane.sortingLayerName = "Default";
                    }

                    if (pane)
                    {
                        if (string.IsNullOrEmpty(pane.sortingLayerName) || pane.sortingLayerName.Equals("Default"))
                        {
                            pane.depth = pathData.nLayer;
                            if (pathData.uiType == UIPathData.UIType.TYPE_POP)
                            {
                                pane.sortingOrder = -1;
                            }
                            pane.sortingLayerName = UIPathData.LayerName[(int)pathData.uiType];
                        }
                    }

                    // Child panels still on the default layer move to the type's layer and have
                    // nLayer added to their depth: with nLayer 300 a child at depth 5 ends at 305,
                    // keeping the relative order inside the window. Panels already on another
                    // layer keep their depth.
                    List<UIPanel> winPanels = NGUITools.FindInChildren<UIPanel>(curWindow);
                    for (int i = 0; i < winPanels.Count; i++)
                    {
                        UIPanel panel = winPanels[i];

                        string layerName = panel.sortingLayerName;
                        if (layerName == null || layerName.Length == 0 || layerName.Equals("Default"))
                        {
                            panel.sortingLayerName = UIPathData.LayerName[(int)pathData.uiType];
                            panel.depth = pathData.nLayer + panel.depth;
                        }
                    }
                }
            }
            switch (pathData.uiType)
            {
                // Story windows stop the main player and leave only the message and story roots
                // active; CloseStoryUI reactivates the rest.
                case UIPathData.UIType.TYPE_STORY:
                    Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
                    if (player != null)
                    {
                        player.MoveTarget = null;
                        if (player.IsCanOperate_Move())
                        {
                            player.RequestStopMove(true);
                        }
                    }
                    UIChecker.SetActive(BaseUIRoot, false);
                    UIChecker.SetActive(TipUIRoot, false);
                    UIChecker.SetActive(PopUIRoot, false);
                    UIChecker.SetActive(MenuPopUIRoot, false);
                    UIChecker.SetActive(MessageUIRoot, true);
                    UIChecker.SetActive(StoryUIRoot, true);
                    break;
                case UIPathData.UIType.TYPE_MENUPOP:
                    // Menu pops and pops (the undefined chat window excepted) schedule a possible
                    // garbage collection; see GCAfterOneSceond.
                    StartCoroutineManager.inst.StartCoroutine(GCAfterOneSceond());
                    break;
                case UIPathData.UIType.TYPE_POP:
                    if (pathData.id != (int)UIDefine.UI_CHAT_UNDEFINE)
                    {
                        StartCoroutineManager.inst.StartCoroutine(GCAfterOneSceond());
                    }

                    // A pop slides the main menu off-screen while the main UI logic reports itself
                    // open.
                    if (NewMianUIControlLogic.Instance != null && NewMianUIControlLogic.Instance.m_bIsClose == false)
                    {
                        CloseMainUIByMove();
                    }
                    break;
                case UIPathData.UIType.TYPE_DEATH:
                    break;
                default:
                    break;
            }

            // Applied to reused windows as well as newly attached ones.
            UIAnimationUtil.AddPopUIAnimation(pathData.nAnimationType, curWindow);
        }

        // fun must be an OnOpenUIDelegate or the cast throws InvalidCastException; it receives
        // whether a window exists and the original parameters.
        if (fun != null)
        {
            var del = (UILoadTask.OnOpenUIDelegate)fun;
            if (del != null)
            {
                del(curWindow != null, param);
            }
        }
        if (pathData.uiType == UIPathData.UIType.TYPE_POP)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseZhuanJuHua);
        }
        // Notifies guide and mission logic, then schedules CheckPopUIDic on a timer whose id
        // replaces timerId.
        OnUIChange(pathData);
        //完善关闭叉叉没反应的地方，因为app物件开启关闭太频繁了，不要去继承ondisable里，关闭一个app界面，开启下一个界面，切场景是没反应的
        timerId = TimerManager.Inst.CreateTimer(2, 0, 1, false, CheckPopUIDic);
           
    }
    public void AddUIComponentBase<T>(T comp) where T : ComponentBase
    {
        // The linear Contains keeps a component from being listed twice.
        if (!m_UiComponents.Contains(comp))
            m_UiComponents.Add(comp);
    }

    public void RemoveComponentBase<T>(T comp) where T : ComponentBase
    {
        // Removes from the list only; the component stays on its GameObject.
        m_UiComponents.Remove(comp);
    }
    public void RemoveComponentBaseOnGameDestory<T>(GameObject obj) where T : ComponentBase
    {
        // Calls OnDestroy on the window's component of type T if ComponentFactory finds one; the
        // list is not touched.
        T lTemp = ComponentFactory.Inst.GetComponent<T>(obj);
        if (lTemp != null)
            lTemp.OnDestroy();
    }

    /// <summary>
    /// 加载二级界面的item
    /// </summary>
    /// <param name="id"></param>
    /// <param name="delLoadItem"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public static bool LoadUISubPanel(int id, UILoadTask.OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        // Sub-panels load by the Path column of their Tab_UISubPanelPath row, prefixed with NewUI/
        // or UI/ by GetUIDir; a missing row logs and returns false before the instance check.
        Tab_UISubPanelPath uiSubPanelPath = Garrevex.DataInstance<Tab_UISubPanelPath>.Instance.GetDataById(id);

        if (uiSubPanelPath == null)
        {
            LogModule.ErrorLog("Tab_UISubPanelPath Is Null !!!  id =" + id);
            return false;
        }
        if (m_instance == null)
        {
            return false;
        }

        m_instance.LoadUIItem(uiSubPanelPath.Path, delLoadItem, param);
        return true;
    }

    IEnumerator GCAfterOneSceond()
    {
        // Waits only to the end of the current frame. A collection happens once more than five
        // opens have built up or 300 seconds passed since the last one: opens 1 to 5 shortly after
        // a collection do nothing, the sixth collects and resets both counters. fTimeLastGC starts
        // at 0, so the first open after 300 s of play collects.
        yield return new WaitForEndOfFrame();
        nCountGC++;
        if (nCountGC > 5 || UnityEngine.Time.time - fTimeLastGC > 300f)
        {
            Utils.GCCollect();
            nCountGC = 0;
            fTimeLastGC = UnityEngine.Time.time;
        }
    }

    /// <summary>
    /// LoadUIItem
    /// </summary>
    /// <param name="curItem"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    /// <param name="param3"></param>
    private void DoLoadUIItem(GameObject curItem, object param1, object param2, object param3)
    {
    }
    #endregion
    #region 关闭UI

    /// <summary>
    /// 关闭弹出UI
    /// </summary>
    /// <param name="name"></param>
    private void ClosePopUI(string name, bool bIsUnlock = false, bool bIsNormalClosed = true, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        // Pops share OnClosePopUI with menu pops, passing the unlock and normal-close flags
        // through.
        OnClosePopUI(m_dicPopUI, name, bIsUnlock, bIsNormalClosed, delOpenUI, param);
    }

    /// <summary>
    /// 关闭ui
    /// </summary>
    /// <param name="name"></param>
    private void CloseStoryUI(string name)
    {
        // Roots are reactivated only when a story window was actually removed, undoing DoAddUI's
        // story setup.
        if (TryDestroyUI(m_dicStoryUI, name))
        {
            UIChecker.SetActive(BaseUIRoot, true);
            UIChecker.SetActive(TipUIRoot, true);
            UIChecker.SetActive(PopUIRoot, true);
            UIChecker.SetActive(MenuPopUIRoot, true);
            UIChecker.SetActive(MessageUIRoot, true);
            UIChecker.SetActive(StoryUIRoot, true);
        }
    }

    /// <summary>
    /// 关闭base类型的UI
    /// </summary>
    /// <param name="name">UI名称</param>
    private void CloseBaseUI(string name)
    {
        // Base windows are not destroyed here: the object is deactivated, its logic component
        // removed and its entry kept, so a later ShowUI reactivates it and DoAddUI creates the
        // component again.
        if (m_dicBaseUI.ContainsKey(name))
        {
            m_dicBaseUI[name].SetActive(false);

            RemoveComponentBase(m_dicBaseUI[name], name);
        }
    }

    /// <summary>
    /// 关闭tipus
    /// </summary>
    /// <param name="name"></param>
    private void CloseTipUI(string name)
    {
        TryDestroyUI(m_dicTipUI, name);
    }

    /// <summary>
    /// 菜单弹窗
    /// </summary>
    /// <param name="name"></param>
    private void CloseMenuPopUI(string name)
    {
        // Menu pops close with the default flags, so like a normal pop close they restore the main
        // UI and may reopen the return-stack top.
        OnClosePopUI(m_dicMenuPopUI, name);
    }

    /// <summary>
    /// 关闭messageui
    /// </summary>
    /// <param name="name"></param>
    private void CloseMessageUI(string name)
    {
        TryDestroyUI(m_dicMessageUI, name);
    }

    /// <summary>
    /// 关闭deathui
    /// </summary>
    /// <param name="name"></param>
    private void CloseDeathUI(string name)
    {
        // Reactivates the roots ReliveCloseOtherSubUI hid, but only if a death window was removed.
        if (TryDestroyUI(m_dicDeathUI, name))
        {
            UIChecker.SetActive(m_instance.PopUIRoot, true);
            UIChecker.SetActive(m_instance.MenuPopUIRoot, true);
            UIChecker.SetActive(m_instance.TipUIRoot, true);
        }
    }
    #endregion

    /// <summary>
    /// LoadUI
    /// </summary>
    /// <param name="uiData">UIPathData</param>
    /// <param name="delOpenUI">回调</param>
    /// <param name="param1">param</param>
    private void LoadUI(UIPathData uiData, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param1)
    {
        // Builds folder plus path with a pooled StringBuilder released right after ToString, e.g.
        // "NewUI/UIBag".
        StringBuilder strSb = MyStrBuilder.Get();
        strSb.Append(GetUIDir(uiData.path));
        strSb.Append(uiData.path);
        string strPath = strSb.ToString();
        MyStrBuilder.Recycle(strSb);
        GameManager.gameManager.ABManager.AddLoadTask(new UILoadTask(strPath, uiData, delOpenUI, param1));
    }

    private void LoadUIItem(string strPath, UILoadTask.OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        // Same path rule for items; the item callback goes both to the task constructor and to
        // m_delUIItemLoad, while DoLoadUIItem is passed as the prefab callback.
        StringBuilder stbPath = MyStrBuilder.Get();
        stbPath.Append(GetUIDir(strPath));
        stbPath.Append(strPath);
        string path = stbPath.ToString();
        MyStrBuilder.Recycle(stbPath);
        PrefabLoadTask loadTask = new PrefabLoadTask(path, DoLoadUIItem, _goUIRoot, delLoadItem, param, null);
        loadTask.m_delUIItemLoad = delLoadItem;
        GameManager.gameManager.ABManager.AddLoadTask(loadTask);
    }

    /// <summary>
    /// LoadUIPrefab
    /// </summary>
    /// <param name="path">string</param>
    /// <param name="delFun">callback</param>
    /// <param name="objOwer">父类</param>
    public static void LoadUIPrefab(string path, PrefabLoadTask.OnPrefabLoadDelegate delFun, GameObject objOwer)
    {
        // The path is used as given, with no NewUI/ or UI/ prefix, and objOwer becomes the owner
        // of the loaded prefab.
        GameManager.gameManager.ABManager.AddLoadTask(
            new PrefabLoadTask(path,
            delFun,
            objOwer,
            null,   // 回调参数
            null,
            null));
    }

    /// <summary>
    /// LoadMenuSubUIShield
    /// </summary>
    /// <param name="newWindow"></param>
    private static void LoadMenuSubUIShield(GameObject newWindow)
    {
        // Instantiated through ResourceManager, not the asset bundles; a missing prefab logs and
        // leaves the window without a shield.
        var path = "UI/MenuSubUIShield";
        var obj = ResourceManager.InstantiateResource(path) as GameObject;
        if (null == obj)
        {
            LogModule.ErrorLog("can not open MenuSubUIShield path not found");
            return;
        }
        UIChecker.SetParent(obj, newWindow);
    }

    /// <summary>
    /// LoadPopUIShield
    /// </summary>
    /// <param name="newWindow"></param>
    private static void LoadPopUIShield(GameObject newWindow)
    {
        // No black backdrop in the role-select or loading scenes.
        if (GameManager.gameManager.RunningScene == (int)Games.GlobeDefine.GameDefine_Globe.SCENE_DEFINE.SCENE_SELECT_ROLE_SCENE ||
            GameManager.gameManager.RunningScene == (int)Games.GlobeDefine.GameDefine_Globe.SCENE_DEFINE.SCENE_LOADINGSCENE)
        {
            return;
        }

        var path = "Prefab/UI/PopUIBlack";
        var obj = ResourceManager.InstantiateResource(path) as GameObject;
        if (null == obj)
        {
            LogModule.ErrorLog("can not open PopUIBlack path not found");
            return;
        }
        UIChecker.SetParent(obj, newWindow);
    }

    /// <summary>
    /// 添加名称的obj到root
    /// </summary>
    /// <param name="name">string</param>
    private GameObject AddObjToRoot(string name)
    {
        // Helper for Awake: a fresh empty GameObject with the given name, parented under the UI
        // root.
        GameObject tempObj = new GameObject();
        tempObj.name = name;
        UIChecker.SetParent(tempObj, _transUIRoot);
        return tempObj;
    }


    /// <summary>
    /// 当前界面下UI是否显示
    /// </summary>
    /// <returns></returns>
    bool SubUIShow()
    {
        if (SubUICount() > 0)
        {
            return true;
        }
        return false;
    }

    public int SubUICount()
    {
        // Counts pop, story, tip (TYPE_TOP included) and menu-pop windows; base, message and death
        // windows don't count.
        return m_dicPopUI.Count + m_dicStoryUI.Count + m_dicTipUI.Count + m_dicMenuPopUI.Count;
    }

    public int GetTipUICount()
    {
        return m_dicTipUI.Count;
    }

    bool IsCountDownTip()
    {
        // True when the countdown-enter panel is the sole tip.
        return 1 == GetTipUICount() && m_dicTipUI.ContainsKey("TowerCountDownEnterPanel");
    }

    /// <summary>
    /// 增加带mask的UI
    /// </summary>
    /// <param name="uiPathData"></param>
    public static void AddMask(UIPathData uiPathData)
    {
        // Masks go by UIPathData name and are silently skipped before Awake.
        if (m_instance != null)
        {
            m_instance.m_SubUIMask.Add(uiPathData.name);
        }
    }
    /// <summary>
    /// 移除带mask的UI
    /// </summary>
    /// <param name="uiPathData"></param>
    public static void RemoveMask(UIPathData uiPathData)
    {
        if (m_instance != null)
        {
            m_instance.m_SubUIMask.Remove(uiPathData.name);
        }
    }

    public static int GetUIClickMaskCount()
    {
        // Reads m_instance without a null check.
        return m_instance.m_SubUIMask.Count;
    }

    /// <summary>
    /// 获取是否输入过滤的标记
    /// </summary>
    /// <returns></returns>
    public static bool IsFilterInput()
    {
        // Input is filtered when unmasked sub windows remain: 2 pops and 1 tip with one mask give
        // 3 - 1 = 2, so true. In scene class 101 a lone countdown tip returns false first.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 101)//小黑屋界面如果不点击重新排队，会直接跳转到大厅。这里让其返回false。让点击陷入小黑屋的判定失效，可以强制进入大厅
        {
            if (m_instance.IsCountDownTip())
            {
                
                return false;
            }
        }
        if (m_instance.SubUICount() - GetUIClickMaskCount() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 二级以及弹窗界面是否显示
    /// </summary>
    /// <returns></returns>
    public static bool IsSubUIShow()
    {
        // False before Awake.
        if (m_instance == null)
            return false;
        return m_instance.SubUIShow();
    }

    /// <summary>
    /// ReliveCloseOtherSubUI
    /// </summary>
    void ReliveCloseOtherSubUI()
    {
        // Keys are copied first because each close removes its entry from the dictionary being
        // walked, and changing a Dictionary during foreach throws.
        List<string> listTmp = new List<string>();
        foreach (string name in m_dicPopUI.Keys)
        {
            listTmp.Add(name);
        }

        for (int i = 0; i < listTmp.Count; ++i)
        {
            // bIsUnlock false with the default normal close: each pop close runs the main UI
            // restore and the return-stack step, and the stack is cleared further down.
            ClosePopUI(listTmp[i], false);
        }

        listTmp.Clear();
        foreach (string name in m_dicMenuPopUI.Keys)
        {
            listTmp.Add(name);
        }

        for (int i = 0; i < listTmp.Count; ++i)
        {
            CloseMenuPopUI(listTmp[i]);
        }

        listTmp.Clear();
        foreach (string name in m_dicTipUI.Keys)
        {
            listTmp.Add(name);
        }

        for (int i = 0; i < listTmp.Count; ++i)
        {
            CloseTipUI(listTmp[i]);
        }

        listTmp.Clear();
        foreach (string name in m_dicMessageUI.Keys)
        {
            //这里不能关loading界面
            if (name.Contains("UILoading"))
            {
                continue;
            }

            listTmp.Add(name);
        }

        for (int i = 0; i < listTmp.Count; ++i)
        {
            CloseMessageUI(listTmp[i]);
        }

        // Hidden until CloseDeathUI reactivates them.
        m_instance.PopUIRoot.gameObject.SetActive(false);
        m_instance.MenuPopUIRoot.gameObject.SetActive(false);
        m_instance.TipUIRoot.gameObject.SetActive(false);
        // Parked windows are recycled and their components removed, except resident ones, which
        // stay referenced by m_dicResidentUI after the cache is cleared.
        foreach (KeyValuePair<string, GameObject> cached in m_dicCacheUI)
        {
            if (!m_dicResidentUI.ContainsKey(cached.Key))
            {
                DestroyUI(cached.Key, cached.Value);
                RemoveComponentBase(cached.Value, cached.Key);
            }
        }
        m_dicCacheUI.Clear();
        // Return stack and tab and equipment caches are cleared so nothing reopens after reviving.
        ClearAllCacheUI();
        CameraEffectManager.instance.HideBoxBlur();
    }

    /// <summary>
    ///新手引导中关闭子界面 
    /// </summary>
    public static void NewPlayerGuideCloseSubUI()
    {
        // Closes at most the first window of each of the three layers; the break leaves the loop
        // before the enumerator meets the removal, which would otherwise throw.
        foreach (string name in m_instance.m_dicPopUI.Keys)
        {
            m_instance.ClosePopUI(name, false);
            break;
        }

        foreach (string name in m_instance.m_dicMenuPopUI.Keys)
        {
            m_instance.CloseMenuPopUI(name);
            break;
        }

        foreach (string name in m_instance.m_dicTipUI.Keys)
        {
            m_instance.CloseTipUI(name);
            break;
        }
    }

    private void AddLoadDicRefCount(string pathName)
    {
        // Example: two ShowUI calls for one name before it arrives give a count of 2.
        if (m_dicWaitLoad.ContainsKey(pathName))
        {
            m_dicWaitLoad[pathName]++;
        }
        else
        {
            m_dicWaitLoad.Add(pathName, 1);
        }
    }

    private bool RemoveLoadDicRefCount(string pathName)
    {
        // Returns false for an unknown name; at zero or below the key is removed, so the next
        // DoAddUI for it recycles its window.
        if (!m_dicWaitLoad.ContainsKey(pathName))
        {
            return false;
        }
        m_dicWaitLoad[pathName]--;
        if (m_dicWaitLoad[pathName] <= 0)
        {
            m_dicWaitLoad.Remove(pathName);
        }

        return true;
    }

    /// <summary>
    /// destroy ui
    /// </summary>
    /// <param name="name">界面名称（path）</param>
    /// <param name="obj">gameobject</param>
    private void DestroyUI(string name, GameObject obj)
    {
        // Recycles through the asset-bundle manager instead of Object.Destroy; the name is not
        // used.
        GameManager.gameManager.ABManager.Recycle(obj);
    }

    /// <summary>
    /// 打开新界面之前，先隐藏其他打开的界面
    /// </summary>
    /// <param name="curList"></param>
    /// <param name="curName">界面名称（path）</param>
    private void OnLoadNewPopUI(Dictionary<string, GameObject> curList, string curName)
    {
        // Each window other than curName is deactivated and then either destroyed (low-end iOS, or
        // its UIPathData says isDestroyOnUnload) with its id pushed on the return stack unless it
        // is the undefined chat window, or parked in m_dicCacheUI. Names are removed after the
        // loop, since removing while enumerating keys would throw.
        if (curList == null)
        {
            return;
        }
        if (curList.Count > 0)
        {
            var it = curList.Keys.GetEnumerator();

            objToRemove.Clear();
            string tempStr = string.Empty;
            while (it.MoveNext())
            {
                GameObject popObj = curList[it.Current];
                if (curName != it.Current)
                {
                    try
                    {
                        popObj.SetActive(false);

                        objToRemove.Add(it.Current);
                        // Only destroyed windows are pushed, so RunCacheUI reopens them through
                        // ShowUI with a fresh load. With two pops destroyed here, the one
                        // enumerated last is pushed last and reopened first.
                        if (GameManager.gameManager.IsLowIOS || (UIPathData.m_DicUIName.ContainsKey(it.Current) && UIPathData.m_DicUIName[it.Current].isDestroyOnUnload == true))
                        {
                            UIPathData pathData = UIPathData.GetUIPathData(it.Current);
                            if (pathData != null && pathData.id != (int)UIDefine.UI_CHAT_UNDEFINE)
                            {
                                SetCacheUIId(pathData.id);
                            }


                            CameraEffectManager.instance.HideBoxBlur();
                            DestroyUI(it.Current, popObj);
                            RemoveComponentBase(popObj, it.Current);
                        }
                        else
                        {
                            // Add throws if the name is already parked; the catch below records
                            // it.
                            m_dicCacheUI.Add(it.Current, popObj);
                        }
                    }
                    catch (Exception)
                    {
                        // Only the last failing name is kept, and it is removed directly after the
                        // loop.
                        tempStr = it.Current;
                    }
                }
            }

            if (!string.IsNullOrEmpty(tempStr))
            {
                curList.Remove(tempStr);
            }

            for (int i = 0; i < objToRemove.Count; i++)
            {
                if (curList.ContainsKey(objToRemove[i]))
                {
                    curList.Remove(objToRemove[i]);
                }
            }
        }
    }

    private void OnCloseUIAnimation(string curName)
    {
        // No animation is played here: the window is looked up in its layer dictionary by type
        // and, if alive, closed through OnCommonCloseUI. TYPE_POP is not in the switch; animated
        // pops go through OnClosePopUI.
        UIPathData uiPathData = UIPathData.GetUIPathData(curName);
        if (uiPathData != null && uiPathData.nAnimationType != -1)
        {
            GameObject curKey = null;
            switch (uiPathData.uiType)
            {
                case UIPathData.UIType.TYPE_BASE:
                    m_dicBaseUI.TryGetValue(curName, out curKey);
                    break;
                case UIPathData.UIType.TYPE_DEATH:
                    m_dicDeathUI.TryGetValue(curName, out curKey);
                    break;
                case UIPathData.UIType.TYPE_MENUPOP:
                    m_dicMenuPopUI.TryGetValue(curName, out curKey);
                    break;
                case UIPathData.UIType.TYPE_MESSAGE:
                    m_dicMessageUI.TryGetValue(curName, out curKey);
                    break;
                case UIPathData.UIType.TYPE_STORY:
                    m_dicStoryUI.TryGetValue(curName, out curKey);
                    break;
                case UIPathData.UIType.TYPE_TIP:
                    m_dicTipUI.TryGetValue(curName, out curKey);
                    break;
                case UIPathData.UIType.TYPE_TOP:
                    m_dicTipUI.TryGetValue(curName, out curKey);
                    break;
            }
            if (curKey != null && curKey.Equals(null) == false)
            {
                OnCommonCloseUI(curName);
            }
        }
    }

    private void RemoveComponentBase(GameObject obj, string windowName)
    {
        // Strips the registered logic type from the window. The type is found by windowName, the
        // dictionary key, while DoAddUI created it under the GameObject's name, so the two must
        // agree; unregistered names are skipped.
        if (obj == null)
        {
            LogModule.ErrorLog(" obj is null in RemoveComponentBase for windowname is" + windowName);
            return;
        }
        System.Type outType = Instance().GetTypeByName(windowName);
        if (outType != null)
        {
            ComponentFactory.Inst.RemoveComponent(obj, outType);
        }
    }

    private void OnCommonCloseUI(object vParam)
    {
        // The name arrives as an object and is turned back into a string. Pop windows fall through
        // the switch untouched, and OnUIChange fires only if the window was alive before closing.
        string curName = vParam.ToString();
        UIPathData uiPathData = UIPathData.GetUIPathData(curName);
        bool isHaveGoRemoveEvent = GetUIByUIInfo(uiPathData.id) == null ? false : GetUIByUIInfo(uiPathData.id).Equals(null) == false;
        if (uiPathData != null)
        {
            switch (uiPathData.uiType)
            {
                case UIPathData.UIType.TYPE_BASE:
                    m_instance.CloseBaseUI(curName);
                    break;
                case UIPathData.UIType.TYPE_STORY:
                    m_instance.CloseStoryUI(curName);
                    break;
                case UIPathData.UIType.TYPE_TIP:
                    m_instance.CloseTipUI(curName);
                    break;
                case UIPathData.UIType.TYPE_MENUPOP:
                    m_instance.CloseMenuPopUI(curName);
                    break;
                case UIPathData.UIType.TYPE_MESSAGE:
                    m_instance.CloseMessageUI(curName);
                    break;
                case UIPathData.UIType.TYPE_DEATH:
                    m_instance.CloseDeathUI(curName);
                    break;
                case UIPathData.UIType.TYPE_TOP:
                    m_instance.CloseTipUI(curName);
                    break;
                default:
                    break;
            }
        }
        if (isHaveGoRemoveEvent)
        {
            OnUIChange(uiPathData);
        }
    }

    /// <summary>
    /// Animated pops are closed only if present. The copy-scene window is looked up in the menu-pop
    /// layer, everything else in the given layer, and the close is finished by OnEndCloseUI. The
    /// other branch does the same steps inline without the final OnUIChange.
    /// </summary>
    private void OnClosePopUI(Dictionary<string, GameObject> curList, string curName, bool bIsUnlock = false, bool bIsNormalClosed = true, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        UIPathData uiPathData = UIPathData.GetUIPathData(curName);
        if (uiPathData != null)
        {
            if (uiPathData.nAnimationType != -1)    //界面关闭的动画
            {
                GameObject curKey = null;
                if (uiPathData.id == (int)UIDefine.UI_COPYSCENE_NEW)
                {
                    // The new copy-scene window is searched in the menu-pop dictionary whatever
                    // list was passed; the close itself then works on curList.
                    if (m_dicMenuPopUI.ContainsKey(curName) == false)
                    {
                        return;
                    }
                    curKey = m_dicMenuPopUI[curName];
                }
                else
                {
                    if (curList.ContainsKey(curName) == false)
                    {
                        return;
                    }
                    curKey = curList[curName];
                }

                // Unity's Equals(null) also rejects an object destroyed but still listed.
                if (curKey != null && curKey.Equals(null) == false)
                {
                    OnEndCloseUI(curList, curName, bIsUnlock, bIsNormalClosed, delOpenUI, param);
                }
            }
            else
            {
                // The blur hides only when this close empties the list: with two pops open,
                // closing one leaves it on.
                if (TryDestroyUI(curList, curName, uiPathData.id) && curList.Count == 0)
                {
                    // 只有全关闭了才释放
                    CameraEffectManager.instance.HideBoxBlur();
                }
                if (bIsUnlock == false)
                {
                    // The literal is searched for curName, so the test holds when the name is a
                    // substring of "ArtifactUI_MenuUIRoot", such as "ArtifactUI" or "MenuUIRoot",
                    // and fails for a longer name such as "ArtifactUIRoot".
                    if ("ArtifactUI_MenuUIRoot".Contains(curName))
                    {
                        ShowMianUIByMove();
                    }

                    ShowMainUI();
                }
                // Normal close: the tab kept under m_CurUIId and the clicked equipment of this id
                // are dropped before RunCacheUI reopens the stack top, because reopening a pop
                // through ShowUI sets m_CurUIId to that pop.
                if (bIsNormalClosed)
                {
                    RemoveCacheUIInfo();
                    DelCacheClickedEquip(uiPathData.id);
                    RunCacheUI(bIsNormalClosed, delOpenUI, param);
                }
            }
        }
    }

    private void OnEndCloseUI(object vParam0, object vParam1, object vParam2, object vParam3, object vParam4, object vParam5)
    {
        // Arguments arrive untyped: the list and delegate by cast (null if of another type), the
        // name by ToString, and the flags by parsing their text, which works for boxed bools
        // ("True"/"False"). It repeats OnClosePopUI's inline close and then fires OnUIChange.
        Dictionary<string, GameObject> curList = vParam0 as Dictionary<string, GameObject>;
        string curName = vParam1.ToString();
        bool bIsUnlock = bool.Parse(vParam2.ToString());
        bool bIsNormalClosed = bool.Parse(vParam3.ToString());
        UILoadTask.OnOpenUIDelegate delOpenUI = vParam4 as UILoadTask.OnOpenUIDelegate;
        object[] param = vParam5 as object[];

        UIPathData uiPathData = UIPathData.GetUIPathData(curName);
        if (uiPathData != null)
        {
            if (TryDestroyUI(curList, curName, uiPathData.id) && curList.Count == 0)
            {
                // 只有全关闭了才释放
                CameraEffectManager.instance.HideBoxBlur();
            }
            if (bIsUnlock == false)
            {
                if ("ArtifactUI_MenuUIRoot".Contains(curName))
                {
                    ShowMianUIByMove();
                }

                ShowMainUI();
            }
            if (bIsNormalClosed)
            {
                RemoveCacheUIInfo();
                DelCacheClickedEquip(uiPathData.id);
                RunCacheUI(bIsNormalClosed, delOpenUI, param);
            }
            OnUIChange(uiPathData);
        }
    }

    /// <summary>
    /// DestoryPartInPopUIRoot
    /// </summary>
    public static void DestoryPartInPopUIRoot()
    {
    }

    /// <summary>
    /// try to destroy ui
    /// </summary>
    /// <param name="curList"></param>
    /// <param name="curName"></param>
    /// <returns></returns>
    private bool TryDestroyUI(Dictionary<string, GameObject> curList, string curName, int uiInfoType = -1)
    {
        // Returns false, changing nothing, when the list or name is absent; a null entry is
        // removed and also gives false. Otherwise the window is parked (not low-end iOS and
        // isDestroyOnUnload false) or recycled, removed from curList, and then recorded as
        // resident or stripped of its logic component; true is returned.
        if (curList == null)
        {
            return false;
        }
        if (curList.ContainsKey(curName) == false)
        {
            return false;
        }

        GameObject curObj = curList[curName];
        if (curObj == null)
        {
            curList.Remove(curName);
            return false;
        }
        else
        {
            if (GameManager.gameManager.IsLowIOS == false && UIPathData.m_DicUIName.ContainsKey(curName) && UIPathData.m_DicUIName[curName].isDestroyOnUnload == false)
            {
                curObj.SetActive(false);
                m_dicCacheUI.Add(curName, curObj);
            }
            else
            {
                DestroyUI(curName, curObj);
            }
            curList.Remove(curName);

            // Resident windows keep their component unless an earlier resident record exists for
            // the name. uiInfoType defaults to -1, so callers that don't pass the id skip this
            // branch.
            if (uiInfoType > 0 && m_dicResidentUIId.Contains(uiInfoType))
            {

                GameObject residentObj;
                if (m_dicResidentUI.TryGetValue(curName, out residentObj))
                {

                    RemoveComponentBase(curObj, curName);
                }
                m_dicResidentUI.Add(curName, curObj);

            }
            else
            {
                //-----移除组件-------
                RemoveComponentBase(curObj, curName);
            }

        }



        // Sweep: Unity's == null also matches destroyed objects, so windows destroyed outside the
        // manager leave the dictionary here. Names go into a pooled list first, since removing
        // during enumeration would throw.
        List<string> tempList = MyListPool<string>.Get();
        foreach (string name in curList.Keys)
        {
            GameObject go;
            if (curList.TryGetValue(name, out go))
            {
                if (go == null || go.Equals(null))
                {
                    tempList.Add(name);
                }
            }
        }

        for (int i = 0; i < tempList.Count; i++)
        {
            curList.Remove(tempList[i]);
        }
        MyListPool<string>.Recycle(tempList);

        return true;
    }

    /// <summary>
    /// CloseTargetInfoBoard
    /// </summary>
    public static void CloseTargetInfoBoard()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetInfoBoard_Player);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetBossBoard);
    }

    public static void SetLabelProp(UILabel label, int id, long value)
    {
        // The id is cast straight to EPropertyType, so it must be a property type value.
        SetLabel(label, UIManager.GetAttrValueTxt(value, (EPropertyType)id));
    }

    public static void SetLabel(UILabel label, string content)
    {
        if (label == null)
        {
            return;
        }
        UIChecker.SetLabel(label, content);
    }

    public static void SetSprite(UISprite sprite, string content, UIAtlas vAtlas)
    {
        if (sprite == null)
        {
            return;
        }
        UIChecker.SetSprite(sprite, content, vAtlas);
    }

    public static void SetSprite(UISprite sprite, string content)
    {
        if (sprite == null)
        {
            return;
        }
        UIChecker.SetSprite(sprite, content);
    }

    public static void SetAtlas(UISprite sprite, UIAtlas vAtlas = null)
    {
        if (sprite == null)
        {
            return;
        }
        UIChecker.SetAtlas(sprite, vAtlas);
    }

    public static void SetItemQualityIcon(UISprite sprite, int quality)
    {
        if (sprite == null)
        {
            return;
        }
        // Only qualities 0 to 8 set a frame; anything else leaves the sprite unchanged.
        if (quality >= 0 && quality < 9)
        {
            UIChecker.SetSprite(sprite, Utils.GetItemQualityContent(quality));
        }
    }

    #region 字体设计单一化
    public static void SetLabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        // Out-of-range qualities leave the label unchanged.
        if (quality < 0 || quality >= ColorManager.ItemQualityColor.Length)
        {
            return;
        }
        SetLabelColor(label, ColorManager.ItemQualityColor[quality]);
    }

    /// <summary>
    /// 一級界面
    /// </summary>
    /// <param name="label"></param>
    /// <param name="quality"></param>
    public static void Set1stLevelUILabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        // This bound admits a quality equal to the table length. The colour is client string 3701
        // + quality - 1 wrapped in brackets as an NGUI colour tag: quality 1 reads string 3701,
        // quality 0 string 3700.
        if (quality < 0 || quality > ColorManager.ItemQualityColor.Length)
        {
            return;
        }

        StringBuilder sbColor = MyStrBuilder.Get();
        sbColor.Append("[");
        sbColor.Append(StrDictionary.GetClientDictionaryString(3701 + quality - 1));
        sbColor.Append("]");

        string theColor = sbColor.ToString();
        MyStrBuilder.Recycle(sbColor);

        SetLabelColor(label, theColor);
    }

    /// <summary>
    /// 三级界面
    /// </summary>
    /// <param name="label"></param>
    /// <param name="quality"></param>
    public static void Set3rdLevelUILabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        if (quality < 0 || quality >= ColorManager.ItemQualityColor.Length)
        {
            return;
        }
        string theColor = Get3rdLevelUIColorByQuality(quality);
        SetLabelColor(label, theColor);
    }

    /// <summary>
    /// 返回Hex
    /// </summary>
    /// <param name="nQuality"></param>
    public static string Get3rdLevelUIColorByQuality(int nQuality)
    {
        // No bound check: an index outside ColorManager.ItemQualityColor throws
        // IndexOutOfRangeException; Set3rdLevelUILabelColorByQuality checks first.
        return ColorManager.ItemQualityColor[nQuality];
    }

    public static void SetEquipExAttrColorByQuality(UILabel label, Games.Item.CItem vItem, int nIdx)
    {
        if (label == null)
        {
            return;
        }
        // The colour comes from ColorManager.GetAttrColor for the item and index; no quality value
        // is read here.
        SetLabelColor(label, GameManager.Instance.ColorManager.GetAttrColor(vItem, nIdx));
    }

    #endregion

    /// <summary>
    ///  新属性计算战力公式
    ///  attrValue 属性值;attrId  属性Id
    /// </summary>
    public static float GetNewAttrPower(int attrValue, int attrId)
    {
        // Combat power of one attribute by the PowerType of its Tab_AttrPowerBase row. The initial
        // value is read but then forced to 0, so it does not reduce the result. Unknown ids and
        // unknown power types log and give 0.
        Tab_AttrPowerBase attrInfo = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
        if (null == attrInfo)
        {
            LogModule.ErrorLog(string.Format("GetNewSysPower 屬性ID:{0}不存在於AttrPowerBase表中", attrId));
            return 0f;
        }

        //获取初始值
        int initVal = attrInfo.InitialValue;
        if (initVal < 0)
        {
            initVal = 0;
        }

        initVal = 0;//目前不需要初始值

        if (0 == attrInfo.PowerType) //综合战力=综合战力+（玩家属性值-属性初始值）/10000*属性系数
        {
            // Type 0 is Ratio times the value, with no 1/10000 scale and no clamp at zero.
            return attrInfo.Ratio * attrValue;
        }
        else if (1 == attrInfo.PowerType) //综合战力=综合战力+（玩家属性值-属性初始值）*攻击力系数/10000*属性系数
        {
            var attackRatio = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1001); //攻击力系数
            // Type 1: negatives count as 0, then value/10000 × config 1001 Param × Ratio. Example:
            // value 5000, Param 2, Ratio 3 give 0.5 × 2 × 3 = 3.
            return (Mathf.Max(0, attrValue - initVal) * 1f / 10000f * attackRatio.Param * attrInfo.Ratio);
        }
        else if (2 == attrInfo.PowerType) //综合战力=综合战力+（玩家属性值-属性初始值）*（生命系数+防御系数）/10000*属性系数
        {
            var lifeRatio = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1004); //生命系数
            var defenceRatio = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1006); //防御系数
            // Type 2 uses the sum of configs 1004 and 1006: value 20000 with Params 1 and 3 and
            // Ratio 0.5 gives 2 × 4 × 0.5 = 4. The config rows are used without null checks.
            return (Mathf.Max(0, attrValue - initVal) * 1f / 10000f * (lifeRatio.Param + defenceRatio.Param) * attrInfo.Ratio);
        }
        else
        {
            LogModule.ErrorLog(string.Format("GetNewSysPower AttrPowerBase表中ID:{0} 配置不是新屬性", attrId));
            return 0f;
        }
    }

    public static string GetThousandAttrValueTxtByAttrAndValue(int nAttrAndValue)
    {
        // Unpacks value × 1000 + type: 12345 gives value 12 and type 345. C# integer division
        // truncates toward zero, so -1234 gives -1 and -234.
        return GetAttrValueTxt(nAttrAndValue / 1000, (EPropertyType)(nAttrAndValue % 1000));
    }

    public static string GetAttrValueTxt(long nValue, EPropertyType eType, int nLevel = 0)
    {
        string attrValue = "";
        switch (eType)
        {
            // Medicine percent shows hundredths with up to two decimals and no % sign: 1250 →
            // "12.50" → "12.5", 1200 → "12.00" → "12." → "12".
            case EPropertyType.EProperty_MedicineIncHpPercent:    //药品加血百分比
            attrValue = (nValue / 100.0f).ToString("f2");
            attrValue = attrValue.TrimEnd('0');
            attrValue = attrValue.TrimEnd('.');
            break;
            // The cases from here down to the card types share one block: hundredths shown as a
            // percentage.
            case EPropertyType.EProperty_LingBao:
            case EPropertyType.EProperty_SkillDamageIncPercent://强化技能
            case EPropertyType.EProperty_Critical: //暴击率
            case EPropertyType.EProperty_DeCritical: //抗暴率
            case EPropertyType.EProperty_Penetrate: //破透率
            case EPropertyType.EProperty_Tenacity: //韧性
            case EPropertyType.EProperty_CritDamInc:   //暴击伤害提升
            case EPropertyType.EProperty_CritDamDec:   //暴击伤害减少
            case EPropertyType.EProperty_ShanBiLv:    //闪避率
            case EPropertyType.EProperty_DamageIncPercent5:    //恶魔攻击
            case EPropertyType.EProperty_DamageIncPercent6:    //巨人攻击
            case EPropertyType.EProperty_DamageIncPercent7:    //恶魔领域攻击
            case EPropertyType.EProperty_DamageIncPercent8:    //魂骨攻击
            case EPropertyType.EProperty_PMDamageDecPercent5:  //恶魔减伤
            case EPropertyType.EProperty_PMDamageDecPercent6:  //巨人减伤
            case EPropertyType.EProperty_PMDamageDecPercent7:  //恶魔领域减伤
            case EPropertyType.EProperty_HpMaxPercent:        //生命上限提升百分比
            case EPropertyType.EProperty_PAttackPercent:      //攻击物攻百分比
            case EPropertyType.EProperty_AttackShenBingIncPercent:      //装备在武器槽的神兵加成
            case EPropertyType.EProperty_MAttackPercent:      //魔法攻击百分比
            case EPropertyType.EProperty_HpShenBingIncPercent: //装备在防具槽的神兵加成
            case EPropertyType.EProperty_DamageIncPercent:     //普通攻击
            case EPropertyType.EProperty_PMAttackPercent:     //攻击力提升百分比（包含物攻法攻）
            case EPropertyType.EProperty_PMDefencePercent:    //防御力提升百分比（包含物防法防）
            case EPropertyType.EProperty_DamageIncPercent1: //怪物类型攻击百分比_恶魔攻击
            case EPropertyType.EProperty_DamageIncPercent2: //怪物类型攻击百分比_无头者攻击
            case EPropertyType.EProperty_DamageIncPercent3: //怪物类型攻击百分比_毒系攻击
            case EPropertyType.EProperty_DamageIncPercent4: //怪物类型攻击百分比_木系攻击
            case EPropertyType.EProperty_PMDamageDecPercent1:    //种族重伤减伤
            case EPropertyType.EProperty_PMDamageDecPercent2:    //种族魔法减伤
            case EPropertyType.EProperty_PMDamageDecPercent3:    //种族绝技减伤
            case EPropertyType.EProperty_PMDamageDecPercent4:    //种族诅咒减伤
            case EPropertyType.EProperty_PVPDamageIncPercent:    //PVP伤害提升百分比
            case EPropertyType.EProperty_PVPDamageDecPercent:    //PVP伤害减免百分比
            case EPropertyType.EProperty_NormalBattleHealing://装备属性-	普通战斗回复率
            case EPropertyType.EProperty_PMDamageDecPercent:    //物法伤害减伤;
            case EPropertyType.EProperty_MissIncPercent: //miss提升百分比
            case EPropertyType.EProperty_AttackSpeed:  //装备属性-攻击速度
            case EPropertyType.EProperty_MoneyDropPercent:  //装备属性-金币掉率
            case EPropertyType.EProperty_EquipDropPercent:    //装备属性-装备掉率
            case EPropertyType.EProperty_StarSoulAttackIncPercent:  //星魂附加
            case EPropertyType.EProperty_ExpRateAddtional:   //经验倍率
            case EPropertyType.EProperty_PMDefeceIncPercentByArmor:  //战甲物防法抗
            case EPropertyType.EProperty_HpIncPercentByArmor:  //战甲生命
            case EPropertyType.EProperty_PMAttackIncPercentBySQ:  //战甲攻击
            case EPropertyType.EProperty_PMAttackIncPercentByWeapon:
            case EPropertyType.EProperty_HuiXinHitRate: //会心发动概率
            case EPropertyType.EProperty_HuiXinDamageIncPercent://会心伤害增加 
            case EPropertyType.EProperty_AttackRecoverHpRate:    //攻击回复生命值
            case EPropertyType.EProperty_SYDropRateIncPercent:    //寒心掉落率提升
            case EPropertyType.EProperty_HpIncPercentByRide://龙骑系统增加%生命
            case EPropertyType.EProperty_PMAttackIncPercentByRide://龙骑系统增加%攻击
            case EPropertyType.EProperty_PMDefenceIncPercentByRide://龙骑系统增加%防御
            case EPropertyType.EProperty_PetAttackToHpRatio:
            case EPropertyType.EProperty_PetAttackToAttackRatio:
            case EPropertyType.EProperty_PetAttackToPMDefenceRatio:
            case EPropertyType.EProperty_AttackSpeedPercent://攻速提升
            #region 基础系统装备属性

            case EPropertyType.EProperty_BaseMaxHpPercent: //基础生命提升百分比
            case EPropertyType.EProperty_BasePMDefencePercent://基础防御提升百分比
            case EPropertyType.EProperty_BaseMissPercent://基础miss提升百分比
            case EPropertyType.EProperty_BasePMAttackPercent://基础攻击力提升百分比
            case EPropertyType.EProperty_BaseHitPercent://基础命中提升百分比

            #endregion
            case EPropertyType.EProperty_ElemAttackPercent://元素攻击百分比增加
            case EPropertyType.EProperty_ElemDefencePercent://元素防御百分比增加
            case EPropertyType.EPRoperty_EquipBasePropIncPercent://装备增加基础属性百分比
            case EPropertyType.EProperty_BlockPercent://格挡概率
            case EPropertyType.EProperty_BlockIncPercent://格挡提升
            case EPropertyType.EProperty_BlockDecPercent://减格挡
            case EPropertyType.EProperty_PenetrationPercent://穿透概率
            case EPropertyType.EProperty_SkillDamageDelPercent://减免技能伤害
            case EPropertyType.EProperty_BaoShiHpIncPercent:
            case EPropertyType.EProperty_BaoShiPMAttackIncPercent:
            case EPropertyType.EProperty_ShengLingIncPercent:
            case EPropertyType.EProperty_FaYuanIncPercent:
            case EPropertyType.EProperty_TianXinIncPercent:
            case EPropertyType.EProperty_ShengLingAttackIncPercent:
            case EPropertyType.EProperty_ShengLingDefenceIncPercent:
            case EPropertyType.EProperty_ShengLingHpIncPercent:
            case EPropertyType.EProperty_DamageIncPercent9:    //怪物类型攻击百分比_天使攻击
            case EPropertyType.EProperty_DamageIncPercent10:    //怪物类型攻击百分比_精灵攻击
            case EPropertyType.EProperty_DamageIncPercent11:    //怪物类型攻击百分比_魔兵攻击
            case EPropertyType.EProperty_DamageIncPercent12:    //怪物类型攻击百分比_人类攻击
            case EPropertyType.EProperty_DamageIncPercent13:    //怪物类型攻击百分比_魔神攻击
            case EPropertyType.EProperty_PMDamageDecPercent8:    //种族重伤减伤
            case EPropertyType.EProperty_PMDamageDecPercent9:    //种族魔法减伤
            case EPropertyType.EProperty_PMDamageDecPercent10:    //种族绝技减伤
            case EPropertyType.EProperty_PMDamageDecPercent11:    //种族诅咒减伤
            case EPropertyType.EProperty_PMDamageDecPercent12:    //种族冰封减伤
            case EPropertyType.EProperty_DamageIncPercent14: //怪物类型攻击百分比_虫系攻击
            case EPropertyType.EProperty_DamageIncPercent15: //怪物类型攻击百分比_蜥系攻击
            case EPropertyType.EProperty_DamageIncPercent16: //怪物类型攻击百分比_植物攻击
            case EPropertyType.EProperty_DamageIncPercent17: //怪物类型攻击百分比_冰系攻击
            case EPropertyType.EProperty_DamageIncPercent18: //怪物类型攻击百分比_兽系攻击
            case EPropertyType.EProperty_PMDamageDecPercent13: //种族虫系减伤
            case EPropertyType.EProperty_PMDamageDecPercent14: //种族蜥系减伤
            case EPropertyType.EProperty_PMDamageDecPercent15: //种族植物减伤
            case EPropertyType.EProperty_PMDamageDecPercent16: //种族冰系减伤
            case EPropertyType.EProperty_PMDamageDecPercent17: //种族兽系减伤
            case EPropertyType.EProperty_PMDamageDecPercent18: //新增种族骸骨减伤
            case EPropertyType.EProperty_BloodIncPercent://宝石：血气增加
            case EPropertyType.EProperty_TeZhiIncPercent: //装备词条：特质增加
            case EPropertyType.EProperty_LingGangValueIncPercent:
            case EPropertyType.EProperty_RecoverLGValueIncPercent:
            case EPropertyType.EProperty_PVPDamIncPercent1: //PVP伤害加深
            case EPropertyType.EProperty_PVPDamIncPercent2: //PVP伤害加深
            case EPropertyType.EProperty_PVPDamIncPercent3: //PVP伤害加深
            case EPropertyType.EProperty_PVPDamIncPercent4: //PVP伤害加深
            case EPropertyType.EProperty_PVPDamDelPercent1: //PVP伤害减少
            case EPropertyType.EProperty_PVPDamDelPercent2: //PVP伤害减少
            case EPropertyType.EProperty_PVPDamDelPercent3: //PVP伤害减少
            case EPropertyType.EProperty_PVPDamDelPercent4: //PVP伤害减少
                                                            //神迹
            case EPropertyType.EProperty_HuiXinHitDecRate:  //减会心发动概率
            case EPropertyType.EProperty_HuiXinDamageDecPrecent: //减会心伤害
            //元神系统
            case EPropertyType.EProperty_YuanShenAddExpRate://异端经验百分比
            //深渊系统
            case EPropertyType.EProperty_ShenYuHitPercent:
            case EPropertyType.EProperty_ShenYuMissPercent:
            case EPropertyType.EProperty_ShenYuPercent:
            case EPropertyType.EProperty_ShenYuIncPercent:
            case EPropertyType.EProperty_ShenJiPercent:
            case EPropertyType.EProperty_ShenJiDelPercent:
            case EPropertyType.EProperty_ShenJiDamIncPercent:
            case EPropertyType.EProperty_ShenJiDamDelPercent:
            case EPropertyType.EProperty_PMDamageDecPercent19: // 深渊种族减伤
            case EPropertyType.EProperty_ShenTongPVPDamageIncPercent://中立活动神通PVP伤害增强
            case EPropertyType.EProperty_ShenTongPVEDamageIncPercent1://中立活动神通PVP伤害增强
            case EPropertyType.EProperty_ShenTongPVEDamageIncPercent2://中立活动神通PVP伤害增强
            case EPropertyType.EProperty_DestinyBloodPercent://通缉令天赋树的加成
            case EPropertyType.EProperty_DestinyPathPercent://通缉令天赋树的加成
            case EPropertyType.EProperty_RealmSuppressPercent://根据我方和敌方境界战力差增加的属性
            case EPropertyType.EProperty_RealmResistPercent://根据我方和敌方境界战力差增加的属性
            case EPropertyType.EProperty_RealPercent:
            case EPropertyType.EProperty_XingHuoIncPercent:
            case EPropertyType.EProperty_XingHuiIncPercent:
            case EPropertyType.EProperty_XingHunIncPercent:
            case EPropertyType.EProperty_DestinyPathPercent2://通缉令天赋树的加
            case EPropertyType.EProperty_WarPetCritical://战宠暴击几率
            case EPropertyType.EProperty_ShenWangZhanJiaDamInc:
            case EPropertyType.EProperty_GodAttackAddPercent:
            case EPropertyType.EProperty_GodDefenceAddPercent:
            case EPropertyType.EProperty_GodAttackDamIncPercnet1://怪物类型攻击增加系列
            case EPropertyType.EProperty_GodAttackDamIncPercnet2://怪物类型攻击增加系列
            case EPropertyType.EProperty_GodAttackDamIncPercnet3://怪物类型攻击增加系列
            case EPropertyType.EProperty_GodAttackDamIncPercnet4://怪物类型攻击增加系列
            case EPropertyType.EProperty_GodDefenceDamDelPercent1://怪物类型攻击降低系列
            case EPropertyType.EProperty_GodDefenceDamDelPercent2://怪物类型攻击降低系列
            case EPropertyType.EProperty_GodDefenceDamDelPercent3://怪物类型攻击降低系列
            case EPropertyType.EProperty_GodDefenceDamDelPercent4://怪物类型攻击降低系列
            #region 古神属性
            case EPropertyType.EProperty_ExHpMaxPercent:
            case EPropertyType.EProperty_ExPMAttackPercent:
            case EPropertyType.EProperty_ExPMDefencePercent:
            case EPropertyType.EProperty_ExHitIncPercent:
            case EPropertyType.EProperty_ExAbsoluteHitPercent:
            case EPropertyType.EProperty_ExMissIncPercent:
            case EPropertyType.EProperty_ExAbsoluteMissPercent:
            case EPropertyType.EProperty_ExCritical:
            case EPropertyType.EProperty_ExDeCritical:
            case EPropertyType.EProperty_ExCritDamInc:
            case EPropertyType.EProperty_ExCritDamDec:
            case EPropertyType.EProperty_ExHuiXinHitRate:
            case EPropertyType.EProperty_ExHuiXinHitDecRate:
            case EPropertyType.EProperty_ExHXDamageIncPercent:
            case EPropertyType.EProperty_ExHuiXinDamageDecPrecent:
            case EPropertyType.EProperty_ExPenetrationPercent:
            case EPropertyType.EProperty_ExBlockPercent:
            case EPropertyType.EProperty_ExBlockIncPercent:
            case EPropertyType.EProperty_ExBlockDecPercent:
            case EPropertyType.EProperty_ExSkillDamageIncPercent:
            case EPropertyType.EProperty_ExSkillDamageDelPercent:
            case EPropertyType.EProperty_ExSkillIncPercent:
            case EPropertyType.EProperty_ExSkillDecPercent:
            case EPropertyType.EProperty_ExDefenceDecPercent:
            case EPropertyType.EProperty_ExDefenceDecAntiPercent:
            case EPropertyType.EProperty_ExHpDecMaxPercent:
            case EPropertyType.EProperty_ExHpDecAntiMaxPercent:
            case EPropertyType.EProperty_ExDamageIncPercent:
            case EPropertyType.EProperty_ExDamageDecPercent:
            case EPropertyType.EProperty_ExDamageIncBuffPercent:
            case EPropertyType.EProperty_ExDamageDecBuffPercent:
            case EPropertyType.EProperty_ExPVPDamageIncPercent:
            case EPropertyType.EProperty_ExPVPDamageDecPercent:
            case EPropertyType.EProperty_ExPVPDamageIncBuffPercent:
            case EPropertyType.EProperty_ExPVPDamageDecBuffPercent:
            case EPropertyType.EProperty_ExIgnoreDefPercent:
            case EPropertyType.EProperty_ExIgnoreDefAntiPercent:
            #endregion

            //皮肤
            case EPropertyType.EProperty_HpIncPercentByFashion: //皮肤增加生命百分比
            case EPropertyType.EProperty_PMAttackIncPercentByFashion: //皮肤增加攻击百分比
            case EPropertyType.EProperty_PMDefenceIncPercentByFashion: //皮肤增加防御百分比
            //卡牌
            case EPropertyType.EProperty_HpIncPercentByCard: //卡牌增加生命百分比
            case EPropertyType.EProperty_PMAttackIncPercentByCard: //卡牌增加攻击百分比
            case EPropertyType.EProperty_PMDefenceIncPercentByCard: //卡牌增加防御百分比
            case EPropertyType.EProperty_ElemAttackIncPercentByCard:
            case EPropertyType.EProperty_ElemDefenceIncPercentByCard:
            {
                // 1525 → "15.25%", 1500 → "15%", 7 → "0.07%"; zero gives a bare "0" without the
                // sign.
                if (nValue != 0)
                {
                    attrValue = (nValue / 100.0f).ToString("f2");
                    attrValue = attrValue.TrimEnd('0');
                    attrValue = attrValue.TrimEnd('.');
                    attrValue += "%";
                }
                else
                {
                    attrValue += "0";
                }

            }
            break;
            #region RMB Attr String
            case EPropertyType.EProperty_RMB_AttackRecoverHpPerLvl:
            case EPropertyType.EProperty_RMB_AttackIncDamage:
            {
                // The RMB types print their client-string name, a full-width colon and the value
                // GameDefineItem.GetRMBAttrValue gives for nLevel, discarding the out type; level
                // 0 or below prints the name with question marks.
                if (nLevel > 0)
                {
                    var strBuilder = MyStrBuilder.Get();
                    EPropertyType eOutType = EPropertyType.EProperty_Invalid;

                    strBuilder.Append(StrDictionary.GetClientDictionaryString((int)eType));
                    strBuilder.Append("：");
                    strBuilder.Append(GameDefineItem.GetRMBAttrValue(eType, nLevel, out eOutType));
                    attrValue = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                }
                else
                {
                    attrValue = StrDictionary.GetClientDictionaryString((int)eType) + "：????";
                }
            }
            break;
            #endregion
            // Other types show the raw integer.
            default:
            attrValue = nValue.ToString();
            break;
        }

        return attrValue;
    }

    /// <summary>
    /// GetAttrNameById
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public static string GetAttrNameById(int nId)
    {
        return StrDictionary.GetClientDictionaryString(nId);
    }

    public static string GetAttrValueTxtByAttrAndValue(long nAttrAndValue)
    {
        // Unpacks value × 10000 + type: 1250012 gives value 125 and type 12.
        return GetAttrValueTxt(nAttrAndValue / 10000, (EPropertyType)(nAttrAndValue % 10000));
    }

    /// <summary>
    /// GetAttrValueStrByAttrAndValue 属性和属性值合并为一个字符串
    /// </summary>
    /// <param name="nValue"></param>
    /// <param name="eType"></param>
    /// <returns></returns>
    public static string GetAttrValueStringIncOrDel(long nValue, EPropertyType eType)
    {
        var strBuilder = MyStrBuilder.Get();
        // Only EProperty_DamageDec gets a minus; the formatted value follows unchanged.
        strBuilder.Append(eType == EPropertyType.EProperty_DamageDec ? "-" : "+");
        strBuilder.Append(GetAttrValueTxt(nValue, eType));
        string attrValue = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return attrValue;
    }

    /// <summary>
    /// SetLabelColor
    /// </summary>
    /// <param name="label"></param>
    /// <param name="color"></param>
    public static void SetLabelColor(UILabel label, string color)
    {
        if (label == null)
        {
            return;
        }

        UIChecker.SetLabelColor(label, color);
    }

    /// <summary>
    /// 改变Label颜色，根据数量是否够
    /// </summary>
    /// <param name="label"></param>
    /// <param name="nEnough"></param>
    public static void SetLabelColorByEnough(UILabel label, bool nEnough)
    {
        if (label == null)
        {
            return;
        }

        // Index 0 of UINeedGoldColor for enough, 1 for not enough.
        string strColor = "";

        if (nEnough)
        {
            strColor = ColorManager.UINeedGoldColor[0];
            UIChecker.SetLabelColor(label, strColor);
        }
        else
        {
            strColor = ColorManager.UINeedGoldColor[1];
            UIChecker.SetLabelColor(label, strColor);
        }
    }

    /// <summary>
    /// SetLabelColorByEnough
    /// </summary>
    /// <param name="label"></param>
    /// <param name="nEnough"></param>
    public static void SetItemNumLabelColorByEnough(UILabel label, bool nEnough)
    {
        if (label == null)
        {
            return;
        }

        // Same choice from UIItemNumColor.
        string strColor = "";

        if (nEnough)
        {
            strColor = ColorManager.UIItemNumColor[0];
            UIChecker.SetLabelColor(label, strColor);
        }
        else
        {
            strColor = ColorManager.UIItemNumColor[1];
            UIChecker.SetLabelColor(label, strColor);
        }
    }

    /// <summary>
    /// SetLabelColorByEnough2
    /// </summary>
    /// <param name="vLabel"></param>
    /// <param name="nOwnedCount"></param>
    /// <param name="nNeedCount"></param>
    public static void SetItemNumLabelByTowColor(UILabel vLabel, int nOwnedCount, int nNeedCount = 1)
    {
        // The base colour is set to white so the inline NGUI colour tags show as given. Owned
        // count in colour 1 when short (colour 0 otherwise), closed with [-], then colour 0 with
        // "/" and the need: 3 of 5 gives UIItemNumColor[1] + "3[-]" + UIItemNumColor[0] + "/5".
        // vLabel must not be null.
        vLabel.color = Color.white;

        var sbText = MyStrBuilder.Get();
        if (nOwnedCount < nNeedCount)
        {
            sbText.Append(ColorManager.UIItemNumColor[1]);
        }
        else
        {
            sbText.Append(ColorManager.UIItemNumColor[0]);
        }

        sbText.Append(nOwnedCount).Append("[-]");
        sbText.Append(ColorManager.UIItemNumColor[0]).Append("/").Append(nNeedCount);

        UIChecker.SetLabel(vLabel, sbText.ToString());

        MyStrBuilder.Recycle(sbText);
    }

    /// <summary>
    /// getColorByString
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public Color getColorByString(string str)
    {
        return UIChecker.getColorByString(str);
    }

    /// <summary>
    /// GetColorString
    /// </summary>
    /// <param name="color"></param>
    /// <returns></returns>
    public string GetColorString(Color color)
    {
        // Produces lowercase RRGGBBAA, two hex digits per channel, channels truncated and clamped
        // to 0..255: Color(1, 0.5, 0, 1) gives 255, 127, 0, 255 → "ff7f00ff". Uses the shared col
        // array, so calls must not overlap.
        col[0] = (int)(color.r * 255);
        col[1] = (int)(color.g * 255);
        col[2] = (int)(color.b * 255);
        col[3] = (int)(color.a * 255);

        var strBuilder = MyStrBuilder.Get();
        for (int i = 0; i < col.Length; ++i)
        {
            if (col[i] < 0)
            {
                col[i] = 0;
            }

            if (col[i] > 255)
            {
                col[i] = 255;
            }

            // Pads values below 16 to two digits, since Convert.ToString(n, 16) gives one digit
            // for them.
            if (col[i] < 16)
            {
                strBuilder.Append("0");
            }
            strBuilder.Append(System.Convert.ToString(col[i], 16));
        }
        string retStr = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return retStr;
    }
    /// <summary>
    /// Shared scratch for GetColorString.
    /// </summary>
    int[] col = new int[4];

    /// <summary>
    /// CloseOrOpenBaseUI
    /// </summary>
    /// <param name="baseUI"></param>
    public void CloseOrOpenBaseUI(bool baseUI)
    {
        // Only true has an effect, moving the base root back to the origin; false leaves it where
        // it is.
        if (baseUI)
        {
            BaseUIRoot.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// CloseOrOpenMesUI
    /// </summary>
    /// <param name="mesUI"></param>
    public void CloseOrOpenMesUI(bool mesUI)
    {
        if (mesUI)
        {
            MessageUIRoot.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// CloseOrOpenTipUI
    /// </summary>
    /// <param name="mesUI"></param>
    public void CloseOrOpenTipUI(bool mesUI)
    {
        if (mesUI)
        {
            // Moves the first child of TipUIRoot, not the root itself; GetChild(0) throws when the
            // root has no children.
            TipUIRoot.transform.GetChild(0).localPosition = Vector3.zero;
        }
        else
        {
            TipUIRoot.transform.GetChild(0).localPosition = hiadeVect3;
        }
    }


    /// <summary>
    /// Instance offset used by CloseOrOpenTipUI to hide the first tip child, 5000 up in y.
    /// </summary>
    Vector3 hiadeVect3 = new Vector3(0, 5000, 0);

    public void CloseOrOpenAutoFindWayUI(bool bIsAutoFindWay)
    {
        // While the auto path-finding window is open, the task help window is closed and
        // bIsAutoFindWay is ignored; otherwise the flag picks the show or the close event.
        if (UIManager.GetUIByUIInfo((int)UIDefine.AutoFindWay) != null)
        {
            CloseUI((int)UIDefine.UI_TASK_HELP, true, false);
        }
        else
        {

            if (bIsAutoFindWay)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoFindWay);

            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoFindWay);
            }
        }
    }

    /// <summary>
    /// 检查PopUIRoot
    /// </summary>
    /// <param name="o"></param>
    public void CheckPopUIDic(object o)
    {
        // Timer callback from DoAddUI. Entries whose window was destroyed elsewhere are purged; if
        // no pop remains, the main UI logic is marked closed with its tween finished, the blur on
        // Camera.main is switched off and the reset and spinner-close events fire; if pops remain
        // and the main UI is still marked open with its tween done, it slides away. The timer is
        // removed either way.
        if (NewMianUIControlLogic.Instance != null && m_dicPopUI.Count > 0)
        {
            vDelList.Clear();
            foreach (string name in m_dicPopUI.Keys)
            {
                GameObject go;
                if (m_dicPopUI.TryGetValue(name, out go))
                {
                    if (go == null || go.Equals(null))
                    {
                        vDelList.Add(name);
                    }
                }
            }
            for (int i = 0, imax = vDelList.Count; i < imax; ++i)
            {
                m_dicPopUI.Remove(vDelList[i]);
            }
            if (m_dicPopUI.Count == 0)
            {
                NewMianUIControlLogic.Instance.m_bIsClose = true;
                NewMianUIControlLogic.Instance.m_bIsTweenEnd = true;
                ImageEffect_BlurOptimized effect = Camera.main.GetComponent<ImageEffect_BlurOptimized>();
                if(effect)
                {
                    effect.enabled = false;
                }

                CEventManager.Instance.FireEvent(EEventType.Event_ResetSpecialForMainUI);
                CEventManager.Instance.FireEvent(EEventType.Event_CloseZhuanJuHua);
            }
            else if (null != NewMianUIControlLogic.Instance)
            {
                if (m_dicPopUI.Count > 0 && NewMianUIControlLogic.Instance.m_bIsClose == false && NewMianUIControlLogic.Instance.m_bIsTweenEnd == true)
                {
                    CloseMainUIByMove();
                }
            }
        }

        // Removes the timer whose id is stored now, the one from the latest DoAddUI.
        if (timerId != -1)
        {
            TimerManager.Inst.RemoveTimer(timerId);
        }
    }

    /// <summary>
    /// SetScrollViewOffset
    /// </summary>
    /// <param name="sc"></param>
    /// <param name="offsetY"></param>
    /// <param name="isNeedResetPosition"></param>
    /// <param name="offsetX"></param>
    public static void SetScrollViewOffset(UIScrollView sc, float offsetY, bool isNeedResetPosition = true,
        float offsetX = 0f)
    {
        if (sc == null)
        {
            return;
        }
        UIChecker.SetScrollViewOffset(sc, offsetY, isNeedResetPosition, offsetX);
    }

    /// <summary>
    /// GetUIByUIName
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static GameObject GetUIByName(string name)
    {
        // Null when the name has no UIPathData or no window is registered under it.
        UIPathData pathData = UIPathData.GetUIPathData(name);
        if (pathData != null)
        {
            return GetUIByUIPathData(pathData);
        }
        return null;
    }

    /// <summary>
    /// GetUIByUIInfo
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public static GameObject GetUIByUIInfo(int nId)
    {
        // The stored reference is returned even if Unity has destroyed the object; Unity's
        // overloaded == makes such a result compare equal to null, so callers' != null and bool
        // tests treat it as absent.
        UIPathData pathData = UIPathData.GetUIPathData(nId);
        if (pathData != null)
        {
            return GetUIByUIPathData(pathData);
        }
        return null;
    }

    /// <summary>
    /// GetUIByUIPathData
    /// </summary>
    /// <param name="pathData"></param>
    /// <returns></returns>
    private static GameObject GetUIByUIPathData(UIPathData pathData)
    {
        // Logs and returns null before Awake; otherwise looks the name up in the dictionary for
        // the path data's type.
        GameObject gObject = null;
        if (m_instance == null)
        {
            LogModule.ErrorLog("game manager is not init");
            return gObject;
        }

        Dictionary<string, GameObject> curList = GetUIDictByType(pathData.uiType);
        if (curList != null)
        {
            if (curList.ContainsKey(pathData.name))
            {
                gObject = curList[pathData.name];
            }
        }
        return gObject;
    }

    /// <summary>
    /// GetUIDictByType
    /// </summary>
    /// <param name="eType"></param>
    /// <returns></returns>
    private static Dictionary<string, GameObject> GetUIDictByType(UIPathData.UIType eType)
    {
        Dictionary<string, GameObject> curList = null;
        switch (eType)
        {
            // The mapping DoAddUI uses; TYPE_TIP and TYPE_TOP share m_dicTipUI. Needs m_instance;
            // undefined types give null.
            case UIPathData.UIType.TYPE_BASE:
                curList = m_instance.m_dicBaseUI;
                break;
            case UIPathData.UIType.TYPE_POP:
                curList = m_instance.m_dicPopUI;
                break;
            case UIPathData.UIType.TYPE_STORY:
                curList = m_instance.m_dicStoryUI;
                break;
            case UIPathData.UIType.TYPE_TIP:
                curList = m_instance.m_dicTipUI;
                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                curList = m_instance.m_dicMenuPopUI;
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                curList = m_instance.m_dicMessageUI;
                break;
            case UIPathData.UIType.TYPE_DEATH:
                curList = m_instance.m_dicDeathUI;
                break;
            case UIPathData.UIType.TYPE_TOP:
                curList = m_instance.m_dicTipUI;
                break;
            default:
                return null;
        }
        return curList;
    }

    /// <summary>
    /// 关闭弹框界面
    /// </summary>
    public void CloseAllPopUI()
    {
        // The return stack is cleared first and each close is abnormal, so no pop is reopened;
        // names are copied first because CloseUI removes them from m_dicPopUI.
        ClearAllCacheUI();
        List<string> curRmList = MyListPool<string>.Get();
        foreach (var name in m_instance.m_dicPopUI.Keys)
        {
            curRmList.Add(name);
        }

        for (int index = 0; index < curRmList.Count; ++index)
        {
            UIPathData uiPathData = UIPathData.GetUIPathData(curRmList[index]);
            if (uiPathData != null)
            {
                CloseUI(uiPathData.id, false, false);
            }
        }
        MyListPool<string>.Recycle(curRmList);
    }

    public bool bCacheUIContainFitting()
    {
        // True while the UI_IMPROVE window waits on the return stack.
        return m_instance.m_CacheLastUIIds.Contains((int)UIDefine.UI_IMPROVE);
    }

    public bool bPopUIContainFitting()
    {
        // Resolves each open pop name to its UIPathData and looks for UI_IMPROVE.
        List<string> curRmList = MyListPool<string>.Get();
        foreach (var name in m_instance.m_dicPopUI.Keys)
        {
            curRmList.Add(name);
        }

        for (int index = 0; index < curRmList.Count; ++index)
        {
            UIPathData uiPathData = UIPathData.GetUIPathData(curRmList[index]);
            if (uiPathData.id == (int)UIDefine.UI_IMPROVE)
            {
                return true;
            }
        }
        MyListPool<string>.Recycle(curRmList);
        return false;
    }

    /// <summary>
    /// 关闭tip类型界面
    /// </summary>
    public static void CloseAllTipUI()
    {
        // Leaves everything open while the single NPC dialog is shown. Protected tips
        // (CheckSopThreeTip) stay; the others are closed through CloseUI by id, from a copied name
        // list.
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return;
        }

        if (UIManager.GetUIByUIInfo((int)UIDefine.SigleNpcDialogUI) != null)
        {
            return;
        }
        List<string> curRmList = MyListPool<string>.Get();
        foreach (var name in m_instance.m_dicTipUI.Keys)
        {
            if (CheckSopThreeTip(name) == false)
            {
                curRmList.Add(name);
            }
        }
        for (int index = 0; index < curRmList.Count; ++index)
        {
            UIPathData uiPathData = UIPathData.GetUIPathData(curRmList[index]);
            if (uiPathData != null)
            {
                CloseUI(uiPathData.id, true, false);
            }
        }
        MyListPool<string>.Recycle(curRmList);
    }

    /// <summary>
    /// True when a tip other than the protected ones is open; false before Awake or while the
    /// single NPC dialog is shown.
    /// </summary>
    public static bool CheckIsHasTipUI()
    {
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return false;
        }
        if (UIManager.GetUIByUIInfo((int)UIDefine.SigleNpcDialogUI) != null)
        {
            return false;
        }
        List<string> curRmList = MyListPool<string>.Get();

        foreach (string name in m_instance.m_dicTipUI.Keys)
        {
            if (CheckSopThreeTip(name) == false)
            {
                curRmList.Add(name);
            }
        }

        if (curRmList.Count > 0)
        {
            return true;
        }
        return false;
    }

    public static bool CheckSopThreeTip(string tipName)
    {
        // SophisticationThree is protected only while HaveSopThreeTipPanel is set, Level2PwdUnLock
        // always. Needs m_instance.
        if (tipName == "SophisticationThree" && m_instance.HaveSopThreeTipPanel)
        {
            return true;
        }

        if (tipName == "Level2PwdUnLock")
        {
            return true;
        }
        return false;
    }

    public static void CloseAllTipUI(int nUIId)
    {
        // Like CloseAllTipUI, but also keeps the window with id nUIId and does not check the NPC
        // dialog.
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return;
        }
        List<string> curRmList = MyListPool<string>.Get();
        foreach (var name in m_instance.m_dicTipUI.Keys)
        {
            if (CheckSopThreeTip(name) == false)
            {
                curRmList.Add(name);
            }
        }
        for (int index = 0; index < curRmList.Count; ++index)
        {
            UIPathData uiPathData = UIPathData.GetUIPathData(curRmList[index]);
            if (uiPathData != null)
            {
                if (uiPathData.id != nUIId)
                {
                    CloseUI(uiPathData.id, true, false);
                }
            }
        }
        MyListPool<string>.Recycle(curRmList);
    }

    public static void CloseAllMenuPopUI()
    {
        // Closes menu pops by id with bIsNormalClosed false, but CloseUI's menu-pop branch does
        // not pass that flag on and CloseMenuPopUI closes with the default true, so RunCacheUI can
        // still reopen the return-stack top.
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return;
        }
        List<string> curRmList = MyListPool<string>.Get();
        foreach (var name in m_instance.m_dicMenuPopUI.Keys)
        {
            curRmList.Add(name);
        }
        for (int index = 0; index < curRmList.Count; ++index)
        {
            UIPathData uiPathData = UIPathData.GetUIPathData(curRmList[index]);
            if (uiPathData != null)
            {
                CloseUI(uiPathData.id, false, false);
            }
        }
        MyListPool<string>.Recycle(curRmList);
    }

    /// <summary>
    /// 打开主界面   设置左右移动
    /// </summary>
    public static void ShowMainUI()
    {
        // Does nothing while the return stack has ids, leaving the main UI moved away until the
        // reopen chain ends; otherwise fires the reset, anchor and activity red-dot events.
        if (Instance().m_CacheLastUIIds.Count != 0)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_ResetSpecialForMainUI);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetgAnchor);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenuRedPoint);//激活活动小红点
    }

    /// <summary>
    /// ShowMainUI
    /// </summary>
    /// <param name="time"></param>
    public static void ShowMainUI(int time)
    {
        // Timed variant with the same return-stack guard; the red-dot event is not fired.
        if (Instance().m_CacheLastUIIds.Count != 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, time);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetgAnchor);
    }

    /// <summary>
    /// ShowCreateRoleUI
    /// </summary>
    /// <param name="time"></param>
    public static void ShowCreateRoleUI(int time)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ResetMoveSpecialForCreateRoleUICanSetTime, time);
    }
    /// <summary>
    /// ShowMianUIByMove 
    /// </summary>
    public static void ShowMianUIByMove()
    {
        // Puts the menu window back at the origin, undoing CloseMainUIByMove.
        GameObject obj = GetUIByUIInfo((int)UIDefine.UI_MENU);
        if (obj != null)
        {
            obj.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// 关闭主界面
    /// </summary>
    public static void CloseMainUI()
    {
        // Fires the move event only; the menu window itself is not repositioned here.
        CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUI);
    }
    /// <summary>
    /// CloseMainUI
    /// </summary>
    /// <param name="time"></param>
    public static void CloseMainUI(int time)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, time);
    }

    public static void CloseMainUI_DestinyCopyScene(int time)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, time);
    }
    /// <summary>
    /// CloseCreateRoleUI
    /// </summary>
    /// <param name="time"></param>
    public static void CloseCreateRoleUI(int time)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_MoveSpecialForCreateRoleUICanSetTime, time);
    }

    /// <summary>
    /// CloseMainUIByMove
    /// </summary>
    public static void CloseMainUIByMove()
    {
        // Fires the move event, shifts the menu window off-screen by hideVer3 and puts it back at
        // the origin 0.1 s later through ResetMianUI; nothing happens when the menu window isn't
        // open.
        GameObject obj = GetUIByUIInfo((int)UIDefine.UI_MENU);
        if (obj != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUI);
            obj.transform.localPosition = hideVer3;
            StartCoroutineManager.inst.StartCoroutine(ResetMianUI(obj));
        }
    }

    /// <summary>
    /// ResetMainUIBySpecial
    /// </summary>
    public static void ResetMainUIBySpecial()
    {
        GameObject obj = GetUIByUIInfo((int)UIDefine.UI_MENU);
        if (obj != null)
        {
            obj.transform.localPosition = Vector3.zero;
        }
    }

    static IEnumerator ResetMianUI(GameObject vObj)
    {
        // WaitForSeconds uses scaled time, so a time scale of 0 holds the reset until time runs
        // again.
        yield return new WaitForSeconds(0.1f);
        vObj.transform.localPosition = Vector3.zero;
        yield break;
    }

    public static void ClosePopUIRoot()
    {
        // Moves the pop root off-screen by hideVer3; windows keep their own positions.
        m_instance.PopUIRoot.localPosition = hideVer3;
    }

    public static void ShowPopUIRoot()
    {
        // Also zeroes each child's local position, which undoes the z offsets DoAddUI gave some
        // windows.
        m_instance.PopUIRoot.localPosition = Vector3.zero;
        int Imax = m_instance.PopUIRoot.childCount;
        for (int i = 0; i < Imax; i++)
        {
            m_instance.PopUIRoot.GetChild(i).transform.localPosition = Vector3.zero;
        }
    }

    public static bool IsHavePopUI()
    {
        // Counts children of the pop root, which includes parked inactive windows still parented
        // there, not just open ones.
        return m_instance.PopUIRoot.childCount > 0;
    }

    /// <summary>
    /// OnChangeScene
    /// </summary>
    public void OnChangeScene()
    {
        // Closes the confirm, scene detail, scene and copy-scene info windows abnormally when
        // open, then fires the scene-change events.
        if (UIManager.GetUIByUIInfo((int)UIDefine.UI_CONFIRM) != null)
        {
            CloseUI((int)UIDefine.UI_CONFIRM, false, false);
        }
        if (UIManager.GetUIByUIInfo((int)UIDefine.UI_SCENE_DETAIL) != null)
        {
            CloseUI((int)UIDefine.UI_SCENE_DETAIL, false, false);
        }
        if (UIManager.GetUIByUIInfo((int)UIDefine.UI_SCENE) != null)
        {
            CloseUI((int)UIDefine.UI_SCENE, false, false);
        }

        if (UIManager.GetUIByUIInfo((int)UIDefine.UI_COPYSCENE_INFO) != null)
        {
            CloseUI((int)UIDefine.UI_COPYSCENE_INFO, false, false);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseTakePhotoUI);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearExpQueue);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearYuanShenExp);
    }
    #region 二级头关闭回打开

    #region cache ui
    static void SetCacheUIId(int nId)
    {
        // Loading and invitation-code windows are not pushed, so they are not reopened.
        if (nId == (int)UIDefine.UI_LOADING || nId == (int)UIDefine.INPUT_INVITATION_CODE)
        {
            return;
        }
        m_instance.m_CacheLastUIIds.Push(nId);
    }

    static void RunCacheUI(bool bIsNormalClosed, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        // Both operands of the non-short-circuit & are evaluated, giving the same result as &&. On
        // a normal close the top id is popped and reopened through ShowUI: JuBaoPenUI with a
        // callback firing the outer ShenWang event, XianShiTeMai2 as XianShiTeMai without the
        // passed callback, others with delOpenUI and param. Otherwise the whole cache is cleared.
        if (m_instance.m_CacheLastUIIds.Count > 0 & bIsNormalClosed)
        {
            int tempId = m_instance.m_CacheLastUIIds.Pop();
            if (tempId == (int)UIDefine.JuBaoPenUI)
            {
                ShowUI((int)UIDefine.JuBaoPenUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
                });
            }
            else if (tempId == (int)UIDefine.XianShiTeMai2)
            {
                ShowUI((int)UIDefine.XianShiTeMai);
            }
            else
            {
                ShowUI(tempId, delOpenUI, param);
            }
        }
        else
        {
            ClearAllCacheUI();
        }
    }

    public static void ClearAllCacheUI()
    {
        // When UI_IMPROVE is still on the stack and the fitting manager is not already flagged for
        // reset, its state is reset before the ids are discarded.
        if (m_instance.m_CacheLastUIIds.Contains((int)UIDefine.UI_IMPROVE) && Singleton<FittingManager>.Instance.IsNeedReset == false)
        {
            Singleton<FittingManager>.Instance.ResetAllState();
        }
        m_instance.m_CacheLastUIInfo.Clear();
        m_instance.m_CacheLastUIIds.Clear();
        m_instance.m_CacheLastUIEquipList.Clear();
    }
    /// <summary>
    /// 默认选中一级web转二级。【nCacheTab】二级界面默认选定页签
    /// </summary>
    /// <param name="nCacheTab"></param>
    public static void AddCacheUIInfo(int nCacheTab = 0)
    {
        // Stores the tab under m_CurUIId, the last pop opened through ShowUI, replacing any
        // earlier value.
        if (m_instance.m_CacheLastUIInfo.ContainsKey(m_instance.m_CurUIId))
        {
            m_instance.m_CacheLastUIInfo[m_instance.m_CurUIId] = nCacheTab;
        }
        else
        {
            m_instance.m_CacheLastUIInfo.Add(m_instance.m_CurUIId, nCacheTab);
        }
    }

    /// <summary>
    /// 默认选中target。【nCacheTab】二级界面默认选定页签, 【uiId】从外部指定关闭界面的ID，默认处理记录点击的ID。
    /// </summary>
    /// <param name="uiId"></param>
    /// <param name="nCacheTab"></param>
    public static void AddCacheUIInfoToUI(int uiId, int nCacheTab = 0)
    {
        // Same, under an explicit window id.
        if (m_instance.m_CacheLastUIInfo.ContainsKey(uiId))
        {
            m_instance.m_CacheLastUIInfo[uiId] = nCacheTab;
        }
        else
        {
            m_instance.m_CacheLastUIInfo.Add(uiId, nCacheTab);
        }
    }

    public static int GetCacheUIInfo()
    {
        // -1 when no tab is stored for m_CurUIId.
        if (m_instance.m_CacheLastUIInfo.ContainsKey(m_instance.m_CurUIId))
        {
            int retTab = m_instance.m_CacheLastUIInfo[m_instance.m_CurUIId];
            return retTab;
        }
        return -1;
    }

    public static void RemoveCacheUIInfo()
    {
        if (m_instance.m_CacheLastUIInfo.ContainsKey(m_instance.m_CurUIId))
        {
            m_instance.m_CacheLastUIInfo.Remove(m_instance.m_CurUIId);
        }
    }

    /// <summary>
    /// 增加点击的装备
    /// </summary>
    /// <param name="nCacheEquip"></param>
    public static void AddCacheClickedEquip(long nCacheEquip)
    {
        // Stores the equipment under m_CurUIId, replacing any earlier value.
        if (m_instance.m_CacheLastUIEquipList.ContainsKey(m_instance.m_CurUIId))
        {
            m_instance.m_CacheLastUIEquipList[m_instance.m_CurUIId] = nCacheEquip;
        }
        else
        {
            m_instance.m_CacheLastUIEquipList.Add(m_instance.m_CurUIId, nCacheEquip);
        }
    }

    /// <summary>
    /// 删除点击的装备
    /// </summary>
    public static void DelCacheClickedEquip(int nCacheUIId)
    {
        if (m_instance.m_CacheLastUIEquipList.ContainsKey(nCacheUIId))
        {
            m_instance.m_CacheLastUIEquipList.Remove(nCacheUIId);
        }
    }

    /// <summary>
    /// 包含点击的装备
    /// </summary>
    public static bool ContanisCacheClickedEquip()
    {
        return m_instance.m_CacheLastUIEquipList.ContainsKey(m_instance.m_CurUIId);
    }

    public static long GetCacheClickedEquip()
    {
        // Throws KeyNotFoundException when nothing is stored for m_CurUIId; check
        // ContanisCacheClickedEquip first.
        return m_instance.m_CacheLastUIEquipList[m_instance.m_CurUIId];
    }
    #endregion

    #endregion

    #region name ui
    /// <summary>
    /// 创建空节点并设置名称
    /// </summary>
    /// <param name="parent"></param>
    public static GameObject CreateEmptyNode(GameObject parent)
    {
        // The template is built once and reused; Unity's null comparison recreates it after a
        // scene load destroyed it.
        if (null == m_instance.emptyPrefab)
        {
            m_instance.emptyPrefab = new GameObject();
            m_instance.emptyPrefab.name = "EmptyNode";
        }

        return NGUITools.AddChild(parent, m_instance.emptyPrefab, false);
    }
    #endregion

    /// <summary>
    /// SetSceneCameraState
    /// </summary>
    /// <param name="bFull"></param>
    /// <param name="bOpenUI"></param>
    private static void SetSceneCameraState(bool bFull, bool bOpenUI)
    {
        // Needs the active scene's main camera, else nothing happens. The placeholder created on
        // first need has culling mask 0 and a 0.3 to 0.31 clip range, so it draws nothing but its
        // solid clear colour while the scene camera is off.
        GameObject mainCamera = GameManager.Instance.ActiveScene.MainCamera;
        if (mainCamera == null)
        {
            return;
        }
        if (m_instance._mainCam == null)
        {
            GameObject ca = new GameObject("Mian Camera");
            Camera g_cmerac = ca.AddComponent<Camera>();
            g_cmerac.cullingMask = 0;
            g_cmerac.nearClipPlane = 0.3f;
            g_cmerac.farClipPlane = 0.31f;
            g_cmerac.clearFlags = CameraClearFlags.SolidColor;
            g_cmerac.allowHDR = false;
            g_cmerac.allowMSAA = false;
            ca.transform.parent = m_instance._goUIRoot.transform;
            UnityEngine.Object.DontDestroyOnLoad(ca);
            m_instance._mainCam = ca.transform;
        }

        // Opening a full panel turns the scene camera off and the placeholder on; opening a
        // non-full window while the placeholder is on swaps them back; closing a full panel
        // restores the scene camera; closing a non-full window changes nothing.
        if (bOpenUI)
        {
            if (bFull)
            {
                UIChecker.SetActive(mainCamera, false);
                UIChecker.SetActive(m_instance._mainCam.gameObject, true);
            }
            else if (m_instance._mainCam.gameObject.activeSelf)
            {
                UIChecker.SetActive(mainCamera, true);
                UIChecker.SetActive(m_instance._mainCam.gameObject, false);
            }
        }
        else if (bFull)
        {
            UIChecker.SetActive(mainCamera, true);
            UIChecker.SetActive(m_instance._mainCam.gameObject, false);
        }
    }

    public void ShowNoLimitUI(bool bShow)
    {
        // Nothing to move before the UI_LIMIT_FIGHT window is attached. Hiding moves the window by
        // hideVer3 and its message tip by hideVer32, the opposite direction.
        if (NoLimitUI == null)
        {
            return;
        }
        Vector3 ver3 = bShow ? Vector3.zero : hideVer3;
        NoLimitUI.localPosition = ver3;
        NoLimitUILogic comm = ComponentFactory.Inst.GetComponent<NoLimitUILogic>(NoLimitUI.gameObject);
        if (comm != null)
        {
            comm.m_MessageTipUI.transform.localPosition = bShow ? Vector3.zero : hideVer32;
        }
    }
    /// <summary>
    /// Off-screen offset toward negative x and y, used for the NoLimitUI message tip.
    /// </summary>
    static Vector3 hideVer32 = new Vector3(-5000, -5000, 0);
}
