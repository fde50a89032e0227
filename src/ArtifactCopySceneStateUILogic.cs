/*
 * Drives the artifact copy-scene panel: a title, one passive skill icon and label, and a
 * fake-object model drawn onto a texture. Awake binds widgets by index and then runs OnEnable. On
 * the first entry, flagged by the shared ArtifactData.IsFirstEnter, UpdateCopySceneStage reads the
 * artifact id from CopySceneUserParam[0], fills the labels, sets up group points and the fake
 * object, and lands the texture in its final spot. Later enables only repeat that landing and
 * retarget the scale tween. OnDisable and OnDestroy release the fake object only outside the
 * GetHero scene and only while IsFirstEnter is set.
 */
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

internal class ArtifactCopySceneStateUILogic : ComponentBase
{
    /// <summary>
    /// A single instance serves the whole panel; UpdateCopySceneStage shows it again when
    /// FakeObjectById is already set instead of initializing it a second time.
    /// </summary>
    private FakeObject FakeObj = new FakeObject();
    
    private UILabel Title;
    private UILabel SkillName;
    private UISprite SkillIcon;

    private Transform FakeObjRoot;
    private Transform FakeObjParent;
    private UITexture FakeTexture;
    private TweenScale ScaleTween;
    private TweenPosition PositionTween;
    private Transform MoveRoot;
    private GameObject Mask;
    private GameObject EffectPrefab;
    private Transform EffectRoot;
    private GameObject FakeObjEffect;

    private GameObject EffectGo;
    /// <summary>
    /// Artifact table id taken from CopySceneUserParam[0]; -1 means no artifact, and OnDisable puts
    /// it back to -1 when it releases the model.
    /// </summary>
    private int m_Id = -1;

    /// <summary>
    /// Set by OnFirstShowPanelDisappear; once true, OnModelDisappear returns at once, and nothing
    /// in this class sets it back to false.
    /// </summary>
    private bool isTweenPositionEnd;

    /// <summary>
    /// Read through on every access, so IsFirstEnter is shared state between OnEnable, OnDisable
    /// and anything else using the player data pool.
    /// </summary>
    private ArtifactData ArtifactData
    {
        get { return GameManager.gameManager.PlayerDataPool.ArtifactData; }
    }

