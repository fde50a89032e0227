/*
 * Drives one artifact's detail page. Awake binds dozens of prefab widgets by index. Init then
 * picks a panel state and redraws the page for the artifact's Class, choosing a description panel,
 * a level-up panel or a ladder panel, or handing off to the ShenBing and ZhuShen sub-scripts.
 * CurId and PanelState are the shared state every redraw reads: Init, the page buttons and the tab
 * buttons change them and then call InitPanel. Server replies arrive as CEventManager events that
 * re-run the same drawing paths. A preview model is loaded through a FakeObject and grayed by exp
 * progress, and a time-limited gift button counts down every frame while visible.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Awake binds widgets and subscribes to events, OnDestroy unsubscribes, and Update only polls the
/// gift countdown; every redraw of the page goes through InitPanel.
/// </summary>
public class ArtifactUnitUILogic : ComponentBase
{
    /// <summary>
    /// Read-only view of CurId, which stays -1 until Init runs.
    /// </summary>
    public int CurShowId
    {
        get
        {
            return CurId;
        }
    }

    /// <summary>
    /// Local class numbers compared against Tab_ArtifactBase.Class; InitPanel uses only the ShenQi
    /// member, while its other branches compare against ArtifactTypeEnum.
    /// </summary>
    enum ArtifactTypeDefine
    {
        ShenQi = 1,
        ShenBing = 2,
        WangQuan = 3,
    }

    #region 属性挂接
	// 描述界面
	GameObject DescPanel;       
    GameObject ArtifactName;
    UILabel ArtifactNameLabel;
    UILabel ArtifactTitle;
    UILabel ArtifactSubTitle;
    UILabel ArtifactDesc;
    UILabel SkillName;
    UISprite SkillIcon;
    UISprite ArtifactActived;
    UITexture FakeObjTexture;
    GameObject SkillDescPanel;
    UILabel SkillDesc;
    UILabel ArtifactGetPath;
    UILabel ArtifactGetState;
    GameObject SkillDescBaGuaLuPanel;
    UILabel BGLSkillDesc;
    UILabel BGLDesc;
    UILabel BGLArtifactGetPath;
    UILabel BGLArtifactGetState;
    UILabel BGLLevel;
    UILabel BGLCurAttrValue;
    UILabel BGLNextAttrValue;
    UIProgressBar BGLExp;
    UISprite BGLCurExp;
    UILabel BGLExpLabel;
    GameObject BGLAddVipBtn;
    UILabel BGLUnActiveLabel;
    UILabel BGLUnActiveDesc;
    GameObject BGLExpEffectPrefab;
    Transform BGLExpEffectRoot;
    GameObject BGLVipDesc;

    // 进阶界面
    GameObject LevelUpPanel;       
    UILabel LevelLabel;
    UILabel NextLevel;
    Transform[] AttrList;   
    TweenPosition[] ArrowList;   
    UIItemCtrl ItemCtrl;
    GameObject ButtonGo;
    GameObject MaxLevel;
    Transform FirstSkill;   
    Transform[] SkillList;
    Transform[] SkillEffectList;
    GameObject GrowUpRedPoint;
    GameObject LevelUpRedPoint;
    UILabel UnLockSkillDesc;
    GameObject LevelUpBtn;
    GameObject GrowUpBtn;

    GameObject LevelUpTitle;
    GameObject UnLockTitle;
    GameObject GrowUpTitle;
    GameObject LevelUpItemTitle;
    GameObject GrowUpItemTitle;

    GameObject m_CombatPrefab;
    GameObject m_CombatRoot;

    GameObject AttrEffectPrefab;
    GameObject[] AttrEffectParent;

    GameObject DelItemEffectPrefab;
    GameObject DelItemEffectParent;

    GameObject SkillUnLockEffectPrefab;
    GameObject SkillUnLockEffectParent;

    GameObject LevelUpEffectPrefab;
    GameObject LevelUpEffectParent;

    GameObject LeftBtn;
    GameObject RightBtn;
    GameObject GotoCopySceneBtn;

    TweenAlpha AlphaTween;
    GameObject GoToBtnEffectPrefab;
    GameObject GoToBtnEffect;

    GameObject LadderPanel;       

    GameObject BeginPanel;
    GameObject EndPanel;
    GameObject AttrPanel;
    UILabel LadderArtifactTitle;
    UILabel LadderArtifactDesc;
    UISprite LadderIcon;
    UILabel LadderScore;
    UILabel LadderLevel;
    UILabel LadderDesc;
    UILabel[] LadderAttr;
    GameObject LadderSpecialAttrTitle;
    UILabel[] LadderSpecialAttr;
    UILabel LadderBeginDesc;
    UILabel LadderEndDesc;
    UILabel LadderBeginTitle;
    UILabel LadderEndTitle;

    UILabel m_PrivilegeStateLabel;//state of privilege

    #region 神兵逻辑处理

    GameObject ShenBingPanel;       //没有描述面板
    ShenBingItensifyLogic shenBingIntensifyScpt;  //强化脚本
    bool bShenBingPanel = false;  //当前是否是神兵界面

    #endregion

    #region 守护逻辑

    GameObject ZhuShenPanel;
    ZhuShenPanelLogic zhuShenLogic;
    /// <summary>
    /// Set by Init when the artifact's Class is ZhuShen, in the same way bShenBingPanel is set for
    /// ShenBing.
    /// </summary>
    bool bZhuShenPanel = false;

    #endregion

    #region 神器认主界面

    GameObject m_shenQiRenZhuPanel;
    Transform m_DescAloneTabBtn;
    UILabel m_artifactRenZhuTitle;
    UILabel m_artifactRenZhuSubTitle;
    UILabel m_artifactRenZhuDesc;
    GameObject m_renZhuGotoCopySceneBtn;
    GameObject m_renZhuAddVipBtn;

    GameObject m_renZhuSkillDescPanel;
    GameObject m_renZhuSkillDescBaGuaLuPanel;
    UILabel m_renZhuSkillName;
    UISprite m_renZhuSkillIcon;

    UILabel m_renZhuBGLSkillDesc;
    UILabel m_renZhuBGLArtifactGetPath;

    UILabel m_renZhuBGLLevel;
    UIProgressBar m_renZhuBGLExp;
    Transform m_renZhuBGLExpEffectRoot;
    UISprite m_renZhuBGLCurExp;
    UILabel m_renZhuBGLExpLabel;
    UILabel m_renZhuBGLCurAttrValue;
    UILabel m_renZhuBGLNextAttrValue;
    UILabel m_renZhuBGLDesc;
    UILabel m_renZhuBGLUnActiveLabel;
    UILabel m_renZhuBGLUnActiveDesc;

    UILabel m_renZhuSkillDesc;
    UILabel m_renZhuArtifactGetPath;
    UILabel m_renZhuArtifactGetState;
    UILabel m_renZhuBGLArtifactGetState;
    UISprite m_renZhuArtifactActived;
    /// <summary>
    /// Layout positions in pairs: ShowShenQiRenZhuDescPanel applies the m_renZhu* vectors to the
    /// page buttons, the model texture and the title, and the m_normal* fields hold the default
    /// layout values for the same widgets.
    /// </summary>
    Vector3 m_normalLeftV3 = new Vector3(-578, 0, 0);
    Vector3 m_renZhuLeftV3 = new Vector3(-597, 0, 0);

    Vector3 m_normalRight = new Vector3(88, 0, 0);
    Vector3 m_renZhuRight = new Vector3(598, 0, 0);

    Vector3 m_normalTitleName = new Vector3(0, 284, 0);
    Vector3 m_renZhuTitleName = new Vector3(1, 276, 0);

    Vector3 m_normalModelShowV3 = new Vector3(-210, 0, 0);
    Vector3 m_renZhuModelShowV3 = new Vector3(-372, 0, 0);

    GameObject m_renZhuBg;
    UITexture m_normalBg;

    #endregion
    #endregion

    #region 字段

    GameObject m_RightPanel;

    CombatShow m_CombatShow;
    /// <summary>
    /// Bit number for ItemShowType.ART_PROP, computed once in Awake and passed to
    /// ItemCtrl.ChangeItem whenever the cost item is redrawn.
    /// </summary>
    int m_ArtifactItemCtrlBitNum;
    UILabel DescHightLabel;
    UILabel DescNormalLabel;
    UILabel LvHighLabel;
    UILabel LvNormalLabel;

    /// <summary>
    /// Preview model holder, created lazily by InitFakeObj and reused across artifacts; it is
    /// reloaded only when the requested model id changes.
    /// </summary>
    FakeObject FakeObj;

    /// <summary>
    /// Which panel InitPanel draws, compared against ArtifactPanelStateEnum values. Init with
    /// isOpen true keeps it, so paging left or right stays on the current tab unless the ShenBing
    /// or ZhuShen rules override it.
    /// </summary>
    int PanelState = -1;
    GameObject DelItemEffect;
    GameObject SkillUnLockEffect;
    GameObject LevelUpEffect;

    GameObject BGLExpEffect;
    GameObject m_renZhuBGLExpEffect;

    int CurId = -1;        // 当前界面显示的神器ID
    /// <summary>
    /// Level captured just before a level-up request is sent; ShowLevelUpPanle compares it with the
    /// new level to decide which stat and skill-unlock effects to replay.
    /// </summary>
    int oldLevel = 0;

    //便于存储数据
    Tab_ArtifactBase CurData = null;

    //描述面板特效
    GameObject[] AttrEffect = new GameObject[4];

    /// <summary>
    /// Earliest Time.time at which the dungeon button may send another request; each sent request
    /// sets it five seconds ahead.
    /// </summary>
    float ClickTime = -1;

    string m_SQDescName;
    string m_SQLevelName;
    string m_SBDescName;
    string m_SBLevelName;
    string m_Ji;

    #endregion
    /// <summary>
    /// Set true by PlayerTween and set false once Init finishes or ClosePanel runs.
    /// </summary>
    public bool IsClock = true;

    /// <summary>
    /// Renderer and effect components found by SetObj after the preview model loads; SetGray works
    /// on them and GrayToCommon clears them.
    /// </summary>
    private SkinnedMeshRenderer m_Renderer;

    EffectSettingCollection[] Effectlist;

    /// <summary>
    /// True while the preview model is shown gray; UpdateExpUp uses it so the model is reloaded in
    /// color only once after the weapon unlocks.
    /// </summary>
    private bool bGrayState = false;


    #region 属性

    /// <summary>
    /// Reads the shared player pool on every access, so callers see whatever the pool currently
    /// holds rather than a cached copy.
    /// </summary>
    private ArtifactData ArtifactData
    {
        get { return GameManager.gameManager.PlayerDataPool.ArtifactData; }
    }

    #endregion


    #region Unity 生命周期

    /// <summary>
    /// InitAttr must run first, because every widget field used below is null until it binds them.
    /// </summary>
    public override void Awake()
    {
        //挂接属性
        InitAttr();

        m_ArtifactItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.ART_PROP);
        // The UI texture shows the scene preview camera's render target, which is how the model
        // held by FakeObj appears inside this page.
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        PanelState = -1;

        // Two exp-bar glow effects are cloned from one prefab, one under the normal BaGuaLu bar
        // and one under the RenZhu bar; the BaGuaLu drawing methods move and toggle them.
        BGLExpEffect = Instantiate(BGLExpEffectPrefab, BGLExpEffectRoot) as GameObject;
        m_renZhuBGLExpEffect = Instantiate(BGLExpEffectPrefab, m_renZhuBGLExpEffectRoot) as GameObject;

        UIManager.SetLabel(UnLockSkillDesc, StrDictionary.GetClientDictionaryString(11912));
      
        // The combat display is instantiated as a child of m_CombatRoot, and its CombatShow
        // component is reused by every later redraw.
        GameObject combatGo = NGUITools.AddChild(m_CombatRoot, m_CombatPrefab);
        m_CombatShow = this.CheckAndAddComp<CombatShow>(combatGo);

        m_SQDescName = StrDictionary.GetClientDictionaryString(2002328);
        m_SQLevelName = StrDictionary.GetClientDictionaryString(2002329);
        m_SBDescName = StrDictionary.GetClientDictionaryString(2002330);
        m_SBLevelName = StrDictionary.GetClientDictionaryString(2002331);
        m_Ji = Utils.Ji;

		InitEffect();

        //每秒检查问候能购买商品
        GetCurrentConPurTab();
        // GetCurrentConPurTab must run before this call, because visibility depends on the
        // vConPurTab and GiftHasAllBuy values it sets; the default type -1 keeps the purchase UI
        // closed.
        UpdateBuyGiftObjState();
        // Event subscriptions are added here in Awake and removed only in OnDestroy, so they stay
        // live while the page is hidden.
        HandlerOnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    //挂接属性
    private void InitAttr()
    {
        // Fixed-size arrays are allocated before the index bindings fill them. Their lengths
        // become the loop bounds used later: 4 effect slots, 3 stat rows, 4 skills, 4 skill
        // effects, 4 arrows, 3 ladder stats and 2 ladder special stats.
        AttrEffectParent = new GameObject[4];
        AttrList = new Transform[3];
        SkillList = new Transform[4];
        SkillEffectList = new Transform[4];
        ArrowList = new TweenPosition[4];
        LadderAttr = new UILabel[3];
        LadderSpecialAttr = new UILabel[2];

        // Widgets come from the prefab's AttributeList by position, so each index below must match
        // the order configured in the prefab; reordering that list rebinds these fields without
        // any error.
        AttributeList list = GetAttrList();

        DescPanel = list.m_lstGameObj[0];
        SkillDescPanel = list.m_lstGameObj[1];
        SkillDescBaGuaLuPanel = list.m_lstGameObj[2];
        BGLExp = list.m_lstGameObj[3].GetComponent<UIProgressBar>();
        BGLAddVipBtn = list.m_lstGameObj[4];
        BGLExpEffectPrefab = list.m_lstGameObj[5];
        BGLExpEffectRoot = list.m_lstGameObj[6].transform;

        LevelUpPanel = list.m_lstGameObj[7];
        AttrList[0] = list.m_lstGameObj[8].transform;
        AttrList[1] = list.m_lstGameObj[9].transform;
        AttrList[2] = list.m_lstGameObj[10].transform;
        ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[11]);
        ButtonGo = list.m_lstGameObj[12];
        MaxLevel = list.m_lstGameObj[13];
        FirstSkill = list.m_lstGameObj[14].transform;
        SkillList[0] = list.m_lstGameObj[15].transform;
        SkillList[1] = list.m_lstGameObj[16].transform;
        SkillList[2] = list.m_lstGameObj[17].transform;
        SkillList[3] = list.m_lstGameObj[18].transform;
        LevelUpRedPoint = list.m_lstGameObj[19];
        LevelUpBtn = list.m_lstGameObj[22];
        GrowUpBtn = list.m_lstGameObj[23];
        LevelUpTitle = list.m_lstGameObj[24];
        UnLockTitle = list.m_lstGameObj[25];
        GrowUpTitle = list.m_lstGameObj[26];
        LevelUpItemTitle = list.m_lstGameObj[27];
        GrowUpItemTitle = list.m_lstGameObj[28];
        m_CombatPrefab = list.m_lstGameObj[29];
        m_CombatRoot = list.m_lstGameObj[30];

        AttrEffectPrefab = list.m_lstGameObj[31];
        AttrEffectParent[0] = list.m_lstGameObj[32];
        AttrEffectParent[1] = list.m_lstGameObj[33];
        AttrEffectParent[2] = list.m_lstGameObj[34];
        AttrEffectParent[3] = list.m_lstGameObj[35];
        DelItemEffectPrefab = list.m_lstGameObj[36];
        DelItemEffectParent = list.m_lstGameObj[37];
        SkillUnLockEffectPrefab = list.m_lstGameObj[38];
        SkillUnLockEffectParent = list.m_lstGameObj[39];
        LevelUpEffectPrefab = list.m_lstGameObj[40];
        LevelUpEffectParent = list.m_lstGameObj[41];

        LeftBtn = list.m_lstGameObj[45];
        RightBtn = list.m_lstGameObj[46];
        GotoCopySceneBtn = list.m_lstGameObj[47];
        AlphaTween = list.m_lstGameObj[48].GetComponent<TweenAlpha>();
        GoToBtnEffectPrefab = list.m_lstGameObj[49];

        LadderPanel = list.m_lstGameObj[50];
        BeginPanel = list.m_lstGameObj[51];
        EndPanel = list.m_lstGameObj[52];
        AttrPanel = list.m_lstGameObj[53];
        LadderSpecialAttrTitle = list.m_lstGameObj[54];

        //神兵强化
        ShenBingPanel = list.m_lstGameObj[55];
        // The sub-scripts are attached to their panels here, and InitPanel calls ProcessInit on
        // each one the first time its Class is shown.
        shenBingIntensifyScpt = this.CheckAndAddComp<ShenBingItensifyLogic>(ShenBingPanel, false);

        //神器认主 
        m_shenQiRenZhuPanel = list.m_lstGameObj[56];
        m_DescAloneTabBtn = list.m_lstGameObj[57].transform;
        m_renZhuGotoCopySceneBtn = list.m_lstGameObj[58];
        m_renZhuAddVipBtn = list.m_lstGameObj[59];
        m_renZhuSkillDescPanel = list.m_lstGameObj[60];
        m_renZhuSkillDescBaGuaLuPanel = list.m_lstGameObj[61];
        m_renZhuBGLExp = list.m_lstGameObj[62].GetComponent<UIProgressBar>();
        m_renZhuBGLExpEffectRoot = list.m_lstGameObj[63].transform;
        m_renZhuBg = list.m_lstGameObj[64];

        ArtifactName = list.m_lstGameObj[65];
        GrowUpRedPoint = list.m_lstGameObj[66];
        m_RightPanel = list.m_lstGameObj[67];
        SkillEffectList[0] = list.m_lstGameObj[68].transform;
        SkillEffectList[1] = list.m_lstGameObj[69].transform;
        SkillEffectList[2] = list.m_lstGameObj[70].transform;
        SkillEffectList[3] = list.m_lstGameObj[71].transform;
        ArrowList[0] = list.m_lstGameObj[72].GetComponent<TweenPosition>();
        ArrowList[1] = list.m_lstGameObj[73].GetComponent<TweenPosition>();
        ArrowList[2] = list.m_lstGameObj[74].GetComponent<TweenPosition>();
        ArrowList[3] = list.m_lstGameObj[75].GetComponent<TweenPosition>();
        BGLVipDesc = list.m_lstGameObj[77];

        //神兵守护逻辑
        ZhuShenPanel = list.m_lstGameObj[78];
        zhuShenLogic = this.CheckAndAddComp<ZhuShenPanelLogic>(ZhuShenPanel, false);

        m_BuyGiftObj = list.m_lstGameObj[79].GetComponent<UIButton>();
        // The countdown label is looked up by child path, and the null-conditional leaves
        // m_BuyGiftTime null if that child is absent.
        m_BuyGiftTime = m_BuyGiftObj.transform.Find("LabelPanelRoot/XianGouTimeLimit")?.GetComponent<UILabel>();
        m_BuyGiftObj.onClick.Add(new EventDelegate(BuyGiftBtnOnClick));


        //--------------------------------------------------

        SkillIcon = list.m_lstSprite[1];
        ArtifactActived = list.m_lstSprite[2];
        BGLCurExp = list.m_lstSprite[3];
        LadderIcon = list.m_lstSprite[4];

        m_renZhuSkillIcon = list.m_lstSprite[5];
        m_renZhuBGLCurExp = list.m_lstSprite[6];
        m_renZhuArtifactActived = list.m_lstSprite[7];

        //--------------------------------------------------

        FakeObjTexture = list.m_lstTexture[0];
        m_normalBg = list.m_lstTexture[1];
        //--------------------------------------------------

        ArtifactTitle = list.m_lstLabel[0];
        ArtifactSubTitle = list.m_lstLabel[1];
        ArtifactDesc = list.m_lstLabel[2];
        SkillName = list.m_lstLabel[3];
        SkillDesc = list.m_lstLabel[4];
        ArtifactGetPath = list.m_lstLabel[5];
        ArtifactGetState = list.m_lstLabel[6];
        BGLSkillDesc = list.m_lstLabel[7];
        BGLDesc = list.m_lstLabel[8];
        BGLArtifactGetPath = list.m_lstLabel[9];
        BGLArtifactGetState = list.m_lstLabel[10];
        BGLLevel = list.m_lstLabel[11];
        BGLCurAttrValue = list.m_lstLabel[12];
        BGLNextAttrValue = list.m_lstLabel[13];
        BGLExpLabel = list.m_lstLabel[14];
        BGLUnActiveLabel = list.m_lstLabel[15];
        BGLUnActiveDesc = list.m_lstLabel[16];

        LevelLabel = list.m_lstLabel[17];
        NextLevel = list.m_lstLabel[18];
        UnLockSkillDesc = list.m_lstLabel[19];

        LadderArtifactTitle = list.m_lstLabel[20];
        LadderArtifactDesc = list.m_lstLabel[21];
        LadderScore = list.m_lstLabel[22];
        LadderLevel = list.m_lstLabel[23];
        LadderDesc = list.m_lstLabel[24];
        LadderAttr[0] = list.m_lstLabel[25];
        LadderAttr[1] = list.m_lstLabel[26];
        LadderAttr[2] = list.m_lstLabel[27];
        LadderSpecialAttr[0] = list.m_lstLabel[28];
        LadderSpecialAttr[1] = list.m_lstLabel[29];
        LadderBeginDesc = list.m_lstLabel[30];
        LadderEndDesc = list.m_lstLabel[31];
        LadderBeginTitle = list.m_lstLabel[32];
        LadderEndTitle = list.m_lstLabel[33];

        //神兵认主标签
        m_artifactRenZhuTitle = list.m_lstLabel[34];
        m_artifactRenZhuSubTitle = list.m_lstLabel[35];
        m_artifactRenZhuDesc = list.m_lstLabel[36];
        m_renZhuSkillName = list.m_lstLabel[37];
        m_renZhuBGLSkillDesc = list.m_lstLabel[38];
        m_renZhuBGLArtifactGetPath = list.m_lstLabel[39];
        m_renZhuBGLLevel = list.m_lstLabel[40];
        m_renZhuBGLExpLabel = list.m_lstLabel[41];
        m_renZhuBGLCurAttrValue = list.m_lstLabel[42];
        m_renZhuBGLNextAttrValue = list.m_lstLabel[43];
        m_renZhuBGLDesc = list.m_lstLabel[44];
        m_renZhuBGLUnActiveLabel = list.m_lstLabel[45];
        m_renZhuBGLUnActiveDesc = list.m_lstLabel[46];
        m_renZhuSkillDesc = list.m_lstLabel[47];
        m_renZhuArtifactGetPath = list.m_lstLabel[48];
        m_renZhuArtifactGetState = list.m_lstLabel[49];
        m_renZhuBGLArtifactGetState = list.m_lstLabel[50];
        m_PrivilegeStateLabel = list.m_lstLabel[52];

        ArtifactNameLabel = list.m_lstLabel[51];
        #region 按钮事件绑定
        // All skill slots share one click handler, which reads the skill id back from the slot's
        // GameObject name set in ShowLevelUpPanle.
        UIEventListener.Get(FirstSkill.gameObject).onClick = OnSkillBtnClick;
        for (int i = 0; i < SkillList.Length; i++)
        {
            UIEventListener.Get(SkillList[i].gameObject).onClick = OnSkillBtnClick;
        }
        for (int i = 0; i < SkillEffectList.Length; i++)
        {
            SkillEffectList[i].gameObject.SetActive(false);
        }
        // Buttons 0 and 9 both start the dungeon request, 1 and 10 both open VIP, and 2 and 3 both
        // send a level-up request; button 11 is the privilege entry whose visibility
        // CheckPrivilege sets.
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGotoCopySceneBtnClick));        
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnGotoVIPBtnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        list.m_lstUIButton[3].onClick.Add(new EventDelegate(OnLevelUpBtnClick));

        list.m_lstUIButton[4].onClick.Add(new EventDelegate(OnUnitLeftBtnClick));
        list.m_lstUIButton[5].onClick.Add(new EventDelegate(OnUnitRightBtnClick));
        list.m_lstUIButton[9].onClick.Add(new EventDelegate(OnGotoCopySceneBtnClick));
        list.m_lstUIButton[10].onClick.Add(new EventDelegate(OnGotoVIPBtnClick));

        list.m_lstUIButton[11].onClick.Add(new EventDelegate(OnClickPrivilege));//神器进阶界面特权按钮
        #endregion
    }

    //初始化特效
    private void InitEffect()
    {
        // Each effect prefab is instantiated once under its parent and the parent is disabled;
        // later code replays an effect by turning its parent off and then on.
        for (int i = 0; i < AttrEffectParent.Length; i++)
        {
            NGUITools.AddChild(AttrEffectParent[i], AttrEffectPrefab);
            AttrEffectParent[i].SetActive(false);
        }

        NGUITools.AddChild(DelItemEffectParent, DelItemEffectPrefab);
        DelItemEffectParent.SetActive(false);

        NGUITools.AddChild(SkillUnLockEffectParent, SkillUnLockEffectPrefab);
        SkillUnLockEffectParent.SetActive(false);
    }

    //打开界面，隐藏特效
    private void HideEffect()
    {
        // Called at the start of every InitPanel, so effects from a previous artifact or level-up
        // do not carry over to the next redraw.
        for (int i = 0; i < AttrEffectParent.Length; i++)
        {
            AttrEffectParent[i].SetActive(false);
        }

        DelItemEffectParent.SetActive(false);
        SkillUnLockEffectParent.SetActive(false);
        for (int i = 0; i < SkillEffectList.Length; i++)
        {
            SkillEffectList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hands the right panel's entry animation to UIAnimationUtil with fixed arguments.
    /// </summary>
    public void PlayRightPanelTween()
    {
        UIAnimationUtil.Animation_6(m_RightPanel, 280, 0.30f);
    }

    /// <summary>
    /// Registers six handlers; OnDestroy unregisters the same six, so any handler added here needs
    /// a matching removal there.
    /// </summary>
    public void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ArtifactLevelUp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetJumpIdForReturn, SetJumpIdForReturn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ArtifactSwitchLevelUpPanel, OnLevelUpTabBtnClick);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ArtifactExpUp, UpdateExpUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenBingConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
    }

    /// <summary>
    /// Removes the handlers added by HandlerOnEnable after the base cleanup has run.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ArtifactLevelUp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetJumpIdForReturn, SetJumpIdForReturn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ArtifactSwitchLevelUpPanel, OnLevelUpTabBtnClick);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ArtifactExpUp, UpdateExpUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenBingConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
    }

    /// <summary>
    /// Runs every frame but refreshes the countdown only while the gift button is active;
    /// RefreshTime itself rewrites the label only when the seconds value changes.
    /// </summary>
    public override void Update()
    {
        if(m_BuyGiftObj.gameObject.activeSelf)
        {
            RefreshTime();
        }
    }

    #endregion


    #region 按钮事件

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="nId">神器id</param>
    /// <param name="isOpen">是否正在tween动</param>
    public void Init(int nId, bool isOpen, int classID = -1)
    {
        // The table row is cached alongside CurId. SetArrowState sets the page buttons first, but
        // ResetLeftAndRightBtn inside InitPanel sets them again afterwards.
        CurId = nId;
        CurData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        SetArrowState(nId);

        // Only a fresh open (isOpen false) shows the page and picks the default tab: description,
        // or level-up once the player owns a unit for this id. With isOpen true, as from the page
        // buttons, the previous PanelState is kept.
        if (isOpen == false)
        {
            // 当前已激活的神器显示进阶界面
            PlayerTween(true);
            PanelState = (int)ArtifactPanelStateEnum.DescPanle;
            if (ArtifactData.GetArtifactUnitById(nId) != null)
            {
                PanelState = (int)ArtifactPanelStateEnum.LevelPanel;
            }
        }

        Tab_ArtifactBase artifactConTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactConTable != null)
        {
            // ShenBing replaces the default choice: it uses the level-up state only when a
            // GodWeaponBase row exists and the player's GodEngineryLvl at that row's Order is
            // nonzero.
            bShenBingPanel = (artifactConTable.Class == (int)ArtifactTypeEnum.ShenBing);
            if (bShenBingPanel)
            {
                Tab_GodWeaponBase godWeaponBase = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
                if (godWeaponBase == null)
                {
                    PanelState = (int)ArtifactPanelStateEnum.DescPanle;
                }
                else if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeaponBase.Order] == 0)
                {
                    PanelState = (int)ArtifactPanelStateEnum.DescPanle;
                }
                else
                {                   
                    PanelState = (int)ArtifactPanelStateEnum.LevelPanel;
                }
            }

            // ZhuShen applies the same rule as the ShenBing branch, checked on its own.
            bZhuShenPanel = (artifactConTable.Class == (int)ArtifactTypeEnum.ZhuShen);
            if (bZhuShenPanel)
            {
                Tab_GodWeaponBase godWeaponBase = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
                if (godWeaponBase == null)
                {                   
                    PanelState = (int)ArtifactPanelStateEnum.DescPanle;
                }
                else if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeaponBase.Order] == 0)
                {                    
                    PanelState = (int)ArtifactPanelStateEnum.DescPanle;
                }
                else
                {
                    PanelState = (int)ArtifactPanelStateEnum.LevelPanel;
                }
            }
        }

        // Passing true lets InitFakeObj re-show an already loaded model; IsClock is cleared only
        // after the redraw, and the privilege label is refreshed last.
        InitPanel(true);
        IsClock = false;
        CheckPrivilege();
    }

    public void OnTweenEnd()
    {
    }

    /// <summary>
    /// 神器左边翻页按钮响应事件
    /// </summary>
    public void OnUnitLeftBtnClick()
    {
        // Walks the table in stored order, keeps the last same-Class id smaller than the current
        // one, and stops at the current entry. For same-Class ids 101, 102 and 103 with 103 shown,
        // leftId becomes 102; with 101 shown nothing is found and the click does nothing.
        Tab_ArtifactBase curArtifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (curArtifactTable == null)
        {
            return;
        }

        int leftId = -1;
        List<Tab_ArtifactBase> ListData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            if (ListData[i].Class == curArtifactTable.Class)
            {
                if (ListData[i].Id < curArtifactTable.Id)
                {
                    leftId = ListData[i].Id;
                }
                if (ListData[i].Id == curArtifactTable.Id)
                {
                    break;
                }
            }
        }
        if (leftId < 0)
        {
            return;
        }

        Init(leftId, true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(JalvoLiaAudio.JalvoLiaAudio_shenqi_right);
    }

    /// <summary>
    /// 神器右边翻页按钮响应事件
    /// </summary>
    public void OnUnitRightBtnClick()
    {
        Tab_ArtifactBase curArtifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (curArtifactTable == null)
        {
            return;
        }

        // The scan ends at the first entry of the ladder-start artifact's Class whose Index is
        // past that artifact's Index, so pages beyond it are never reached. Otherwise the first
        // same-Class entry after the current one is the target.
        Tab_ArtifactBase ladderBegin = GetLadderBeginData();
        int rightId = -1;
        bool find = false;
        List<Tab_ArtifactBase> ListData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            // 神器排行榜起始神器
            if (ladderBegin != null && ladderBegin.Class == ListData[i].Class && ListData[i].Index > ladderBegin.Index)
            {
                break;
            }
            if (ListData[i].Class == curArtifactTable.Class)
            {
                if (ListData[i].Id == curArtifactTable.Id)
                {
                    find = true;
                    continue;
                }
                else if (find == true)
                {
                    rightId = ListData[i].Id;
                    break;
                }
            }
        }
        if (rightId < 0)
        {
            return;
        }

        // Init with isOpen true keeps the current tab and does not call PlayerTween again.
        Init(rightId, true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(JalvoLiaAudio.JalvoLiaAudio_shenqi_right);
    }

    /// <summary>
    /// 设置左右箭头状态
    /// </summary>
    /// <param name="curId">神器Id</param>
    public void SetArrowState(int curId)
    {
        // Finds the current id's position in ArtifactManager's list for its Class. In a list of 4,
        // position 3 hides the right button, and position 0, or -1 when the id is absent, hides
        // the left button.
        Tab_ArtifactBase curArtifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(curId);
        if (curArtifactTable == null)
        {
            return;
        }
        int curIndex = -1;
        List<int> artifactList = Singleton<ArtifactManager>.Instance.GetArtifactListByClass(curArtifactTable.Class);
        for(int i = 0;i < artifactList.Count;i++)
        {
            if (curArtifactTable.Id == artifactList[i])
            {
                curIndex = i;
                break;
            }
        }

        //已经滑倒头了
        if (curIndex + 1 >= artifactList.Count)
        {
            RightBtn.SetActive(false);
        }

        bool bNoneShow = curIndex + 1 >= artifactList.Count;
        bool bLeftNoneShow = curIndex <= 0;
        RightBtn.SetActive(!bNoneShow);
        LeftBtn.SetActive(!bLeftNoneShow);
    }

    /// <summary>
    /// 获取排行榜起始神器
    /// </summary>
    /// <returns>排行榜起始神器</returns>
    private Tab_ArtifactBase GetLadderBeginData()
    {
        // Reads only the first Tab_Ladder row. Odd months of the server date, such as March, use
        // DIdShenQi and even months use SIdShenQi; the result is null if that id has no artifact
        // row.
        int id = 0;
        int curMonth = ServerTimeHelper.GetCurDateTime().Month;
        Tab_Ladder table = DataInstance<Tab_Ladder>.Instance.ListData.First();
        if (table == null)
        {
            return null;
        }
        if (curMonth % 2 == 1)
        {
            id = table.DIdShenQi;
        }
        else
        {
            id = table.SIdShenQi;
        }
        return DataInstance<Tab_ArtifactBase>.Instance.GetDataById(id);
    }

    // 描述界面跳转
    public void OnGotoCopySceneBtnClick()
    {
        // The sound plays on every press, including presses rejected by the checks below.
        GameManager.gameManager.SoundManager.PlaySoundEffect(JalvoLiaAudio.JalvoLiaAudio_shenqi_enter);

        // 防止连点
        if (Time.time < ClickTime)
        {
            return;
        }
        // Checks run in order: click throttle, dungeon eligibility (mission held and artifact not
        // yet activated), player level against LevelLimit with a tip, and then AttributeLess,
        // which opens its own warning UI when stats are too low.
        if (CanGotoCopyScene(CurId) == false)
        {
            return;
        }
        Tab_ArtifactBase table = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (table == null)
        {
            return;
        }
        if (table.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level)
        {
            object[] param = new object[1] { table.LevelLimit };
            MessageTipManager.ShowTips(24015, param);
            return;
        }

        if (AttributeLess())
        {
            return;
        }
        
        CG_RequestArtifactCopyScene msg = new  CG_RequestArtifactCopyScene();
        msg.ArtifactId = CurId;
        NetworkSystem.Instance.SendMessage(msg);
        // Only a request that is actually sent starts the five-second lockout; rejected presses
        // leave ClickTime unchanged.
        ClickTime = Time.time + 5.0f;
    }

    // 进阶界面---神器描述界面切换按钮
    public void OnDescTabBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(JalvoLiaAudio.JalvoLiaAudio_shenqi_touch);

        // PanelState is set to the raw value 0 here and 1 in OnLevelUpTabBtnClick, and InitPanel
        // compares these values against ArtifactPanelStateEnum.
        PanelState = 0;
        InitPanel();

    }

    // 进阶界面---神器进阶界面切换按钮
    public void OnLevelUpTabBtnClick()
    {
        // Also invoked by Event_ArtifactSwitchLevelUpPanel, so other UI can switch this page to
        // the level-up tab.
        PanelState = 1;
        InitPanel();
    }

    /// <summary>
    /// 进阶按钮响应事件
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        // 判断有没有材料
        WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
        // With no owned unit the artifact cannot level up. The tip names the mission tied to the
        // artifact, and nothing is shown if either table row is missing.
        if (artifactUnit == null)
        {
            Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
            if (artifactTable != null)
            {
                Tab_MissionDictionary missionTable = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(artifactTable.MissionID);
                if (missionTable != null)
                {
                    object[] param = new object[1] { missionTable.MissionName };
                    MessageTipManager.ShowTips(11911, param);
                }
            }
            return;
        }

        // ArtifactData.CanLevelUp makes the final check; when it fails, a tip is shown and no
        // request is sent.
        if (!ArtifactData.CanLevelUp(artifactUnit))
        {
            MessageTipManager.ShowTips(11718);
            return;
        }

        // The level is saved before the request so that the later Event_ArtifactLevelUp redraw can
        // compare the old and new rows.
        oldLevel = artifactUnit.Level;
        CG_ArtifactLevelUp_Ask msg = new CG_ArtifactLevelUp_Ask();
        msg.Id = artifactUnit.Id;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 技能按钮响应事件
    /// </summary>
    /// <param name="go"></param>
    public void OnSkillBtnClick(GameObject go)
    {
        // Slot names are set to skill ids in ShowLevelUpPanle; a slot whose name does not parse as
        // an int is ignored.
        int skillId = -1;
        if (!int.TryParse(go.name, out skillId))
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(JalvoLiaAudio.JalvoLiaAudio_shenqi_right);

        // The tip is anchored at the slot's world position converted into the first UIRoot's local
        // space.
        Vector3 point = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, point, skillId, 0, 1);
    }

    /// <summary>
    /// 跳转至vip界面
    /// </summary>
    public void OnGotoVIPBtnClick()
    {
        // Queues argument 1 for the VIP panel and then opens it.
        UIManager.AddCacheUIInfoToUI((int)UIInfo.VIPPanel, 1);
        UIManager.ShowUI(UIInfo.VIPPanel);
    }

    #endregion

    #region 消息及事件响应

    // 神器升级成功
    private void OnLevelUp(int nId)
    {
        // Level-up events for other ids are ignored, so only the artifact on screen redraws, with
        // isLevelUp true so that the upgrade effects play.
        if (nId != CurId)
        {
            return;
        }
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }

        // 刷新进阶界面
        InitPanel(false, true);
    }

    #endregion

    #region 界面更新

	private void InitPanel(bool isFirstOpen = false, bool isLevelUp = false)
    {
        // Every redraw hides effects and all panels, then sets the name, the model and the page
        // buttons before branching on Class. A missing table row leaves the page with only its
        // effects hidden.
        HideEffect();

        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if(artifactTable==null)
        {
            return;
        }
        UIManager.SetLabel(ArtifactNameLabel, artifactTable.Name);
        InitFakeObj(artifactTable.FakeobjID, isFirstOpen);

        ResetLeftAndRightBtn();
        
        CloseAllPanel();
        // Combat is shown by default; WangQuan, WangZhe without a unit, and the final fallback
        // branch hide it again.
        m_CombatShow.gameObject.SetActive(true);
        // ShenQi draws the description or the level-up tab according to PanelState, then
        // recomputes combat from its level table.
        if (artifactTable.Class.Equals((int)ArtifactTypeDefine.ShenQi))
 
            //神器界面
        {
            if(PanelState.Equals((int)ArtifactPanelStateEnum.DescPanle))
                ShowDescPanel();
            if(PanelState.Equals((int)ArtifactPanelStateEnum.LevelPanel))
                ShowLevelUpPanle(isLevelUp);

            UpdateShenQiCombat();
        }
        else if (artifactTable.Class.Equals((int)ArtifactTypeEnum.ShenBing))
            //神兵界面
        {
            // For ShenBing, bEnable is true only when the level-up state is set and the weapon's
            // GodEngineryLvl is still 0; the sub-script receives it together with CurId and
            // PanelState.
            bool bEnable = false;
            if(PanelState.Equals((int)ArtifactPanelStateEnum.LevelPanel))
            {
                Tab_GodWeaponBase godWeaponBase = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
                if (godWeaponBase != null && GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeaponBase.Order] == 0)
                {
                    bEnable = true;
                }
            }

            ShenBingPanel.SetActive(true);
            // ProcessInit runs once per sub-script, the first time its Class is shown.
            if(!shenBingIntensifyScpt.isInit)
            {
                shenBingIntensifyScpt.ProcessInit(null);
            }
            shenBingIntensifyScpt.InitPanel(CurId, bEnable, PanelState);
        }
        else if (artifactTable.Class.Equals((int)ArtifactTypeEnum.WangQuan))//王权
        {
            // WangQuan reuses the description panel but shows no combat value.
            m_CombatShow.gameObject.SetActive(false);
            ShowDescPanel();
        }
        else if(artifactTable.Class.Equals((int)ArtifactTypeEnum.WangZhe))
        {
            if (DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId) == null)
             {
                return;
            }

            
            // WangZhe shows combat from the unit's id and level when the unit is owned, and then
            // the ladder panel in either case.
            WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
            if (artifactUnit == null)
            {
                m_CombatShow.gameObject.SetActive(false);
            }
            else
            {
                m_CombatShow.gameObject.SetActive(true);
                m_CombatShow.SetCombat(ArtifactData.GetArtifactCombat(artifactUnit.Id, artifactUnit.Level));
            }
            

            ShowLadderPanel();
        }
        else if (artifactTable.Class.Equals((int)ArtifactTypeEnum.ZhuShen))
        {
            // ZhuShen uses the same bEnable rule and hand-off as ShenBing, with its own panel and
            // script.
            bool bEnable = false;
            if (PanelState.Equals((int)ArtifactPanelStateEnum.LevelPanel))
            {
                Tab_GodWeaponBase godWeaponBase = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
                if (godWeaponBase != null && GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeaponBase.Order] == 0)
                {
                    bEnable = true;
                }
            }

            ZhuShenPanel.SetActive(true);
            if (!zhuShenLogic.isInit)
            {
                zhuShenLogic.ProcessInit(null);
            }
            zhuShenLogic.InitPanel(CurId, bEnable, PanelState);
        }
        else//记录
        {
            // Any other Class ends on the ladder panel with no combat value.
            m_CombatShow.gameObject.SetActive(false);
            ShowLadderPanel();
        }
    }

    /// <summary>
    /// Hides every top-level panel, the RenZhu background and the BaGuaLu VIP note; each Show
    /// method then re-enables only what it needs.
    /// </summary>
    private void CloseAllPanel()
    {
        DescPanel.SetActive(false);        
        m_shenQiRenZhuPanel.SetActive(false);
        LevelUpPanel.SetActive(false);
        LadderPanel.SetActive(false);
        ShenBingPanel.SetActive(false);
        ZhuShenPanel.SetActive(false);
        m_DescAloneTabBtn.gameObject.SetActive(false);

        m_renZhuBg.SetActive(false);
        BGLVipDesc.SetActive(false);
    }

    /// <summary>
    /// Picks the skill sub-panel by LevelUpType: BaGuaLu gets the exp-bar layout and anything else
    /// gets the plain skill layout. SetGetState then fills in the acquisition text.
    /// </summary>
    private void ShowDescPanel()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }

        DescPanel.SetActive(true);

        UIManager.SetLabel(ArtifactTitle, artifactTable.Title);
        UIManager.SetLabel(ArtifactSubTitle, artifactTable.SubTitle);
        UIManager.SetLabel(ArtifactDesc, StrDictionary.GetClientDictionaryString(artifactTable.DescId));

        if (artifactTable.LevelUpType == (int)ArtifactLeveUpMode.BaGuaLu)
        {
            ShowBaGuaLuSkillDescPanel();
        }
        else
        {
            ShowNormalSkillDescPanel();
        }

        SetGetState(CurId);
        GotoCopySceneBtn.SetActive(CanGotoCopyScene(CurId) && artifactTable.LevelUpType != (int)ArtifactLeveUpMode.BaGuaLu);
    }

    /// <summary>
    /// Alternate layout of the description page. It hides combat, moves the page buttons, model
    /// texture and title to the RenZhu positions, and fills the m_renZhu widgets with the same data
    /// ShowDescPanel uses.
    /// </summary>
    private void ShowShenQiRenZhuDescPanel()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }
        m_CombatShow.gameObject.SetActive(false);

        LeftBtn.transform.localPosition = m_renZhuLeftV3;
        RightBtn.transform.localPosition = m_renZhuRight;
        FakeObjTexture.transform.localPosition = m_renZhuModelShowV3;
        ArtifactName.transform.localPosition = m_renZhuTitleName;

        m_renZhuBg.SetActive(true);

        m_shenQiRenZhuPanel.SetActive(true);
        UIManager.SetLabel(m_artifactRenZhuTitle, artifactTable.Title);
        UIManager.SetLabel(m_artifactRenZhuSubTitle, artifactTable.SubTitle);
        UIManager.SetLabel(m_artifactRenZhuDesc, StrDictionary.GetClientDictionaryString(artifactTable.DescId));

        if (artifactTable.LevelUpType == (int)ArtifactLeveUpMode.BaGuaLu)
        {
            ShowBaGuaLuSkillRenZhuDescPanel();
        }
        else
        {
            ShowNormalSkillRenZhuDescPanel();
        }

        SetRenZhuPanelGetState(CurId);
        m_renZhuGotoCopySceneBtn.SetActive(CanGotoCopyScene(CurId) && artifactTable.LevelUpType != (int)ArtifactLeveUpMode.BaGuaLu);
    }

    /// <summary>
    /// Shows the first entry of PassiveSkillList, so that list needs at least one id; if the skill
    /// row is missing, the labels keep their previous text.
    /// </summary>
    private void ShowNormalSkillDescPanel()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }

        SkillDescPanel.SetActive(true);
        SkillDescBaGuaLuPanel.SetActive(false);
        BGLVipDesc.SetActive(false);

        Tab_PassiveSkillBase skillBaseInfo = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(artifactTable.PassiveSkillList[0]);
        if (skillBaseInfo == null)
        {
            return;
        }
        UIManager.SetLabel(SkillName, skillBaseInfo.Name);
        UIManager.SetSkillIcon(SkillIcon, skillBaseInfo.Icon, 0);
        string skillDesc = UITool.GetPassiveDesc(skillBaseInfo);
        UIManager.SetLabel(SkillDesc, skillDesc);
        UIManager.SetLabel(ArtifactGetPath, artifactTable.Getpath);

        // Clicking the acquisition path opens the matching RenZhu tab through
        // SwitchNormalShenQiRenZhu; the handler is reassigned on every draw.
        UIEventListener.Get(ArtifactGetPath.gameObject).onClick = SwitchNormalShenQiRenZhu;
    }

    /// <summary>
    /// Finds the first RenZhu class row whose RewardId is the artifact on screen and opens that
    /// panel with tab id TypeIdList[0] * 10 + 1, so a first type of 3 gives 31. If no row matches,
    /// nothing opens.
    /// </summary>
    private void SwitchNormalShenQiRenZhu(GameObject go)
    {
        List<Tab_ShenQiRenZhuClass> list = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_ShenQiRenZhuClass table = list[i];
            if (table.RewardId == CurId)
            {
                int btnId = table.TypeIdList[0] * 10 + 1;
                UIManager.AddCacheUIInfoToUI((int)UIInfo.ShenQiRenZhuPanel, btnId);
                UIManager.ShowUI(UIInfo.ShenQiRenZhuPanel);
                return;
            }
        }
    }
    
    /// <summary>
    /// RenZhu counterpart of ShowNormalSkillDescPanel; it sets no click handler on the acquisition
    /// text and does not touch the VIP note.
    /// </summary>
    private void ShowNormalSkillRenZhuDescPanel()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }

        m_renZhuSkillDescPanel.SetActive(true);
        m_renZhuSkillDescBaGuaLuPanel.SetActive(false);
        

        Tab_PassiveSkillBase skillBaseInfo = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(artifactTable.PassiveSkillList[0]);
        if (skillBaseInfo == null)
        {
            return;
        }
        UIManager.SetLabel(m_renZhuSkillName, skillBaseInfo.Name);
        UIManager.SetSkillIcon(m_renZhuSkillIcon, skillBaseInfo.Icon, 0);
        string skillDesc = UITool.GetPassiveDesc(skillBaseInfo);
        UIManager.SetLabel(m_renZhuSkillDesc, skillDesc);
        UIManager.SetLabel(m_renZhuArtifactGetPath, artifactTable.Getpath);
    }

    /// <summary>
    /// Opens the RenZhu panel with a fixed cached tab id instead of looking one up.
    /// </summary>
    private void SwitchBaGuaLuShenQiRenZhu(GameObject go)
    {
        UIManager.AddCacheUIInfoToUI((int)UIInfo.ShenQiRenZhuPanel, 5011);
        UIManager.ShowUI(UIInfo.ShenQiRenZhuPanel);
    }

    /// <summary>
    /// Draws the exp-bar layout that BaGuaLu artifacts use on the normal description panel, and
    /// turns the VIP note on.
    /// </summary>
    private void ShowBaGuaLuSkillDescPanel()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }

        SkillDescPanel.SetActive(false);
        SkillDescBaGuaLuPanel.SetActive(true);
        BGLVipDesc.SetActive(true);

        Tab_PassiveSkillBase skillBaseInfo = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(artifactTable.PassiveSkillList[0]);
        if (skillBaseInfo == null)
        {
            return;
        }
        UIManager.SetLabel(SkillName, skillBaseInfo.Name);
        UIManager.SetSkillIcon(SkillIcon, skillBaseInfo.Icon, 0);
        string skillDesc = UITool.GetPassiveDesc(skillBaseInfo);
        UIManager.SetLabel(BGLSkillDesc, skillDesc);
        UIManager.SetLabel(BGLArtifactGetPath, artifactTable.Getpath);

        UIEventListener.Get(BGLArtifactGetPath.gameObject).onClick = SwitchBaGuaLuShenQiRenZhu;

        // 激活状态
        int nLevel = 0;
        // Level and exp stay 0 for an unowned artifact, so the level-0 row is the one shown.
        long nExp = 0;
        bool bIsActived = ArtifactData.IsArtifactActivated(CurId);
        WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
        if (artifactUnit != null)
        {
            nLevel = artifactUnit.Level;
            nExp = artifactUnit.Exp;
        }

        // VIP gating uses ArtifactVipLimitConstant.MinVipLvl: below it the exp text is hidden, and
        // if the artifact is already active the VIP prompt and button appear.
        bool bVipEnough = GameManager.gameManager.PlayerDataPool.VipLvl >= (int)ArtifactVipLimitConstant.MinVipLvl;

        UIManager.SetLabel(BGLLevel, nLevel.ToString());
        Tab_ArtifactBaseLevelUpSpecial nextLevelUpSpecialTable = null;
        // Rows are keyed CurId * 10000 + level, and the next level is simply Id + 1: artifact 12
        // at level 3 reads rows 120003 and 120004. A missing next row means max level, and a
        // missing current row stops drawing before the bar and values.
        Tab_ArtifactBaseLevelUpSpecial curLevelUpSpecialTable = DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(CurId * 10000 + nLevel);
        if (curLevelUpSpecialTable == null)
        {
            return;
        }
        nextLevelUpSpecialTable = DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(curLevelUpSpecialTable.Id + 1);

        bool isFull = (nextLevelUpSpecialTable == null);
        // Fill is exp divided by the current row's requirement, so 500 of 2000 gives 0.25. At max
        // level the bar is forced full, but the glow still uses the computed ratio.
        float fillVal = (float)nExp / (float)curLevelUpSpecialTable.Exp;
        BGLExp.Set(fillVal);
        if (isFull)
        {
            BGLExp.Set(1);
        }

        // The glow moves along the sprite's stretchable width: with minWidth 20, width 220 and
        // fill 0.25 it sits at x = 20 + 200 * 0.25 = 70, and it hides when the fill is zero.
        BGLExpEffect.transform.localPosition = new Vector3(BGLCurExp.minWidth + (BGLCurExp.width - BGLCurExp.minWidth) * fillVal, 0, 0);
        BGLExpEffect.SetActive(fillVal > float.Epsilon);
        StringBuilder stringBuilder = MyStrBuilder.Get();
        // The label shows current exp over required exp, each formatted by Utils.GetHpString and
        // preceded by an NGUI color tag.
        stringBuilder.Append("[FBFFFF]");
        stringBuilder.Append(Utils.GetHpString(nExp, true));
        stringBuilder.Append("[B8D7FF]");
        stringBuilder.Append("/");
        stringBuilder.Append(Utils.GetHpString(curLevelUpSpecialTable.Exp, true));
        string str = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder); 
        UIManager.SetLabel(BGLExpLabel, str);
        BGLExpLabel.gameObject.SetActive(!isFull && bVipEnough);
        // Only the first stat of the row is shown; the increment is next minus current, so 150
        // followed by 180 shows +30.
        UIManager.SetLabel(BGLCurAttrValue, curLevelUpSpecialTable.AttrValueList[0].ToString());
        BGLNextAttrValue.gameObject.SetActive(!isFull);
        if (!isFull)
        {
            StringBuilder gainBuilder = MyStrBuilder.Get();
            gainBuilder.Append("+");
            gainBuilder.Append(nextLevelUpSpecialTable.AttrValueList[0] - curLevelUpSpecialTable.AttrValueList[0]);
            str = gainBuilder.ToString();
            MyStrBuilder.Recycle(gainBuilder); 
            UIManager.SetLabel(BGLNextAttrValue, str);
        }
        UIManager.SetLabel(BGLDesc, StrDictionary.GetClientDictionaryString(11914));
        BGLUnActiveLabel.gameObject.SetActive(bIsActived && !bVipEnough);
        BGLUnActiveDesc.gameObject.SetActive(bIsActived && !bVipEnough);
        BGLAddVipBtn.gameObject.SetActive(bIsActived && !bVipEnough);
        if (bIsActived && !bVipEnough)
        {
            UIManager.SetLabel(BGLUnActiveDesc, StrDictionary.GetClientDictionaryString(11915));
        }

        // BaGuaLu artifacts never show the dungeon button here. ShowDescPanel also keeps it
        // hidden for them after this call returns.
        GotoCopySceneBtn.SetActive(false);
    }

    /// <summary>
    /// RenZhu copy of ShowBaGuaLuSkillDescPanel, with the same row lookup, fill, glow and VIP
    /// rules, writing to the m_renZhu widgets. Unlike the normal version, it sets no click handler
    /// on the acquisition text and leaves the VIP note alone.
    /// </summary>
    private void ShowBaGuaLuSkillRenZhuDescPanel()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }

        m_renZhuSkillDescPanel.SetActive(false);
        m_renZhuSkillDescBaGuaLuPanel.SetActive(true);


        Tab_PassiveSkillBase skillBaseInfo = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(artifactTable.PassiveSkillList[0]);
        if (skillBaseInfo == null)
        {
            return;
        }
        UIManager.SetLabel(m_renZhuSkillName, skillBaseInfo.Name);
        UIManager.SetSkillIcon(m_renZhuSkillIcon, skillBaseInfo.Icon, 0);
        string skillDesc = UITool.GetPassiveDesc(skillBaseInfo);
        UIManager.SetLabel(m_renZhuBGLSkillDesc, skillDesc);
        UIManager.SetLabel(m_renZhuBGLArtifactGetPath, artifactTable.Getpath);

        // 激活状态
        int nLevel = 0;
        long nExp = 0;
        bool bIsActived = ArtifactData.IsArtifactActivated(CurId);
        WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
        if (artifactUnit != null)
        {
            nLevel = artifactUnit.Level;
            nExp = artifactUnit.Exp;
        }

        bool bVipEnough = GameManager.gameManager.PlayerDataPool.VipLvl >= (int)ArtifactVipLimitConstant.MinVipLvl;

        UIManager.SetLabel(m_renZhuBGLLevel, nLevel.ToString());
        Tab_ArtifactBaseLevelUpSpecial nextLevelUpSpecialTable = null;
        Tab_ArtifactBaseLevelUpSpecial curLevelUpSpecialTable = DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(CurId * 10000 + nLevel);
        if (curLevelUpSpecialTable == null)
        {
            return;
        }
        nextLevelUpSpecialTable = DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(curLevelUpSpecialTable.Id + 1);

        bool isFull = (nextLevelUpSpecialTable == null);
        float fillVal = (float)nExp / (float)curLevelUpSpecialTable.Exp;
        m_renZhuBGLExp.Set(fillVal);
        if (isFull)
        {
            m_renZhuBGLExp.Set(1);
        }

        m_renZhuBGLExpEffect.transform.localPosition = new Vector3(m_renZhuBGLCurExp.minWidth + (m_renZhuBGLCurExp.width - m_renZhuBGLCurExp.minWidth) * fillVal, 0, 0);
        m_renZhuBGLExpEffect.SetActive(fillVal > float.Epsilon);
        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append("[FBFFFF]");
        stringBuilder.Append(Utils.GetHpString(nExp, true));
        stringBuilder.Append("[B8D7FF]");
        stringBuilder.Append("/");
        stringBuilder.Append(Utils.GetHpString(curLevelUpSpecialTable.Exp, true));
        string str = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        UIManager.SetLabel(m_renZhuBGLExpLabel, str);
        m_renZhuBGLExpLabel.gameObject.SetActive(!isFull && bVipEnough);
        UIManager.SetLabel(m_renZhuBGLCurAttrValue, curLevelUpSpecialTable.AttrValueList[0].ToString());
        m_renZhuBGLNextAttrValue.gameObject.SetActive(!isFull);
        if (!isFull)
        {
            StringBuilder gainBuilder = MyStrBuilder.Get();
            gainBuilder.Append("+");
            gainBuilder.Append(nextLevelUpSpecialTable.AttrValueList[0] - curLevelUpSpecialTable.AttrValueList[0]);
            str = gainBuilder.ToString();
            MyStrBuilder.Recycle(gainBuilder);
            UIManager.SetLabel(m_renZhuBGLNextAttrValue, str);
        }

        UIManager.SetLabel(m_renZhuBGLDesc, StrDictionary.GetClientDictionaryString(11914));
        m_renZhuBGLUnActiveLabel.gameObject.SetActive(bIsActived && !bVipEnough);
        m_renZhuBGLUnActiveDesc.gameObject.SetActive(bIsActived && !bVipEnough);
        m_renZhuAddVipBtn.gameObject.SetActive(bIsActived && !bVipEnough);
        if (bIsActived && !bVipEnough)
        {
            UIManager.SetLabel(m_renZhuBGLUnActiveDesc, StrDictionary.GetClientDictionaryString(11915));
        }

        m_renZhuGotoCopySceneBtn.SetActive(false);
    }

    /// <summary>
    /// Fills the acquisition-state text for an artifact not yet activated; for an active one it
    /// only toggles the activated badge and returns.
    /// </summary>
    private void SetGetState(int nId)
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifactTable == null)
        {
            return;
        }
        int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        string msg = null;
        string clr = ColorManager.ItemQualityColor[5];
        if (ArtifactData.IsArtifactActivated(nId))   // 已经激活
        {
            ArtifactGetState.gameObject.SetActive(false);
            BGLArtifactGetState.gameObject.SetActive(false);
            ArtifactActived.gameObject.SetActive(true);
            // An active BaGuaLu artifact hides the badge while the player's VIP is below the
            // minimum, in line with the VIP prompt shown by ShowBaGuaLuSkillDescPanel.
            if ((artifactTable.LevelUpType == (int)ArtifactLeveUpMode.BaGuaLu) && GameManager.gameManager.PlayerDataPool.VipLvl < (int)ArtifactVipLimitConstant.MinVipLvl)
            {
                ArtifactActived.gameObject.SetActive(false);
            }
            return;
        }
        else
        {
            ArtifactGetState.gameObject.SetActive(true);
            BGLArtifactGetState.gameObject.SetActive(false);
            ArtifactActived.gameObject.SetActive(false);
        }

        // Message precedence: first, an inactive previous artifact of the same Class blocks this
        // one and is named. Otherwise ShenQi checks readiness and then unlock hints, and ShenBing
        // checks the unlock level of the skill-learning function. Other Classes get no message.
        Tab_ArtifactBase lastArtifactTable = GetLastArtifact(nId);
        if (lastArtifactTable != null && lastArtifactTable.Class == artifactTable.Class && !ArtifactData.IsArtifactActivated(lastArtifactTable.Id))
        {
            object[] param = new object[1] { lastArtifactTable.Name };
            msg = StrDictionary.GetClientDictionaryString(11906, param);
        }
        else if (artifactTable.Class == (int)ArtifactTypeEnum.ShenQi)
        {
            // The ready case (dungeon available and level met) is the only one that switches to
            // quality color 1; every other message keeps quality color 5.
            if (CanGotoCopyScene(CurId) == true && artifactTable.LevelLimit <= playerLevel)
            {
                msg = StrDictionary.GetClientDictionaryString(11905);
                clr = ColorManager.ItemQualityColor[1];
            }
            else
            {
                // The first artifact in its chain shows the mission's minimum level. Later ones
                // show the previous mission's name once that mission is completed, and the level
                // requirement otherwise.
                if (lastArtifactTable == null)
                {
                    Tab_MissionBase missionBaseTable = DataInstance<Tab_MissionBase>.Instance.GetDataById(artifactTable.MissionID);
                    if (missionBaseTable != null)
                    {
                        Tab_MissionLimit missionLimitTable = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionBaseTable.LimitID);
                        if (missionLimitTable != null)
                        {
                            object[] param = new object[1] { missionLimitTable.LowLevel };
                            msg = StrDictionary.GetClientDictionaryString(11910, param);
                        }
                    }
                }
                else
                {
                    if (GameManager.gameManager.MissionManager.GetMissionState(lastArtifactTable.MissionID) == EMission_State.Mission_Completed)
                    {
                        if (DataInstance<Tab_MissionBase>.Instance.GetDataById(lastArtifactTable.MissionID) != null)
                        {
                            Tab_MissionDictionary missionDictionaryTable = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(lastArtifactTable.MissionID);
                            if (missionDictionaryTable != null)
                            {
                                object[] param = new object[1] { missionDictionaryTable.MissionName };
                                msg = StrDictionary.GetClientDictionaryString(11913, param);
                            }
                        }
                    }
                    else
                    {
                        object[] param = new object[1] { Utils.GetLvlString(artifactTable.LevelLimit) };
                        msg = StrDictionary.GetClientDictionaryString(11907, param);
                    }
                }
            }
        }
        else if (artifactTable.Class == (int)ArtifactTypeEnum.ShenBing)
        {
            Tab_FunctionBase function = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)FunctionOpenId.FOI_LEARN_SKILL);
            if (function != null)
            {
                // A ShenBing's message depends only on the player's level against the unlock
                // parameter of FOI_LEARN_SKILL; no message is set if that function row is absent.
                if (function.UnlockParam > playerLevel)
                {
                    object[] param = new object[1] { function.UnlockParam };
                    msg = StrDictionary.GetClientDictionaryString(11909, param);
                }
                else
                {
                    msg = StrDictionary.GetClientDictionaryString(11908);
                }
            }
        }

        string delMsg = null;
        // No message gives an empty label; otherwise the text is wrapped in parentheses before it
        // is colored.
        if (msg == null)
        {
            delMsg = string.Empty;
        }
        else
        {
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("(");
            stringBuilder.Append(msg);
            stringBuilder.Append(")");
            string str = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            delMsg = str;
        }
        // BaGuaLu artifacts write to the exp-layout label, and all others write to the plain one.
        if (artifactTable.LevelUpType == (int)ArtifactLeveUpMode.BaGuaLu)
        {
            UIManager.SetLabel(BGLArtifactGetState, ChatTool.SetTextColor(clr, delMsg));
        }
        else
        {
            UIManager.SetLabel(ArtifactGetState, ChatTool.SetTextColor(clr, delMsg));
        }
    }

    /// <summary>
    /// Same precedence and colors as SetGetState, applied to the RenZhu widgets. Here the activated
    /// badge has no VIP condition, and the message is wrapped in parentheses without a null check.
    /// </summary>
    private void SetRenZhuPanelGetState(int nId)
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifactTable == null)
        {
            return;
        }
        int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        string msg = null;
        string clr = ColorManager.ItemQualityColor[5];
        if (ArtifactData.IsArtifactActivated(nId))   // 已经激活
        {
            m_renZhuArtifactGetState.gameObject.SetActive(false);
            m_renZhuBGLArtifactGetState.gameObject.SetActive(false);
            m_renZhuArtifactActived.gameObject.SetActive(true);
            return;
        }
        else
        {
            m_renZhuArtifactGetState.gameObject.SetActive(true);
            m_renZhuBGLArtifactGetState.gameObject.SetActive(false);
            m_renZhuArtifactActived.gameObject.SetActive(false);
        }

        Tab_ArtifactBase lastArtifactTable = GetLastArtifact(nId);
        if (lastArtifactTable != null && lastArtifactTable.Class == artifactTable.Class && !ArtifactData.IsArtifactActivated(lastArtifactTable.Id))
        {
            object[] param = new object[1] { lastArtifactTable.Name };
            msg = StrDictionary.GetClientDictionaryString(11906, param);
        }
        else if (artifactTable.Class == (int)ArtifactTypeEnum.ShenQi)
        {
            if (CanGotoCopyScene(CurId) == true && artifactTable.LevelLimit <= playerLevel)
            {
                msg = StrDictionary.GetClientDictionaryString(11905);
                clr = ColorManager.ItemQualityColor[1];
            }
            else
            {
                if (lastArtifactTable == null)
                {
                    Tab_MissionBase missionBaseTable = DataInstance<Tab_MissionBase>.Instance.GetDataById(artifactTable.MissionID);
                    if (missionBaseTable != null)
                    {
                        Tab_MissionLimit missionLimitTable = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionBaseTable.LimitID);
                        if (missionLimitTable != null)
                        {
                            object[] param = new object[1] { missionLimitTable.LowLevel };
                            msg = StrDictionary.GetClientDictionaryString(11910, param);
                        }
                    }
                }
                else
                {
                    if (GameManager.gameManager.MissionManager.GetMissionState(lastArtifactTable.MissionID) == EMission_State.Mission_Completed)
                    {
                        if (DataInstance<Tab_MissionBase>.Instance.GetDataById(lastArtifactTable.MissionID) != null)
                        {
                            Tab_MissionDictionary missionDictionaryTable = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(lastArtifactTable.MissionID);
                            if (missionDictionaryTable != null)
                            {
                                object[] param = new object[1] { missionDictionaryTable.MissionName };
                                msg = StrDictionary.GetClientDictionaryString(11913, param);
                            }
                        }
                    }
                    else
                    {
                        object[] param = new object[1] { Utils.GetLvlString(artifactTable.LevelLimit) };
                        msg = StrDictionary.GetClientDictionaryString(11907, param);
                    }
                }
            }
        }
        else if (artifactTable.Class == (int)ArtifactTypeEnum.ShenBing)
        {
            Tab_FunctionBase function = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)FunctionOpenId.FOI_LEARN_SKILL);
            if (function != null)
            {
                if (function.UnlockParam > playerLevel)
                {
                    object[] param = new object[1] { function.UnlockParam };
                    msg = StrDictionary.GetClientDictionaryString(11909, param);
                }
                else
                {
                    msg = StrDictionary.GetClientDictionaryString(11908);
                }
            }
        }

        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append("(");
        stringBuilder.Append(msg);
        stringBuilder.Append(")");
        string delMsg = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        if (artifactTable.LevelUpType == (int)ArtifactLeveUpMode.BaGuaLu)
        {
            UIManager.SetLabel(m_renZhuBGLArtifactGetState, ChatTool.SetTextColor(clr, delMsg));
        }
        else
        {
            UIManager.SetLabel(m_renZhuArtifactGetState, ChatTool.SetTextColor(clr, delMsg));
        }
    }

    /// <summary>
    /// Returns the entry just before nId in ArtifactManager's same-type list: for a list 301, 302,
    /// 303 and nId 302 it returns row 301. It returns null when nId is first or absent, or when the
    /// list is null.
    /// </summary>
    private Tab_ArtifactBase GetLastArtifact(int nId)
    {
        List<int> artifactList = Singleton<ArtifactManager>.Instance.GetSameTypeArtifactListById(nId);
        Tab_ArtifactBase lastArtifactTable = null;
        if (artifactList != null)
        {
            for (int i = 0; i < artifactList.Count; i++)
            {
                if (nId == artifactList[i])
                {
                    if (i == 0)
                    {
                        lastArtifactTable = null;
                        break;
                    }
                    lastArtifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactList[i - 1]);
                    break;
                }
            }
        }
        return lastArtifactTable;
    }

    /// <summary>
    /// Draws the ShenQi level-up tab: current and next stats, the cost item, the skill track with
    /// its lock states, and upgrade effects when called after a level-up. Unowned artifacts are
    /// drawn at level 1 with locks.
    /// </summary>
    private void ShowLevelUpPanle(bool isLevelUp)
    {
        LevelUpPanel.SetActive(true);
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        // The panel is enabled before this check, so an id that is not ShenQi leaves an empty
        // panel showing.
        if (artifactTable == null || artifactTable.Class != (int)ArtifactTypeEnum.ShenQi)
        {
            return;
        }

        int curLevel = 1;
        WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
        if (artifactUnit != null)
        {
            curLevel = artifactUnit.Level;
        }

        // 装备文本切换
        LevelUpTitle.SetActive(false);
        UnLockTitle.SetActive(artifactUnit == null);
        GrowUpTitle.SetActive(false);

        // 当前等级属性
        int curBaseLevelUpId = CurId * 1000 + curLevel;
        // Level rows are keyed CurId * 1000 + level, so artifact 12 at level 5 reads rows 12005
        // and 12006. A missing next row means max level; a missing current row stops here after
        // the panel has been enabled.
        Tab_ArtifactBaseLevelUp curBaseLevelUpTable = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(curBaseLevelUpId);
        if (curBaseLevelUpTable == null)
        {
            return;
        }
        int nextBaseLevelUpId = CurId * 1000 + curLevel + 1;
        Tab_ArtifactBaseLevelUp nextBaseLevelUpTable = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(nextBaseLevelUpId);

        // 判断是否满级
        bool isFull = (nextBaseLevelUpTable == null) ? true : false;

        // 新增技能解锁提示
        UnLockSkillDesc.gameObject.SetActive(false);
        LevelUpBtn.SetActive(true);
        GrowUpBtn.SetActive(false);
        LevelUpItemTitle.SetActive(true);
        GrowUpItemTitle.SetActive(false);
        bool isSkillLevel = false;
        // When the next level appears in LevelConditionList it unlocks a skill, so the grow-up
        // button, title and hint replace the plain level-up ones.
        if (!isFull)
        {
            for(int i = 0;i < artifactTable.LevelConditionList.Count;i++)
            {
                if (artifactTable.LevelConditionList[i] == curLevel + 1)
                {
                    isSkillLevel = true;
                    break;
                }
            }

            UnLockSkillDesc.gameObject.SetActive(isSkillLevel);
            LevelUpBtn.SetActive(!isSkillLevel);
            GrowUpBtn.SetActive(isSkillLevel);
            GrowUpTitle.SetActive(isSkillLevel);
            LevelUpTitle.SetActive(!isSkillLevel & (artifactUnit != null));
            LevelUpItemTitle.SetActive(!isSkillLevel);
            GrowUpItemTitle.SetActive(isSkillLevel);
        }
        else
        {
            LevelUpTitle.SetActive(true);
        }

        if (isSkillLevel)
        {
            // Calling PlayForward and then ResetToBeginning restarts each arrow tween from its
            // start.
            for (int i = 0; i < ArrowList.Length; i++)
            {
                ArrowList[i].PlayForward();
                ArrowList[i].ResetToBeginning();
            }
        }

        // 刷新界面
        UIManager.SetLabel(LevelLabel, curLevel.ToString());
        NextLevel.gameObject.SetActive(!isFull);
        if (!isFull)
        {
            UIManager.SetLabel(NextLevel, string.Format("{0}", (curLevel + 1).ToString()));
        }

        // 刷新属性
        int showAttrCount = 0;
        // Fills up to three stat rows from AttrIdList by index and skips negative ids. Next shows
        // the gain only when it is positive: 120 now and 150 next shows +30.
        for (int i = 0; i < AttrList.Length; i++)
        {
            AttrList[i].gameObject.SetActive(true);
            if (i < curBaseLevelUpTable.AttrIdList.Count)
            {
                int attrId = curBaseLevelUpTable.AttrIdList[i];
                if (attrId >= 0)
                {
                    int attrValue = curBaseLevelUpTable.AttrValueList[i];
                    int nextAttrValue = 0;
                    if (!isFull)
                    {
                        nextAttrValue = nextBaseLevelUpTable.AttrValueList[i] - attrValue;
                    }

                    showAttrCount++;
                    Transform trans;
                    trans = AttrList[i].Find("Attr");
                    if (trans != null)
                    {
                        UILabel label = trans.GetComponent<UILabel>();
                        UIManager.SetLabel(label, UIManager.GetAttrNameById(attrId));
                        UITool.AdjustLabelXSpace(label, "：");
                    }
                    trans = AttrList[i].Find("Value");
                    if (trans != null)
                    {
                        UIManager.SetLabel(trans.GetComponent<UILabel>(), UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId).Trim());
                    }
                    trans = AttrList[i].Find("Next");
                    if (trans != null)
                    {
                        trans.gameObject.SetActive(!isFull && (nextAttrValue > 0));
                        if (!isFull && (nextAttrValue > 0))
                        {
                            UIManager.SetLabel(trans.GetComponent<UILabel>(), UIManager.GetAttrValueStringIncOrDel(nextAttrValue, (EPropertyType)attrId).Trim());
                        }
                    }
                }
            }
        }

        // 属性提升效果
        if (isLevelUp && !isFull)
        {
            // Effects replay only after a level-up that is not at max. Slot 0 always replays; slot
            // i replays when stat i - 1 grew compared with oldLevel's row, so a stat going from
            // 100 to 130 replays slot 1. Turning a parent off and on restarts its effect.
            Tab_ArtifactBaseLevelUp oldTable = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(CurId * 1000 + oldLevel);
            if (oldTable != null)
            {
                for (int i = 0; i < AttrEffectParent.Length; i++)
                {
                    if (i == 0)
                    {
                        AttrEffectParent[i].SetActive(false);
                        AttrEffectParent[i].SetActive(true);
                    }
                    else
                    {
                        int oldAttrId = oldTable.AttrValueList[i - 1];
                        int attrValue = curBaseLevelUpTable.AttrValueList[i - 1] - oldAttrId;
                        if (attrValue > 0)
                        {
                            AttrEffectParent[i].SetActive(false);
                            AttrEffectParent[i].SetActive(true);
                        }
                    }
                }
                DelItemEffectParent.SetActive(false);
                DelItemEffectParent.SetActive(true);
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjitisheng_01_02", LevelUpEffectParent, 0, "artifact_LevelUpEffect", 1000);
            }
        }

        // 属性隐藏
        for (int i = showAttrCount; i < AttrList.Length; i++)
        {
            // Rows from showAttrCount onward are hidden, so with two valid stats the third row is
            // hidden.
            AttrList[i].gameObject.SetActive(false);
        }

        // 满级显示
        MaxLevel.SetActive(isFull);
        ButtonGo.SetActive(!isFull);

        // 扣除道具
        if (!isFull)
        {
            // The cost item shows the player's current stack count against the required
            // CostItemCount.
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curBaseLevelUpTable.CostItemId);

            //扣除材料
            CItem item = ItemCtrl.Item;
            if (item == null)
            {
                // ItemCtrl's existing item is reused, cleared and refilled when present; a new
                // CItem is created only when it has none.
                item = new CItem();
            }
            item.CleanUp();

            item.ItemId = curBaseLevelUpTable.CostItemId;
            item.ItemCount = itemCount;

            ItemCtrl.SetNeedCount(curBaseLevelUpTable.CostItemCount, true);
            //先更改材料数据，再调用this.LvUpCostItem.SetBtnOnClickNoneBtn();更改按钮响应和bit位
            ItemCtrl.ChangeItem(item, m_ArtifactItemCtrlBitNum);
            //进阶到一定的阶级需要先激活别的神器，才能在此界面给道具做bit和响应	
            ItemCtrl.SetBtnOnClickNoneBtn();
        }

        // 被动技能初始化
        Tab_PassiveSkillBase skillBaseInfo = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(artifactTable.PassiveSkillList[0]);
        if (skillBaseInfo != null)
        {
            // The slot is named after the skill ID so that OnSkillBtnClick can parse it back.
            FirstSkill.name = skillBaseInfo.ID.ToString();
            Transform trans = FirstSkill.Find("Icon");
            if (trans != null)
            {
                UIManager.SetSkillIcon(trans.GetComponent<UISprite>(), skillBaseInfo.Icon, 0);
            }
            trans = FirstSkill.Find("FirstLock");
            if (trans != null)
            {
                // The first skill is locked only while the artifact is unowned; its level text is
                // "1" followed by the cached m_Ji suffix.
                trans.gameObject.SetActive(artifactUnit == null);
                Transform levelTrans = trans.Find("Level");
                if (levelTrans != null)
                {
                    StringBuilder stringBuilder = MyStrBuilder.Get();
                    stringBuilder.Append("1");
                    stringBuilder.Append(m_Ji);
                    string str = stringBuilder.ToString();
                    MyStrBuilder.Recycle(stringBuilder);
                    UIManager.SetLabel(levelTrans.GetComponent<UILabel>(), str);
                }
            }
            trans = FirstSkill.Find("Lock2");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }

        // isOpenNextSkill marks the first skill not yet reached. That skill gets the Lock2
        // progress overlay and later ones get the plain Lock: with thresholds 10, 20, 30 and 40 at
        // level 15, skill 0 is open, skill 1 shows progress, and skills 2 and 3 show Lock. Unowned
        // artifacts show Lock on all.
        bool isOpenNextSkill = true;
        for (int i = 0; i < SkillList.Length; i++)
        {
            if (i >= artifactTable.LevelAddPassiveSkillList.Count)
            {
                break;
            }
            int skillId = artifactTable.LevelAddPassiveSkillList[i];
            SkillList[i].name = skillId.ToString();
            skillBaseInfo = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillId);
            if (skillBaseInfo != null)
            {
                Transform trans = SkillList[i].Find("Icon");
                if (trans != null)
                {
                    UIManager.SetSkillIcon(trans.GetComponent<UISprite>(), skillBaseInfo.Icon, 0);
                }
                trans = SkillList[i].Find("Lock");
                if (trans != null)
                {
                    if (artifactUnit != null)
                    {
                        // Lock is set before Lock2 changes isOpenNextSkill, so the first unreached
                        // skill still sees the flag as true and does not get Lock.
                        trans.gameObject.SetActive((curLevel < artifactTable.LevelConditionList[i]) && !isOpenNextSkill);
                    }
                    else
                    {
                        trans.gameObject.SetActive(true);
                    }
                    Transform levelTrans = trans.Find("Level");
                    if (levelTrans != null)
                    {
                        UIManager.SetLabel(levelTrans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(1672035, artifactTable.LevelConditionList[i]));
                    }
                }
                trans = SkillList[i].Find("Lock2");
                if (trans != null)
                {
                    if (curLevel >= artifactTable.LevelConditionList[i])
                    {
                        trans.gameObject.SetActive(false);
                    }
                    else if (artifactUnit != null)
                    {
                        trans.gameObject.SetActive(isOpenNextSkill);
                        isOpenNextSkill = false;
                    }
                    else
                    {
                        trans.gameObject.SetActive(false);
                    }
                    if (trans.gameObject.activeSelf)
                    {
                        // After a level-up, the progress effect on this slot is restarted.
                        if (isLevelUp)
                        {
                            SkillEffectList[i].gameObject.SetActive(false);
                            SkillEffectList[i].gameObject.SetActive(true);
                        }
                        // Progress runs from level 1 up to the threshold. At level 15 toward 20,
                        // val = 14 / 19 ≈ 0.737, the overlay fills 0.263 of its sprite, and the
                        // label reads 73%.
                        float val = (float)(curLevel - 1) / (float)(artifactTable.LevelConditionList[i] - 1);
                        trans.GetComponent<UISprite>().fillAmount = 1 - val;
                        Transform expTrans = trans.Find("Label");
                        if (expTrans != null)
                        {
                            StringBuilder stringBuilder = MyStrBuilder.Get();
                            stringBuilder.Append((int)(val * 100));
                            stringBuilder.Append("%");
                            string str = stringBuilder.ToString();
                            MyStrBuilder.Recycle(stringBuilder);
                            UIManager.SetLabel(expTrans.GetComponent<UILabel>(), str);
                        }
                        Transform levelTrans = trans.Find("Level");
                        if (levelTrans != null)
                        {
                            UIManager.SetLabel(levelTrans.GetComponent<UILabel>(), (StrDictionary.GetClientDictionaryString(1672035, artifactTable.LevelConditionList[i])));
                        }
                    }
                }

                // The unlock effect moves to the slot whose threshold equals the new level, and
                // only when the level actually changed.
                if (isLevelUp && curLevel != oldLevel)
                {
                    if (curLevel == artifactTable.LevelConditionList[i])
                    {
                        SkillUnLockEffectParent.transform.localPosition = SkillList[i].transform.localPosition;
                        SkillUnLockEffectParent.SetActive(false);
                        SkillUnLockEffectParent.SetActive(true);
                    }
                }
            }
        }

        // 进阶箭头左右提示
        bool isShowRedPoint;
        // Red points on both the level-up and grow-up buttons follow ArtifactData.CanShowRedPoint,
        // and stay off for unowned artifacts.
        if (artifactUnit == null)
        {
            isShowRedPoint = false;
        }
        else
        {
            isShowRedPoint = ArtifactData.CanShowRedPoint(artifactUnit.Id, false);
        }
        SetLeftBtnRedPoint(isShowRedPoint);
    }

    private void SetLeftBtnRedPoint(bool show)
    {
        LevelUpRedPoint.SetActive(show);
        GrowUpRedPoint.SetActive(show);
    }
    
    private void UpdateShenQiCombat()
    {
        // An unowned artifact is rated at level 1 using row CurId * 1000 + level; a missing row
        // leaves the previous combat value on screen.
        int curLevel = 1;
        WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
        if (artifactUnit != null)
        {
            curLevel = artifactUnit.Level;
        }
        Tab_ArtifactBaseLevelUp table = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(CurId * 1000 + curLevel);
        if (table == null)
        {
            return;
        }
        float allCombat = 0.0f;
        for (int i = 0; i < AttrList.Length; i++)
        {
            // Combat is the sum of each stat times the power ratio for its attribute id. For
            // example, 100 attack at ratio 2.5 plus 50 defence at ratio 1 gives 300. The loop
            // reads as many entries as AttrList has slots, skipping negative ids.
            int attrValue = table.AttrValueList[i];
            int attrId = table.AttrIdList[i];
            if (attrId < 0)
            {
                continue;
            }
            allCombat += DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId).Ratio * attrValue;
        }
        // The float sum is truncated toward zero when it is cast to long.
        m_CombatShow.SetCombat((long)allCombat);
    }

    // 神器排行榜
    private void ShowLadderPanel()
    {
        // Chooses one of three sub-panels: the current ladder start artifact shows the begin text,
        // an unowned or level-0 unit shows the end text, and an owned unit shows its rank and
        // stats.
        LadderPanel.SetActive(true);

        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }
        UIManager.SetLabel(LadderArtifactTitle, artifactTable.Title);
        UIManager.SetLabel(LadderArtifactDesc, StrDictionary.GetClientDictionaryString(artifactTable.DescId));

        BeginPanel.SetActive(false);
        EndPanel.SetActive(false);
        AttrPanel.SetActive(false);
        WELTATROArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
        if (ArtifactData.GetLadderBeginArtifactId() == CurId)
        {
            BeginPanel.SetActive(true);
            UIManager.SetLabel(LadderBeginTitle, StrDictionary.GetClientDictionaryString(71013));
            UIManager.SetLabel(LadderBeginDesc, StrDictionary.GetClientDictionaryString(71015));
        }
        else if (artifactUnit == null || artifactUnit.Level <= 0)
        {
            EndPanel.SetActive(true);
            UIManager.SetLabel(LadderEndTitle, StrDictionary.GetClientDictionaryString(71014));
            UIManager.SetLabel(LadderEndDesc, StrDictionary.GetClientDictionaryString(71016));
        }
        else
        {
            AttrPanel.SetActive(true);
            // The unit's Level indexes Tab_Ladder, and that row's ShenQiLevel picks the stat row
            // CurId * 1000 + ShenQiLevel: artifact 12 at ShenQiLevel 7 reads row 12007.
            Tab_Ladder ladderTable = DataInstance<Tab_Ladder>.Instance.GetDataById(artifactUnit.Level);
            if (ladderTable == null)
            {
                return;
            }
            UIManager.SetLabel(LadderLevel, ladderTable.Name);
            UIManager.SetLabel(LadderScore, artifactUnit.Score.ToString());
            UIManager.SetSprite(LadderIcon, ladderTable.RankIcon);
            // The rank is passed into the description only when the unit carries one.
            if (artifactUnit.RankSpecified)
            {
                UIManager.SetLabel(LadderDesc, StrDictionary.GetClientDictionaryString(ladderTable.DescStrId, artifactUnit.Rank));
            }
            else
            {
                UIManager.SetLabel(LadderDesc, StrDictionary.GetClientDictionaryString(ladderTable.DescStrId));
            }
            Tab_ArtifactBaseLevelUp artifactLevelUpTable = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(CurId * 1000 + ladderTable.ShenQiLevel);
            if (artifactLevelUpTable == null)
            {
                return;
            }
            int loop = 0;
            // Entries 0 to 2 of the stat row fill the normal labels, and entries 3 and 4 fill the
            // special ones, whose title shows only if at least one was filled. Each label's name
            // text comes from passing the attribute id straight to StrDictionary.
            for (int i = 0; i < LadderAttr.Length; i++)
            {
                if (i >= artifactLevelUpTable.AttrIdList.Count)
                {
                    break;
                }
                int attrId = artifactLevelUpTable.AttrIdList[i];
                if (attrId >= 0)
                {
                    LadderAttr[i].gameObject.SetActive(true);
                    StringBuilder stringBuilder = MyStrBuilder.Get();
                    stringBuilder.Append(StrDictionary.GetClientDictionaryString(attrId));
                    stringBuilder.Append(" ");
                    stringBuilder.Append(UIManager.GetAttrValueStringIncOrDel(artifactLevelUpTable.AttrValueList[i], (EPropertyType)attrId));
                    string str = stringBuilder.ToString();
                    MyStrBuilder.Recycle(stringBuilder);
                    UIManager.SetLabel(LadderAttr[i], str);
                    loop++;
                }
            }
            // Labels beyond the number of shown stats are hidden.
            for (int i = loop; i < LadderAttr.Length; i++)
            {
                LadderAttr[i].gameObject.SetActive(false);
            }

            loop = 0;
            for (int i = 0; i < LadderSpecialAttr.Length; i++)
            {
                int attrIndex = i + 3;
                if (attrIndex >= artifactLevelUpTable.AttrIdList.Count)
                {
                    break;
                }
                int attrId = artifactLevelUpTable.AttrIdList[attrIndex];
                if (attrId >= 0)
                {
                    LadderSpecialAttr[i].gameObject.SetActive(true);
                    StringBuilder stringBuilder = MyStrBuilder.Get();
                    stringBuilder.Append(StrDictionary.GetClientDictionaryString(attrId));
                    stringBuilder.Append(" ");
                    stringBuilder.Append(UIManager.GetAttrValueStringIncOrDel(artifactLevelUpTable.AttrValueList[attrIndex], (EPropertyType)attrId));
                    string str = stringBuilder.ToString();
                    MyStrBuilder.Recycle(stringBuilder);
                    UIManager.SetLabel(LadderSpecialAttr[i], str);
                    loop++;
                }
            }
            LadderSpecialAttrTitle.SetActive(loop > 0);
            for (int i = loop; i < LadderSpecialAttr.Length; i++)
            {
                LadderSpecialAttr[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A different model id starts a load whose completion calls LoadFakeObjOver; the same id only
    /// re-shows the model, and only on a first open.
    /// </summary>
    private void InitFakeObj(int nId, bool isFirstOpen)
    {
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != nId)
        {
            FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, LoadFakeObjOver);
        }
        else if (FakeObj.FakeObjectById != null & isFirstOpen)
        {
            FakeObj.ShowFakeObj();
        }
    }

    private void ResetLeftAndRightBtn()
    {
        // Uses the same ladder cutoff as OnUnitRightBtnClick. A same-Class entry with a lower id
        // sets the left flag and one with a higher id sets the right flag; the scan ends early
        // once both flags are set.
        Tab_ArtifactBase curArtifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (curArtifactTable == null)
        {
            return;
        }
        bool bHasLeft = false;
        bool bHasRight = false;

        Tab_ArtifactBase ladderBegin = GetLadderBeginData();
        List<Tab_ArtifactBase> ListData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            // 神器排行榜起始神器
            if (ladderBegin != null && ladderBegin.Class == ListData[i].Class && ListData[i].Index > ladderBegin.Index)
            {
                break;
            }
            if (ListData[i].Class == curArtifactTable.Class)
            {
                if (ListData[i].Id < curArtifactTable.Id)
                {
                    bHasLeft = true;
                    continue;
                }
                if (ListData[i].Id > curArtifactTable.Id)
                {
                    bHasRight = true;
                }
            }
            if (bHasLeft && bHasRight)
            {
                break;
            }
        }

        LeftBtn.SetActive(bHasLeft);
        RightBtn.SetActive(bHasRight);
    }

    /// <summary>
    /// 判断是否想神器副本跳转/
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    private bool CanGotoCopyScene(int nId)
    {
        // True only when the artifact row exists, the MissionManager currently holds its
        // MissionID, and the artifact is not yet activated.
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);

        if (artifactTable == null)
        {
            return false;
        }

        MissionManager missionManager = GameManager.gameManager.MissionManager;
        if (!missionManager.IsHaveMission(artifactTable.MissionID))
        {
            return false;
        }

        ArtifactData artifactData = GameManager.gameManager.PlayerDataPool.ArtifactData;
        if (artifactData.IsArtifactActivated(nId) == true)
        {
            return false;
        }

        return true;
    }

    private void ClosePanel()
    {
        IsClock = false;
        gameObject.SetActive(false);
        shenBingIntensifyScpt.SetRootObjActive(false);
    }

    /// <summary>
    /// Shows or hides this page, the model texture and the ShenBing root together, and sets IsClock
    /// until Init clears it.
    /// </summary>
    public void PlayerTween(bool bShow)
    {
        IsClock = true;
        gameObject.SetActive(bShow);
        FakeObjTexture.gameObject.SetActive(bShow);
        shenBingIntensifyScpt.SetRootObjActive(bShow);
    }

    public void HideFakeObj(bool bDestroy)
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(bDestroy);
        }
    }

    /// <summary>
    /// Returns true after opening the stat warning UI when attack, defence or combat is below the
    /// table's thresholds; a missing artifact row or threshold row counts as meeting the
    /// thresholds.
    /// </summary>
    private bool AttributeLess()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return false;
        }
        Tab_AttributeLess attributeLessTable = DataInstance<Tab_AttributeLess>.Instance.GetDataById(artifactTable.AttributeLessId);
        if (attributeLessTable == null)
        {
            return false;
        }

        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
        int nAttack = attrData.PAttack;
        int nDiffence = attrData.PMDefence;
        long nCombat = attrData.CombatValue;
        Tab_OccupationBase occupationBaseInfo = DataInstance<Tab_OccupationBase>.Instance.GetDataById(attrData.MenPai);
        if (occupationBaseInfo != null)
        {
            Tab_RoleBaseAttr basetable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(occupationBaseInfo.RoleBaseId);
            // Classes whose base attack type minus one equals KOT_MAGIC are judged on magic attack
            // instead of physical attack.
            if (basetable != null && (basetable.AttackType - 1) == (int)KindOfAttackTypeEnum.KOT_MAGIC)
            {
                nAttack = attrData.MAttack;
            }
        }

        if (nAttack < attributeLessTable.Attack || nDiffence < attributeLessTable.Defence || nCombat < attributeLessTable.CombatPower)
        {
            // The warning UI receives the copy-scene kind, the artifact id and the threshold row
            // id.
            object[] param = new object[3] { GameDefine_Globe.AttrLessCopySceneType.Artifact, CurId, artifactTable.AttributeLessId };
            UIManager.ShowUI(UIInfo.TipEnterCopySceneUI, TipEnterCopySceneUILogic.OnOpenUI, param);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Stores the artifact on screen in ArtifactManager when the return-jump event fires.
    /// </summary>
    private void SetJumpIdForReturn()
    {
        Singleton<ArtifactManager>.Instance.JumpIdForReturn = CurId;
    }

    /// <summary>
    /// Called after the preview model loads. It caches the model's renderer and effects, then
    /// applies the gray state when a god weapon row exists for the artifact.
    /// </summary>
    private void SetObj(GameObject go)
    {
        if (!go) return;
        m_Renderer = go.GetComponentInChildren<SkinnedMeshRenderer>(true);
        Effectlist = go.GetComponentsInChildren<EffectSettingCollection>(true);

        Tab_GodWeaponBase godWeaponBase = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
        if (godWeaponBase != null)
        {
            UpdateExpUp(godWeaponBase.Order);
        }
    }

    /// <summary>
    /// Writes the gray shader range, and the gray value when gray, on every renderer material.
    /// Effect objects are hidden while gray and shown otherwise, and only those whose state differs
    /// are changed.
    /// </summary>
    private void SetGray(bool bGray, float value = 0.0f)
    {
        if (m_Renderer != null)
        {
            for (int i = 0; i < m_Renderer.materials.Length; i++)
            {
                if (!bGray)
                {
                    m_Renderer.materials[i].SetFloat(ShaderProp.GrayRange, 0.0f);
                }
                else
                {
                    m_Renderer.materials[i].SetFloat(ShaderProp.GrayRange, 1.0f);
                    m_Renderer.materials[i].SetFloat(ShaderProp.GrayValue, value);
                }
            }
        }

        if (Effectlist != null)
        {
            for (int i = 0; i < Effectlist.Length; i++)
            {
                if (Effectlist[i].gameObject.activeSelf == bGray)
                {
                    Effectlist[i].gameObject.SetActive(!bGray);
                }
            }
        }
    }

    /// <summary>
    /// Reloads the model without a completion callback, so SetObj does not run and gray is not
    /// applied again; the cached renderer and effects are dropped.
    /// </summary>
    private void GrayToCommon()
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (artifactTable == null)
        {
            return;
        }
        FakeObj.initFakeObject(artifactTable.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
        m_Renderer = null;
        Effectlist = null;
    }

    /// <summary>
    /// Reacts only to the weapon on screen, matched by Order. Once its level is above 0, a gray
    /// model is reloaded in color; otherwise the model is grayed by the exp still missing toward
    /// row CurId * 10000.
    /// </summary>
    private void UpdateExpUp(int nOrder)
    {
        Tab_GodWeaponBase godWeaponBase = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
        
        
        if (godWeaponBase == null)
        {
            return;
        }

        if (godWeaponBase.Order != nOrder)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.m_GodEngineryLvl[nOrder] > 0)
        {
            if (bGrayState)
            {
                GrayToCommon();
                bGrayState = false;
            }
        }
        else
        {          
            Tab_GodWeaponLevel maxLevelItemInfo = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(CurId * 10000);
            // The gray value is missing exp over required exp: with 1000 required and 250 earned
            // it is 0.75.
            float fGrayValue = (float)(maxLevelItemInfo.Exp - GameManager.gameManager.PlayerDataPool.GodEngineryExp[nOrder]) / (float)(maxLevelItemInfo.Exp);
            
            SetGray(true, fGrayValue);
            bGrayState = true;
        }
    }

    void LoadFakeObjOver(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        SetObj(FakeObj.FakeObjModel);
    }

    /// <summary>
    /// Uses the first IapGift2 row of type NewYearOpenServerFund and the RMB row from its first
    /// RmbIdList entry; if either row is missing, the label and button are left untouched.
    /// </summary>
    private void CheckPrivilege()
    {
        Tab_IapGift2 table = null;
        List<Tab_IapGift2> list = DataInstance<Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_IapGift2 item = list[i];
            if (item.Type == (int)BargainType.NewYearOpenServerFund)
            {
                table = item;
                break;
            }
        }
        if (table == null)
        {
            return;
        }
        Tab_RMB tab_rmb = DataInstance<Tab_RMB>.Instance.GetDataById(table.RmbIdList[0]);
        if (tab_rmb == null)
        {
            return;
        }

        MissionManager missions = GameManager.gameManager.MissionManager;
        int getPrivilege = missions.Missions.GetMissionDataById((EMissionDataId)tab_rmb.MDId);
        // A positive mission-data value for the RMB row's MDId selects string 40000032, and any
        // other value selects 40000031.
        m_PrivilegeStateLabel.text = getPrivilege > 0 ? StrDictionary.GetClientDictionaryString(40000032) : StrDictionary.GetClientDictionaryString(40000031);

        int serverLv = GameManager.gameManager.PlayerDataPool.ServerLevel;
        // The button shows when the server level lies in WorldLvList[0]..WorldLvList[1] inclusive,
        // so a level of 60 with bounds 50 and 80 shows it.
        bool isShowPrivilegeBtn = (serverLv >= table.WorldLvList[0] && serverLv <= table.WorldLvList[1]);
        GetAttrList().m_lstUIButton[11].gameObject.SetActive(isShowPrivilegeBtn);
    }

    private void OnClickPrivilege()
    {
        UIManager.AddCacheUIInfoToUI((int)UIInfo.PrivilegeUI, (int)PrivilegeUIDefine.TITNANSHENQI);
        UIManager.ShowUI(UIInfo.PrivilegeUI);
    }

    #endregion


    #region 限定礼包

    //默认全部已经购买  这样如果没有拿到数据就不显示
    /// <summary>
    /// 礼包全部已经购买
    /// </summary>
    bool GiftHasAllBuy = true;
    /// <summary>
    /// 礼包对应数据
    /// </summary>
    Tab_ContinuousGiftBags vConPurTab = null;

    /// <summary>
    /// Gift button and its countdown label, both bound in InitAttr.
    /// </summary>
    UIButton m_BuyGiftObj;
    UILabel m_BuyGiftTime;

    /// <summary>
    /// 检查是否显示礼包按钮
    /// </summary>
    /// <returns></returns>
    bool CanShowBuyGift()
    {
        // Visible only when gift boxes are allowed, a gift row is chosen, its start value is
        // positive, the server time is at or before start plus ExistTime seconds, and not every
        // gift has been bought.
        if (!Utils.CanShowGiftBox())
        {
            return false;
        }

        if (vConPurTab == null)
        {
            return false;
        }

        // Server time in milliseconds becomes DateTime ticks by multiplying with
        // TicksPerMillisecond.
        DateTime curDataTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        int dayBeginMillisecond = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vConPurTab.Mdid);
        //获取开始出现的时间
        if (dayBeginMillisecond > 0)
        {
            //购买礼包截止时间
            if (curDataTime <= Utils.GetAnsiDateTime(dayBeginMillisecond).AddSeconds(vConPurTab.ExistTime))
            {
                if (Utils.CanShowGiftBox())
                {
                    return !GiftHasAllBuy;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 点击礼包按钮
    /// </summary>
    void BuyGiftBtnOnClick()
    {
        // Opens the purchase UI with a fixed type argument.
        Utils.GoToConPurchaseUI(23);
    }

    /// <summary>
    /// 更新限时礼包是否开启
    /// </summary>
    void UpdateBuyGiftObjState(int type = -1)
    {
        // Visibility is recomputed on every call. A type passed by Event_ConPurchaseStateUpdate
        // also opens the purchase UI with that type, while the default -1 used from Awake does
        // not.
        m_BuyGiftObj.gameObject.SetActive(CanShowBuyGift());
        if (type == -1)
        {
            return;
        }
        Utils.GoToConPurchaseUI(type);
    }


    /// <summary>
    /// Seconds component last written to the countdown; the label is rewritten only when this value
    /// changes.
    /// </summary>
    int m_lastSecond = 0;
    //每秒执行刷新
    void RefreshTime()
    {
        if (vConPurTab == null)
        {
            return;
        }

        DateTime curDataTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        int dayBeginMillisecond = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vConPurTab.Mdid);

        // Once the deadline has passed nothing is written, so the label keeps its last text.
        if (curDataTime > Utils.GetAnsiDateTime(dayBeginMillisecond).AddSeconds(vConPurTab.ExistTime))
        {
            return;
        }

        TimeSpan _span = Utils.GetAnsiDateTime(dayBeginMillisecond).AddSeconds(vConPurTab.ExistTime) - curDataTime;

        if (m_lastSecond != _span.Seconds)
        {
            string _txt = string.Empty;

            // Leading zero units are dropped: 1 day 2 h 3 min 4 s prints all four parts, while 0
            // days 0 h 5 min 9 s prints only minutes and seconds.
            if (_span.Days != 0)
            {
                _txt = _span.Days.ToString() + Utils.Day +
                   _span.Hours.ToString() + Utils.Hour +
                   _span.Minutes.ToString() + Utils.Minute +
                    _span.Seconds.ToString() + Utils.Second;
            }
            else if (_span.Hours != 0)
            {
                _txt = _span.Hours.ToString() + Utils.Hour +
                    _span.Minutes.ToString() + Utils.Minute +
                    _span.Seconds.ToString() + Utils.Second;
            }
            else if (_span.Minutes != 0)
            {
                _txt = _span.Minutes.ToString() + Utils.Minute +
                    _span.Seconds.ToString() + Utils.Second;
            }
            else
            {
                _txt = _span.Seconds.ToString() + Utils.Second;
            }

            m_BuyGiftTime.text = StrDictionary.GetClientDictionaryString(3201004, _txt);
            m_lastSecond = _span.Seconds;
        }
    }

    /// <summary>
    /// 获取当前限时商品对应数据表
    /// </summary>
    void GetCurrentConPurTab()
    {
        // A gift row belongs to ShenBing when Id / 100 equals that ConPurchase value; for a value
        // of 5, ids 500 to 599 qualify.
        List<Tab_ContinuousGiftBags> TempList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> ListData = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < ListData.Count; ++i)
        {
            //挑出神兵类型的限时礼包数据
            if (ListData[i].Id / 100 == (int)StaticData.ConPurchase.Type_ShenBing)
            {
                TempList.Add(ListData[i]);
            }
        }

        // The first qualifying row that can still be bought becomes current and marks the gifts as
        // not all bought. If none can, the last row is kept for timing and GiftHasAllBuy stays
        // true, so the button stays hidden.
        GiftHasAllBuy = true;
        vConPurTab = null;
        for (int i = 0; i < TempList.Count; ++i)
        {
            if (CanBuyItemByRefresh(TempList[i].RMBID))
            {
                GiftHasAllBuy = false;
                vConPurTab = TempList[i];
                break;
            }
        }

        if (vConPurTab == null && TempList.Count > 0)
        {
            vConPurTab = TempList[TempList.Count - 1];
        }
    }

    /// <summary>
    /// 获取是否满足购买条件
    /// </summary>
    /// <param name="vCurRMBID"></param>
    /// <returns></returns>
    bool CanBuyItemByRefresh(int vCurRMBID)
    {
        // Returns true unless the RMB row is missing or a limited row has reached its limit;
        // NOT_REFRESH and unknown refresh types allow buying. Limited types with a negative MDId
        // are treated as not buyable.
        Tab_RMB currMarket = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (currMarket == null)
            return false;

        bool bCanBuy = true;

        int curTime = -1;
        int refreshTime = -1;

        switch (currMarket.RefreshType)//刷新类型
        {
            //每日
            case (int)StaticData.StoreItemRefreshType.RT_DAILY:
                {
                    if (currMarket.MDId < 0)
                    {
                        bCanBuy = false;
                        break;
                    }

                    //取出购买记录时间
                    curTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)currMarket.MDId);
                    //得到最近刷新时间
                    refreshTime = TimeCheckHelp.CheckRefreshTime(curTime / 1000, ERefreshType.Daily);

                    //如果购买记录的刷新时间小于现在刷新时间 则表示没有在当前刷新时间段购买过商品
                    if (curTime / 100 == refreshTime)
                    {
                        // For periodic types the stored value is split: its last two digits are
                        // the purchase count, and value / 100 must equal the refresh time computed
                        // from value / 1000. For 12345607 the count is 7 and is checked against
                        // LimitValue only when 123456 matches.
                        int nCurBuyCount = curTime % 100;
                        if (nCurBuyCount >= currMarket.LimitValue)
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            //每周
            case (int)StaticData.StoreItemRefreshType.RT_WEEKLY:
                {
                    if (currMarket.MDId < 0)
                    {
                        bCanBuy = false;
                        break;
                    }

                    //取出购买记录时间
                    curTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)currMarket.MDId);
                    //得到最近刷新时间
                    refreshTime = TimeCheckHelp.CheckRefreshTime(curTime / 1000, ERefreshType.Weekly);

                    //如果购买记录的刷新时间小于现在刷新时间 则表示没有在当前刷新时间段购买过商品
                    if (curTime / 100 == refreshTime)
                    {
                        int nCurBuyCount = curTime % 100;
                        if (nCurBuyCount >= currMarket.LimitValue)
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            //每月
            case (int)StaticData.StoreItemRefreshType.RT_MONTH:
                {
                    if (currMarket.MDId < 0)
                    {
                        bCanBuy = false;
                        break;
                    }

                    //取出购买记录时间
                    curTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)currMarket.MDId);
                    //得到最近刷新时间
                    refreshTime = TimeCheckHelp.CheckRefreshTime(curTime / 1000, ERefreshType.Month);

                    //如果购买记录的刷新时间小于现在刷新时间 则表示没有在当前刷新时间段购买过商品
                    if (curTime / 100 == refreshTime)
                    {
                        int nCurBuyCount = curTime % 100;
                        if (nCurBuyCount >= currMarket.LimitValue)
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            //终身
            case (int)StaticData.StoreItemRefreshType.RT_ALWAY:
                {
                    if (currMarket.MDId < 0)
                    {
                        bCanBuy = false;
                        break;
                    }

                    // For lifetime types the stored value itself is the count, so 3 against a
                    // LimitValue of 3 blocks buying.
                    curTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)currMarket.MDId);
                    if (curTime >= currMarket.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case (int)StaticData.StoreItemRefreshType.RT_FOREVER_NUM:
                {
                    if (currMarket.MDId < 0)
                    {
                        bCanBuy = false;
                        break;
                    }

                    curTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)currMarket.MDId);
                    if (curTime >= currMarket.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            //不刷新
            case (int)StaticData.StoreItemRefreshType.RT_NOT_REFRESH:
                break;
            default:
                break;
        }

        return bCanBuy;
    }
    #endregion
}
