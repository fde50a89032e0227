/*
 * Drives a Unity NGUI reward panel with two views, chosen by the cached UI value that switchPanel
 * reads: a three-day first-recharge view and a second-recharge view. Awake binds widgets from the
 * attribute list, registers events and builds the first view. Each view sets curStage, swaps
 * sprites, shows a rendered weapon model, a pet model, two combat-power widgets and a gift item
 * grid from config tables, then sets the claim button. Claim state comes from bits in the
 * EMD_OpenFirstPunch mission data and from day counts since the stored first-recharge time. Clicks
 * either send CG_RewardType claims to the server or open another UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.FakeObject;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

public class FirstRecharge : ComponentBase
{
    /// <summary>
    /// These public references are overwritten in Awake from the attribute list, so any values set
    /// in the inspector do not survive Awake.
    /// </summary>
    public UITexture m_Texture1;
    public UIModel m_Model;
    public FakeObject m_FakeObj1;
    public FakeObject m_FakeObj2;
    public GameObject m_CombatRoot1;
    public GameObject m_CombatRoot2;
    public GameObject m_ItemCtrl;
    public GameObject m_ItemList;
    public GameObject m_ItemRoot;
    public GameObject m_Effect1;
    public GameObject m_Effect2;
    public GameObject m_Effect_Btn;
    public GameObject m_Panel;
    public UILabel m_ButtonLabel;

    private UILabel m_RechargedValue;
    private GameObject mCombatPowerPrefab;
    private GameObject m_RechargedLabelObj;
    private GameObject m_FinishedRechargedLabelObj;

    private GameObject m_Sprite;
    private GameObject m_Sprite_2;
    private GameObject m_TopSprite_1;
    private GameObject m_TopSprite_2;

    private GameObject m_LabelSprite_1_1;
    private GameObject m_LabelSprite_1_2;
    private GameObject m_LabelSprite_2_1;
    private GameObject m_LabelSprite_2_2;
    private GameObject m_labelSprite_1;
    private GameObject m_labelSprite_2;
    private GameObject m_RightLabel;
    private GameObject m_Btn;
    private UIButton m_Btn_2;

    /// <summary>
    /// Bit value from the item show-type list for id 5601; every UIItemCtrl.ChangeItem call in
    /// UpdateItemList passes it along.
    /// </summary>
    private int m_BitNum = 0;

    private CombatShow m_CombatShow1;
    private CombatShow m_CombatShow2;

    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;

    /// <summary>
    /// Tab_ClientConfig row ids, not model or power values; each row's Param holds the real value.
    /// UpdateStage and InitSecondRecharge reassign them, and UpdateStage's default branch keeps
    /// whatever ids were set last.
    /// </summary>
    private int PetModelId = 2100;
    private int WeaponModelId = 2101;
    private int PetPowerNum = 2102;
    private int WeaponPowerNum = 2103;

    /// <summary>
    /// The day values 1 to 3 also pick the tab index (value minus one), the claim bit (1 &lt;&lt;
    /// value) and the gift table row (600 + value - 1).
    /// </summary>
    enum FirstRechargeStage
    {
        /// <summary>
        /// Used only by the second-recharge view; UpdateItemList and OnClickRecharge branch on it.
        /// </summary>
        FRS_Invalid = -1,
        /// <summary>
        /// Left in place by InitFirstRecharge when the claim bits for all three days are set.
        /// </summary>
        FRS_NotReceive = 0,

        FRS_FirstDay = 1,   //第1天
        FRS_SecondDay = 2,  //第2天
        FRS_ThirdDay = 3,   //第3天
    }

    /// <summary>
    /// Shared by every refresh path: UpdateStage, RefreshAwBtnSt, UpdateItemList and
    /// OnClickRecharge all read it, so set it before calling any of them.
    /// </summary>
    private FirstRechargeStage curStage = FirstRechargeStage.FRS_Invalid;

    /// <summary>
    /// The four per-day lists are filled in Awake in day order, so index day - 1 addresses day N.
    /// </summary>
    private List<GameObject> m_btns;
    private GameObject m_FirstDayBtn;
    private GameObject m_SecondDayBtn;
    private GameObject m_ThirdDayBtn;

    private List<GameObject> m_btnRedPoints;
    private GameObject m_FirstDayBtnRedPoint;
    private GameObject m_SecondDayBtnRedPoint;
    private GameObject m_ThirdDayBtnRedPoint;

    private List<UILabel> m_btnLbls;
    private UILabel m_FirstDayBtnLbl;
    private UILabel m_SecondDayBtnLbl;
    private UILabel m_ThirdDayBtnLbl;

    private List<UILabel> m_btnSelectLbls;
    private UILabel m_FirstDaySelectBtnLbl;
    private UILabel m_SecondDaySelectBtnLbl;
    private UILabel m_ThirdDaySelectBtnLbl;

    public override void Awake()
    {
        #region 生成空节点挂载item
        // Pools for reused children: itemRoot01 takes hidden gift items, itemRoot02 takes hidden
        // combat-power widgets. They are created only once, even if Awake runs again.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot03 == null)
        {
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        }
        #endregion
        // Computed once here and reused for every item cell built later.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5601);
        AttributeList _attributeList = GetAttrList();
        List<GameObject> gameObjs = _attributeList.m_lstGameObj;
        // Fixed indexes into the attribute list; the prefab must keep this order. Index 21
        // (m_ItemRoot) sits outside the order of the neighbouring entries.
        m_Texture1 = gameObjs[0].GetComponent<UITexture>();
        m_Model = CheckAndAddComp<UIModel>(gameObjs[1]);
        m_CombatRoot1 = gameObjs[2];
        m_CombatRoot2 = gameObjs[3];
        m_ItemCtrl = gameObjs[4];
        m_ItemList = gameObjs[5];
        m_ItemRoot = gameObjs[21];

        m_Effect1 = gameObjs[6];
        m_Effect2 = gameObjs[7];
        m_Effect_Btn = gameObjs[8];

        m_Panel = gameObjs[9];
        m_ButtonLabel = gameObjs[10].GetComponent<UILabel>();

        mCombatPowerPrefab = gameObjs[11];
        m_RechargedLabelObj = gameObjs[12];
        m_FinishedRechargedLabelObj = gameObjs[13];

        m_FirstDayBtn = gameObjs[14];
        m_SecondDayBtn = gameObjs[15];
        m_ThirdDayBtn = gameObjs[16];
        // All three tab buttons share one handler, which reads the day from the button's
        // GameObject name.
        UIEventListener.Get(m_FirstDayBtn.gameObject).onClick = SelectBtnOnClick;
        UIEventListener.Get(m_SecondDayBtn.gameObject).onClick = SelectBtnOnClick;
        UIEventListener.Get(m_ThirdDayBtn.gameObject).onClick = SelectBtnOnClick;

        m_FirstDayBtnRedPoint = gameObjs[17];
        m_SecondDayBtnRedPoint = gameObjs[18];
        m_ThirdDayBtnRedPoint = gameObjs[19];

        // Label indexes 1 to 3 are the normal tab captions and 4 to 6 the selected captions;
        // UpdateStage shows exactly one of each pair.
        m_RechargedValue = _attributeList.m_lstLabel[0];
        m_FirstDayBtnLbl = _attributeList.m_lstLabel[1];
        m_SecondDayBtnLbl = _attributeList.m_lstLabel[2];
        m_ThirdDayBtnLbl = _attributeList.m_lstLabel[3];

        m_FirstDaySelectBtnLbl = _attributeList.m_lstLabel[4];
        m_SecondDaySelectBtnLbl = _attributeList.m_lstLabel[5];
        m_ThirdDaySelectBtnLbl = _attributeList.m_lstLabel[6];

        UIEventListener.Get(_attributeList.m_lstUIButton[0].gameObject).onClick = OnClickRecharge;
        UIEventListener.Get(_attributeList.m_lstUIButton[1].gameObject).onClick = OnClickClose;

        m_btns = new List<GameObject>();
        m_btns.Add(m_FirstDayBtn);
        m_btns.Add(m_SecondDayBtn);
        m_btns.Add(m_ThirdDayBtn);
        m_btnLbls = new List<UILabel>();
        m_btnLbls.Add(m_FirstDayBtnLbl);
        m_btnLbls.Add(m_SecondDayBtnLbl);
        m_btnLbls.Add(m_ThirdDayBtnLbl);

        m_btnSelectLbls = new List<UILabel>();
        m_btnSelectLbls.Add(m_FirstDaySelectBtnLbl);
        m_btnSelectLbls.Add(m_SecondDaySelectBtnLbl);
        m_btnSelectLbls.Add(m_ThirdDaySelectBtnLbl);

        m_btnRedPoints = new List<GameObject>();
        m_btnRedPoints.Add(m_FirstDayBtnRedPoint);
        m_btnRedPoints.Add(m_SecondDayBtnRedPoint);
        m_btnRedPoints.Add(m_ThirdDayBtnRedPoint);

        #region 查找节点
        // Find paths are relative to m_Panel. A missing child makes .gameObject throw here, before
        // the panel is built.
        m_Sprite = m_Panel.transform.Find("Sprite").gameObject;
        m_Sprite_2 = m_Panel.transform.Find("Sprite_2").gameObject;
        m_TopSprite_1 = m_Panel.transform.Find("Panel/TopSprite_1").gameObject;
        m_TopSprite_2 = m_Panel.transform.Find("Panel/TopSprite_2").gameObject;
        m_LabelSprite_1_1 = m_Panel.transform.Find("LeftInfo/LabelSprite_1_1").gameObject;
        m_LabelSprite_1_2 = m_Panel.transform.Find("LeftInfo/LabelSprite_1_2").gameObject;
        m_LabelSprite_2_1 = m_Panel.transform.Find("LeftInfo/LabelSprite_2_1").gameObject;
        m_LabelSprite_2_2 = m_Panel.transform.Find("LeftInfo/LabelSprite_2_2").gameObject;
        m_labelSprite_1 = m_Panel.transform.Find("RightInfo/labelSprite_1").gameObject;
        m_labelSprite_2 = m_Panel.transform.Find("RightInfo/labelSprite_2").gameObject;
        m_RightLabel = m_Panel.transform.Find("RightInfo/RightLabel").gameObject;
        m_Btn = m_Panel.transform.Find("Btn").gameObject;
        m_Btn_2 = m_Panel.transform.Find("Btn_2/Bg").gameObject.GetComponent<UIButton>();
        #endregion
        // Called by hand so the event handlers are registered before switchPanel runs below.
        OnEnable();

        // UI 320 is closed when this panel opens, if it is showing.
        if (UIManager.GetUIByUIInfo(320))
        {
            UIManager.CloseUI(320, true);
        }

        // Builds the view from the cached UI value. Everything it calls needs the widgets bound
        // above.
        switchPanel();
    }

    /// <summary>
    /// Each registration is paired with an unregistration in OnDisable; keep the two lists the same
    /// when adding events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, switchPanel);//页签切换
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_UpdateFirstRechargeBtn, updateBtnState);//更新按钮
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, UpdateUIModel);//设置模型可见性
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, switchPanel);//页签切换
        CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_UpdateFirstRechargeBtn, updateBtnState);//更新按钮
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, UpdateUIModel);//设置模型可见性
    }

    /// <summary>
    /// Hides the rendered weapon model before the handlers are removed, so nothing stays visible
    /// after the panel is gone.
    /// </summary>
    public override void OnDestroy()
    {
        if (m_FakeObj1 != null)
        {
            m_FakeObj1.HideFakeObj(true);
        }
        OnDisable();
    }

    /// <summary>
    /// Value 1 selects the first-recharge view and 2 the second-recharge view. Any other value
    /// leaves the panel as it is.
    /// </summary>
    private void switchPanel()
    {
        int panel = UIManager.GetCacheUIInfo();
        switch (panel)
        {
            case 1:
                InitFirstRecharge();
                break;
            case 2:
                InitSecondRecharge();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Rebuilds the first-recharge view for curStage. It needs m_CombatShow1/2, which only
    /// InitFirstRecharge or InitSecondRecharge create. When isNeedInitFakeObj is false, the weapon
    /// model already built is kept, unless none exists yet.
    /// </summary>
    private void UpdateStage(bool isNeedInitFakeObj = true)
    {
        // Resets every label sprite to a base state so the switch below only has to turn on what a
        // stage needs.
        m_LabelSprite_1_1.SetActive(true);
        m_LabelSprite_1_2.SetActive(false);
        m_LabelSprite_2_1.SetActive(false);
        m_LabelSprite_2_2.SetActive(false);
        m_labelSprite_1.SetActive(true);
        m_labelSprite_2.SetActive(false);
        m_RightLabel.SetActive(false);
        switch (curStage)
        {
            case FirstRechargeStage.FRS_SecondDay:
                m_LabelSprite_1_1.GetComponent<UISprite>().spriteName = "FirstRecharge_8";
                m_labelSprite_1.GetComponent<UISprite>().spriteName = "FirstRecharge_9";
                m_LabelSprite_2_1.SetActive(true);
                m_LabelSprite_2_1.GetComponent<UISprite>().spriteName = "RechargeLabel3";
                m_LabelSprite_2_2.SetActive(false);
                m_RightLabel.SetActive(true);
                m_RightLabel.GetComponent<UISprite>().spriteName = "RechargeLabel4";

                m_FirstDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_SecondDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn2";
                m_ThirdDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                break;
            case FirstRechargeStage.FRS_ThirdDay:
                m_LabelSprite_1_1.GetComponent<UISprite>().spriteName = "FirstRecharge_10";
                m_labelSprite_1.GetComponent<UISprite>().spriteName = "FirstRecharge_11";
                m_LabelSprite_2_1.SetActive(true);
                m_LabelSprite_2_1.GetComponent<UISprite>().spriteName = "RechargeLabel5";
                m_LabelSprite_2_2.SetActive(false);
                m_RightLabel.SetActive(true);
                m_RightLabel.GetComponent<UISprite>().spriteName = "RechargeLabel6";

                m_FirstDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_SecondDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_ThirdDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn2";
                break;
            default:
                m_LabelSprite_1_1.GetComponent<UISprite>().spriteName = "FirstRecharge_4";
                m_labelSprite_1.GetComponent<UISprite>().spriteName = "FirstRecharge_5";
                m_LabelSprite_2_1.SetActive(true);
                m_LabelSprite_2_1.GetComponent<UISprite>().spriteName = "RechargeLabel";
                m_LabelSprite_2_2.SetActive(false);
                m_RightLabel.SetActive(false);

                m_FirstDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn2";
                m_SecondDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                m_ThirdDayBtn.GetComponent<GrayUISprite>().spriteName = "FirstRechargeSideBtn";
                break;
        }

        // Example: FRS_SecondDay (2) gives tmp 1, so tab 2 shows its selected caption and tabs 1
        // and 3 their normal captions. Stages 0 and -1 select no tab.
        int tmp = (int)curStage - 1;
        for (int i = 0; i < 3; i++)
        {
            m_btnSelectLbls[i].gameObject.SetActive(i == tmp);
            m_btnLbls[i].gameObject.SetActive(!(i == tmp));
        }

        // Sets the claim button text and enabled state for the new curStage.
        RefreshAwBtnSt();

        #region 初始化模型和战力
        // Only day 1 offsets the pet model by class. MenPai 20 gives tmpBit 1, so the model row is
        // Param + 1; days 2 and 3 keep an offset of 0.
        int tmpBit = 0;
        switch (curStage)
        {
            case FirstRechargeStage.FRS_FirstDay:
                PetModelId = 2100;
                WeaponModelId = 2101;
                PetPowerNum = 2102;
                WeaponPowerNum = 2103;
                tmpBit = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
                break;
            case FirstRechargeStage.FRS_SecondDay:
                PetModelId = 2112;
                WeaponModelId = 2113;
                PetPowerNum = 2117;
                WeaponPowerNum = 2116;
                break;
            case FirstRechargeStage.FRS_ThirdDay:
                PetModelId = 2114;
                WeaponModelId = 2115;
                PetPowerNum = 2118;
                WeaponPowerNum = 2119;
                break;
            default:
                break;
        }
        #endregion

        m_Sprite.SetActive(true);
        m_Sprite_2.SetActive(false);
        m_TopSprite_1.SetActive(true);
        m_TopSprite_2.SetActive(false);
        m_Btn.SetActive(true);

        // A first call always builds the fake object, whatever the caller asked for.
        if (m_FakeObj1 == null)
        {
            m_FakeObj1 = new FakeObject();
            isNeedInitFakeObj = true;
        }

        // The weapon row's Param is read without a null check, unlike the power rows below, so ids
        // 2101, 2113 and 2115 must exist in Tab_ClientConfig.
        var data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponModelId);
        if (isNeedInitFakeObj)
        {
            m_FakeObj1.initFakeObject(
                data.Param,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                EFakeObjActivityAvatarType.Type_UIShow,
                null,
                null,
                -1,
                -1,
                MODEL_BG_TYPE.NONE,
                RENDER_MODE.RDTEX,
                ROTATE_TYPE.NONE);
        }

        // The weapon model is drawn by the scene's fake-object camera into a render texture, and
        // that texture is shown in m_Texture1.
        m_Texture1.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Texture1.gameObject.SetActive(true);

        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetModelId);

        // The pet model, by contrast, is loaded straight into the UIModel widget; a missing
        // Tab_CharModel row just leaves the previous model showing.
        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(data.Param + tmpBit);
        if (model != null)
            m_Model.ShowUIModel(model.ResPath, model.Id);

        #region 战力显示
        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponPowerNum);
        if (data != null)
        {
            m_CombatShow1.SetCombat(data.Param, false, true);
        }

        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetPowerNum);
        if (data != null)
        {
            m_CombatShow2.SetCombat(data.Param, false, true);
        }

        m_FinishedRechargedLabelObj.SetActive(false);
        m_RechargedLabelObj.SetActive(false);
        // Total recharge is divided by 10 before display, e.g. 300 shows as 30. The label is
        // filled but kept hidden.
        m_RechargedValue.text = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) / 10).ToString();
        m_RechargedValue.gameObject.SetActive(false);
        #endregion

        // Rebuilt last, because the gift row depends on the curStage set before this call.
        UpdateItemList();
    }

    /// <summary>
    /// Reuses or creates both combat-power widgets, picks the first unclaimed day as curStage, then
    /// refreshes through updateBtnState.
    /// </summary>
    public void InitFirstRecharge()
    {
        // Moves old children into the itemRoot02 pool so GetChild below can reuse them instead of
        // adding duplicates.
        NGUITools.HideChildren(m_CombatRoot1, itemRoot02);
        NGUITools.HideChildren(m_CombatRoot2, itemRoot02);

        //战力
        GameObject tempPowerObj = NGUITools.GetChild(m_CombatRoot1, itemRoot02, mCombatPowerPrefab);
        m_CombatShow1 = CheckAndAddComp<CombatShow>(tempPowerObj);
        GameObject tempPowerObj2 = NGUITools.GetChild(m_CombatRoot2, itemRoot02, mCombatPowerPrefab);
        m_CombatShow2 = CheckAndAddComp<CombatShow>(tempPowerObj2);

        // Day N is claimed when bit (1 << N) of EMD_OpenFirstPunch is set. Example: value 2 (bit 1
        // set) means day 1 is claimed, so curStage becomes FRS_SecondDay. If bits 1 to 3 are all
        // set, it stays FRS_NotReceive.
        curStage = FirstRechargeStage.FRS_NotReceive;
        for (int day = 1; day <= 3; day++)
        {
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << day)) == 0)
            {
                curStage = (FirstRechargeStage)day;

                break;
            }
        }
        // isFromEvent is false here, so UpdateStage rebuilds the weapon model. If the player has
        // never recharged, this switches to day 1 instead.
        updateBtnState(true);
        InitEffectAw();
    }

    /// <summary>
    /// Builds the second-recharge view. It uses a fixed row set and sets the button text from the
    /// extra-claim flag and a total recharge of at least 285.
    /// </summary>
    public void InitSecondRecharge()
    {
        NGUITools.HideChildren(m_CombatRoot1, itemRoot02);
        NGUITools.HideChildren(m_CombatRoot2, itemRoot02);

        // FRS_Invalid makes UpdateItemList use gift row 603 and makes OnClickRecharge take the
        // extra-claim branch.
        curStage = FirstRechargeStage.FRS_Invalid;

        // Three states: already claimed, claimable (not claimed and total of at least 285), or not
        // yet recharged enough.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2))
        {
            m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011410);//领取完成
        }
        else if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2)
           && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) >= 285)
        {
            m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011402);//额外领取一份
        }
        else
        {
            m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011401);//充值285元宝
        }

        //战力
        GameObject tempPowerObj = NGUITools.GetChild(m_CombatRoot1, itemRoot02, mCombatPowerPrefab);
        m_CombatShow1 = CheckAndAddComp<CombatShow>(tempPowerObj);
        GameObject tempPowerObj2 = NGUITools.GetChild(m_CombatRoot2, itemRoot02, mCombatPowerPrefab);
        m_CombatShow2 = CheckAndAddComp<CombatShow>(tempPowerObj2);

        // Fixed config rows for this view; they replace any day-specific ids left by UpdateStage.
        PetModelId = 2108;
        WeaponModelId = 2109;
        PetPowerNum = 2110;
        WeaponPowerNum = 2111;

        m_Sprite.SetActive(false);
        m_Sprite_2.SetActive(true);
        m_TopSprite_1.SetActive(false);
        m_TopSprite_2.SetActive(true);
        m_RightLabel.SetActive(false);
        m_Btn.SetActive(false);
        m_LabelSprite_1_1.SetActive(false);
        m_LabelSprite_1_2.SetActive(false);
        m_LabelSprite_2_1.SetActive(false);
        m_LabelSprite_2_2.SetActive(false);
        m_labelSprite_1.SetActive(false);
        m_labelSprite_2.SetActive(false);

        // Unlike UpdateStage, this view always rebuilds the weapon model below, even when one
        // already exists.
        if (m_FakeObj1 == null)
        {
            m_FakeObj1 = new FakeObject();
        }

        var data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponModelId);

        m_FakeObj1.initFakeObject(
                data.Param,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                EFakeObjActivityAvatarType.Type_UIShow,
                null,
                null,
                -1,
                -1,
                MODEL_BG_TYPE.NONE,
                RENDER_MODE.RDTEX,
                ROTATE_TYPE.NONE);

        m_Texture1.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Texture1.gameObject.SetActive(true);

        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetModelId);
        // No class offset here, unlike day 1 in UpdateStage, so every class sees the same pet
        // model.
        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(data.Param);
        if (model != null)
            m_Model.ShowUIModel(model.ResPath, model.Id);

        #region 战力显示
        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(WeaponPowerNum);
        if (data != null)
        {
            m_CombatShow1.SetCombat(data.Param, false, true);
        }

        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(PetPowerNum);
        if (data != null)
        {
            m_CombatShow2.SetCombat(data.Param, false, true);
        }

        m_FinishedRechargedLabelObj.SetActive(false);
        m_RechargedLabelObj.SetActive(false);
        #endregion

        UpdateItemList();

        InitEffectAw();
    }

    /// <summary>
    /// Handler for Event_UpdateFirstRechargeUIModel; shows or hides only the pet UIModel, not the
    /// render-texture weapon.
    /// </summary>
    private void UpdateUIModel(bool bShow)
    {
        if (m_Model != null)
            m_Model.gameObject.SetActive(bShow);
    }
    /// <summary>
    /// Also the Event_UpdateFirstRechargeBtn handler. When the event passes isFromEvent true, the
    /// refresh keeps the current weapon model.
    /// </summary>
    private void updateBtnState(bool isNeedRefeash = false, bool isFromEvent = false)
    {
        if (GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0)//有过充值
        {
            // FirstRechargeTime is taken as DateTime ticks; dayBaseDt is midnight of that day.
            DateTime dtFromUtcInt = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
            DateTime dayBaseDt = new DateTime(dtFromUtcInt.Year, dtFromUtcInt.Month, dtFromUtcInt.Day);
            DateTime currentDt = ServerTimeHelper.GetCurDateTime();
            // Despite its name, this holds whole days since that midnight. Example: a first
            // recharge at 23:00 and a check at 01:00 the next day gives 26 hours, so Days is 1 and
            // day 2 is unlocked.
            int hoursDiff = (currentDt - dayBaseDt).Days;
            for (int day = 1; day <= 3; day++)
            {
                // Day N is unlocked once at least N - 1 days have passed; the first check guards
                // against a clock earlier than the recharge itself.
                if (currentDt >= dtFromUtcInt && hoursDiff >= (day - 1))
                {
                    // A red point marks a day that is unlocked but not yet claimed.
                    if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << day)) == 0)
                    {
                        m_btnRedPoints[day - 1].SetActive(true);
                    }
                    else
                    {
                        m_btnRedPoints[day - 1].SetActive(false);
                    }
                }
                else
                {
                    m_btnRedPoints[day - 1].SetActive(false);
                }
            }
            RefreshAwBtnSt();
            // Only InitFirstRecharge passes true; the event path uses the first argument the event
            // supplies.
            if (isNeedRefeash)
            {
                UpdateStage(!isFromEvent);
            }
        }
        else
        {
            // If the player has never recharged, day 1 is selected and the view rebuilt, whatever
            // the arguments.
            BtnOnSelect(1);
        }
    }

    /// <summary>
    /// Uses the same unlock rule as updateBtnState but only for curStage. If the player has never
    /// recharged, the button text is left as it was.
    /// </summary>
    private void RefreshAwBtnSt()
    {
        if (GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0)//有过充值
        {
            DateTime dtFromUtcInt = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
            DateTime dayBaseDt = new DateTime(dtFromUtcInt.Year, dtFromUtcInt.Month, dtFromUtcInt.Day);
            DateTime currentDt = ServerTimeHelper.GetCurDateTime();
            int hoursDiff = (currentDt - dayBaseDt).Days;
            // For stage 0 the required day count is -1, so this is true as soon as the recharge
            // time has passed.
            if (currentDt >= dtFromUtcInt && hoursDiff >= ((int)curStage - 1))
            {
                if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << (int)curStage)) == 0)
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011414);
                    //按钮开启能被点击的特效
                    SetBtnEffectSt(true);
                }
                else
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011410);
                    SetBtnEffectSt(false);
                }
            }
            else
            {
                // A locked day keeps the button enabled, so a click can show the come-back-later
                // tip in OnClickRecharge.
                m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(2011413);
                SetBtnEffectSt(true);
            }
        }
    }

    /// <summary>
    /// Turns the button and its glow on or off together; the effect object is only toggled when its
    /// state actually changes.
    /// </summary>
    private void SetBtnEffectSt(bool flag)
    {
        m_Btn_2.isEnabled = flag;
        if (m_Effect_Btn.activeSelf != flag)
        {
            m_Effect_Btn.SetActive(flag);
        }
    }

    /// <summary>
    /// Tab buttons must be named "1", "2" or "3"; the name is the day index.
    /// </summary>
    private void SelectBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int index = -1;
        if (!int.TryParse(go.name, out index))
        {
            LogModule.ErrorLog("預製體按鈕名稱錯誤");
            return;
        }
        // Clicking the tab already selected does nothing, which avoids a full rebuild of the
        // models.
        if ((int)curStage == index)
        {
            return;
        }
        BtnOnSelect(index);
    }

    /// <summary>
    /// The index is cast to the stage enum without a range check; updateBtnState passes 1 and the
    /// tab handler passes the parsed name.
    /// </summary>
    private void BtnOnSelect(int index)
    {
        curStage = (FirstRechargeStage)index;
        UpdateStage();
    }

    /// <summary>
    /// 效果特效初始化
    /// </summary>
    public void InitEffect()
    {

    }

    /// <summary>
    /// 按钮特效初始化
    /// </summary>
    public void InitEffectAw()
    {
        // Removing the group first keeps repeated calls from stacking duplicate button effects on
        // m_Effect_Btn.
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect1");
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_chongdianxiaoqian_anniu_01",
            m_Effect_Btn, 0, "BG_FirstEffect1", -1, null);
    }

    /// <summary>
    /// Builds the reward grid from a Tab_OperationActivityGift row: two class-specific items first,
    /// then every positive entry of GiftIDList. Cells come from the itemRoot01 pool.
    /// </summary>
    public void UpdateItemList()
    {
        Tab_OperationActivityGift tableInfo = null;
        // Example: FRS_ThirdDay (3) gives row 602. The second-recharge view uses row 603 and moves
        // the item root up 30 units.
        if (curStage != FirstRechargeStage.FRS_Invalid)
        {
            tableInfo = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(600 + (int)curStage - 1);
            m_ItemRoot.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            tableInfo = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(603);
            m_ItemRoot.transform.localPosition = new Vector3(0, 30, 0);
        }

        // Old cells go back to the pool first, so a rebuild never leaves extra cells behind.
        NGUITools.HideChildren(m_ItemList, itemRoot01);
        if (tableInfo != null)
        {
            CItem item = new CItem();
            // Class index is MenPai / 10 - 1; MenPai 30 picks entry 2 of GiftJobIDList.
            int itemId = tableInfo.GiftJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
            item.ItemId = itemId;
            GameObject go = NGUITools.GetChild(m_ItemList, itemRoot01, m_ItemCtrl);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
            itemCtrl.ChangeItem(item, m_BitNum);
            // Both class items are named "0" and the gift items "1" and up. Because UIGrid may
            // sort children by name, the class items would then come first.
            itemCtrl.gameObject.name = "0";
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            // A count label is shown only for stacks larger than 1.
            if (tableInfo.GiftJobNum > 1)
            {
                itemCtrl.transform.Find("ItemCountTxt/label").GetComponent<UILabel>().text = tableInfo.GiftJobNum.ToString();
                itemCtrl.transform.Find("ItemCountTxt").gameObject.SetActive(true);
            }
            else
            {
                itemCtrl.transform.Find("ItemCountTxt").gameObject.SetActive(false);
            }
            itemCtrl.transform.Find("tag/tag1").gameObject.SetActive(curStage == FirstRechargeStage.FRS_FirstDay);
            itemCtrl.transform.Find("tag/tag2").gameObject.SetActive(false);

            CItem item2 = new CItem();
            int itemId2 = tableInfo.TwoGiftJobIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
            item2.ItemId = itemId2;
            GameObject go2 = NGUITools.GetChild(m_ItemList, itemRoot01, m_ItemCtrl);
            UIItemCtrl itemCtrl2 = CheckAndAddComp<UIItemCtrl>(go2);
            itemCtrl2.ChangeItem(item2, m_BitNum);
            itemCtrl2.gameObject.name = "0";
            itemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            if (tableInfo.TwoGiftJobNum > 1)
            {
                itemCtrl2.transform.Find("ItemCountTxt/label").GetComponent<UILabel>().text = tableInfo.TwoGiftJobNum.ToString();
                itemCtrl2.transform.Find("ItemCountTxt").gameObject.SetActive(true);
            }
            else
            {
                itemCtrl2.transform.Find("ItemCountTxt").gameObject.SetActive(false);
            }
            itemCtrl2.transform.Find("tag/tag1").gameObject.SetActive(false);
            itemCtrl2.transform.Find("tag/tag2").gameObject.SetActive(curStage == FirstRechargeStage.FRS_FirstDay);

            // Entries of 0 or less are skipped, but GiftNumList is read by the same index i, so
            // both lists must line up.
            for (int i = 0; i < tableInfo.GiftIDList.Count; i++)
            {
                if (tableInfo.GiftIDList[i] > 0)
                {
                    CItem giftItem = new CItem();
                    int giftItemId = tableInfo.GiftIDList[i];
                    giftItem.ItemId = giftItemId;
                    GameObject tempItemObj = NGUITools.GetChild(m_ItemList, itemRoot01, m_ItemCtrl);
                    UIItemCtrl tempItemCtrl = CheckAndAddComp<UIItemCtrl>(tempItemObj);
                    tempItemCtrl.ChangeItem(giftItem, m_BitNum);
                    // The name is i + 1, taken from the list index, so a skipped entry leaves a
                    // gap in the naming.
                    tempItemCtrl.gameObject.name = (i + 1).ToString();
                    tempItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    if (tableInfo.GiftNumList[i] > 1)
                    {
                        tempItemCtrl.transform.Find("ItemCountTxt/label").GetComponent<UILabel>().text = tableInfo.GiftNumList[i].ToString();
                        tempItemCtrl.transform.Find("ItemCountTxt").gameObject.SetActive(true);
                    }
                    else
                    {
                        tempItemCtrl.transform.Find("ItemCountTxt").gameObject.SetActive(false);
                    }
                    tempItemCtrl.transform.Find("tag/tag1").gameObject.SetActive(false);
                    tempItemCtrl.transform.Find("tag/tag2").gameObject.SetActive(false);
                }
            }
        }
        // Reposition places the cells first; the loop after it then forces z to -500 on every
        // child, including pooled ones.
        m_ItemList.GetComponent<UIGrid>().Reposition();
        for (int i = 0; i < m_ItemList.transform.childCount; i++)
        {
            m_ItemList.transform.GetChild(i).localPosition = new Vector3(m_ItemList.transform.GetChild(i).localPosition.x,
                m_ItemList.transform.GetChild(i).localPosition.y, -500);
        }
    }

    /// <summary>
    /// The action depends on curStage and recharge state: claim the extra reward, claim the current
    /// day, refresh, show a wait tip, or open UI 881.
    /// </summary>
    public void OnClickRecharge(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // This is the second-recharge view.
        if (curStage == FirstRechargeStage.FRS_Invalid)
        {
            // The same condition as the "extra claim" label in InitSecondRecharge; if it holds, a
            // type 14 reward request is sent.
            if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2)
           && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) >= 285)
            {
                CG_RewardType msg = new CG_RewardType();
                msg.Type = 14;
                NetworkSystem.Instance.SendMessage(msg);
                GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint = true;
                GameManager.gameManager.PlayerDataPool.ShowTodayRechargeRedPoint = false;
            }
            else
            {
                // Caches 2 for UI 319, the value switchPanel maps to the second-recharge view,
                // then opens UI 881 if it is not already open. Its show callback calls
                // AddCacheUIInfo(0).
                UIManager.AddCacheUIInfoToUI(319, 2);
                UIManager.AddCacheUIInfoToUI(309, 1);
                UIManager.AddCacheUIInfoToUI(881, 0);
                if (UIManager.GetUIByUIInfo(881) == null)
                {
                    UIManager.ShowUI(881, delegate (bool bSync, object[] vP)
                    {
                        UIManager.AddCacheUIInfo(0);
                    });
                }
            }
        }
        else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0)//开过充值
        {
            // Uses the same days-since-first-recharge rule as RefreshAwBtnSt, so the label and the
            // click agree.
            DateTime dtFromUtcInt = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
            DateTime dayBaseDt = new DateTime(dtFromUtcInt.Year, dtFromUtcInt.Month, dtFromUtcInt.Day);
            DateTime currentDt = ServerTimeHelper.GetCurDateTime();
            int hoursDiff = (currentDt - dayBaseDt).Days;
            if (currentDt >= dtFromUtcInt && hoursDiff >= ((int)curStage - 1))
            {
                // A claimable day sends a type 6 request carrying the day number. The view is not
                // refreshed here; that is left to a later event or call.
                if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << (int)curStage)) == 0)
                {
                    CG_RewardType msg = new CG_RewardType();
                    {
                        msg.Type = 6;
                        msg.nParam1 = (int)curStage;
                    };
                    NetworkSystem.Instance.SendMessage(msg);
                    GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint = true;
                }
                else
                {
                    // The day is already claimed, so the view is only rebuilt.
                    UpdateStage();
                }
            }
            else
            {
                // The day is still locked. The view is refreshed while the weapon model is kept,
                // then a tip is shown for days 2 and 3; day 1 shows none.
                UpdateStage(false);
                if (curStage == FirstRechargeStage.FRS_SecondDay)
                {
                    MessageTipManager.ShowTips(2011411);//请于明日前来领奖
                }
                else if (curStage == FirstRechargeStage.FRS_ThirdDay)
                {
                    MessageTipManager.ShowTips(2011412);//请于后日前来领奖
                }
            }
        }
        else
        {
            // The player has never recharged. This matches the navigation branch above, but caches
            // 1 for UI 319, the value switchPanel maps to the first-recharge view.
            UIManager.AddCacheUIInfoToUI(319, 1);
            UIManager.AddCacheUIInfoToUI(309, 1);
            UIManager.AddCacheUIInfoToUI(881, 0);
            if (UIManager.GetUIByUIInfo(881) == null)
            {
                UIManager.ShowUI(881, delegate (bool bSync, object[] vP)
                {
                    UIManager.AddCacheUIInfo(0);
                });
            }
        }
    }

    /// <summary>
    /// Closes UI 319; OnDestroy then hides the fake object and removes the event handlers.
    /// </summary>
    public void OnClickClose(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(319, true);
    }
}
