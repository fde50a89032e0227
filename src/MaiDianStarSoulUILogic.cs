/*
 * Drives a panel for browsing, unlocking and levelling suits made of parts, whose state comes from
 * the player data pool and from server replies. Awake binds the widgets from the attribute list,
 * builds one left button per suit, and selects the first. OnLeftBtnClick fills the centre and
 * right areas for the chosen suit, either the locked view or the unlocked per-part view. Clicks
 * send CG_MaiDianSuit_Ask requests, and OnMessageRet applies the reply to the selected button's
 * suit data before re-running OnLeftBtnClick. Part table rows are looked up by a part's base ID
 * plus its level offset, so consecutive IDs hold one part's successive levels.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.FakeObject;
using Games.Item;

public class MaiDianStarSoulUILogic : ComponentBase
{
    /// <summary>
    /// One anchor per star slot; InitStarEffect puts one star effect instance under each, so
    /// StarEffect[i] belongs to star i.
    /// </summary>
    private UnityEngine.Transform[] StarEffectParent = new UnityEngine.Transform[5];
    /// <summary>
    /// Star effect instances, hidden at creation and replayed by toggling them off and on after a
    /// level-up.
    /// </summary>
    private UnityEngine.GameObject[] StarEffect = new UnityEngine.GameObject[5];
    /// <summary>
    /// Anchors for the per-attribute effects, one for each of the four attribute rows shown on the
    /// right.
    /// </summary>
    private UnityEngine.Transform[] AttrEffectParentArr = new UnityEngine.Transform[4];
    /// <summary>
    /// Attribute effect instances, all replayed together after a successful level-up and hidden
    /// again in OnDisable.
    /// </summary>
    private UnityEngine.GameObject[] AttrEffectArr = new UnityEngine.GameObject[4];
    #region 界面元素
    // 标题栏
    private UICommonTitle m_title;
    // 左侧按钮滚动条
    private UIScrollView m_leftBtnScrollView;
    // 左侧按钮Grid
    private UIGrid m_leftBtnGrid;
    // 左侧按钮预制件
    private UnityEngine.GameObject m_leftBtnItem;
    // 中间战斗力节点
    private UnityEngine.GameObject m_centerCombatPowerRoot;
    // 战斗力预制件
    private UnityEngine.GameObject m_combatPowerItem;
    // 中间未解锁组件节点
    private UnityEngine.GameObject m_lockCenter;
    // 中间未解锁组件节点->加号icon
    private UnityEngine.GameObject m_lockCenterRedPoint;
    // 中间未激活时候提示VIP开启出战组件的提示
    private UnityEngine.GameObject m_vipChuZhanComponentDesc;
    // 中间已经解锁后的节点
    private UnityEngine.GameObject m_unlockPanel;
    // 右侧未解锁状态节点
    private UnityEngine.GameObject m_lockPanel;
    // 中间已解锁组件的Icon显示根节点
    private UnityEngine.GameObject m_centerComponentsShow;
    // 星星显示节点
    private UnityEngine.GameObject m_starRoot;
    // 升级消耗道具UI
    private UnityEngine.GameObject m_levelUpItem;
    // 升级后的特效
    private UnityEngine.GameObject m_itemEffectRoot;
    // 当前满级后的显示
    private UnityEngine.GameObject m_maxIcon;
    // 右侧战斗力节点
    private UnityEngine.GameObject m_rightComatPowerRoot;
    // 技能节点
    private UnityEngine.GameObject m_skillRoot;
    // 右侧技能节点坐标
    private UnityEngine.GameObject m_skillUnlockPositionRoot;
    // 升级物品预制体
    private UIItemCtrl m_itemCtrl;
    // 星星预制件
    private UnityEngine.GameObject m_starEffectPrefab;
    // 属性特效效果
    private UnityEngine.GameObject m_attrEffectPrefab;
    // 显示解开方式提示
    private UILabel m_unlockTips;
    // 技能名字
    private UILabel m_skillName;
    // 属性
    private UILabel[] m_attrArray = new UILabel[4];
    // 当前属性值
    private UILabel[] m_attrValueArray = new UILabel[4];
    // 下一属性值
    private UILabel[] m_nextValueArray = new UILabel[4];
    // 技能图标
    private UISprite m_skillIcon;
    // 出战图标1
    private UISprite m_chuZhanIcon1;
    // 出战图标2
    private UISprite m_chuZhanIcon2;
    // 第2出战VIP解锁行
    private UnityEngine.GameObject m_chuZhanBtn2LockGo;
    // 贴图展示
    private UITexture m_fakeObjTexture;
    // 升级按钮
    private UIButton m_levelUpBtn;
    //组件消耗物品数目过多的话全部修改为数字显示 
    private int m_BitNum;


    #endregion

    #region 用到的数据变量
    // 上次选中的按钮
    private UnityEngine.GameObject m_lastSelect;
    // 当前选择的套装组件id
    private int m_curSelectSuitId;
    // 当前选择的套装部件id
    private int m_curSelectPartId;
    // 上次选择的套装中间部件
    private UnityEngine.GameObject m_lastCenterSelectPartGo;
    // 上次选择的套装右侧部件
    private UnityEngine.GameObject m_lastRightSelectPartGo;
    // 当前选择的套装组件的表格数据
    private Tab_MaiDianSuit m_curSelectSuitData;
    // 当前选择的套装组件的服务器数据
    private WELTATROMaiDianSuit m_curSelectSuitWELTATROData;
    #endregion

    #region 数据实时同步
    /// <summary>
    /// 流氓麦滴数据
    /// </summary>
    private MaiDianStarSoulData MaiDianStarSoulPanelData
    {
        // Reads through GameManager on every access, so the panel always sees the data pool's
        // current suit and slot lists rather than a copy held here.
        get 
        { 
            return GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData; 
        }
    }
    #endregion

    /// <summary>
    /// Marker whose position the skill block returns to while a locked suit is shown.
    /// </summary>
    private GameObject m_oldSkillPosition;

    /// <summary>
    /// 反射界面组件
    /// </summary>
    private void InitInspector()
    {
        // Every index below must match the order of objects, labels, sprites, textures and buttons
        // in the window's attribute list; a shifted entry binds the wrong widget.
        AttributeList windowAttribute = GetAttrList();
        List<GameObject> goAttrList = windowAttribute.m_lstGameObj;
        // CheckAndAddComp is used so the title works whether or not the object already carries a
        // UICommonTitle.
        this.m_title = CheckAndAddComp<UICommonTitle>(goAttrList[0]);
        this.m_title.Init(809, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        // 左侧按钮滚动条
        this.m_leftBtnScrollView = goAttrList[1].GetComponent<UIScrollView>();
        // 左侧按钮Grid
        this.m_leftBtnGrid = goAttrList[2].GetComponent<UIGrid>();
        // 左侧按钮预制件
        this.m_leftBtnItem = goAttrList[3];
        // 中间战斗力节点
        this.m_centerCombatPowerRoot = goAttrList[4];
        // 战斗力预制件
        this.m_combatPowerItem = goAttrList[5];
        // 中间未解锁组件节点
        this.m_lockCenter = goAttrList[6];
        // Shown only while the VIP level is below 9, see InitChuZhan.
        this.m_vipChuZhanComponentDesc = goAttrList[7];
        // 中间已经解锁后的节点
        this.m_unlockPanel = goAttrList[8];
        // 右侧未解锁状态节点
        this.m_lockPanel = goAttrList[9];
        // 中间未解锁组件节点->加号icon
        this.m_lockCenterRedPoint = goAttrList[10];
        // 中间已解锁组件的Icon显示根节点
        this.m_centerComponentsShow = goAttrList[11];
        // 星星显示节点
        this.m_starRoot = goAttrList[12];
        // 升级消耗道具UI
        this.m_levelUpItem = goAttrList[13];
        // 升级后的特效
        this.m_itemEffectRoot = goAttrList[14];
        // 右侧满级icon
        this.m_maxIcon = goAttrList[15];
        // 星星节点数组
        this.StarEffectParent[0] = goAttrList[16].transform;
        // Entries 16 to 20 are the five star anchors, in star order.
        this.StarEffectParent[1] = goAttrList[17].transform;
        this.StarEffectParent[2] = goAttrList[18].transform;
        this.StarEffectParent[3] = goAttrList[19].transform;
        this.StarEffectParent[4] = goAttrList[20].transform;

        // 右侧战斗力节点
        this.m_rightComatPowerRoot = goAttrList[21];
        // The skill block that is moved between the default and unlocked positions.
        this.m_skillRoot = goAttrList[22];
        // Target position for the skill block once the suit is unlocked.
        this.m_skillUnlockPositionRoot = goAttrList[23];
        // 升级物品预制体
        this.m_itemCtrl = CheckAndAddComp<UIItemCtrl>(goAttrList[24]);
        //技能默认位置
        this.m_oldSkillPosition = goAttrList[25];

        // Prefabs that InitStarEffect clones under each anchor; they must be set before that call.
        this.m_attrEffectPrefab = goAttrList[26];
        this.m_starEffectPrefab = goAttrList[27];
        // Entries 28 to 31 are the four attribute effect anchors, matching the four attribute
        // label rows.
        this.AttrEffectParentArr[0] = goAttrList[28].transform;
        this.AttrEffectParentArr[1] = goAttrList[29].transform;
        this.AttrEffectParentArr[2] = goAttrList[30].transform;
        this.AttrEffectParentArr[3] = goAttrList[31].transform;

        // Labels come from a separate list with its own indexing that starts again at zero.
        List<UILabel> labelAttrList = windowAttribute.m_lstLabel;
        this.m_unlockTips = labelAttrList[0];
        this.m_skillName = labelAttrList[1];
        // 属性
        this.m_attrArray[0] = labelAttrList[2];
        // Rows 0 to 3 of name, current value and next-level increase line up by index, so row i
        // always shows one attribute.
        this.m_attrArray[1] = labelAttrList[3];
        this.m_attrArray[2] = labelAttrList[4];
        this.m_attrArray[3] = labelAttrList[5];
        // 当前属性值
        this.m_attrValueArray[0] = labelAttrList[6];
        this.m_attrValueArray[1] = labelAttrList[7];
        this.m_attrValueArray[2] = labelAttrList[8];
        this.m_attrValueArray[3] = labelAttrList[9];
        // 下一属性值
        this.m_nextValueArray[0] = labelAttrList[10];
        this.m_nextValueArray[1] = labelAttrList[11];
        this.m_nextValueArray[2] = labelAttrList[12];
        this.m_nextValueArray[3] = labelAttrList[13];


        // Sprite list indexing is separate too; the locked second-slot row comes back from the
        // GameObject list at index 32.
        List<UISprite> uisAttrSpriteList = windowAttribute.m_lstSprite;
        this.m_skillIcon = uisAttrSpriteList[0];
        this.m_chuZhanIcon1 = uisAttrSpriteList[1];
        this.m_chuZhanIcon2 = uisAttrSpriteList[2];
        // Shown while the player's VIP level is below 9, blocking the second battle slot.
        this.m_chuZhanBtn2LockGo = goAttrList[32];

        // The UITexture displays whatever the fake object camera renders, which is how the suit
        // model from InitFakeObj appears in the UI.
        this.m_fakeObjTexture = windowAttribute.m_lstTexture[0];
        this.m_fakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        List<UIButton> uibAttrButtonList = windowAttribute.m_lstUIButton;
        // The skill icon's GameObject is passed along so OnSkillBtnClick can read the skill ID
        // that InitSkill writes into its name.
        uibAttrButtonList[0].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnSkillBtnClick), this.m_skillIcon.gameObject));
        // Buttons 1 and 2 open the slot picker for battle slot 0 and slot 1.
        uibAttrButtonList[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnChuZhan1BtnClick)));
        uibAttrButtonList[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnChuZhan2BtnClick)));
        // Button 3 is the centre unlock button; OnLockCenterBtnClick ignores clicks unless the
        // activation red point is showing.
        uibAttrButtonList[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnLockCenterBtnClick)));
        this.m_levelUpBtn = uibAttrButtonList[4];
        this.m_levelUpBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnLevelUpBtnClick)));

        // One combat-power widget is cloned from the same prefab into each of the centre and right
        // roots.
        GameObject goCentCombatShow = NGUITools.AddChild(this.m_centerCombatPowerRoot, this.m_combatPowerItem);
        this.m_centerCombatShow = CheckAndAddComp<CombatShow>(goCentCombatShow);
        GameObject goRightCombatShow = NGUITools.AddChild(this.m_rightComatPowerRoot, this.m_combatPowerItem);
        this.m_rightCombatShow = CheckAndAddComp<CombatShow>(goRightCombatShow);
        // Effects are created last because they need the anchors and prefabs bound above.
        InitStarEffect();
    }
    /// <summary>
    /// 初始化星星预制件
    /// </summary>
    private void InitStarEffect()
    {
        // Loop bounds come from the anchor arrays, so the five stars and four attribute slots
        // follow their declared sizes.
        for (var i = 0; i < StarEffectParent.Length; i++)
        {
            // Each instance is parented to its anchor and starts hidden until a level-up replays
            // it.
            StarEffect[i] = GameObject.Instantiate(m_starEffectPrefab, StarEffectParent[i]);
            StarEffect[i].SetActive(false);
        }
        for (int i = 0; i < AttrEffectParentArr.Length; i++)
        {
            AttrEffectArr[i] = GameObject.Instantiate(m_attrEffectPrefab, AttrEffectParentArr[i]);
            AttrEffectArr[i].SetActive(false);
        }
    }
    /// <summary>
    /// 初始化根据BitNum处理图标之类
    /// </summary>
    public override void Awake()
    { 
        // The bit number is later handed to m_itemCtrl.ChangeItem when showing the level-up cost
        // item.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1501);
        /// 初始化反射出来的界面组件
        InitInspector();
        // Called directly so the reply handler is registered before InitPanel's first selection.
        OnEnable();
        /// 初始化界面
        InitPanel();
    }

    /// <summary>
    /// 通过显示时候注册事件
    /// </summary>
    public override void OnEnable()
    {
        // 返回请求数据的回调
        CEventManager.Instance.RegisterEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet, OnMessageRet);
    }

    /// <summary>
    /// 不显示时候移除事件
    /// </summary>
    public override void OnDisable()
    {
        // Removing the handler stops replies from touching the panel while it is hidden; the
        // effects are hidden so none are left mid-play on the next show.
        CEventManager.Instance.UnRegisterEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet, OnMessageRet);
        for (int i = 0; i < StarEffect.Length; i++)
        {
            StarEffect[i].SetActive(false);
        }
        for (int i = 0; i < AttrEffectArr.Length; i++)
        {
            AttrEffectArr[i].SetActive(false);
        }
    }

    /// <summary>
    /// 析构移除事件
    /// </summary>
    public override void OnDestroy()
    {
        // Reuses OnDisable to unregister and hide effects, then hides the 3D model.
        this.OnDisable();
        if(m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// 请求数据后的回调
    /// </summary>
    /// <param name="vMsg">消息包</param>
    private void OnMessageRet(GC_MaiDianSuit_Ret vMsg)
    {
        // Replies carry an Action code matching the request: 1 level-up, 2 unlock, 3 and 4 battle
        // slot set or replace.
        if (vMsg == null) return;
        switch (vMsg.Action)
        {
            case 1: //升级组件成功
                // m_lastSelect is the left button that was selected when the request was sent; its
                // suit data is replaced by the server suit with the same Id.
                MaiDianStarSoulBtnItem tmpLevelupData = this.CheckAndAddComp<MaiDianStarSoulBtnItem>(m_lastSelect);
                for (int i = 0; i < vMsg.Data.Suits.Count; i++)
                {
                    // If no suit in the reply matches, the button keeps its old data and the
                    // refresh below redraws the old state.
                    if (vMsg.Data.Suits[i].Id == tmpLevelupData.SuitData.Id)
                    {
                        tmpLevelupData.SuitData = vMsg.Data.Suits[i];
                        m_curSelectSuitWELTATROData = tmpLevelupData.SuitData;
                        break;
                    }
                }
                // Clearing the selection lets OnLeftBtnClick pass its repeat-click guard and
                // redraw the same button.
                m_lastSelect = null;
                // With isShow false the next OnLeftBtnClick skips InitFakeObj, so the model is not
                // rebuilt after a level-up; OnLeftBtnClick sets it back to true.
                isShow = false;
                // Must run before the redraw: it compares against the star UI and m_lastStarLevel
                // while they still show the previous level.
                OnLevelUpsuccess();
                // Redraws the whole panel for the same suit with the new data.
                OnLeftBtnClick(tmpLevelupData.gameObject);
                break;
            case 2: //解锁组件成功
                    //刷新
                MaiDianStarSoulBtnItem tmpUnlockData = this.CheckAndAddComp<MaiDianStarSoulBtnItem>(m_lastSelect);
                for (int i = 0; i < vMsg.Data.Suits.Count; i++)
                {
                    if (vMsg.Data.Suits[i].Id == tmpUnlockData.SuitData.Id)
                    {
                        tmpUnlockData.SuitData = vMsg.Data.Suits[i];
                        m_curSelectSuitWELTATROData = tmpUnlockData.SuitData;
                        break;
                    }
                }
                m_lastSelect = null;

                OnLeftBtnClick(tmpUnlockData.gameObject);
                // After the redraw sets m_curSelectSuitId, the new-model window is opened and,
                // once shown, told which suit was just unlocked.
                UIManager.ShowUI(335, (b, param) =>
                {
                    CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, m_curSelectSuitId, GetNewModelType.NewModel_MaiDianStarSoul, null);
                });
                break;
            case 3: //设置出战成功
            // Both slot replies only touch slot icons, so the left and right panels are not
            // redrawn.
            case 4: //替换出战成功
                    //刷新
                InitChuZhan();
                // Notifies other listeners that the battle slot assignment has changed.
                CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulChuZhanUpdate);
                break;
        }
    }
    /// <summary>
    /// 升级成功之后处理
    /// </summary>
    private void OnLevelUpsuccess()
    {
        // Plays before the effects whether or not any effect is replayed below.
        GameManager.gameManager.SoundManager.PlaySoundEffect(23015);
        // A suit at level 0 is still locked, so no star or attribute effects play for it.
        if (m_curSelectSuitWELTATROData.Level != 0)
        {
            for (int i = 0; i < m_curSelectSuitWELTATROData.Parts.Count; i++)
            {
                if (m_curSelectSuitWELTATROData.Parts[i].Id == m_curSelectPartId)
                {
                    Tab_MaiDianPart tab_Part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectPartId);
                    if (tab_Part == null) break;
                    // Hundred-level parts show one star per 20 levels, so only crossing a multiple
                    // of 20 plays a star effect.
                    if (tab_Part.IsLevelHundred)
                    {
                        // Integer division gives the star count, e.g. level 40 gives 2 and level
                        // 59 also gives 2.
                        int tmpLevel = m_curSelectSuitWELTATROData.Parts[i].Level / 20;
                        // Plays only when the star count rose above the one last drawn and that
                        // star is still drawn empty; at 39 to 40 the old draw left star index 1
                        // empty, so effect 1 plays.
                        if (m_lastStarLevel < tmpLevel && m_starRoot.transform.GetChild(tmpLevel - 1).Find("EmptyStar").gameObject.activeSelf)
                        {
                            m_lastStarLevel = tmpLevel;
                            // Turning the effect off then on restarts it even if it was still
                            // active from an earlier level-up.
                            StarEffect[tmpLevel - 1].SetActive(false);
                            StarEffect[tmpLevel - 1].SetActive(true);
                        }
                    }
                    else if (m_curSelectSuitWELTATROData.Parts[i].Level > 0)
                    {
                        // Five-level parts have one star per level, so level n replays effect n-1;
                        // level 3 replays StarEffect[2].
                        StarEffect[m_curSelectSuitWELTATROData.Parts[i].Level - 1].SetActive(false);
                        StarEffect[m_curSelectSuitWELTATROData.Parts[i].Level - 1].SetActive(true);
                    }
                    break;
                }
            }
            // All attribute effects replay on any level-up of an unlocked suit, whatever the part.
            for (int i = 0; i < AttrEffectArr.Length; i++)
            {
                AttrEffectArr[i].SetActive(false);
                AttrEffectArr[i].SetActive(true);
            }
            // The cost item effect is left active; OnCenterPartClick hides it only when a
            // different part is picked, so it stays on the same part through the redraw.
            m_itemEffectRoot.SetActive(false);
            m_itemEffectRoot.SetActive(true);
        }
    }

    /// <summary>
    /// 界面初始化处理流程
    /// </summary>
    private void InitPanel()
    {
        InitLeft();
    }

    /// <summary>
    /// 初始化左侧按钮
    /// </summary>
    private void InitLeft()
    {
        // Data is refreshed before building, so the button list reflects the pool's current suits.
        MaiDianStarSoulPanelData.RefreshData();
        for (int i = 0; i < MaiDianStarSoulPanelData.SuitList.Count; i++)
        {
            // Suits without a table row get no button.
            Tab_MaiDianSuit tab_Suit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(MaiDianStarSoulPanelData.SuitList[i].Id);
            if (tab_Suit == null)
            {
                continue;
            }
            GameObject goEntity = NGUITools.AddChild(m_leftBtnGrid.gameObject, m_leftBtnItem);
            if (goEntity != null)
            {
                // The button name is the suit ID; OnLeftBtnClick parses it back, so renaming
                // breaks selection.
                goEntity.name = tab_Suit.ID.ToString();
                MaiDianStarSoulBtnItem maidianStarSoulItem = this.CheckAndAddComp<MaiDianStarSoulBtnItem>(goEntity);
                // Each button keeps both the table row (Data) and the server suit (SuitData) that
                // later steps read.
                maidianStarSoulItem.Init(tab_Suit, MaiDianStarSoulPanelData.SuitList[i]);
                UIEventListener.Get(goEntity).onClick = OnLeftBtnClick;
            }
        }
        // Lays out the new buttons and scrolls the list back to its start before the first one is
        // selected.
        m_leftBtnGrid.Reposition();
        m_leftBtnScrollView.ResetPosition();
        if (m_leftBtnGrid.transform.childCount > 0)
        {
            // Selects the first built button by default; with no suits the centre and right areas
            // keep their prefab state.
            OnLeftBtnClick(m_leftBtnGrid.transform.GetChild(0).gameObject);
        }
    }
    /// <summary>
    /// 左侧按钮点击事件
    /// </summary>
    /// <param name="go">点击的按钮游戏物体</param>
    public void OnLeftBtnClick(GameObject go)
    {
        //判断是否重复点击
        int suitId = -1;
        // Objects whose name is not an integer are ignored.
        if (!int.TryParse(go.name, out suitId))
        {
            return;
        }
        //移除隐藏上个按钮
        if (m_lastSelect != null)
        {
            // Clicking the already selected button does nothing; callers that want a redraw clear
            // m_lastSelect first.
            if (m_lastSelect == go)
            {
                return;
            }
            //将上个按钮置为未选中状态
            MaiDianStarSoulBtnItem lastBtnItem = this.CheckAndAddComp<MaiDianStarSoulBtnItem>(m_lastSelect);
            lastBtnItem.SetSelect(false);
        }
        m_curSelectSuitId = suitId;
        m_lastSelect = go;
        //处理当前按钮

        MaiDianStarSoulBtnItem thisBtnItem = this.CheckAndAddComp<MaiDianStarSoulBtnItem>(go);
        thisBtnItem.SetSelect(true);
        m_curSelectSuitData = thisBtnItem.Data;
        m_curSelectSuitWELTATROData = thisBtnItem.SuitData;
        // Rebuilds the model unless a level-up reply cleared isShow for this one call.
        if (isShow)
        {
            //刷新模型
            InitFakeObj();
        }
        isShow = true;
        //初始化出战
        InitChuZhan();
        //初始化技能信息
        InitSkill(thisBtnItem.SuitData);

        // Level 0 means the suit is not yet activated; the centre shows the activation button and
        // the parts needed to unlock it.
        if (thisBtnItem.SuitData.Level == 0) //未解锁组件
        {

            this.m_lockCenter.SetActive(true);

            //出战红点
            //未激活，所有组件都要是1级
            bool isActiveAble = true;
            // Activation needs each part the server lists to be at level 1 or higher.
            for (int i = 0; i < thisBtnItem.SuitData.Parts.Count; i++)
            {
                if (thisBtnItem.SuitData.Parts[i].Level < 1)
                {
                    isActiveAble = false;
                    break;
                }
            }
            // Counts the non-zero part IDs in the suit table; e.g. an ItemList of three IDs with
            // one zero gives 2.
            int partNum = 0;
            for (int i = 0; i < thisBtnItem.Data.ItemList.Count; i++)
            {
                if (thisBtnItem.Data.ItemList[i] > 0)
                {
                    partNum++;
                }
            }
            // If the server lists fewer parts than the table needs, some part was never unlocked,
            // so activation stays off.
            if (thisBtnItem.SuitData.Parts.Count < partNum)
            {
                //点击组件要解锁部分解锁后激活
                isActiveAble = false;
            }
            m_lockCenterRedPoint.SetActive(isActiveAble);
            // The collider follows the same check, so the activation button only takes clicks when
            // it can succeed.
            m_lockCenter.GetComponent<BoxCollider>().enabled = isActiveAble;

            // Combat power preview sums each attribute of each part's base row times its ratio,
            // truncated per term; e.g. value 150 at ratio 1.5 adds 225.
            float tempCombat = 0;
            for (int i = 0; i < thisBtnItem.Data.ItemList.Count; i++)
            {
                Tab_MaiDianPart tab_MaiDian_Part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(thisBtnItem.Data.ItemList[i]);
                if (tab_MaiDian_Part == null) continue;
                for (int j = 0; j < tab_MaiDian_Part.AttributeValueList.Count; j++)
                {
                    Tab_AttrPowerBase AttrPowerTable = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tab_MaiDian_Part.AttributeIDList[j]);
                    if (AttrPowerTable == null) continue;
                    tempCombat += (long)(tab_MaiDian_Part.AttributeValueList[j] * AttrPowerTable.Ratio);
                }
            }
            if (m_centerCombatShow != null)
                m_centerCombatShow.SetCombat((long)tempCombat, false);
            this.m_centerCombatPowerRoot.SetActive(true);
            this.m_centerComponentsShow.SetActive(false);
            //解锁显示
            Games.Item.CItemContainer backPackContainer = GameManager.gameManager.PlayerDataPool.BackPack;
            // Counts parts already unlocked, shown in the unlock tip text.
            var unlockNum = 0;
            for (int i = 0; i < thisBtnItem.SuitData.Parts.Count; i++)
            {
                if (thisBtnItem.SuitData.Parts[i].Level > 0)
                {
                    unlockNum = unlockNum + 1;
                }
            }
            m_unlockTips.text = StrDictionary.GetClientDictionaryString(43001008, unlockNum);
            m_unlockTips.gameObject.SetActive(true);
            this.m_skillRoot.transform.position = this.m_oldSkillPosition.transform.position;
            this.m_unlockPanel.SetActive(true);
            this.m_lockPanel.SetActive(false);

            // Child i of the unlock panel is bound to ItemList[i], so the panel needs at least as
            // many children as the list has entries.
            for (int i = 0; i < thisBtnItem.Data.ItemList.Count; i++)
            {
                Tab_MaiDianPart tab_MaiDian_Part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(thisBtnItem.Data.ItemList[i]);
                if (tab_MaiDian_Part == null)
                {
                    // Entries with no table row, such as a zero ID, hide their slot.
                    this.m_unlockPanel.transform.GetChild(i).gameObject.SetActive(false);
                    continue;
                }
                Transform partTransform = m_unlockPanel.transform.GetChild(i);
                // Renamed to the part ID so OnRightPartClick can parse it.
                partTransform.name = tab_MaiDian_Part.ID.ToString();
                partTransform.gameObject.SetActive(true);
                Transform partUnlockTransform = partTransform.Find("Unlock");
                if(partUnlockTransform != null)
                partUnlockTransform.gameObject.SetActive(false);
                // The unlock cost for a part is read from the row just before its base ID; without
                // that row the slot keeps no name, lock state or red point.
                Tab_MaiDianPart tab_MaiDian_Part_Before = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tab_MaiDian_Part.ID - 1);
                bool isUnLock = false;
                if(tab_MaiDian_Part_Before != null)
                {
                    // A part counts as unlocked once the server lists it with a level above 0.
                    for (int j = 0; j < thisBtnItem.SuitData.Parts.Count; j++)
                    {
                        if (thisBtnItem.SuitData.Parts[j].Id == tab_MaiDian_Part.ID)
                        {
                            if (thisBtnItem.SuitData.Parts[j].Level > 0)
                            {
                                isUnLock = true;
                            }
                            break;
                        }
                    }
                    UIChecker.SetActive(partUnlockTransform.gameObject, isUnLock);
                    UIChecker.SetActive(partTransform.Find("locksp").gameObject, !isUnLock);
                    //显示名字
                    Tab_CommonItem commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab_MaiDian_Part_Before.PayItemID);
                    string nameStr = string.Empty;
                    if (commonItemTab != null && isUnLock)
                    {
                        nameStr= commonItemTab.Name;
                    }
                    else if (commonItemTab != null)
                    {
                        // For locked parts the name shows held and needed counts, e.g. "Name(3/5)"
                        // with 3 in the backpack and 5 required.
                        nameStr = commonItemTab.Name + "(" + backPackContainer.GetItemCountByDataId(tab_MaiDian_Part_Before.PayItemID).ToString() + "/" + (tab_MaiDian_Part_Before.PayItem).ToString() +")";
                    }
                    if (isUnLock)
                    {
                        Transform nameTransform = partTransform.Find("Unlock/Name");
                        if(null != nameTransform)
                        {
                            UIManager.SetLabel(nameTransform.GetComponent<UILabel>(), nameStr);
                        }
                        
                    }else
                    {
                        Transform nameTransform = partTransform.Find("locksp/Name");
                        if (null != nameTransform)
                        {
                            UIManager.SetLabel(nameTransform.GetComponent<UILabel>(), nameStr);
                        }
                    }
                    Transform redPoint = partTransform.Find("RedPoint");
                    if (redPoint != null)
                    {
                        // Whether this part can be unlocked now is decided by the data pool, not
                        // here.
                        bool isShowRedPoint = MaiDianStarSoulPanelData.CheckMaiDianPartRedPoint(thisBtnItem.SuitData.Id, tab_MaiDian_Part.ID);
                        redPoint.gameObject.SetActive(isShowRedPoint);
                    }
                }
                // Handler is attached even when the preceding row is missing.
                UIEventListener.Get(partTransform.gameObject).onClick = OnRightPartClick;
            }
        }
        else //已解锁组件
        {
            // Unlocked suit: the centre shows the part icons instead of the activation button and
            // combat preview.
            m_lockCenter.SetActive(false);
            m_lockCenterRedPoint.SetActive(false);

            this.m_centerCombatPowerRoot.SetActive(false);
            this.m_centerComponentsShow.SetActive(true);
            // Child i of the centre show root is bound to ItemList[i], just like the locked panel.
            for (int i = 0; i < thisBtnItem.Data.ItemList.Count; i++)
            {
                Tab_MaiDianPart tab_MaiDian_Part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(thisBtnItem.Data.ItemList[i]);
                if (tab_MaiDian_Part == null)
                {
                    this.m_centerComponentsShow.transform.GetChild(i).gameObject.SetActive(false);
                    continue;
                }
                Transform partTransform = m_centerComponentsShow.transform.GetChild(i);
                // Renamed to the part ID; OnCenterPartClick and CheckCenterRedPoint parse this
                // name.
                partTransform.name = tab_MaiDian_Part.ID.ToString();
                partTransform.gameObject.SetActive(true);
                Transform partName = partTransform.Find("Name");
                if (partName != null)
                {
                    for (int j = 0; j < thisBtnItem.SuitData.Parts.Count; j++)
                    {
                        if (thisBtnItem.SuitData.Parts[j].Id == tab_MaiDian_Part.ID)
                        {
                            // Current level row is base ID plus level minus 1; e.g. base 100 at
                            // level 4 reads row 103.
                            Tab_MaiDianPart partTable = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tab_MaiDian_Part.ID + thisBtnItem.SuitData.Parts[j].Level - 1);
                            if (partTable == null)
                                break;
                            // If that row has no pay item, the name falls back to the base row's
                            // pay item.
                            if (partTable.PayItemID > 0)
                            {
                                partName.GetComponent<UILabel>().text = DataInstance<Tab_CommonItem>.Instance.GetDataById(partTable.PayItemID).Name;
                            }
                            else
                            {
                                partName.GetComponent<UILabel>().text = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab_MaiDian_Part.PayItemID).Name;
                            }
                            break;
                        }
                    }
                }
                UIEventListener.Get(partTransform.gameObject).onClick = OnCenterPartClick;
            }

            //技能位置重置
            this.m_unlockTips.gameObject.SetActive(false);
            // The skill block moves to the position used for unlocked suits.
            this.m_skillRoot.transform.position = this.m_skillUnlockPositionRoot.transform.position;

            this.m_unlockPanel.SetActive(false);
            this.m_lockPanel.SetActive(true);
            //进入显示最后一个部件
            if (m_lastCenterSelectPartGo != null)
            {
                OnCenterPartClick(m_lastCenterSelectPartGo);
            }
            else
            {
                // First visit defaults to the first centre slot.
                OnCenterPartClick(m_centerComponentsShow.transform.GetChild(0).gameObject);
            }
        }
        // Red points run last because they read the part names and panels set up above.
        CheckRedPoint();
    }
    /// <summary>
    /// 出战处理
    /// </summary>
    private void InitChuZhan()
    {

        //出战处理
        UIChecker.SetActive(m_chuZhanBtn2LockGo, GameManager.gameManager.PlayerDataPool.VipLvl < 9);

        if (GameManager.gameManager.PlayerDataPool.VipLvl < 9)
        {
            this.m_vipChuZhanComponentDesc.SetActive(true);
        }
        else
        {
            this.m_vipChuZhanComponentDesc.SetActive(false);
        }
        // Both icons start hidden and are shown only for slots holding a suit ID above 0 with a
        // table row.
        this.m_chuZhanIcon1.gameObject.SetActive(false);
        this.m_chuZhanIcon2.gameObject.SetActive(false);
        if (MaiDianStarSoulPanelData.ActiveList.Count > 0)
        {
            if (MaiDianStarSoulPanelData.ActiveList[0] > 0)
            {
                Tab_MaiDianSuit tabSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(MaiDianStarSoulPanelData.ActiveList[0]);
                if (tabSuit != null)
                {
                    this.m_chuZhanIcon1.spriteName = tabSuit.NameiconSelect;
                    this.m_chuZhanIcon1.gameObject.SetActive(true);
                }
            }
        }
        // The second slot is read only when the list has at least two entries.
        if (MaiDianStarSoulPanelData.ActiveList.Count > 1)
        {
            if (MaiDianStarSoulPanelData.ActiveList[1] > 0)
            {
                Tab_MaiDianSuit tabSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(MaiDianStarSoulPanelData.ActiveList[1]);
                if (tabSuit != null)
                {
                    this.m_chuZhanIcon2.spriteName = tabSuit.NameiconSelect;
                    this.m_chuZhanIcon2.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// 技能处理
    /// </summary>
    private void InitSkill(WELTATROMaiDianSuit suitData)
    {
        //技能
        int _level = suitData.Level == 0 ? 0 : suitData.Level - 1;
        Tab_PassiveSkillBase skillTable = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_curSelectSuitData.SkillList[_level]);
        if (skillTable == null)
        {
            return;
        }
        UIManager.SetSkillIcon(m_skillIcon, skillTable.Icon);
        m_skillName.text = skillTable.Name;
        // The skill ID is stored in the icon name for OnSkillBtnClick.
        m_skillIcon.name = skillTable.ID.ToString();
    }
    /// <summary>
    /// 处理贴图展示
    /// </summary>
    private void InitFakeObj()
    {
        if (m_FakeObj == null)
        {
            m_FakeObj = new FakeObject();
        }
        // The model comes from the selected suit's table row and renders to texture, which the
        // UITexture bound in InitInspector shows.
        m_FakeObj.initFakeObject(m_curSelectSuitData.Model, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
    }
    /// <summary>
    /// 中间选择部件点击事件
    /// </summary>
    /// <param name="go">选择的游戏按钮</param>
    private void OnCenterPartClick(GameObject go)
    {
        int partId = -1;
        if (!int.TryParse(go.name, out partId))
            return;
        // Switching to another part hides the level-up item effect; re-picking the same part, as
        // the post-level-up redraw does, leaves it playing.
        if (m_lastCenterSelectPartGo != go)
        {
            m_itemEffectRoot.SetActive(false);
        }
        m_lastCenterSelectPartGo = go;
        m_curSelectPartId = partId;
        //处理当前按钮
        InitRightPanel(m_curSelectPartId);
    }
    /// <summary>
    /// 初始化右侧面板信息
    /// </summary>
    private void InitRightPanel(int partId)
    {
        // Sets the right area to its per-part state before any early return.
        m_unlockPanel.SetActive(false);
        m_lockPanel.SetActive(true);
        Tab_MaiDianPart tab_Part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId);
        if (tab_Part == null)
            return;
        bool isUnLock = false;
        int _level = 0;
        // The part's level comes from the server suit; a part it does not list stays at level 0.
        for (int i = 0; i < m_curSelectSuitWELTATROData.Parts.Count; i++)
        {
            if (m_curSelectSuitWELTATROData.Parts[i].Id == tab_Part.ID)
            {
                isUnLock = true;
                _level = m_curSelectSuitWELTATROData.Parts[i].Level;
            }
        }
        float tempCombat = 0;
        // A level 0 part is previewed at level 1, so its base row is used.
        int tempLevel = _level == 0 ? 1 : _level;
        // Row for the current level is base ID plus level minus 1; the combat sum below uses the
        // same ratio rule as the locked preview.
        Tab_MaiDianPart curLevelPartTable = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId + tempLevel - 1);
        if (curLevelPartTable != null)
        {
            for (int i = 0; i < curLevelPartTable.AttributeValueList.Count; i++)
            {
                Tab_AttrPowerBase AttrPowerTable = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(curLevelPartTable.AttributeIDList[i]);
                if (AttrPowerTable == null) continue;
                tempCombat += (long)(curLevelPartTable.AttributeValueList[i] * AttrPowerTable.Ratio);
            }
        }
        if (m_rightCombatShow != null)
            m_rightCombatShow.SetCombat((long)tempCombat, false);
        this.m_rightComatPowerRoot.SetActive(true);
        InitRightAttr(tab_Part, isUnLock, _level);
        //星星
        int starLv = _level / 20;
        m_lastStarLevel = starLv;
        for (int i = 0; i < m_starRoot.transform.childCount; i++)
        {
            Transform sprite = m_starRoot.transform.GetChild(i).Find("SpriteStar");
            Transform empty = m_starRoot.transform.GetChild(i).Find("EmptyStar");
            // Stars below the count are filled, the next one is drawn empty, later ones hidden; at
            // 2 stars slots 0 and 1 are filled and slot 2 empty, and at level 3 of a five-level
            // part slots 0 to 2 are filled and slot 3 empty.
            if ((i <= (tab_Part.IsLevelHundred ? starLv : _level) - 1))
            {
                sprite.gameObject.SetActive(true);
                empty.gameObject.SetActive(false);
            }
            else if (i == (tab_Part.IsLevelHundred ? starLv : _level))
            {
                sprite.gameObject.SetActive(false);
                empty.gameObject.SetActive(true);
            }
            else
            {
                sprite.gameObject.SetActive(false);
                empty.gameObject.SetActive(false);
            }
        }
        //描述
        if (tab_Part.IsLevelHundred ? _level == 100 : _level == 5)
        {
            m_maxIcon.SetActive(true);
            m_levelUpItem.SetActive(false);
        }
        else
        {
            m_maxIcon.SetActive(false);
            m_levelUpItem.SetActive(true);
            Games.Item.CItem _item = new Games.Item.CItem();
            // The cost of the next level is on row base ID plus current level; e.g. base 100 at
            // level 4 reads row 104.
            Tab_MaiDianPart _tabItem = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId + _level);
            if (_tabItem != null)
            {
                _item.ItemId = _tabItem.PayItemID;
                int curItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(_item.ItemId);
                // Too few items in the backpack disables the button and hides its red point.
                if (curItemCount < _tabItem.PayItem)
                {
                    m_levelUpBtn.isEnabled = false;
                    m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(false);
                }
                else
                {
                    m_levelUpBtn.isEnabled = true;
                    m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(true);
                }
                // The item shows the held count with the need set separately, so the UI can show
                // both.
                _item.ItemCount = curItemCount;
                m_itemCtrl.SetNeedCount(_tabItem.PayItem);
                m_itemCtrl.ChangeItem(_item, m_BitNum);
                m_itemCtrl.SetBtnOnClickNoneBtn();
            }
        }
    }
    /// <summary>
    /// 属性数值初始化
    /// </summary>
    private void InitRightAttr(Tab_MaiDianPart partData, bool isUnlock, int level)
    {
        // Locked parts are previewed at level 1 and get no next-level increase.
        if (!isUnlock)
        {
            level = 1;
        }
        Tab_MaiDianPart curLevelPartTable = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partData.ID + level - 1);

        if (curLevelPartTable == null) return;
        for (int i = 0; i < curLevelPartTable.AttributeIDList.Count; i++)
        {
            // A negative attribute ID hides that row; the four label arrays assume the row has at
            // most four attributes.
            if (curLevelPartTable.AttributeIDList[i] >= 0)
            {
                m_attrArray[i].gameObject.SetActive(true);
                m_attrArray[i].text = StrDictionary.GetClientDictionaryString(curLevelPartTable.AttributeIDList[i]);
                UITool.AdjustLabelXSpace(m_attrArray[i], "：");
                m_attrValueArray[i].text = UIManager.GetAttrValueTxt(curLevelPartTable.AttributeValueList[i], (EPropertyType)curLevelPartTable.AttributeIDList[i], 0);
                m_nextValueArray[i].gameObject.SetActive(false);
                if (isUnlock)
                {
                    // The next level is the row after the current one; if it is missing no
                    // increase is shown.
                    Tab_MaiDianPart nextLevelPartTable = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(curLevelPartTable.ID + 1);
                    if (nextLevelPartTable != null)
                    {
                        m_nextValueArray[i].gameObject.SetActive(true);
                        // The increase is the next row's value minus the current one, e.g. 120
                        // then 150 shows "+30".
                        m_nextValueArray[i].text = "+" + UIManager.GetAttrValueTxt(nextLevelPartTable.AttributeValueList[i] - curLevelPartTable.AttributeValueList[i], (EPropertyType)curLevelPartTable.AttributeIDList[i], 0);
                    }
                }
            }
            else
            {
                m_attrArray[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 右侧部件点击处理
    /// </summary>
    /// <param name="go">点击按钮</param>
    private void OnRightPartClick(GameObject go)
    {
        int partId = -1;
        if (!int.TryParse(go.name, out partId))
            return;
        // Both the selected part and its slot are recorded before any request or popup.
        m_lastRightSelectPartGo = go;
        m_curSelectPartId = partId;
        //已解锁
        for (int i = 0; i < m_curSelectSuitWELTATROData.Parts.Count; i++)
        {
            if (m_curSelectSuitWELTATROData.Parts[i].Id == partId)
            {
                // An already unlocked part opens the part info popup; it is closed first if open,
                // then shown and sent the part and suit through the event.
                if (m_curSelectSuitWELTATROData.Parts[i].Level > 0)
                {
                    if (UIManager.GetUIByUIInfo(810) != null)
                    {
                        UIManager.CloseUI(810);
                    }
                    UIManager.ShowUI(810, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<int, WELTATROMaiDianSuit>(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, m_curSelectPartId, m_curSelectSuitWELTATROData);
                    });
                }
                break;
            }
        }
        // Unlock flow: an active red point sends the request, otherwise a slot not marked unlocked
        // opens the info popup.
        Transform redpoint = go.transform.Find("RedPoint");
        if (redpoint != null)
        {
            if (redpoint.gameObject.activeSelf)
            {
                //请求升级
                CG_MaiDianSuit_Ask tmpSendData = new CG_MaiDianSuit_Ask();
                // Same request shape as OnLevelUpBtnClick, using action 1 with the suit and part
                // IDs.
                tmpSendData.MaiDian = 602;
                tmpSendData.Action = 1;// 请求升级
                tmpSendData.SuitId = m_curSelectSuitId;
                tmpSendData.Param = m_curSelectPartId;
                NetworkSystem.Instance.SendMessage(tmpSendData);
            }
            else
            {
                Transform unlockStage = go.transform.Find("Unlock");
                if (unlockStage != null)
                {
                    //如果是已解锁的
                    if (unlockStage.gameObject.activeSelf)
                        return;
                    if (UIManager.GetUIByUIInfo(810) != null)
                    {
                        UIManager.CloseUI(810);
                    }
                    UIManager.ShowUI(810, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<int, WELTATROMaiDianSuit>(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, m_curSelectPartId, m_curSelectSuitWELTATROData);
                    });
                }
            }
        }
    }
    /// <summary>
    /// 不同位置红点刷新处理
    /// </summary>
    private void CheckRedPoint()
    {
        // Left, centre and right red points are checked in turn against the current selection and
        // backpack.
        CheckLeftRedPoint();
        CheckCenterRedPoint();
        CheckRightRedPoint();
    }
    /// <summary>
    /// 左侧红点刷新处理
    /// </summary>
    private void CheckLeftRedPoint()
    {
        // Each left button checks its own red point.
        for (int i = 0; i < m_leftBtnGrid.transform.childCount; i++)
        {
            MaiDianStarSoulBtnItem baseItem = this.CheckAndAddComp<MaiDianStarSoulBtnItem>(m_leftBtnGrid.transform.GetChild(i).gameObject);
            baseItem.CheckRedPoint();
        }
    }
    /// <summary>
    /// 中间菜单树红点刷新处理
    /// </summary>
    private void CheckCenterRedPoint()
    {
        // For a locked suit only the activation red point is updated, with the same rule as
        // OnLeftBtnClick.
        if (m_curSelectSuitWELTATROData.Level == 0)
        {
            bool isActiveAble = true;
            for (int i = 0; i < m_curSelectSuitWELTATROData.Parts.Count; i++)
            {
                if (m_curSelectSuitWELTATROData.Parts[i].Level < 1)
                {
                    isActiveAble = false;
                    break;
                }
            }
            int partNum = 0;
            for (int i = 0; i < m_curSelectSuitData.ItemList.Count; i++)
            {
                if (m_curSelectSuitData.ItemList[i] > 0)
                {
                    partNum++;
                }
            }
            if (m_curSelectSuitWELTATROData.Parts.Count < partNum)
            {
                //点击组件要解锁部分解锁后激活
                isActiveAble = false;
            }

            m_lockCenterRedPoint.SetActive(isActiveAble);
        }
        else
        {
            for (int i = 0; i < m_curSelectSuitData.ItemList.Count; i++)
            {
                if (DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitData.ItemList[i]) != null)
                {
                    // Each centre slot's red point is cleared first and set again only when its
                    // next level can be paid.
                    Transform traPart = m_centerComponentsShow.transform.GetChild(i);
                    if (traPart != null)
                    {
                        Transform redpoint = traPart.Find("RedPoint");
                        if (redpoint != null)
                        {
                            redpoint.gameObject.SetActive(false);
                            int partID = -1;
                            if (int.TryParse(traPart.name, out partID))
                            {
                                for (int j = 0; j < m_curSelectSuitWELTATROData.Parts.Count; j++)
                                {
                                    if (m_curSelectSuitWELTATROData.Parts[j].Id == partID)
                                    {
                                        // Next level cost row is part ID plus level, matching
                                        // InitRightPanel's cost lookup.
                                        Tab_MaiDianPart tab_part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitWELTATROData.Parts[j].Id + m_curSelectSuitWELTATROData.Parts[j].Level);
                                        if (tab_part != null && tab_part.PayItemID > 0)
                                        {
                                            // Shows the red point when the backpack holds at least
                                            // the required count.
                                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_part.PayItemID) >= tab_part.PayItem)
                                            {
                                                redpoint.gameObject.SetActive(true);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 右侧菜单树红点刷新处理
    /// </summary>
    private void CheckRightRedPoint()
    {
        if (m_curSelectSuitWELTATROData.Level == 0)
        {
            for (int i = 0; i < m_curSelectSuitData.ItemList.Count; i++)
            {
                Tab_MaiDianPart tab_part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitData.ItemList[i]);
                Transform traPart = m_unlockPanel.transform.GetChild(i);
                if (traPart != null)
                {
                    Transform redpoint = traPart.Find("RedPoint");
                    if (redpoint != null)
                    {
                        int partID = -1;
                        if (int.TryParse(traPart.name, out partID))
                        {
                            // This local is separate from the isShow field; it only decides this
                            // slot's red point.
                            bool isShow = MaiDianStarSoulPanelData.CheckMaiDianPartRedPoint(m_curSelectSuitWELTATROData.Id, partID);
                            redpoint.gameObject.SetActive(isShow);
                        }
                    }
                }
            }
        }
        else
        {
            // For an unlocked suit only the level-up button's red point is updated, for the
            // selected part.
            for (int i = 0; i < m_curSelectSuitWELTATROData.Parts.Count; i++)
            {
                if (m_curSelectSuitWELTATROData.Parts[i].Id == m_curSelectPartId)
                {
                    Tab_MaiDianPart tab_part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_curSelectSuitWELTATROData.Parts[i].Id + m_curSelectSuitWELTATROData.Parts[i].Level);
                    if (tab_part != null)
                    {
                        // Rows without a pay item hide the red point.
                        if (tab_part.PayItemID > 0)
                        {
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_part.PayItemID) < tab_part.PayItem)
                            {
                                m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(false);
                            }
                            else
                            {
                                m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            m_levelUpBtn.transform.Find("RedPoint").gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 技能按钮点击显示详情
    /// </summary>
    /// <param name="go">技能按钮游戏物体</param>
    private void OnSkillBtnClick(GameObject go)
    {
        int skillId = -1;
        // The skill ID was written into the icon name by InitSkill.
        if (!int.TryParse(go.name, out skillId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Converts the button's world position into the first UIRoot's local space for the tip.
        Vector3 tip_pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, tip_pos, skillId);
    }
    /// <summary>
    /// 出战1按钮点击处理
    /// </summary>
    private void OnChuZhan1BtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The slot picker is closed first if open, then reopened and told the suit and slot 0 from
        // the show callback.
        if (UIManager.GetUIByUIInfo(811) != null)
        {
            UIManager.CloseUI(811);
        }
        UIManager.ShowUI(811, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_MaiDianStarSoulChuZhanInit, m_curSelectSuitId, 0);
        });
    }
    /// <summary>
    /// 出战2按钮点击处理
    /// </summary>
    private void OnChuZhan2BtnClick()
    {
        // Clicks on the second slot do nothing below VIP level 9, matching the lock shown in
        // InitChuZhan.
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 9)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (UIManager.GetUIByUIInfo(811) != null)
        {
            UIManager.CloseUI(811);
        }
        UIManager.ShowUI(811, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_MaiDianStarSoulChuZhanInit, m_curSelectSuitId, 1);
        });
    }
    /// <summary>
    /// 解锁点击处理
    /// </summary>
    private void OnLockCenterBtnClick()
    {
        // The red point shows only when activation is possible, see OnLeftBtnClick and
        // CheckCenterRedPoint.
        if (!m_lockCenterRedPoint.activeSelf) return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_MaiDianSuit_Ask tmpSendData = new CG_MaiDianSuit_Ask();
        tmpSendData.MaiDian = 602;
        // Action 2 asks to activate the whole suit, so no part parameter is set.
        tmpSendData.Action = 2;// 请求解锁
        tmpSendData.SuitId = m_curSelectSuitId;
        NetworkSystem.Instance.SendMessage(tmpSendData);
    }
    /// <summary>
    /// 升级按钮处理
    /// </summary>
    private void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_MaiDianSuit_Ask tmpSendData = new CG_MaiDianSuit_Ask();
        tmpSendData.MaiDian = 602;
        // Action 1 with the selected part; the reply is handled in OnMessageRet case 1.
        tmpSendData.Action = 1;// 请求升级
        tmpSendData.SuitId = m_curSelectSuitId;
        tmpSendData.Param = m_curSelectPartId;
        NetworkSystem.Instance.SendMessage(tmpSendData);
    }

    /// <summary>
    /// Last star count drawn by InitRightPanel; OnLevelUpsuccess plays a star effect only when the
    /// new count is above it.
    /// </summary>
    private int m_lastStarLevel = -1;
    /// <summary>
    /// False only between a level-up reply and the next OnLeftBtnClick, to skip rebuilding the
    /// model.
    /// </summary>
    private bool isShow = true;
    private CombatShow m_centerCombatShow;
    private CombatShow m_rightCombatShow;
    /// <summary>
    /// The model holder, filled by InitFakeObj and hidden in OnDestroy.
    /// </summary>
    private FakeObject m_FakeObj = new FakeObject();
}
