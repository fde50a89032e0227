/*
 * Drives a character panel with eleven equipment slot controls, a 3D model of the main player
 * drawn into a render texture, and a grid showing continuous gift bag series. OnReUse runs the
 * one-time slot setup in SetAttributes, then OnEnable, which switches to the equipment mode,
 * redraws the slots and builds the model, and then subscribes to equipment events; OnRecle undoes
 * this. In equipment mode the slots show the live equip pack; in favorite mode they show the
 * current saved suit, and empty points are filled in from the main suit. Event handlers redraw
 * slots and rebuild or re-dress the model, sharing m_BitNum, m_ShowEquipType, nOldStarNum and
 * m_Qua.
 */
using System.Collections;
using Games.LogicObj;
using UnityEngine;
using Garrevex;
using Games.FakeObject;
using Games.GlobeDefine;
using System;
using System.Collections.Generic;

using Games.Item;

/// <summary>
/// @brief 背包下角色显示功能
/// 
/// @param GameObject m_FakeObjectTexture 角色RenderTexture GameObject对象
/// @param FakeObject m_FakeObject 角色Model(3D) 虚拟对象   
/// </summary>

public class MainPlayerShowRoot : ComponentBase
{
    /// <summary>
    /// Looked up on every access, so it always refers to whatever main player the ObjManager
    /// currently holds.
    /// </summary>
    private Obj_MainPlayer m_ObjMP { get { return Singleton<ObjManager>.Instance.MainPlayer; } }
    private UIItemCtrl m_ItemCtrlWing = null;


    private UIItemCtrl m_PlayerBelt = null;
    private UIItemCtrl m_PlayerGlove = null;
    private UIItemCtrl m_PlayerShoe = null;
    private UIItemCtrl m_PlayerMainWeapon = null;
    private UIItemCtrl m_ViWeapon = null;
    private UIItemCtrl m_Shouhu = null;
    private UIItemCtrl m_PlayerHutui = null;
    private UIItemCtrl m_PlayerNecklace = null;
    private UIItemCtrl m_PlayerRing1 = null;
    private UIItemCtrl m_PlayerRing2 = null;
    private UIItemCtrl m_PlayerCloth = null;

    private GameObject m_FakeObjectTexture = null;

    private UILabel m_IsTitlePanel = null;

    private Transform m_ViWeaponRoot = null;
    private Transform m_ShouhuRoot = null;   
    private Transform m_PlayerHutuiRoot = null;
    private Transform m_PlayerNecklaceRoot = null;
    private Transform m_PlayerRing1Root = null;
    private Transform m_PlayerRing2Root = null;
    private Transform m_PlayerClothRoot = null;

    private const char backlash_flag = '/';

    private FakeObject m_FakeObject = null;// FakeObject
    private UITexture m_TexFakeObj = null;

    /// <summary>
    /// Star count last applied to the model; UpdateStarEffect passes it as the old count and then
    /// overwrites it with the current one.
    /// </summary>
    private int nOldStarNum = 0; //装备Star数
    /// <summary>
    /// Counts Update calls, not seconds; UpdateAnima resets it after 15 calls.
    /// </summary>
    private float AnimaTime = 0;  //动画切换间隔
    private Games.Animation_Modle.AnimationLogic AnimaLogic = null; //动画逻辑

    /// <summary>
    /// Display bit value passed to every ChangeItem call; it is reloaded by SetQuickChangePanel, so
    /// it depends on the current mode.
    /// </summary>
    private int m_BitNum = 0;// 位置控制数量

    private AttributeList m_AttrList = null;

    private GameObject m_LeftTweenRoot = null;
    private UIButton m_AddConPurchase = null;
    private GameObject m_EquipGrid = null;
    private QuickChangeEquipPanel m_ChangeEquipLogic = null;
    /// <summary>
    /// Slot control for each equipment point. The loops in SetAttributes and ClearPlayerEquipment
    /// cast 0..Count-1 to EEquipPoint and index this map, so its keys must be exactly those
    /// consecutive values.
    /// </summary>
    private Dictionary<EEquipPoint, UIItemCtrl> m_EquipDic = null;
    private UIAtlas m_RoleAtlas = null;
    /// <summary>
    /// Current panel mode; it selects which shadow check applies and whether clicks open a tip or
    /// go to the slot's own handler.
    /// </summary>
    private EQuickChangeType m_ShowEquipType;
    /// <summary>
    /// Guards OnReUse and OnRecle so that repeated calls to either one do nothing until the other
    /// has run.
    /// </summary>
    private bool IsActive = false;
    /// <summary>
    /// Set when a quick change redraws the equipment; OnDestroy then applies the suit's star change
    /// to the real main player and clears it.
    /// </summary>
    private bool isQuickChangeEquip = false;

    public override void Awake()
    {
        SetAttributes();
    }

    #region 重用 回收

    /// <summary>
    /// Awake must run before OnEnable, because OnEnable reaches m_ChangeEquipLogic and the slot map
    /// that SetAttributes creates.
    /// </summary>
    public override void OnReUse()
    {
        if (IsActive) return;

        base.OnReUse();
        Awake();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        RegisterEvent();

        IsActive = true;
    }