    public override void Awake()
    {
        // Indexes 7 and 10 of the attribute list below assign these two fields again, so the list
        // entries are the ones used afterwards.
        Mask = transform.Find("BG/Panel/Fakeroot/Mask").gameObject;
        FakeObjEffect = transform.Find("BG/IconBg/EffectRoot01").gameObject;

        // Entries 0 to 10 of m_lstGameObj are bound by position, so the prefab's list order must
        // match these indexes.
        AttributeList attr = GetAttrList();
        var objLst = attr.m_lstGameObj;
        Title = objLst[0].GetComponent<UILabel>();
        SkillName = objLst[1].GetComponent<UILabel>();
        SkillIcon = objLst[2].GetComponent<UISprite>();
        FakeObjRoot = objLst[3].transform;
        FakeObjParent = objLst[4].transform;
        FakeTexture = objLst[5].GetComponent<UITexture>();
        MoveRoot = objLst[6].transform;
        Mask = objLst[7];
        EffectPrefab = objLst[8];
        EffectRoot = objLst[9].transform;
        FakeObjEffect = objLst[10];
        // The click passes SkillIcon's GameObject, whose name ResetSkill sets to the skill id that
        // OnSkillBtnClick parses.
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnSkillBtnClick), SkillIcon.gameObject));
        
        PositionTween = MoveRoot.GetComponent<TweenPosition>();
        ScaleTween = FakeTexture.gameObject.GetComponent<TweenScale>();

        // Builds the panel state right after the widgets are bound.
        OnEnable();
    }

    public override void OnEnable()
    {
        // The first entry does the full setup and then clears the flag, so later enables take the
        // short path below.
        if (ArtifactData.IsFirstEnter)
        {
            UpdateCopySceneStage(true);
            ArtifactData.IsFirstEnter = false;
        }
        else
        {
            OnFirstShowPanelDisappear();
            // The tween now ends at 0.65, the same scale OnFirstShowPanelDisappear gives the
            // texture, so the animation finishes where the landing put it.
            ScaleTween.from = Vector3.one*1.6f;
            ScaleTween.to = Vector3.one*0.65f;
        }

        if (EffectGo != null)
        {
            // Hides the effect spawned by OnModelDisappear each time the panel is enabled;
            // OnModelDisappear turns it back on.
            EffectGo.SetActive(false);
        }
    }

    public override void OnDisable()
    {
        // While the GetHero scene is running, the fake object is left alive.
        if (GameManager.gameManager.RunningScene == (int) eUIName.GetHero)
        {
            return;
        }

        if (ArtifactData.IsFirstEnter)
        {
            if (FakeObj != null)
            {
                FakeObj.HideFakeObj(true);
                FakeObj.CleanUp();
            }

            m_Id = -1;
        }
    }

    public override void OnDestroy()
    {
        // Destruction follows the same release rules as disabling.
        OnDisable();
    }

    /// <summary>
    /// Moves the texture under FakeObjParent at scale 0.65, stops the position tween, shows the
    /// model effect, hides the mask and puts the main player into auto combat. UpdateCopySceneStage
    /// calls it on the first entry and OnEnable calls it on later ones.
    /// </summary>
    public void OnFirstShowPanelDisappear()
    {
        FakeTexture.gameObject.SetActive(true);
        SetParent(FakeTexture.transform, FakeObjParent);
        // SetParent resets scale to one only under FakeObjRoot, so the landing scale is set
        // explicitly here.
        FakeTexture.transform.localScale = new Vector3(0.65f, 0.65f, 1.0f);
        PositionTween.enabled = false;
        FakeObjEffect.SetActive(true);
        Mask.SetActive(false);
        //下坠入水声音
        GameManager.gameManager.SoundManager.PlaySoundEffect(22009,1);

        //法宝解封后特效展示 主角自动战斗
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();

        isTweenPositionEnd = true;
    }

    /// <summary>
    /// Spawns EffectPrefab under EffectRoot on the first call and reuses that instance afterwards,
    /// then hides the model texture.
    /// </summary>
    public void OnModelDisappear()
    {
        if (isTweenPositionEnd)
            return;

        if (EffectGo != null)
        {
            EffectGo.SetActive(true);
        }
        else
        {
            EffectGo = GameObject.Instantiate(EffectPrefab, EffectRoot);
        }
        FakeTexture.gameObject.SetActive(false);
    }

    public void OnSkillBtnClick(GameObject go)
    {
        int nSkillId = -1;
        // The icon's name holds the skill id only after ResetSkill has run; a name that is not a
        // number shows no tips.
        if (int.TryParse(go.name, out nSkillId) == false)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // Converts the icon's world position into the local space of the first UIRoot, where the
        // tips are placed.
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, vPos, nSkillId);
    }

    private void UpdateCopySceneStage(bool isInit)
    {
        // An empty CopySceneUserParam leaves -1 and a first value of 0 gives 0; both stop at the
        // check below with nothing shown.
        m_Id = -1;
        if (GameManager.gameManager.PlayerDataPool.CopySceneUserParam.Count > 0)
        {
            m_Id = GameManager.gameManager.PlayerDataPool.CopySceneUserParam[0];
        }

        if (m_Id <= 0)
            return;

        Tab_ArtifactBase tabArtifactBase = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(m_Id);
        if (tabArtifactBase == null)
            return;
        UIManager.SetLabel(Title, tabArtifactBase.GetpathName);

        ResetSkill(m_Id);

        Tab_SceneGroupPoint tabSceneGp =
            DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(tabArtifactBase.SceneGroupPointId);

        if (tabSceneGp != null)
            GameManager.gameManager.GroupPointsManager.InitGroupPoint(tabSceneGp.GroupPointID,
                tabSceneGp.Id, 0, 0, -1, false);

        // The texture displays whatever the active scene's fake-object camera renders into its
        // target texture.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        //法宝走的是两次替换模型，因为模型制作展示问题
        if (FakeObj.FakeObjectById != null)
        {
            FakeObj.ShowFakeObj();
        }
        else
        {
            // The first build renders to a texture (RDTEX) and sets the fake-object camera's field
            // of view to 60.
            FakeObj.initFakeObject(tabArtifactBase.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX,
                ROTATE_TYPE.NONE);
            GameManager.gameManager.ActiveScene.FakeObjCam.fieldOfView = 60;
        }
        FakeTexture.gameObject.SetActive(true);

        //首次进入的话，由于UI没有自动销毁，didable方法没有被触发
        OnFirstShowPanelDisappear();
    }

    /// <summary>
    /// Looks up the artifact again and shows only the first entry of its PassiveSkillList, so that
    /// list must not be empty.
    /// </summary>
    private void ResetSkill(int nId)
    {
        Tab_ArtifactBase artifactTable = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifactTable == null)
            return;

        Tab_PassiveSkillBase skillTab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(artifactTable.PassiveSkillList[0]);
        if (skillTab == null)
            return;
        UIManager.SetLabel(SkillName, skillTab.Name);
        UIManager.SetSkillIcon(SkillIcon, skillTab.Icon);
        SkillIcon.name = skillTab.ID.ToString();
    }

    /// <summary>
    /// Zeroes local position and rotation under the new parent.
    /// </summary>
    private void SetParent(Transform child, Transform parent)
    {
        child.parent = parent;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        // Parents are matched by name, not by reference.
        if (parent.name.Equals(FakeObjRoot.name))
        {
            child.localScale = Vector3.one;
        }
        // Deactivating and then reactivating runs the child's disable and enable handling again
        // under its new parent.
        child.gameObject.SetActive(false);
        child.gameObject.SetActive(true);
    }

    private void OnHideFakeObj()
    {
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
    }
}
