/*
 * Shows a reveal panel for a newly obtained wing, mount, star soul, MaiDian star soul or war pet
 * model, then plays intro tweens and a decaying shake of the UI camera. Awake binds child objects
 * from the attribute list and registers for Event_ShowGetNewModelUI. That event's handler, Init,
 * stores the id, type and close callback, then looks up the type's tables to fill the path, name,
 * UI model id, description ids, attribute rows and m_Combat. Init then shows the model and starts
 * the StartTween coroutine. When the right-hand position tween finishes, RightTweenOver reads a
 * shake row and BeginShakeCamera arms the shake state that Update advances each frame through
 * UpdateShake. Closing the panel runs the stored callback and fires the same refresh events that
 * OnEnable fired with false, this time with true.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Games.GlobeDefine;
using Garrevex;

public class GetNewModelUILogic : ComponentBase
{
    /// <summary>
    /// Callback type carried by the show event; Init stores it and the close button invokes it
    /// after the panel closes.
    /// </summary>
    public delegate void VoidDel();

    UIModel NewModel;

    /// <summary>
    /// Stays -1 unless a type's whole table chain resolves; Init treats -1 as the signal to stop
    /// before showing anything.
    /// </summary>
    private int m_UIModelId = -1;

    /// <summary>
    /// Effect prefab instantiated once in Awake under GetEffectParent.
    /// </summary>
    GameObject GetEffectPrefab;
    Transform GetEffectParent;

    UILabel GetNewName;
    UILabel GetNewDesc;
	UILabel GetNewDesc2;

	/// <summary>
	/// Bound object and button lists; Init_Binding reads them by fixed index, so the prefab's list
	/// order must match those indices.
	/// </summary>
	AttributeList m_attrlist;
	TweenPosition m_leftPos1;
	TweenPosition m_leftPos2;
	TweenPosition m_rightPos;
	
	TweenAlpha m_leftAlpha1;
	TweenAlpha m_leftAlpha2;
	TweenAlpha m_rightAlpha;

	/// <summary>
	/// Close callback from the latest show event; it may be null, which the close handler checks
	/// before calling it.
	/// </summary>
	private VoidDel m_del;

    private Transform m_AttrRoot;
    /// <summary>
    /// Value labels paired by index with m_AttrName: row i's name label is child i of m_AttrRoot
    /// and its value label is that child's first child.
    /// </summary>
    private UILabel[] m_AttrName;
    private UILabel[] m_AttrNum;

    /// <summary>
    /// Holds the war pet guid as received, used for the star count lookup, while m_ModelID holds
    /// the table id resolved from it.
    /// </summary>
    private int m_WarPetID;
    private int m_ModelID;
    private GetNewModelType m_Type;

    private string m_ModelName;
    private string m_ModelPath;

    /// <summary>
    /// Client dictionary string ids for the two description labels, taken from the first two
    /// entries of each type's unlock description list.
    /// </summary>
    private int m_DescStrID;
	private int m_DescStrID2;
	
	private CombatPowerShow m_combatShow;
	/// <summary>
	/// Combat power filled by the attribute routines and animated from 0 in StartTween; it is cast
	/// to long there, dropping any fraction.
	/// </summary>
	float m_Combat;

    public  bool isShakeCamera = false;            //摄像机是否是震动状态
    /// <summary>
    /// Id of the shake that owns the current state, so CancleShakeCamera only stops a shake started
    /// with the same id; -1 when none.
    /// </summary>
    private int m_nIdShake = -1;                
    private int m_nShakeCount = 0;                 //震动的次数
    private int m_nLeftCount = 0;                  //剩余震动的次数
    private float m_fShakeStartTime = 0;           //开始震动的时间
    private float m_fShakeInterval = 0;            //每次震动的时间
    private float m_fShakTotolTime = 0;            //总的震动时间
    private float m_fShakPerStartTime = 0;         //每次震动开始的时间
    private float m_fShakeIntensity;               //震动强度
    private CameraLogic.CameraShakeMode m_eShakeMode; //震动方向
    private Vector2 m_ShakeStartPos;               //从这个位置开始震动   
    private Vector2 m_ShakeNextPos;                //下一个震动的点
    private float m_fRate = 0.3f;                  //降低的比率 
    private bool m_bShakeUpLeft = true;            //是否上/左

    public float m_fShakeIntervalConfig = 0.02f;   //配置震动时间
    public float m_fShakePowerConfig = 0.3f;       //配置震动强度
    public CameraLogic.CameraShakeMode m_eShakeModeConfig = CameraLogic.CameraShakeMode.eShake_Y; //配置震动方向  默认上下震动
    public float m_fRateConfig = 0.2f;             //配置降低的比率 

    public int m_nShakeCountConfig;                //震动次数
    public float m_fDelayConfig;                   //延迟时间

    private GameObject m_WarPetSkillRoot;
    private GameObject m_SkillPrefab01;
    private GameObject m_SkillPrefab02;
    private UIGrid m_WarPetSkillGrid;

    private UISprite m_AttrBg;

    private GameObject m_AttrRootObj;

    private GameObject m_WarPetStarRoot;

public override void Awake()
{
    // Init_Binding must run before the Instantiate below, since it is what assigns GetEffectPrefab
    // and GetEffectParent.
    Init_Binding();

    UnityEngine.Object.Instantiate(GetEffectPrefab, GetEffectParent);

    // Called directly so the show and star events are already registered during Awake.
    OnEnable();

        isShakeCamera = false;
        CreateUpdateTimer(UpdateTimerType.FRAME);
}

public override void OnEnable()
{
    // While the welfare or purple-gift panels are open they are sent false on their model update
    // events; the close handler sends true to the same events.
    if (null != UIManager.GetUIByUIInfo(UIInfo.UIWelfareActivityMain))
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, false, null);
    }
    
	//紫装礼包
    if (null != UIManager.GetUIByUIInfo(UIInfo.UIPurpleEquipGiftPanel))
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, false, null);
    }

    // Init receives the model id, type and close callback carried by this event; InitWarPetStar
    // receives a star count.
    CEventManager.Instance.RegisterEvent<int, GetNewModelType, VoidDel>(EEventType.Event_ShowGetNewModelUI, Init);
    CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetWarPetModelShowStarCount, InitWarPetStar);
}
public override void OnDisable()
{
    UICamera.mainCamera.transform.localPosition = new Vector3(0, 0, UICamera.mainCamera.transform.localPosition.z); //将摄像机的位置复位
    // With the flag cleared, Update no longer moves the camera until a new shake is armed.
    isShakeCamera = false;
    CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetWarPetModelShowStarCount, InitWarPetStar);
    CEventManager.Instance.UnRegisterEvent<int, GetNewModelType, VoidDel>(EEventType.Event_ShowGetNewModelUI, Init);
}

public override void Update()
{
    // The wing idle clip is restarted each frame it has stopped, only while the last shown type is
    // a wing.
    if (m_Type == GetNewModelType.NewModel_Wing)
    {  
        PlayWingAnim();
    }

        if (isShakeCamera)
        {
            //如果摄像机在震动
            UpdateShake();
        }
}

/// <summary>
/// Arms the shake state that UpdateShake consumes. Total time is interval times count. Example:
/// count 3, interval 0.02 and delay 0 at time 10 give start 10, total 0.06 and a first swing start
/// of 9.99.
/// </summary>
public void BeginShakeCamera(int nCount, float fShakeInterval, float fPower, CameraLogic.CameraShakeMode eMode, float fRate, float fDelay, int nIdShake = -1)
{
    //如果摄像机震动开关没开,那么不震动
    if (PlayerPreferenceData.CombatShakeCamera >= 1)
    {
        // Shaking is skipped when the CombatShakeCamera preference is 1 or more.
        return;
    }
    // A shake is also refused while GfxLogicBrige reports IsFitting, and when fewer than one swing
    // is asked for.
    if (GfxLogicBrige.Instance.IsFitting)
    {
        return;
    }
    if (nCount < 1)
    {
        return;
    }

    // A shake already running is only replaced by one of equal or greater power; a weaker request
    // is dropped.
    if (isShakeCamera)
    {
        if (fPower < m_fShakeIntensity)
            return;
    }

    m_fRate = fRate;

    isShakeCamera = true;
    m_nShakeCount = nCount;
    m_nLeftCount = nCount;
    m_fShakTotolTime = fShakeInterval * nCount;
    m_fShakeInterval = fShakeInterval;
    m_fShakeIntensity = fPower;
    m_eShakeMode = eMode;
    m_nIdShake = nIdShake;
    m_fShakeStartTime = Time.time + fDelay;
    // Backdated by half an interval, so the first frames lerp from the midpoint between start and
    // next points, and the first swing change comes half an interval after the start.
    m_fShakPerStartTime = (Time.time + fDelay) - fShakeInterval * 0.5f;
    m_bShakeUpLeft = true;
    // For X and Y the start and next points are opposite extremes at full power; for XY each axis
    // of both points is 0 or full power, picked at random.
    switch (eMode)
    {
        case CameraLogic.CameraShakeMode.eShake_X:
            m_ShakeStartPos = new Vector2(-1 * fPower, 0);    //从这个位置开始震动   
            m_ShakeNextPos = new Vector2(fPower, 0);          //下一个震动的点
            break;
        case CameraLogic.CameraShakeMode.eShake_Y:
            m_ShakeStartPos = new Vector2(0, fPower);         //从这个位置开始震动   
            m_ShakeNextPos = new Vector2(0, -1 * fPower);     //下一个震动的点
            break;
        case CameraLogic.CameraShakeMode.eShake_XY:
            m_ShakeStartPos = new Vector2((UnityEngine.Random.Range(-1f, 1f) > 0 ? 1 : 0), (UnityEngine.Random.Range(-1f, 1f) > 0 ? 1 : 0)) * fPower;
            m_ShakeNextPos = new Vector2((UnityEngine.Random.Range(-1f, 1f) > 0 ? 1 : 0), (UnityEngine.Random.Range(-1f, 1f) > 0 ? 1 : 0)) * fPower;
            break;
    }
}

/// <summary>
/// Clears the flag and owner id and puts the camera back at x 0, y 0, keeping its z.
/// </summary>
public void EndShakeCamera()
{
    isShakeCamera = false;
    m_nIdShake = -1;
    UICamera.mainCamera.transform.localPosition = new Vector3(0, 0, UICamera.mainCamera.transform.localPosition.z);   //将摄像机的位置复位
}

/// <summary>
/// Stops only the shake started with the matching id, so ending one caller's shake leaves another's
/// running.
/// </summary>
public void CancleShakeCamera(int nIdShake)
{
    if (isShakeCamera && m_nIdShake == nIdShake)
    {
        EndShakeCamera();
    }
}

/// <summary>
/// Runs each frame while isShakeCamera is set. Between swing changes it lerps the camera between
/// the two stored points. At each change the old next point becomes the start, and a new next point
/// is chosen with decaying strength on alternating sides. In the last half interval the next point
/// is the origin, so the camera settles there before EndShakeCamera runs.
/// </summary>
private void UpdateShake()
{
    //如果开始震动的时间小于现在的时间，那么正常更新震动
    if (m_fShakeStartTime > Time.time)
    {
        // During the delay set by BeginShakeCamera nothing moves.
        return;
    }

    //如果震动时间大于总震动时间，震动结束
    if (Time.time - m_fShakeStartTime > m_fShakTotolTime)
    {
        // Once elapsed time passes the total (interval times count), the shake ends and the camera
        // resets.
        EndShakeCamera();
        return;
    }
    //如果两次震动的时间大于震动的时间，那么改变震动方向
    if (Time.time - m_fShakPerStartTime > m_fShakeInterval)
    {
        m_ShakeStartPos = m_ShakeNextPos;
        //当震动的时间小于下次震动的时间，增加归位动作
        if (Time.time - m_fShakeStartTime > m_fShakTotolTime - m_fShakeInterval * 0.5f)
        {
            // The final swing aims at the origin, and halving the interval makes that return twice
            // as fast as a normal swing.
            m_ShakeNextPos = Vector2.zero;
            m_fShakeInterval *= 0.5f;
        }
        else
        {
            m_nLeftCount--;
            // Strength decays by the rate once per swing made. With rate 0.2, power 0.3 and count
            // 3, the first change (2 left) gives 0.2 × 0.3 = 0.06 and the next (1 left) gives
            // 0.012.
            float fShakeIntensity = Mathf.Pow(m_fRate, m_nShakeCount - m_nLeftCount) * m_fShakeIntensity;
            switch (m_eShakeMode)
            {
                case CameraLogic.CameraShakeMode.eShake_X:
                    if (m_bShakeUpLeft)
                        m_ShakeNextPos = new Vector2(-1 * fShakeIntensity, 0);   //-1  ,越变越小 
                    else
                        m_ShakeNextPos = new Vector2(fShakeIntensity, 0);       //        ,越变越小
                    break;
                case CameraLogic.CameraShakeMode.eShake_Y:
                    if (m_bShakeUpLeft)
                        m_ShakeNextPos = new Vector2(0, fShakeIntensity);
                    else
                        m_ShakeNextPos = new Vector2(0, -1 * fShakeIntensity);
                    break;
                case CameraLogic.CameraShakeMode.eShake_XY:
                    m_ShakeNextPos = new Vector2((UnityEngine.Random.Range(-1f, 1f) > 0 ? 1 : -1), (UnityEngine.Random.Range(-1f, 1f) > 0 ? 1 : -1)) * m_fShakeIntensity;
                    break;
            }
            // Flips the side used by the X and Y modes at each swing change.
            m_bShakeUpLeft = !m_bShakeUpLeft;
        }

        // Restarts the swing clock so the lerp factor below runs from 0 again.
        m_fShakPerStartTime = Time.time;
        // On a swing change the camera is set to the new swing origin.
        UICamera.mainCamera.transform.localPosition = new Vector3(m_ShakeStartPos.x, m_ShakeStartPos.y, UICamera.mainCamera.transform.localPosition.z);
    }
    else
    {
        // Fraction of the current swing elapsed, 0 at the swing start and near 1 at its end. Each
        // frame sets the camera position to the lerped offset.
        float factor = (Time.time - m_fShakPerStartTime) / m_fShakeInterval;
        Vector2 deltaPos = Vector2.Lerp(m_ShakeStartPos, m_ShakeNextPos, factor);
        UICamera.mainCamera.transform.localPosition = new Vector3(deltaPos.x, deltaPos.y, UICamera.mainCamera.transform.localPosition.z);
    }
}

/// <summary>
/// Clip replayed by PlayWingAnim whenever the wing's Animation stops.
/// </summary>
private string WingIdleClipName = "ui_show_01";
private Animation WingAnim;
private void PlayWingAnim()
{
    // The Animation is looked up under the model's first child and cached; until that child
    // exists, the lookup is retried each frame.
    if (WingAnim == null && NewModel.transform.childCount > 0)
    {
        var chiid = NewModel.transform.GetChild(0);
        WingAnim = chiid.GetComponentInChildren<Animation>();
    }

    if (WingAnim != null && WingAnim.isPlaying == false)
    {
        WingAnim.Play(WingIdleClipName);
    }
}

/// <summary>
/// 绑定对象
/// </summary>
private void Init_Binding()
{

    // Object slots by index: 0 model, 1 and 2 effect prefab and parent, 3 and 4 name and
    // description, 6 attribute rows, 7 to 9 tweened panels, 10 combat display, 11 to 13 war pet
    // skill root and slots. Slots 16 to 20 hold the background, skill grid, attribute panel, star
    // root and second description.
    m_attrlist = GetAttrList();
    NewModel = CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[0]);
    GetEffectPrefab = m_attrlist.m_lstGameObj[1];
    GetEffectParent = m_attrlist.m_lstGameObj[2].transform;
    
    GetNewName = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
    GetNewDesc = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
    m_AttrRoot = m_attrlist.m_lstGameObj[6].transform;

    m_leftPos1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenPosition>();
    m_leftAlpha1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenAlpha>();

    m_leftPos2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenPosition>();
    m_leftAlpha2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenAlpha>();

    m_rightPos = m_attrlist.m_lstGameObj[9].GetComponent<TweenPosition>();
    m_rightAlpha = m_attrlist.m_lstGameObj[9].GetComponent<TweenAlpha>();
    
    // The right panel's position tween finishing is what starts the camera shake, through
    // RightTweenOver.
    m_rightPos.SetOnFinished(RightTweenOver);

	m_combatShow = CheckAndAddComp<CombatPowerShow>(m_attrlist.m_lstGameObj[10]);

    m_WarPetSkillRoot = m_attrlist.m_lstGameObj[11];
    // Hidden by default; only InitWarPet switches it on.
    m_WarPetSkillRoot.SetActive(false);
    m_SkillPrefab01 = m_attrlist.m_lstGameObj[12];
    m_SkillPrefab02 = m_attrlist.m_lstGameObj[13];

    m_AttrBg = m_attrlist.m_lstGameObj[16].GetComponent<UISprite>();
    m_WarPetSkillGrid = m_attrlist.m_lstGameObj[17].GetComponent<UIGrid>();
    m_AttrRootObj = m_attrlist.m_lstGameObj[18];

    m_WarPetStarRoot = m_attrlist.m_lstGameObj[19];
    GetNewDesc2 = m_attrlist.m_lstGameObj[20].GetComponent<UILabel>();

    // Needs m_AttrRoot, assigned above, so it must follow that binding.
    InitAttrRoot();

    // Button 0 closes the panel; buttons 1 and 2 open the passive skill and fixed talent tips.
    m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseGetNewModelPanelBtnClick));
    UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = WarPetPassiveSkillClick;
    UIEventListener.Get(m_attrlist.m_lstUIButton[2].gameObject).onClick = WarPetRandomSkillClick;
}

/// <summary>
/// Caches one name/value label pair per child of m_AttrRoot. Each attribute routine writes rows by
/// index into these arrays, so the rows it fills must fit within the child count; wings always use
/// seven rows.
/// </summary>
private void InitAttrRoot()
{
    m_AttrName = new UILabel[m_AttrRoot.childCount];
    m_AttrNum = new UILabel[m_AttrRoot.childCount];
    for (int i = 0; i < m_AttrRoot.childCount; i++)
    {
        UILabel attrName = m_AttrRoot.GetChild(i).GetComponent<UILabel>();
        m_AttrName[i] = attrName;

        UILabel attrValue = m_AttrRoot.GetChild(i).GetChild(0).GetComponent<UILabel>();
        m_AttrNum[i] = attrValue;
    }
}

private void Init(int nModelID, GetNewModelType type, VoidDel del)
{
    // A war pet arrives as a guid; its table id is resolved through the player's war pet data, and
    // the guid is kept for the star lookup.
    if (type == GetNewModelType.NewModel_WarPet)
    {
        m_WarPetID = nModelID;
        m_ModelID = GameManager.gameManager.PlayerDataPool.WarPetData.GetWarPetTabIdByGuid(nModelID);
    }
    else
    {
        m_ModelID = nModelID;
    }
    m_del = del;
    m_Type = type;
    m_UIModelId = -1;

    // Each routine fills the path, name, UI model id, description ids, attribute rows and
    // m_Combat, or returns early on a missing table row.
    switch (type)
    {
        case GetNewModelType.NewModel_Wing:
            InitWing();
            break;
        case GetNewModelType.NewModel_Mount:
            InitMount();
            break;
        case GetNewModelType.NewModel_StarSoul:
            InitStarSoul();
            break;
        case GetNewModelType.NewModel_WarPet:
            InitWarPet();
            break;
        case GetNewModelType.NewModel_MaiDianStarSoul:
            InitMaiDianStarSoul();
            break;
    }
    // If the type lookup failed, m_UIModelId stays -1, as it is reset before the lookup.
    // Returning early skips the model, labels and tweens.
    if (m_UIModelId == -1)
    {
        //中断后后面的UI会出现明暗残留,这里直接返回中断
        return;
    }

    NewModel.ShowUIModel(m_ModelPath, m_UIModelId);
    UIManager.SetLabel(GetNewName, m_ModelName);
    UIManager.SetLabel(GetNewDesc, StrDictionary.GetClientDictionaryString(m_DescStrID));
	UIManager.SetLabel(GetNewDesc2, StrDictionary.GetClientDictionaryString(m_DescStrID2));

    GameManager.gameManager.SoundManager.PlaySoundEffect(22024);

    // Tweens run as a coroutine so each type's delay can elapse before they start.
    AddAndProcessCoroutine(StartTween(type));
}
private IEnumerator StartTween(GetNewModelType type)
{
    // Wing waits 0.5 s; mount and both star soul types wait 1 s; war pet has no case and starts at
    // once.
    switch (type)
    {
        case GetNewModelType.NewModel_Wing:
            yield return new WaitForSeconds(0.5f);
            break;
        case GetNewModelType.NewModel_Mount:
        case GetNewModelType.NewModel_StarSoul:
        case GetNewModelType.NewModel_MaiDianStarSoul:
            yield return new WaitForSeconds(1);
            break;
    }

    m_leftAlpha1.PlayForward();
    m_leftAlpha2.PlayForward();
    m_leftPos1.PlayForward();
    m_leftPos2.PlayForward();
    m_rightAlpha.PlayForward();
    // Finishing this tween triggers RightTweenOver, which starts the shake.
    m_rightPos.PlayForward();

	// Counts the combat display up from 0 to the m_Combat computed by the type's attribute
	// routine.
	m_combatShow.ShowCombatPowerAnimation(0, (long)m_Combat);
}
private void RightTweenOver()
{
    isShakeCamera = true;
    // Reads shake row 60001 and starts it under the same id, so CancleShakeCamera(60001) can stop
    // it; with no row, BeginShakeCamera is not called.
    var shakeDt = DataInstance<Tab_ShakeCamera>.Instance.GetDataById(60001);
    if (shakeDt != null)
    {
        BeginShakeCamera(shakeDt.ShakeCount, shakeDt.ShakeInterval, shakeDt.ShakePower, (CameraLogic.CameraShakeMode)shakeDt.ShakeMode, shakeDt.ReduceFactor, shakeDt.Delay, 60001);
    }
}

#region 坐骑
private void InitMount()
{
    // Follows pet mount to char mount (via ModelID) to char model (via ModelId); any missing row
    // leaves m_UIModelId at -1. The unlock description list must hold at least two entries.
    Tab_PetMount tabRiding = DataInstance<Tab_PetMount>.Instance.GetDataById(m_ModelID);
    if (tabRiding == null)
        return;

    Tab_CharMount tabCharMount = DataInstance<Tab_CharMount>.Instance.GetDataById(tabRiding.ModelID);
    if (tabCharMount == null)
        return;

    Tab_CharModel tabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabCharMount.ModelId);
    if (tabCharModel == null)
        return;

    m_ModelPath = tabCharModel.ResPath;
    m_ModelName = tabRiding.Name;
    m_UIModelId = tabCharMount.UIModelId;
    m_DescStrID = tabRiding.UnlockDescStrIdList[0];
    m_DescStrID2 = tabRiding.UnlockDescStrIdList[1];
    InitMountAttr(tabRiding);
}
private void InitMountAttr(Tab_PetMount vPetMount)
{
    string strAttr = string.Empty;

    int nPetTabId = -1;
    Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
    // Unlock type 1 picks the pet base row from the player's pet level, clamped between
    // UnLockParam and UnLockParam + 11. With UnLockParam 20, level 15 gives 20, level 25 gives 25
    // and level 40 gives 31. Other types use UnLockParam directly.
    if (vPetMount.UnLockType == 1)
    {
        nPetTabId = petData.Level;
        if (nPetTabId < vPetMount.UnLockParam)
        {
            nPetTabId = vPetMount.UnLockParam;
        }
        else
        {
            nPetTabId = Mathf.Min(vPetMount.UnLockParam + 11, petData.Level);
        }
    }
    else
    {
        nPetTabId = vPetMount.UnLockParam;
    }

    Garrevex.Tab_PetBase tabPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(nPetTabId);
    if (tabPetBase == null)
        return;

    m_Combat = 0;
    int iPos = 0;
    // Only pairs with id 0 or above and value above 0 get a row; iPos counts filled rows, so
    // skipped pairs leave no gaps. AttrValueList must be at least as long as AttrIdList.
    for (int i = 0; i < tabPetBase.AttrIdList.Count; i++)
    {
        int nTempAttrId = tabPetBase.AttrIdList[i];
        int nTempAttrVal = tabPetBase.AttrValueList[i];
        if (nTempAttrId >= 0 && nTempAttrVal > 0)
        {
            strAttr = UITool.GetFormatAttrName(nTempAttrId) + "：";
            UIManager.SetLabel(m_AttrName[iPos], strAttr);
            UIManager.SetLabel(m_AttrNum[iPos], nTempAttrVal.ToString());
            m_Combat += Utils.GetAttrCombat(nTempAttrId, nTempAttrVal);
            iPos++;
        }
    }

    // Speed, when positive, gets its own row under the speed attribute id supplied by the pet
    // data.
    if (tabPetBase.Speed > 0)
    {
		int attrId = petData.GetPetSpeedAttrId();

		strAttr = UITool.GetFormatAttrName(attrId) + "：";
        UIManager.SetLabel(m_AttrName[iPos], strAttr);
        UIManager.SetLabel(m_AttrNum[iPos], tabPetBase.Speed.ToString());
        m_Combat += Utils.GetAttrCombat(attrId, (long)tabPetBase.Speed);
        iPos++;
    }

    // The last row always shows the mount's AvatarExp, labelled with dictionary string 1667114.
    strAttr = StrDictionary.GetClientDictionaryString(1667114);
    UIManager.SetLabel(m_AttrName[iPos], strAttr);
    UITool.AdjustLabelXSpace(m_AttrName[iPos], "：");

    UIManager.SetLabel(m_AttrNum[iPos], vPetMount.AvatarExp.ToString());
    iPos++;
    
    // Passes iPos, the number of rows filled, to UITool.SetChildActiveFalse for the children of
    // the attribute root.
    UITool.SetChildActiveFalse(iPos, m_AttrRoot.transform);
}
#endregion

#region 翅膀
private void InitWing()
{
    // Follows wing transmog to char wing; the model path is the char wing's MountModel and its
    // UIModel becomes the UI model id.
    Tab_WingTransmog tabWingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(m_ModelID);
    if (tabWingTransmog == null)
        return;

    Tab_CharWing tabCharWing = DataInstance<Tab_CharWing>.Instance.GetDataById(tabWingTransmog.CharWingID);
    if (tabCharWing == null)
        return;

    m_ModelPath = tabCharWing.MountModel;
    m_ModelName = tabWingTransmog.Name;
    m_UIModelId = tabCharWing.UIModel;
    m_DescStrID = tabWingTransmog.UnlockWingDesStrIDList[0];
    m_DescStrID2 = tabWingTransmog.UnlockWingDesStrIDList[1];
    InitWingAttr(tabWingTransmog);
}
/// <summary>
/// Sums the combat value of the three fixed attribute slots and truncates to int; a null row gives
/// 0.
/// </summary>
private int CalcCombatPower(Tab_WingBase vWingBase)
{
    if (vWingBase == null)
    {
        return 0;
    }
    return (int)(Utils.GetAttrCombat(vWingBase.Attribute0ID, vWingBase.Attribute0Value) +
        Utils.GetAttrCombat(vWingBase.Attribute1ID, vWingBase.Attribute1Value) +
        Utils.GetAttrCombat(vWingBase.Attribute2ID, vWingBase.Attribute2Value));
}
private void InitWingAttr(Tab_WingTransmog vWingTransmog)
{
    Tab_WingBase tabWingBase = DataInstance<Tab_WingBase>.Instance.GetDataById(vWingTransmog.UnlockID);
    if (tabWingBase == null)
        return;
    m_Combat = CalcCombatPower(tabWingBase);
    string strAttrName = string.Empty;
    string strAttrValue = string.Empty;

    // Seven fixed rows: three attributes, then fly speed, quicken fly speed, wing power max and
    // AvatarExp, each written to the row of the same index.
    for (int i = 0; i < 7; i++)
    {
        switch (i)
        {
            case 0:
                strAttrName = UIManager.GetAttrNameById(tabWingBase.Attribute0ID);
                strAttrValue = UIManager.GetAttrValueTxt(tabWingBase.Attribute0Value, (EPropertyType)tabWingBase.Attribute0ID);
                break;
            case 1:
                strAttrName = UIManager.GetAttrNameById(tabWingBase.Attribute1ID);
                strAttrValue = UIManager.GetAttrValueTxt(tabWingBase.Attribute1Value, (EPropertyType)tabWingBase.Attribute1ID);
                break;
            case 2:
                strAttrName = UIManager.GetAttrNameById(tabWingBase.Attribute2ID);
                strAttrValue = UIManager.GetAttrValueTxt(tabWingBase.Attribute2Value, (EPropertyType)tabWingBase.Attribute2ID);
                break;
            case 3:
                strAttrName = StrDictionary.GetClientDictionaryString(1667111);
                strAttrValue = tabWingBase.FlySpeed.ToString();
                break;
            case 4:
                strAttrName = StrDictionary.GetClientDictionaryString(1667112);
                strAttrValue = tabWingBase.QuickenFlySpeed.ToString();
                break;
            case 5:
                strAttrName = StrDictionary.GetClientDictionaryString(1667113);
                strAttrValue = tabWingBase.WingPowerMax.ToString();
                break;
            case 6:
                strAttrName = StrDictionary.GetClientDictionaryString(1667114);
				if (vWingTransmog == null)
					return;
				strAttrValue = vWingTransmog.AvatarExp.ToString();
                break;
            default:
                break;
        }
        // A value that parses as exactly -1 hides its row; any other number, and text that does
        // not parse as an int, is shown.
        int iValue = -1;
        if (int.TryParse(strAttrValue, out iValue))
        {
            if (iValue == -1)
            {
                m_AttrName[i].gameObject.SetActive(false);
            }
            else
            {
                m_AttrName[i].gameObject.SetActive(true);
                UIManager.SetLabel(m_AttrName[i], strAttrName);
                UITool.AdjustLabelXSpace(m_AttrName[i], "：");
                UIManager.SetLabel(m_AttrNum[i], strAttrValue);
            }
        }
        else
        {
            m_AttrName[i].gameObject.SetActive(true);
            UIManager.SetLabel(m_AttrName[i], strAttrName);
            UITool.AdjustLabelXSpace(m_AttrName[i], "：");
            UIManager.SetLabel(m_AttrNum[i], strAttrValue);
        }
    }

    // Re-lays out the grid after rows have been switched on or off.
    m_AttrRoot.GetComponent<UIGrid>().Reposition();
}
#endregion


#region 星魂
private void InitStarSoul()
{
    Tab_StarSoulUnitBase tabStarSoulUnitBase = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(m_ModelID);
    if (tabStarSoulUnitBase == null)
        return;

    int nCharSoulId = -1;
    // MenPai / 10 - 1 must fall in 0 to 3, so with integer division MenPai 10 to 49 use the unit's
    // CharSoulId (10 gives 0, 49 gives 3); otherwise the lookup is made with -1.
    int nMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
    if (nMenpai >= 0 && nMenpai <= 3)
    {
        nCharSoulId = tabStarSoulUnitBase.CharSoulId;
    }

    Tab_CharSoul tabCharSoul = DataInstance<Tab_CharSoul>.Instance.GetDataById(nCharSoulId);
    if (tabCharSoul == null)
        return;

    Tab_CharModel tabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabCharSoul.CharModelId);
    if (tabCharModel == null)
        return;

    m_ModelPath = tabCharModel.ResPath;
    m_ModelName = tabStarSoulUnitBase.Name;
    m_UIModelId = tabCharSoul.UIModel;
    m_DescStrID = tabStarSoulUnitBase.unlockDescStrIdList[0];
    m_DescStrID2 = tabStarSoulUnitBase.unlockDescStrIdList[1];
    InitStarSoulAttr();
}
private void InitStarSoulAttr()
{
    // Level rows are keyed unit id × 100 + 1, the first level: unit 5 reads row 501.
    Tab_StarSoulUnitLevel tabStarSoulUnitLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(m_ModelID * 100 + 1);
    if (tabStarSoulUnitLevel != null)
    {
        for (int i = 0; i < tabStarSoulUnitLevel.AttrValueList.Count; i++)
        {
            string strAttr = UIManager.GetAttrNameById(tabStarSoulUnitLevel.AttrIdList[i]);
            UIManager.SetLabel(m_AttrName[i], strAttr);
            UITool.AdjustLabelXSpace(m_AttrName[i], "：");
            UIManager.SetLabel(m_AttrNum[i], tabStarSoulUnitLevel.AttrValueList[i].ToString());
        }
        // Rows past the attribute count are hidden.
        for (int i = tabStarSoulUnitLevel.AttrValueList.Count; i < m_AttrName.Length; i++)
        {
            m_AttrName[i].gameObject.SetActive(false);
        }

        // Combat comes straight from the level row rather than being summed from attributes.
        m_Combat = tabStarSoulUnitLevel.CombatPower;
    }
}
#endregion

#region 麦点星魂
private void InitMaiDianStarSoul()
{
    Tab_MaiDianSuit tabMaiDianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_ModelID);
    if (tabMaiDianSuit == null)
        return;

    int modelId = -1;
    // Same MenPai gate as InitStarSoul: only MenPai 10 to 49 take the suit's Wear model id.
    int nMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
    if (nMenpai >= 0 && nMenpai <= 3)
    {
        modelId = tabMaiDianSuit.Wear;
    }

    Tab_MaiDianStarSoulModel tabMaiDianStarSoulModel = DataInstance<Tab_MaiDianStarSoulModel>.Instance.GetDataById(modelId);
    if (tabMaiDianStarSoulModel == null)
        return;

    Tab_CharModel tabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabMaiDianStarSoulModel.ModelId);
    if (tabCharModel == null)
        return;

    m_ModelPath = tabCharModel.ResPath;
    m_ModelName = tabMaiDianSuit.Name;
    m_UIModelId = tabMaiDianStarSoulModel.UIModelTabId;
    m_DescStrID = tabMaiDianSuit.unlockDescStrIdList[0];
    m_DescStrID2 = tabMaiDianSuit.unlockDescStrIdList[1];
    InitMaiDianStarSoulAttr();
}
private void InitMaiDianStarSoulAttr()
{
    // Collects one entry per distinct attribute id across every part listed in the suit.
    List<MaiDianSuitUnlockAttr> maiDianSuitUnlockAttrList = new List<MaiDianSuitUnlockAttr>();

    //	由于同一种套装配置中attr_id列表可能存在重复，所以替换方案为手动将可能出现的属性列表全部罗列，合并中间可能出现的重复数据
    Tab_MaiDianSuit tabMaiDianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_ModelID);
    if (tabMaiDianSuit != null)
    {
        for (int i = 0; i < tabMaiDianSuit.ItemList.Count; i++)
        {
            if (tabMaiDianSuit.ItemList[i] > 0)
            {
                Tab_MaiDianPart tabMaiDianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tabMaiDianSuit.ItemList[i]);
                if (tabMaiDianPart != null)
                {
                    for (int j = 0; j < tabMaiDianPart.AttributeIDList.Count; j++)
                    {
                        if (tabMaiDianPart.AttributeIDList[j] > 0)
                        {
                            bool bFind = false;
                            // Duplicate ids merge by summing positive values: part values 50 and
                            // 20 for the same id give one row of 70. A zero or negative value adds
                            // nothing, but on first sight it still creates the row at 0.
                            for (int k = 0; k < maiDianSuitUnlockAttrList.Count; k++)
                            {
                                if (maiDianSuitUnlockAttrList[k].AttrId == tabMaiDianPart.AttributeIDList[j])
                                {
                                    if (tabMaiDianPart.AttributeValueList[j] > 0)
                                    {
                                        maiDianSuitUnlockAttrList[k].AttrValue += tabMaiDianPart.AttributeValueList[j];
                                    }
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                MaiDianSuitUnlockAttr attr = new MaiDianSuitUnlockAttr();
                                attr.AttrId = tabMaiDianPart.AttributeIDList[j];
                                if (tabMaiDianPart.AttributeValueList[j] > 0)
                                {
                                    attr.AttrValue = tabMaiDianPart.AttributeValueList[j];
                                }
                                else
                                {
                                    attr.AttrValue = 0;
                                }
                                maiDianSuitUnlockAttrList.Add(attr);
                            }
                        }
                    }
                }
            }
        }
    }

    // The row count equals the number of distinct ids and must fit the label arrays.
    for (int i = 0; i < maiDianSuitUnlockAttrList.Count; i++)
    {
        string strAttr = UIManager.GetAttrNameById(maiDianSuitUnlockAttrList[i].AttrId);
        UIManager.SetLabel(m_AttrName[i], strAttr);
        UITool.AdjustLabelXSpace(m_AttrName[i], "：");
        UIManager.SetLabel(m_AttrNum[i], UIManager.GetAttrValueTxt(maiDianSuitUnlockAttrList[i].AttrValue, (EPropertyType)maiDianSuitUnlockAttrList[i].AttrId));
    }

    for (int i = maiDianSuitUnlockAttrList.Count; i < m_AttrName.Length; i++)
    {
        m_AttrName[i].gameObject.SetActive(false);
    }

    m_Combat = 0;
    // Combat is summed from the merged values, so duplicate ids count once with their total.
    for (int i = 0; i < maiDianSuitUnlockAttrList.Count; i++)
    {
        m_Combat += Utils.GetAttrCombat(maiDianSuitUnlockAttrList[i].AttrId, maiDianSuitUnlockAttrList[i].AttrValue);
    }
}
#endregion

#region 战宠
private void InitWarPet()
{
    Tab_WarPetBase tabWarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(m_ModelID);
    if (tabWarPetBase == null)
        return;

    Tab_WarPetModel tabWarPetModel = DataInstance<Tab_WarPetModel>.Instance.GetDataById(tabWarPetBase.CharSoulId);
    if (tabWarPetModel == null)
        return;

    Tab_CharModel tabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabWarPetModel.ModelId);
    if (tabCharModel == null)
        return;

    // War pets use a different layout: the attribute panel moves to (275, 175), the descriptions,
    // combat display and attribute background are hidden, and the skill root is shown.
    m_AttrRootObj.transform.localPosition = new Vector3(275, 175, 0);
    GetNewDesc.gameObject.SetActive(false);
    GetNewDesc2.gameObject.SetActive(false);
    m_combatShow.gameObject.SetActive(false);
    m_WarPetSkillRoot.SetActive(true);
    m_AttrBg.gameObject.SetActive(false);

    m_ModelPath = tabCharModel.ResPath;
    m_ModelName = tabWarPetBase.Name;
    m_UIModelId = tabWarPetModel.UIModelTabId;
    InitWarPetAttr();
    InitWarPetSkill();
}
private void InitWarPetAttr()
{
    // Level rows are keyed war pet table id × 1000 + 1: id 12 reads row 12001.
    Tab_WarPetLevelUp tabWarPetLevelUp = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(m_ModelID * 1000 + 1);
    if (tabWarPetLevelUp != null)
    {
        int starCount = GameManager.gameManager.PlayerDataPool.WarPetData.GetWarPetStarCountByGuid(m_WarPetID);
        float addPercentage = 0f;
        // The star bonus multiplier in random star row 1 is stored in ten-thousandths. A
        // multiplier of 1500 gives 0.15, so a base value of 200 shows (int)(200 + 30) = 230. If
        // several entries match the star count, the last one wins.
        if (starCount > 0)
        {
            Tab_WarPetRandomStar tabWarPetRandomStar = DataInstance<Tab_WarPetRandomStar>.Instance.GetDataById(1);
            for (int i = 0; i < tabWarPetRandomStar.StarList.Count; i++)
            {
                if (tabWarPetRandomStar.StarList[i] == starCount)
                {
                    addPercentage = tabWarPetRandomStar.AttributeMultiplierList[i] / 10000f;
                }
            }
        }
        for (int i = 0; i < tabWarPetLevelUp.AttrValList.Count; i++)
        {
            string strAttr = UIManager.GetAttrNameById(tabWarPetLevelUp.AttrIdList[i]);
            UIManager.SetLabel(m_AttrName[i], strAttr);
            UITool.AdjustLabelXSpace(m_AttrName[i], "：");
            if (starCount > 0)
            {
                float temp = tabWarPetLevelUp.AttrValList[i];
                int addValue = (int)(temp + temp * addPercentage);
                UIManager.SetLabel(m_AttrNum[i], addValue.ToString());
            }
            else
            {
                UIManager.SetLabel(m_AttrNum[i], tabWarPetLevelUp.AttrValList[i].ToString());
            }
        }
        for (int i = tabWarPetLevelUp.AttrValList.Count; i < m_AttrName.Length; i++)
        {
            m_AttrName[i].gameObject.SetActive(false);
        }
    }

    m_AttrBg.height = 175;
}
private void InitWarPetSkill()
{
    Tab_WarPetBase tabWarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(m_ModelID);
    if (tabWarPetBase == null)
        return;

    // Slot 01 shows the passive skill icon and slot 02 the fixed talent icon; a missing passive or
    // fixed talent row returns before the random talents are added.
    Tab_PassiveSkillBase tabPassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tabWarPetBase.PassiveSkilId);
    if (tabPassiveSkillBase == null)
        return;
    
	UIManager.SetSkillIcon(m_SkillPrefab01.transform.Find("Icon").GetComponent<UISprite>(), tabPassiveSkillBase.Icon);

    Tab_WarPetTalent tabWarPetFixedTalent = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(tabWarPetBase.FixedTalent);
    if (tabWarPetFixedTalent == null)
        return;

    UIManager.SetSkillIcon(m_SkillPrefab02.transform.Find("Icon").GetComponent<UISprite>(), tabWarPetFixedTalent.Icon);

    // Each positive random talent id clones slot 01 into the grid, named with the talent id so
    // WarPetRandomSkillClickByName can parse it back.
    for (int i = 0; i < tabWarPetBase.RandomTalentList.Count; i++)
    {
        if (tabWarPetBase.RandomTalentList[i] > 0)
        {
            GameObject newSkillPrefab = GameObject.Instantiate(m_SkillPrefab01, m_WarPetSkillGrid.transform);
            newSkillPrefab.name = tabWarPetBase.RandomTalentList[i].ToString();
            Tab_WarPetTalent tabWarPetTalent = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(tabWarPetBase.RandomTalentList[i]);
			UIManager.SetSkillIcon(newSkillPrefab.transform.Find("Icon").GetComponent<UISprite>(), tabWarPetTalent.Icon);
            newSkillPrefab.SetActive(true);

            UIEventListener.Get(newSkillPrefab).onClick = WarPetRandomSkillClickByName;
        }
    }

    // Lays out the clones just added to the grid.
    m_WarPetSkillGrid.Reposition();
}
/// <summary>
/// Switches on the first child of each of the first starCount children under the star root, so the
/// root needs at least that many children. Negative counts are ignored, and zero shows the root
/// with no stars lit.
/// </summary>
private void InitWarPetStar(int starCount)
{
    if (starCount < 0)
    {
        return;
    }
    m_WarPetStarRoot.SetActive(true);

    Transform tran = m_WarPetStarRoot.transform;
    for (int i = 0; i < starCount; i++)
    {
        tran.GetChild(i).GetChild(0).gameObject.SetActive(true);
    }
}
private void WarPetPassiveSkillClick(GameObject go)
{
    Tab_WarPetBase tabWarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(m_ModelID);

    // Converts the slot's world position into the local space of the first UIRoot, then shifts it
    // 235 left and sets z to -5000 before showing the tip for the passive skill id.
    Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_SkillPrefab01.transform.position);
    pos.x -= 235;
    pos.z = -5000;
	Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetPassiveSkill, pos, tabWarPetBase.PassiveSkilId, -1, 1, false, "");
}
private void WarPetRandomSkillClick(GameObject go)
{
    // Uses the same offset from slot 02 and shows the fixed talent under the random skill tip
    // type.
    Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_SkillPrefab02.transform.position);
    pos.x -= 235;
    pos.z = -5000;

    Tab_WarPetBase tabWarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(m_ModelID);
	Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos, tabWarPetBase.FixedTalent, -1, 1, false, "");
}
private void WarPetRandomSkillClickByName(GameObject go)
{
    int iDataId = -1;
    // The clicked clone's name is the talent id set in InitWarPetSkill; a name that does not parse
    // shows nothing. This tip sits 100 higher than those of the fixed slots.
    if (int.TryParse(go.name, out iDataId))
    {
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        pos.x -= 235;
        pos.y += 100;
        pos.z = -5000;
		Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos, iDataId, -1, 1, false, "");
    }
}
#endregion

public void OnCloseGetNewModelPanelBtnClick()
{
    // Closes the panel first, then runs the caller's callback and sends true to the welfare and
    // purple-gift panels, matching the false that OnEnable sent.
    UIManager.CloseUI(UIInfo.GetNewModelUI);

    if (m_del != null)
    {
        m_del();
    }

    if (null != UIManager.GetUIByUIInfo(UIInfo.UIWelfareActivityMain))
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, true, null);
    }
    if (null != UIManager.GetUIByUIInfo(UIInfo.UIPurpleEquipGiftPanel))
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, true, null);
    }
}
}