    public override void OnRecle()
    {
        if (!IsActive) return;

        base.OnRecle();

        // OnDestroy unregisters the events, hides the model and applies any pending quick-change
        // star effect before the timer is removed.
        OnDestroy();

        TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.OneThousand, this);
        UnRegisterEvent();

        IsActive = false;
    }

    #endregion

    /// <summary>
    /// Builds the slot controls once, while IsInited is false, then on every call points the
    /// texture at the active scene's model camera and rebuilds the gift grid.
    /// </summary>
    public void SetAttributes()
    {
        if (!IsInited)
        {
            m_EquipDic = new Dictionary<EEquipPoint, UIItemCtrl>();
            m_FakeObjectTexture = transform.Find("PlayerRenderTexture/PlayerTexture").gameObject;
            m_TexFakeObj = transform.Find("PlayerRenderTexture/PlayerTexture").gameObject.GetComponent<UITexture>();

			// Objects in the attribute list are used by position: 0–11 are the slots, 12 the
			// quick-change panel, 13 the tween root, 14 the atlas and 16 the gift grid.
			m_AttrList = GetAttrList();

            m_ItemCtrlWing = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[0], true);//翅膀
            m_PlayerBelt = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[1], true);//腰带
            m_PlayerGlove = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[2], true);//腕带
            m_PlayerShoe = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[3], true);//鞋子
            m_PlayerMainWeapon = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[4], true);//武器
            m_ViWeapon	 = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[5], true);//副武器
            m_Shouhu= this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[6], true);//守护物
            m_PlayerHutui = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[7], true);//护腿
            m_PlayerNecklace = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[8], true);//项链
            m_PlayerRing1 = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[9], true);//戒指
            m_PlayerRing2 = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[10], true);//戒指2
            m_PlayerCloth = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[11], true);//衣服



            m_RoleAtlas = m_AttrList.m_lstGameObj[14].GetComponent<UIAtlas>();

            m_EquipGrid = m_AttrList.m_lstGameObj[16];
            m_ChangeEquipLogic = this.CheckAndAddComp<QuickChangeEquipPanel>(m_AttrList.m_lstGameObj[12], true);
            m_LeftTweenRoot = m_AttrList.m_lstGameObj[13];


            m_IsTitlePanel = m_AttrList.m_lstLabel[0];


            // The same show-type id is used again by SetQuickChangePanel for equipment mode.
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(2104);

			m_EquipDic.Add(EEquipPoint.EEquip_Weapon, m_PlayerMainWeapon);//武器
			m_EquipDic.Add(EEquipPoint.EEquip_Clothes, m_PlayerCloth);//衣服
			m_EquipDic.Add(EEquipPoint.EEquip_Necklace, m_PlayerNecklace);//项链
			m_EquipDic.Add(EEquipPoint.EEquip_ViceWeapon, m_ViWeapon);//副武器
			m_EquipDic.Add(EEquipPoint.EEquip_Glove, m_PlayerGlove);//腕带
			m_EquipDic.Add(EEquipPoint.EEquip_HuTui, m_PlayerHutui);//护腿
			m_EquipDic.Add(EEquipPoint.EEquip_YaoDai, m_PlayerBelt);//腰带
			m_EquipDic.Add(EEquipPoint.EEquip_Shoe, m_PlayerShoe);//鞋子
			m_EquipDic.Add(EEquipPoint.EEquip_JieZhiFrist, m_PlayerRing1);//戒指 1 
			m_EquipDic.Add(EEquipPoint.EEquip_JieZhiSec, m_PlayerRing2);//戒指 2
			m_EquipDic.Add(EEquipPoint.EEquip_ShouHu, m_Shouhu);//守护

            // Both ring points take the first ring's index, so the two empty ring slots look the
            // same; other slots use their own point value.
            int index = 0;
            for (int i = 0; i < m_EquipDic.Count; i++)
            {
                // key is declared inside the loop body, so each click lambda captures its own slot
                // rather than the last value of i.
                EEquipPoint key = (EEquipPoint)i;
                index = i;
                if (i == (int)EEquipPoint.EEquip_JieZhiFrist
                    || i == (int)EEquipPoint.EEquip_JieZhiSec)
                {
                    index = (int)EEquipPoint.EEquip_JieZhiFrist;
                    m_EquipDic[key].NotExitsEquipShowAdd();
                }
                m_EquipDic[key].SetRolaAtlas(m_RoleAtlas);
                m_EquipDic[key].ChangeItem(null, m_BitNum, index);
                m_EquipDic[key].SetButtonClick(new EventDelegate(() =>
                    {
                        OnEquipItemClick(m_EquipDic[key].gameObject);
                    }));
            }
        }
        // This sits outside the IsInited guard, so each reuse picks up the render target of
        // whichever scene is active at that time.
        if (GameManager.gameManager.ActiveScene.FakeObjRoot != null && GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>() != null)
        {
            m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        }
        InitEquipGrid();
    }

    //显示和隐藏守护物按钮
    public void SetShowHuState(bool isShow)
    {
        m_Shouhu.gameObject.SetActive(isShow);
    }

    public void SetEquipGridActivity(bool isShow)
    {
        m_EquipGrid.gameObject.SetActive(isShow);
    }
    private void InitEquipGrid()
    {
        // When this check is true, the grid keeps whatever it showed before.
        if (Utils.IsFuncTmpClose())
        {
            return;
        }
        
        for (int i=0; i<m_EquipGrid.transform.childCount; i++)
        {
            bool hasBuyLast = false;
            // Each child is renamed to its index, so tabType is 11 plus the index; for example,
            // child 2 becomes gift series 13.
            m_EquipGrid.transform.GetChild(i).name = i.ToString();
            UIItemCtrl item = this.CheckAndAddComp<UIItemCtrl>(m_EquipGrid.transform.GetChild(i).transform.Find("SquareItemBig")?.gameObject, true);
            UIButton btnEmpty = m_EquipGrid.transform.GetChild(i).transform.Find("Empty")?.GetComponent<UIButton>();
            int tabType = 11 + int.Parse(m_EquipGrid.transform.GetChild(i).name);
            CItem tempItem = new CItem();
            // GetTabSquID runs a second time to get the id; both calls set hasBuyLast the same
            // way.
            if (GetTabSquID(tabType, out hasBuyLast) != -1)
            {
                tempItem.ItemId = GetTabSquID(tabType, out hasBuyLast);
                item.ChangeItem(tempItem, m_BitNum);
            }
            else
            {
                item.ChangeItem(null, m_BitNum);
            }
            // The handler list is cleared first because this method also runs on every
            // Event_ConPurchaseUIUpdate, and otherwise each run would add one more handler.
            btnEmpty.onClick.Clear(); 

            // A fully bought series tweens the empty button's sprite to alpha 0; otherwise it
            // tweens to 1.
            if (hasBuyLast)
            {
                btnEmpty.transform.Find("Sprite").GetComponent<TweenAlpha>().to = 0;
            }
            else
            {
                btnEmpty.transform.Find("Sprite").GetComponent<TweenAlpha>().to = 1;
            }

            UIManager.AddCacheUIInfoToUI(876); //制作完进入连续礼包系列
            // The lambda captures the tabType local of this iteration, so each button opens its
            // own series.
            btnEmpty.onClick.Add(new EventDelegate(() =>
            {
                Utils.GoToConPurchaseUI(tabType);
            }));

        }
    }

    //根据礼包系列tabid取出显示道具：取最后一个已无法购买的礼包的展示道具，若它是系列最后一个礼包则标记已全部购买
    private int GetTabSquID(int tabId, out bool hasBuyLast)
    {
        hasBuyLast = false;

        Tab_ContinuousGiftBags wantedTab = null;
        List<Tab_ContinuousGiftBags> conGiftTabList = new List<Tab_ContinuousGiftBags>();
        //找出tabId里所有礼包
        List<Tab_ContinuousGiftBags> continuousTabs = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        // Rows belong to a series by integer division: ids 1300 to 1399 all map to tabId 13.
        for (int i=0; i<continuousTabs.Count; i++)
        {
            if (continuousTabs[i].Id / 100 == tabId)
            {
                conGiftTabList.Add(continuousTabs[i]);
            }
        }

        // The result is the last row in table order that is not buyable, even if buyable rows come
        // before it.
        for (int i=0; i<conGiftTabList.Count; i++)
        {
            if (!CanBuyItemByRefresh(conGiftTabList[i].RMBID))
            {
                wantedTab = conGiftTabList[i];
            }
        }

        // An empty series leaves wantedTab null, so the function returns -1 before the
        // last-element index is used.
        if (wantedTab != null)
        {
            //如果遍历到最后一个，代表这个系列都购买了，则依然返回最后一个礼包的展示道具
            if (wantedTab == conGiftTabList[conGiftTabList.Count - 1])
            {
                hasBuyLast = true;
            }

            return wantedTab.ImportantItemId;
        }

        return -1;
    }

    //checkBuy
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        // A missing RMB row counts as not buyable, so GetTabSquID treats it like a bag already
        // bought.
        Tab_RMB tabData = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (tabData == null)
        {
            return false;
        }

        // Types with no case (WCircle, NoFresh and any unlisted value) leave this true.
        bool canBy = true;

        int missionTimesValueAll = -1;
        int refreshValue = -1;
        int todayShopIndex = -1;

        switch (tabData.RefreshType)
        {
            //每日刷新
            case (int)ERefreshType.Daily:
                if (tabData.MDId < 0)
                {
                    canBy = false;
                }
                else
                {
                    int buyLimitCount = tabData.LimitValue;
                    // The stored mission value packs three parts. For example, 123405 gives 123
                    // for the refresh lookup, 1234 as the period compared with CheckRefreshTime,
                    // and 5 as the purchase count.
                    missionTimesValueAll = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                    refreshValue = missionTimesValueAll / 1000;
                    var curWeekDay = TimeCheckHelp.CheckRefreshTime(refreshValue, ERefreshType.Daily);

                    // When the period does not match, the stored count is ignored and the bag
                    // stays buyable.
                    if (missionTimesValueAll / 100 == curWeekDay)
                    {
                        int buyTimes = missionTimesValueAll % 100;
                        if (buyTimes >= tabData.LimitValue)
                        {
                            canBy = false;
                        }
                    }
                }
                break;
            //每周刷新
            case (int)ERefreshType.Weekly:
                if (tabData.MDId < 0)
                {
                    canBy = false;
                }
                else
                {
                    int buyLimitCount = tabData.LimitValue;
                    missionTimesValueAll = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                    refreshValue = missionTimesValueAll / 1000;
                    var curWeekDay = TimeCheckHelp.CheckRefreshTime(refreshValue, ERefreshType.Weekly);

                    if (missionTimesValueAll / 100 == curWeekDay)
                    {
                        int buyTimes = missionTimesValueAll % 100;
                        if (buyTimes >= tabData.LimitValue)
                        {
                            canBy = false;
                        }
                    }
                }                
                break;
            //每月刷新
            case (int)ERefreshType.Month:
                if (tabData.MDId < 0)
                {
                    canBy = false;
                }
                else
                {
                    int buyLimitCount = tabData.LimitValue;
                    missionTimesValueAll = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                    refreshValue = missionTimesValueAll / 1000;
                    var curWeekDay = TimeCheckHelp.CheckRefreshTime(refreshValue, ERefreshType.Month);

                    if (missionTimesValueAll / 100 == curWeekDay)
                    {
                        int buyTimes = missionTimesValueAll % 100;
                        if (buyTimes >= tabData.LimitValue)
                        {
                            canBy = false;
                        }
                    }
                }                
                break;
            //今日商店刷新
            case (int)ERefreshType.TodayShop:
            //重置礼包刷新
            case (int)ERefreshType.ResetGift:
                if (tabData.MDId < 0)
                {
                    canBy = false;
                }
                else
                {
                    int buyLimitCount = tabData.LimitValue;
                    missionTimesValueAll = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.MDId);
                    
                    // For these two types the whole mission value is the purchase count, compared
                    // directly with the limit.
                    if (missionTimesValueAll >= tabData.LimitValue)
                    {
                        canBy = false;
                    }
                }
                break;
            //循环刷新
            case (int)ERefreshType.WCircle:
                break;
            //不刷新
            case (int)ERefreshType.NoFresh:
                break;
        }

        return canBy;
    }
      
    public override void Update()
    {
        UpdateAnima();
    }

    /// <summary>
    /// Only plays an animation once the model exists and its animation logic has been found; the
    /// logic is cached on the first tick where it is available.
    /// </summary>
    private void UpdateAnima()
    {
        if (m_FakeObject == null)
        {
            return;
        }
        // Incremented once per call, so the rate follows how often Update runs rather than real
        // time.
        AnimaTime++;
        if (AnimaTime < 15)
        {
            return;
        }
        AnimaTime = 0;

        if (AnimaLogic == null && m_FakeObject.ObjAnim != null && m_FakeObject.ObjAnim.AnimLogic != null)
        {
            AnimaLogic = m_FakeObject.ObjAnim.AnimLogic;
        }

        if (AnimaLogic != null)
        {
            var ids = GetRandomLeisureId();
            m_FakeObject.PlayAnim(ids);            
        }
    }



    /// <summary>
    /// ::GetRandomLeisureId
    /// 随机获取休闲动画Id
    /// </summary>
    private int GetRandomLeisureId()
    {

        // A result of 1 maps to animation id 32; any other result maps to 4.
        int i = RandomHelper.Instance.Range(0, 2);
        if (i == 1)
        {
            i = 32;
        }
        else
        {
            i = 4;
        }
        return i;
    }

    #region 注册事件

    /// <summary>
    /// ::RegisterEvent
    /// 注册事件
    /// </summary>
    private void RegisterEvent()
    {
        //监听快速换装事件
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQuickChangeEquip, UpdateQuickChangeEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUnlockQuickChangeEquip, UpdateUnlockQuickChangeEquip);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateCollectionEquip, UpdateCollectEquipedEquip);

        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateEquipedEquip, UpdateEquipedEquip);//装备物品
        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_UpdateEquipedAndUnEquiped, UpdateEquipAndUnEquip); //替换装备

        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, ChangeShander);
        //摧毁装备
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_UpdateUnEquiped, UpdateUnEquiped);

        //市场背包快捷换装
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQuickChangeFavEquip, UpdateCollectEquipView);
        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_UpdateReplaceCollectionEquip, UpdateReplaceCollectionEquip);
        // The gift grid is rebuilt whenever the purchase UI reports a change, which is why
        // InitEquipGrid clears its button handlers.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ConPurchaseUIUpdate, InitEquipGrid);

    }

    /// <summary>
    /// Every enable resets the panel to equipment mode; the model is built only when the cached UI
    /// value is non-negative and its last digit is not 5.
    /// </summary>
    public override void OnEnable()
    {
        if (m_ChangeEquipLogic != null) m_ChangeEquipLogic.OnEnable();
        SetQuickChangePanel(EQuickChangeType.Type_Equip);
        int cacheInfo = UIManager.GetCacheUIInfo();
        if (cacheInfo >= 0 && cacheInfo % 10 != 5)
        {
            CreatFakeObject();
            if (m_FakeObject != null)
            {
                AddAndProcessCoroutine(RefreshFake());
            }
        }
    }

    /// <summary>
    /// Destroys any existing model and builds a new one, so the model picks up current wing, star
    /// and avatar data.
    /// </summary>
    public void ShowFakeObj()
    {
        if (m_FakeObject != null)
        {
            m_FakeObject.Destroy();
        }

        CreatFakeObject();
        m_FakeObject.ShowFakeObj();
    }

    /// <summary>
    /// The 0.1 second wait comes before the model is shown and the current star effect is applied
    /// to it; nOldStarNum is set here as the starting count.
    /// </summary>
    private IEnumerator RefreshFake()
    {
        yield return new WaitForSeconds(0.1f);
        m_FakeObject.ShowFakeObj();

        nOldStarNum = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount();
        Utils.ProcessEquipStarEffect(m_FakeObject.FakeObjModel.gameObject, nOldStarNum, GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
    }

    public override void OnDisable() { }

    #endregion

    #region 废弃事件

    /// <summary>
    /// ::UnRegisterEvent
    /// 注销事件
    /// </summary>
    private void UnRegisterEvent()
    {
        //监听展示角色换装事件
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQuickChangeEquip, UpdateQuickChangeEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUnlockQuickChangeEquip, UpdateUnlockQuickChangeEquip);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateCollectionEquip, UpdateCollectEquipedEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQuickChangeFavEquip, UpdateCollectEquipView);
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_UpdateReplaceCollectionEquip, UpdateReplaceCollectionEquip);

        //监听装备物品
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateEquipedEquip, UpdateEquipedEquip);
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_UpdateEquipedAndUnEquiped, UpdateEquipAndUnEquip);
        //展示角色换染色事件
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, ChangeShander);
        //摧毁装备
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_UpdateUnEquiped, UpdateUnEquiped);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ConPurchaseUIUpdate, InitEquipGrid);

        // The quick-change panel is also disabled here, so that unregistering ends its activity
        // too.
        if (m_ChangeEquipLogic != null) m_ChangeEquipLogic.OnDisable();
    }

    #endregion

    #region 点击事件

    /// <summary>
    /// ::OnAvatarBtnClick
    /// 点击时装选择
    /// </summary>
    public void OnAvatarBtnClick()
    {
        Singleton<FittingManager>.Instance.ShowFittingUI(-1);
    }

    #endregion

    #region 角色初始化

    /// <summary>
    /// ::CreateFakeObject
    /// 创建CreateFakeObject
    /// </summary>
    public void CreatFakeObject()
    {
        // Any previous FakeObject reference is replaced without being destroyed here; ShowFakeObj
        // destroys it before calling this.
        m_FakeObject = new FakeObject();
        int nMenpai = m_ObjMP.MenPai;

        // cloth_id works out to MenPai * 100 + Sex; for example, MenPai 3 and Sex 1 give 301.
        int cloth_id = nMenpai * 100 + 1 + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;
        if (m_IsTitlePanel.text == "1")
        {
            // When the label reads "1" the formula becomes MenPai * 110 + 10 + Sex; for example,
            // MenPai 3 and Sex 1 give 341.
            cloth_id = nMenpai * 110 + 11 + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;
        }

        m_FakeObject.initFakeObject(cloth_id,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer,
            -1,
            GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.WingId,
            GameManager.gameManager.PlayerDataPool.AttrData.MenPai,
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.OldStarCount,
            -1,
            GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId,
            EFakeObjActivityAvatarType.Type_MainPlayer,
            null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
    }

    /// <summary>
    /// Restores m_Qua, the rotation ChangeFakeObject saved, so a rebuilt model keeps the angle the
    /// user turned it to.
    /// </summary>
    private void ShowFakeObject()
    {
        if (m_FakeObject == null)
        {
            CreatFakeObject();
        }
        m_FakeObject.ShowFakeObj();
        m_FakeObject.FakeObjModel.transform.localRotation = m_Qua;
    }

    #endregion 

    #region gameevent


    /// <summary>
    /// Hides the model with HideFakeObj(true) and, after a quick change, applies the suit's
    /// old-to-new star change to the real player object.
    /// </summary>
    public override void OnDestroy()
    {
        UnRegisterEvent();
        OnDisable();
        if (m_FakeObject != null)
        {
            m_FakeObject.HideFakeObj(true);
        }

        if (isQuickChangeEquip)
        {
            Utils.OnEquipStarCountChange(m_ObjMP, m_SuitEquipData.OldStarCount, m_SuitEquipData.NewStarCount, m_ObjMP.MenPai);
            isQuickChangeEquip = false;
        }
    }

    //刷新内容
    public void MainPlayerShow() { ShowPlayerEquipment(); }

    /// <summary>
    /// Items with no Tab_EquipAttr row are skipped; each of the others goes to the slot named by
    /// its Component value.
    /// </summary>
    private void ShowPlayerEquipment()
    {
        List<CItem> items = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < items.Count; ++i)
        {
            Tab_EquipAttr tbEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(items[i].ItemId);

            if (tbEquipAttr == null)
                continue;
            SetPlayerEquipCItem(items[i], tbEquipAttr.Component);
        }

        int xingHunEquipId = GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
        Tab_XingHunUnitBase tbXingHunAttr = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(xingHunEquipId);


        if (tbXingHunAttr != null)
        {
            CItem tmpItem = new CItem();

            tmpItem.ItemId = tbXingHunAttr.ItemId;
        }

    }

    /// <summary>
    /// Returns -1 when the item has no attribute row, and no slot in the map has that key.
    /// </summary>
    private int GetPlayerEquipComponent(CItem equip)
    {
        int componenetId = -1;
        Tab_EquipAttr tbEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equip.ItemId);
        if (tbEquipAttr != null)
        {
            componenetId = tbEquipAttr.Component;
        }
        return componenetId;
    }

    /// <summary>
    /// The shadow state is worked out before the ring branch, because only the ring slot holding
    /// this exact item gets it.
    /// </summary>
    private void SetPlayerEquipCItem(CItem equip, int equip_id, bool isFav = false)
    {
        bool bShowShadow = CheckShowShadow(equip, equip_id);
        EEquipPoint equip_point = (EEquipPoint)equip_id;
        // Any first-ring item redraws both ring slots from the full ring list, taken from the live
        // pack or from the current favorite suit when isFav is set.
        if (equip_point == EEquipPoint.EEquip_JieZhiFrist)
        {
            List<CItem> ring;
            if (!isFav)
            {
                ring = GameManager.Instance.PlayerDataPool.EquipPack.GetEquipedRings();
            }
            else
            {
                SuitEquipData suitEquipData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
                ring = suitEquipData.GetSuitEquipData(suitEquipData.CurrentFavIndex).GetEquipedRings();
            }
            if (ring.Count > 0)
            {
                m_PlayerRing1.ChangeItem(ring[0], m_BitNum);
                if (ring[0].ItemGuid == equip.ItemGuid)
                {
                    m_PlayerRing1.SetShadowMask(bShowShadow);
                }
            }

            if (ring.Count > 1)
            {
                m_PlayerRing2.ChangeItem(ring[1], m_BitNum);
                if (ring[1].ItemGuid == equip.ItemGuid)
                {
                    m_PlayerRing2.SetShadowMask(bShowShadow);
                }
            }

            if (ring.Count > 0 && ring[0].ItemGuid == equip.ItemGuid)
            {
                MyListPool<CItem>.Recycle(ring);
            }

            return;
        }
        // Points with no slot control are ignored.
        if (m_EquipDic.ContainsKey(equip_point))
        {
            m_EquipDic[equip_point].ChangeItem(equip, m_BitNum);
            m_EquipDic[equip_point].SetShadowMask(bShowShadow);
        }


    }

    /// <summary>
    /// A null item never shows a shadow; equipment mode checks by slot and guid, and every other
    /// mode checks the collection by guid alone.
    /// </summary>
    private bool CheckShowShadow(CItem equip, int equip_id)
    {
        if (equip == null)
        {
            return false;
        }
        if (m_ShowEquipType == EQuickChangeType.Type_Equip)
        {
            return m_SuitEquipData.IsShowEquipShadow(equip_id, equip.ItemGuid);
        }

        return m_SuitEquipData.IsShowCollectEquipShadow(equip.ItemGuid);

    }

    /// <summary>
    /// Rebuilds the model first, so ChangeStarCount runs on the new model, then stores the current
    /// count for the next change.
    /// </summary>
    public void UpdateStarEffect()
    {
        ShowFakeObj();
        m_FakeObject.ChangeStarCount(nOldStarNum, GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount());
        nOldStarNum = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount();
    }
    public void UpdateEquipedEquip(long item_guid)
    {
        CItem equip_item = GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(item_guid);
        CItem tip_item = GameManager.gameManager.PlayerDataPool.TipItem;
        // Only continues when the equipped item is the same object as the tip item; otherwise it
        // logs a warning, plus an error if the guid was not found.
        if (tip_item != equip_item)
        {
            LogModule.WarningLog("UIBagCtrl.UpdateEquipedEquip equip_item is not PopItem . Item is lost !");
            if (equip_item == null)
            {
                LogModule.ErrorLog("UIBagCtrl.UpdateEquipedEquip equip_item is null ！ It's Error .");
                return;
            }
            return;
        }
        UpdateStarEffect();
        SetPlayerEquipCItem(equip_item, GetPlayerEquipComponent(equip_item));
        // Runs after UpdateStarEffect has rebuilt the model, so the new item is applied to the
        // fresh model.
        ChangeFakeObject(tip_item);
    }

    /// <summary>
    /// Follows the same path as UpdateEquipedEquip, keyed on the newly equipped guid.
    /// </summary>
    public void UpdateEquipAndUnEquip(long equip_guid, long upequip_guid)
    {
        CItem equip_item = GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(equip_guid);
        CItem tip_item = GameManager.gameManager.PlayerDataPool.TipItem;
        if (tip_item != equip_item)
        {
            LogModule.WarningLog("UIBagCtrl.UpdateEquipedEquip equip_item is not PopItem . Item is lost !");
            if (equip_item == null)
            {
                LogModule.ErrorLog("UIBagCtrl.UpdateEquipedEquip equip_item is null ！ It's Error .");
                return;
            }
            return;
        }
        UpdateStarEffect();
        SetPlayerEquipCItem(equip_item, GetPlayerEquipComponent(equip_item));
        ChangeFakeObject(tip_item);
    }

    private void ChangeFakeObject(CItem nPopItem)
    {
        // Items with no attribute row leave the model as it is.
        if (nPopItem.GetEquipAttrTab != null)
        {
            // Most points are swapped on the current model; clothes and weapons hide the scene
            // model, change it, and show it again through ShowFakeObject.
            if (nPopItem.GetEquipAttrTab.Component != (int)EEquipPoint.EEquip_Clothes
                && nPopItem.GetEquipAttrTab.Component != (int)EEquipPoint.EEquip_Weapon)
            {
                m_FakeObject.ChangeModel((EEquipPoint)nPopItem.GetEquipAttrTab.Component);
            }
            else
            {
                // The rotation is saved before hiding so that ShowFakeObject can put it back.
                m_Qua = m_FakeObject.FakeObjModel.transform.localRotation;
                GameManager.gameManager.ActiveScene.HideFakeObj();
                if (nPopItem.GetEquipAttrTab.Component == (int)EEquipPoint.EEquip_Clothes)
                {
                    m_FakeObject.ChangeModel(EEquipPoint.EEquip_Clothes);
                }
                else if (nPopItem.GetEquipAttrTab.Component == (int)EEquipPoint.EEquip_Weapon)
                {
                    m_FakeObject.ChangeModel(EEquipPoint.EEquip_Weapon);
                }
                ShowFakeObject();
            }
        }
    }

    private void ChangeShander()
    {
    }



    /// <summary>
    /// Clears the guardian slot only when it holds the item that was removed, passing 10 as its
    /// empty-slot index.
    /// </summary>
    public void UpdateUnEquiped(CItem vItem)
    {
        if (m_Shouhu.Item != null && m_Shouhu.Item.ItemGuid == vItem.ItemGuid)
        {
            m_Shouhu.ChangeItem(null, m_BitNum, 10);
        }
    }

    #endregion

    /// <summary>
    /// Empty slots ignore clicks. Outside favorite mode the slot handles the click itself; in
    /// favorite mode a tip opens next to the item.
    /// </summary>
    void OnEquipItemClick(GameObject vObj)
    {
        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(vObj, true);
        if (itemCtrl == null)
        {
            return;
        }
        if (itemCtrl.Item == null)
        {
            return;
        }
        if (m_ShowEquipType != EQuickChangeType.Type_Fav)
        {
            itemCtrl.BtnOnClick();
            return;
        }
        else
        {
            itemCtrl.SetSelect(true);
            GameManager.gameManager.PlayerDataPool.ItemCtrl = itemCtrl;
            bool bIsLeft = true;
            // The item is converted into the first UIRoot's space and shifted half an icon toward
            // the center and half an icon up. For example, x = -200 with width 80 becomes -160,
            // and the tip opens on the left.
            Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(itemCtrl.transform.position);
            if (vPos.x > 0)
            {
                vPos.x -= itemCtrl.m_QualityIcon.width / 2;
                bIsLeft = false;
            }
            else
            {
                vPos.x += itemCtrl.m_QualityIcon.width / 2;
            }
            vPos.y += itemCtrl.m_QualityIcon.height / 2;
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(vPos, bIsLeft, itemCtrl.Item, fromInfo: itemCtrl);
        }
    }

    /// <summary>
    /// Read on every access, so it always reflects the suit data currently held in the player data
    /// pool.
    /// </summary>
    private SuitEquipData m_SuitEquipData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.SuitEquipData;
        }
    }

    /// <summary>
    /// Model rotation kept across a model rebuild; it starts at identity.
    /// </summary>
    private Quaternion m_Qua = Quaternion.identity;

    /// <summary>
    /// Ignored unless the panel is in equipment mode. The flag makes OnDestroy replay the star
    /// change on the real player, while this method plays it on the model.
    /// </summary>
    private void UpdateQuickChangeEquip()
    {
		if (m_ShowEquipType != EQuickChangeType.Type_Equip)
        {
            return;
        }
        isQuickChangeEquip = true;
        ClearPlayerEquipment();
        ShowPlayerEquipment();
        UpdateStarEffect();
        Utils.OnEquipStarCountChange(m_FakeObject.FakeObjModel, m_SuitEquipData.OldStarCount, m_SuitEquipData.NewStarCount, m_FakeObject.MenPai);
    }

    private void UpdateUnlockQuickChangeEquip()
    {
        if (m_ShowEquipType != EQuickChangeType.Type_Equip)
        {
            return;
        }
        isQuickChangeEquip = true;
        ClearPlayerEquipment();
        ShowPlayerEquipment();
        UpdateStarEffect();
        Utils.OnEquipStarCountChange(m_FakeObject.FakeObjModel, m_SuitEquipData.OldStarCount, m_SuitEquipData.NewStarCount, m_FakeObject.MenPai);
    }


    /// <summary>
    /// Uses the same consecutive-key loop as SetAttributes and also removes every shadow mask, so
    /// no highlight is left over from the previous mode.
    /// </summary>
    private void ClearPlayerEquipment()
    {

        int index = 0;
        for (int i = 0; i < m_EquipDic.Count; i++)
        {
            EEquipPoint key = (EEquipPoint)i;
            index = i;
            if (i == (int)EEquipPoint.EEquip_JieZhiFrist
                || i == (int)EEquipPoint.EEquip_JieZhiSec)
            {
                index = (int)EEquipPoint.EEquip_JieZhiFrist;
                m_EquipDic[key].NotExitsEquipShowAdd();
            }
            m_EquipDic[key].SetRolaAtlas(m_RoleAtlas);
            m_EquipDic[key].ChangeItem(null, m_BitNum, index);
            m_EquipDic[key].SetShadowMask(false);
        }

    }

    /// <summary>
    /// m_BitNum must be set before the redraw, because every ChangeItem call during the redraw
    /// reads it.
    /// </summary>
    public void SetQuickChangePanel(EQuickChangeType type)
    {
        m_ShowEquipType = type;
        m_ChangeEquipLogic.UpdateQuickChangeEquipView(type);
        if (type == EQuickChangeType.Type_Equip)
        {
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(2104);
            ClearPlayerEquipment();
            MainPlayerShow();
        }
        else
        {
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(2108);
            UpdateCollectEquipView();
        }
    }

    /// <summary>
    /// Clearing comes first so that slots left empty by the favorite suit do not keep items from
    /// the earlier view.
    /// </summary>
    private void UpdateCollectEquipView()
    {
        ClearPlayerEquipment();
        SetComponentLock();
        ShowPlayerCollectEquipment();

    }

    private void SetComponentLock()
    {
        List<Tab_EquipFavPoint> favPointList = DataInstance<Tab_EquipFavPoint>.Instance.ListData;
        for (int i = 0; i < favPointList.Count; i++)
        {
            Tab_EquipFavPoint tempTab = favPointList[i];
            UIItemCtrl tempItemCtrl;
            // Each favorite-point row's Id is used as an equipment point; rows with no matching
            // slot are skipped.
            if (m_EquipDic.TryGetValue((EEquipPoint)tempTab.Id, out tempItemCtrl))
            {
                tempItemCtrl.SetLock(tempTab.Lock);
            }
        }
    }

    /// <summary>
    /// When there is no current favorite container, the slots stay cleared and locked. Otherwise
    /// favorite items are drawn first, then empty points 0–15 are filled in from the main suit.
    /// </summary>
    private void ShowPlayerCollectEquipment()
    {
        SuitEquipData suitEquipData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
        CItemContainer itemContainer = suitEquipData.GetSuitEquipData(suitEquipData.CurrentFavIndex);
        if (itemContainer == null)
        {
            return;
        }
        List<CItem> items = itemContainer.GetList();
        for (int i = 0; i < items.Count; ++i)
        {
            Tab_EquipAttr tbEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(items[i].ItemId);
            if (tbEquipAttr == null)
                continue;

            SetPlayerEquipCItem(items[i], tbEquipAttr.Component, true);
        }

        for (int i = 0; i < 16; i++)
        {
            // Both ring indices call the ring filler, which fills ring slots based on how many
            // rings the favorite suit holds.
            if (i == (int)EEquipPoint.EEquip_JieZhiFrist
                || i == (int)EEquipPoint.EEquip_JieZhiSec)
            {
                SetPlayerRingUnEquipCItem();
            }
            else
            {
                if (itemContainer.GetEquipedItemByComponent(i) == null)
                {
                    SetPlayerUnEquipCItem(i);
                }
            }
        }
    }

    /// <summary>
    /// Entry 0 of the collection list is treated as the main suit. For example, with one favorite
    /// ring and two main rings, only slot 2 gets the main suit's second ring, shown with a shadow.
    /// </summary>
    private void SetPlayerRingUnEquipCItem()
    {
        SuitEquipData suitEquipData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
        if (suitEquipData.CollectionSuitEquipList == null)
        {
            return;
        }
        CItemContainer collectCon = suitEquipData.GetSuitEquipData(suitEquipData.CurrentFavIndex);
        if (collectCon == null)
        {
            return;
        }
        CItemContainer mainpalyCon = suitEquipData.CollectionSuitEquipList[0].SuitEquipPack;
        if (mainpalyCon == null)
        {
            return;
        }
        List<CItem> collectRing = collectCon.GetEquipedRings();
        List<CItem> mainpalyRing = mainpalyCon.GetEquipedRings();
        if (collectRing.Count < 1 && mainpalyRing.Count > 0)
        {
            m_PlayerRing1.ChangeItem(mainpalyRing[0]);
            m_PlayerRing1.SetShadowMask(true);
        }
        if (collectRing.Count < 2 && mainpalyRing.Count > 1)
        {
            m_PlayerRing2.ChangeItem(mainpalyRing[1]);
            m_PlayerRing2.SetShadowMask(true);
        }

    }

    /// <summary>
    /// When several main-suit items share the point, the last one wins; none found passes null,
    /// which clears the slot and its shadow.
    /// </summary>
    private void SetPlayerUnEquipCItem(int equip_id)
    {
        SuitEquipData suitEquipData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
        if (suitEquipData.CollectionSuitEquipList == null)
        {
            return;
        }
        CItemContainer mainpalyCon = suitEquipData.CollectionSuitEquipList[0].SuitEquipPack;
        if (mainpalyCon == null)
        {
            return;
        }
        CItem mainplyEquip = null;
        List<CItem> items = mainpalyCon.GetList();
        for (int i = 0; i < items.Count; ++i)
        {
            if (items[i].GetEquipAttrTab.Component == equip_id)
            {
                mainplyEquip = items[i];
            }
        }
        SetPlayerEquipCItem(mainplyEquip, equip_id);

    }

    /// <summary>
    /// The guid is not read; the whole favorite view is redrawn.
    /// </summary>
    private void UpdateCollectEquipedEquip(long lGuid)
    {
        UpdateCollectEquipView();
    }

    private void UpdateReplaceCollectionEquip(long vGuid, long vUnGuid)
    {
        UpdateCollectEquipView();
    }
}
