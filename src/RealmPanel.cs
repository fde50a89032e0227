/*
 * Drives the realm panel: it shows the player's current big realm level, the bonus attributes for
 * that level, the gain at the next level, the combat power, the required item and progress on the
 * current section's missions, and it requests a breakthrough when the promote button is clicked.
 * Awake binds the widgets, reads the level from the player's RealmData, draws everything once
 * through UpdateLevel, and then calls OnEnable and Start itself. OnEnable registers the event
 * handlers that redraw the panel later, and OnDisable removes them. m_bigLevel, the section
 * counters, promoteEffectString and effectName are shared state. UpdateLevel and
 * GetSectionFinishNum write them, and the click handler and the effect methods read them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.FakeObject;

public class RealmPanel : ComponentBase
{
    private GameObject m_promoteBtn;
    private GameObject m_topLevelFlag;
    private GameObject m_topLevelFlag2;
    private GameObject m_ItemBg;
    private GameObject m_materialContainer;

    private UIItemCtrl m_materialItemCtrl;

    /// <summary>
    /// Holds three textures that SetLevelState fills with "&lt;Icon&gt;_1" to "&lt;Icon&gt;_3" in
    /// index order. Entry 0 also parents the background effect that UpdateLevel creates.
    /// </summary>
    private UITexture[] m_curBigLevelSprites;

    private UISprite m_curBigLevelSprite;
    private UILabel m_curBigLevelName;

    private UILabel m_showBigLevelName;

    private UISprite m_nextBigLevelSprite;
    private UILabel m_nextBigLevelName;

    private GameObject m_prmoteEffectContainer;
    private GameObject m_redPointPrite;

    private UILabel m_promoteBtnLabel;

    private UILabel m_propertyNameLabel_0;
    private UILabel m_propertyNameLabel_1;
    private UILabel m_propertyValueLabel_1;
    private UILabel m_propertyNameLabel_2;
    private UILabel m_propertyValueLabel_2;
    private CombatShow m_combat;

    private UILabel m_nextPropertyValueLabel_1;
    private UILabel m_nextPropertyValueLabel_2;

    private UILabel m_targetName;
    private UILabel m_targetLabel;

    private GameObject m_nextPropContainer;
    private GameObject m_combatPowerContainer;

    private GameObject m_CombatEffectRoot;
    private UIButton m_proCombatBtn;
    private GameObject m_currentStopBigLevel;
    private GameObject m_nextStopBigLevel;
    private GameObject m_ShowObj;
    private UISprite m_showBigLevelSprite;
    private GameObject m_PromoteEffect;
    /// <summary>
    /// Set by the Icon switch in UpdateLevel and read by SetPromoteEffect. An icon with no matching
    /// case leaves the previous value in place.
    /// </summary>
    private string promoteEffectString;

    private RealmData m_realmData;
    /// <summary>
    /// The level currently on screen. UpdateLevel reads it before overwriting it, to tell whether
    /// the level changed.
    /// </summary>
    private eBigLevel m_bigLevel;
    private eSmallLevel m_smallLevel;

    /// <summary>
    /// Equals the row count of Tab_AdvancedBase. A big level equal to this count is treated as the
    /// top level. For example, with 20 rows, level 20 hides the promote button.
    /// </summary>
    private int m_maxBigLevel;
    /// <summary>
    /// Awake overwrites this initial value. The result is passed to ChangeItem whenever the
    /// material item is redrawn.
    /// </summary>
    private int m_materialItemCtrlBitNum = 1048575;


    private const string EFFECT_NAME_3D_SHOW_NORMAL_1 = "WS_UI_jingjie_01";
    private const string EFFECT_NAME_3D_SHOW_NORMAL_2 = "WS_UI_jingjie_02";
    private const string EFFECT_NAME_3D_SHOW_NORMAL_3 = "WS_UI_jingjie_03";
    private const string EFFECT_NAME_3D_SHOW_NORMAL_4 = "WS_UI_jingjie_04";
    private const string EFFECT_NAME_3D_SHOW_NORMAL_5 = "WS_UI_jingjie_05";
    private const string EFFECT_NAME_3D_SHOW_NORMAL_6 = "WS_UI_jingjie_06";

    private Quaternion m_Qua = Quaternion.identity;


    private GameObject m_BtnEffect;
    private UITexture m_TexFakeObj;
    private FakeObject m_FakeObject;
    /// <summary>
    /// Target and finished mission counts for the current section, filled by GetSectionFinishNum.
    /// PromoteBtnOnClick refuses to act while the finished count is below the target.
    /// </summary>
    private int m_TargetNum;
    private int m_FinishNum;
    private string m_SectionName;


    /// <summary>
    /// Looked up on every access rather than cached, so it reflects whatever main player ObjManager
    /// currently holds.
    /// </summary>
    private Obj_MainPlayer m_ObjMP
    {
        get { return ObjManager.Instance.MainPlayer; }
    }
    #region Mono


    /// <summary>
    /// Order matters. The widget array must exist before InitInspector fills it. The level fields
    /// must be read before UpdateLevel runs. UpdateLevel is called with isInit true, so it skips
    /// the player effect, which OnEnable and Start create instead.
    /// </summary>
    public override void Awake()
    {

        CreatFakeObject();
        m_TargetNum = 0;
        m_FinishNum = 0;
        m_curBigLevelSprites = new UITexture[3];
        InitInspector();
        m_PromoteEffect.SetActive(true);
        // The row count, not a largest id, becomes the top level used by UpdateLevel.
        m_maxBigLevel = DataInstance<Tab_AdvancedBase>.Instance.ListData.Count;
        m_realmData = GameManager.gameManager.PlayerDataPool.RealmData;
        m_bigLevel = m_realmData.BigLevel;
        m_smallLevel = m_realmData.SmallLevel;
        m_materialItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemDefine.ItemShowType.CultivationRealmUI);

        UpdateLevel(true, m_realmData.BigLevel, m_realmData.SmallLevel);
        m_BtnEffect.SetActive(false);
        ShowRedPoint(m_realmData.IsCanPromote());
        ShowSectionBtnRedPoint();
        // OnEnable registers the handlers and creates the player effect. When Start then calls
        // UpdatePlayerEffect, the effect name already matches, so nothing is created twice.
        OnEnable();
        Start();
    }
    #endregion

    /// <summary>
    /// Binds fields to entries of the attribute list by fixed index, so the prefab's list must hold
    /// an entry at every index used here, up to 41. The indices are not in field order. For
    /// example, m_ItemBg is entry 25 and m_showBigLevelName is entry 15.
    /// </summary>
    private void InitInspector()
    {
        AttributeList al = GetAttrList();
        m_promoteBtn = al.m_lstGameObj[0];
        m_topLevelFlag = al.m_lstGameObj[1];
        m_ItemBg = al.m_lstGameObj[25];
        m_materialContainer = al.m_lstGameObj[2];
        m_materialItemCtrl = this.CheckAndAddComp<UIItemCtrl>(al.m_lstGameObj[3]);
        m_topLevelFlag2 = al.m_lstGameObj[4];
        m_curBigLevelSprite = al.m_lstGameObj[5].GetComponent<UISprite>();
        m_nextBigLevelSprite = al.m_lstGameObj[6].GetComponent<UISprite>();
        m_prmoteEffectContainer = al.m_lstGameObj[7];
        m_redPointPrite = al.m_lstGameObj[8];
        m_promoteBtnLabel = al.m_lstGameObj[9].GetComponent<UILabel>();
        m_propertyNameLabel_0 = al.m_lstGameObj[23].GetComponent<UILabel>();
        m_propertyNameLabel_1 = al.m_lstGameObj[10].GetComponent<UILabel>();
        m_propertyValueLabel_1 = al.m_lstGameObj[11].GetComponent<UILabel>();
        m_propertyNameLabel_2 = al.m_lstGameObj[12].GetComponent<UILabel>();
        m_propertyValueLabel_2 = al.m_lstGameObj[13].GetComponent<UILabel>();
        m_TexFakeObj = al.m_lstGameObj[14].GetComponent<UITexture>();
        // Shows the fake-object camera's render target in the panel texture, so the model that
        // camera renders appears in the UI. If there is no root or no camera, the texture is left
        // as it was.
        if (GameManager.gameManager.ActiveScene.FakeObjRoot != null)
        {
            if (GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>() != null)
            {
                m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
            }
        }
        m_nextPropertyValueLabel_1 = al.m_lstGameObj[16].GetComponent<UILabel>();
        m_nextPropertyValueLabel_2 = al.m_lstGameObj[17].GetComponent<UILabel>();
        m_targetLabel = al.m_lstGameObj[18].GetComponent<UILabel>();
        m_nextPropContainer = al.m_lstGameObj[19];
        m_combatPowerContainer = al.m_lstGameObj[22];
        m_showBigLevelSprite = al.m_lstGameObj[24].GetComponent<UISprite>();

        UIButton promoteBtn = m_promoteBtn.GetComponent<UIButton>();
        promoteBtn.onClick.Add(new EventDelegate(PromoteBtnOnClick));
        
        m_targetName = al.m_lstGameObj[26].GetComponent<UILabel>();

        m_curBigLevelSprites[0] = al.m_lstGameObj[27].GetComponent<UITexture>();
        m_curBigLevelSprites[1] = al.m_lstGameObj[28].GetComponent<UITexture>();
        m_curBigLevelSprites[2] = al.m_lstGameObj[29].GetComponent<UITexture>();
        m_curBigLevelName = al.m_lstGameObj[30].GetComponent<UILabel>();
        m_nextBigLevelName = al.m_lstGameObj[31].GetComponent<UILabel>();
        m_showBigLevelName = al.m_lstGameObj[15].GetComponent<UILabel>();
        m_proCombatBtn = al.m_lstGameObj[32].GetComponent<UIButton>();
        m_proCombatBtn.onClick.Add(new EventDelegate(PromoteCombatSectionBtnOnClick));

        m_ShowObj = al.m_lstGameObj[34];
        m_PromoteEffect = al.m_lstGameObj[36];
        // Creates a child of entry 39 from entry 40 and adds a CombatShow to that new object.
        // CalcCombatPower writes its value there.
        GameObject tmpPower = NGUITools.AddChild(al.m_lstGameObj[39], al.m_lstGameObj[40], false);
        m_combat = this.CheckAndAddComp<CombatShow>(tmpPower);
        m_BtnEffect = al.m_lstGameObj[41];        


    }

    #region 各种逻辑与判断方法

    /// <summary>
    /// Group name of the 3D player effect that currently exists. An empty string means none exists,
    /// which is the state OnDisable leaves.
    /// </summary>
    private string effectName = "";
    private void Start()
    {
        UpdatePlayerEffect(m_bigLevel);//境界面板
    }

    /// <summary>
    /// Picks one of six effects by big level bands: below 3, 3 to 5, 6 to 9, 10 to 14, 15 to 19,
    /// and 20 or above. For example, level 7 maps to the third name. The effect is rebuilt only
    /// when the chosen name differs from the current one, and the old group is removed first. The
    /// group name equals the effect name, which lets OnDisable remove any of the six by name.
    /// </summary>
    private void UpdatePlayerEffect(eBigLevel bigLevel)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("WSUIeffect/");
        // This local shadows the field of the same name. The comparison below uses this.effectName
        // for the field.
        string effectName;
        if ((int)bigLevel < 3)
        {
            effectName = EFFECT_NAME_3D_SHOW_NORMAL_1;
            builder.Append(EFFECT_NAME_3D_SHOW_NORMAL_1);
        }
        else if ((int)bigLevel >= 3 && (int)bigLevel < 6)
        {
            effectName = EFFECT_NAME_3D_SHOW_NORMAL_2;
            builder.Append(EFFECT_NAME_3D_SHOW_NORMAL_2);
        }
        else if ((int)bigLevel >= 6 && (int)bigLevel < 10)
        {
            effectName = EFFECT_NAME_3D_SHOW_NORMAL_3;
            builder.Append(EFFECT_NAME_3D_SHOW_NORMAL_3);
        }
        else if ((int)bigLevel >= 10 && (int)bigLevel < 15)
        {
            effectName = EFFECT_NAME_3D_SHOW_NORMAL_4;
            builder.Append(EFFECT_NAME_3D_SHOW_NORMAL_4);
        }
        else if ((int)bigLevel >= 15 && (int)bigLevel < 20)
        {
            effectName = EFFECT_NAME_3D_SHOW_NORMAL_5;
            builder.Append(EFFECT_NAME_3D_SHOW_NORMAL_5);
        }
        else
        {
            effectName = EFFECT_NAME_3D_SHOW_NORMAL_6;
            builder.Append(EFFECT_NAME_3D_SHOW_NORMAL_6);
        }

        if (this.effectName != effectName)
        {
            if (!string.IsNullOrEmpty(this.effectName))
            {
                EffectManager.Instance.RemoveByGroupName(this.effectName);
            }
            EffectManager.Instance.CreateEffect(builder.ToString(), m_prmoteEffectContainer, (int)CachedEffect.RealmEffect, effectName, (int)EEffectResType.Res_Null);
            this.effectName = effectName;
        }
    }

    /// <summary>
    /// The role level argument is not read here. The handler only redraws the cost item, and only
    /// when realm data and its AdvancedData both exist.
    /// </summary>
    private void UpdatePromoteLevelLimit(int roleLevel)
    {
        if (m_realmData != null && m_realmData.AdvancedData != null)
        {
            UpdateCostItem();          
        }
    }
    /// <summary>
    /// Builds the model id from the main player's sect and sex. For example, MenPai 2 and Sex 1
    /// give 2*130+11+1-1 = 271. The main player object must exist when this runs.
    /// </summary>
    public void CreatFakeObject()
    {

        m_FakeObject = new FakeObject();
        int ModelId = m_ObjMP.MenPai * 130 + 11 + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;

        m_FakeObject.initFakeObject(ModelId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.WingId, GameManager.gameManager.PlayerDataPool.AttrData.MenPai,
                GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(), GameManager.gameManager.PlayerDataPool.OldStarCount,
                -1,
                GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId, EFakeObjActivityAvatarType.Type_MainPlayer);
    }

    /// <summary>
    /// Resets the section counters and hides the fake model if one was created.
    /// </summary>
    public override void OnDestroy()
    {
        m_FinishNum = 0;
        m_TargetNum = 0;
        if (m_FakeObject != null)
        {
            m_FakeObject.HideFakeObj();
        }
    }
    /// <summary>
    /// 设置突破特效
    /// </summary>
    void SetPromoteEffect()
    {
        EffectManager.Instance.CreateEffect(promoteEffectString, m_PromoteEffect, (int)CachedEffect.RealmEffect, "RealmPromoteEffect", (int)EEffectResType.Res_Default_UI);
    }

    /// <summary>
    /// 升级按钮被点击
    /// </summary>
    public void PromoteBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundDefine.ESD_UI_OtherSure, 1.0f);
        if (m_FinishNum < m_TargetNum)
        {
            MessageTipManager.ShowTips((int)EMessageType.E_RealmNoFinish);
            return;
        }
        Tab_StrengthenSubClass sectionData =
                        DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(m_realmData.AdvancedData.ID);
        if (sectionData != null)
        {
            int nMissionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)sectionData.FlagID);
            // Breakthrough is allowed for a positive value or exactly -1. For example, 0 or -2
            // blocks it and shows the tip, while 3 or -1 lets it through.
            if (nMissionID <= 0 && nMissionID != -1) //突破检测
            {
                MessageTipManager.ShowTips((int)EMessageType.E_RealmSectionNeedFinish);
                return;
            }
        }
        // An ItemID of -1 means no item is needed. That case is the else branch, which sends the
        // request directly.
        if (m_realmData.AdvancedData.ItemID != -1)
        {            
            //这里需要扣除道具
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_realmData.AdvancedData.ItemID) >= m_realmData.AdvancedData.PayItem)
            {
                SetPromoteEffect();//设置突破特效
                                   //Send Protocol
                CG_RealmPromote_Ask info = new CG_RealmPromote_Ask();
                NetworkSystem.Instance.SendMessage(info);
            }
            else
            {
                Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_realmData.AdvancedData.ItemID);
                if (tabItem == null)
                    return;

                MessageTipManager.ShowTips((int)EMessageType.E_RealmItemNoEnough, new object[] { tabItem.Name });
            }         
        }
        else
        {//不需要扣除道具
         //Send Protocol
            SetPromoteEffect();//设置突破特效
            CG_RealmPromote_Ask info = new CG_RealmPromote_Ask();
            NetworkSystem.Instance.SendMessage(info);
        }
    }

    /// <summary>
    /// The container is hidden when no item is needed or the top-level flag is already shown.
    /// Otherwise it displays the owned count against PayItem. This method assumes AdvancedData is
    /// not null, because the item-cost event calls it without the check that
    /// UpdatePromoteLevelLimit makes.
    /// </summary>
    private void UpdateCostItem()
    {//更新材料项
        if (m_realmData.AdvancedData.ItemID == -1)
        {//无需道具
            m_materialContainer.SetActive(false);
        }
        else
        {//需要道具
            // UpdateLevel reaches this before it sets the top flag. On the refresh that first
            // reaches the top level, the container may be shown here, and UpdateProperty hides it
            // afterwards.
            if (m_topLevelFlag.activeSelf)
            {
                m_materialContainer.SetActive(false);
            }
            else
            {
                m_materialContainer.SetActive(true);
                Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_realmData.AdvancedData.ItemID);
                int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_realmData.AdvancedData.ItemID);
                if (item != null)
                {
                    m_materialItemCtrl.SetNeedCount(m_realmData.AdvancedData.PayItem);
                    m_materialItemCtrl.ChangeItem(new Games.Item.CItem { ItemId = item.Id, ItemCount = num }, m_materialItemCtrlBitNum);
                    m_materialItemCtrl.SetBtnOnClickNoneBtn();
                }
            }
        }
    }
    //设置战力 
    private void CalcCombatPower(int nBigLevel)
    {
        Tab_AdvancedBase vAB = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(nBigLevel);
        if (vAB != null)
        {
            m_combat.SetCombat(CalcCombatPower(vAB),false,true,0);
        }
    }
    /// <summary>
    /// Sums Ratio times value for the first two attribute entries of the row, with each ratio
    /// looked up by attribute type. For example, 0.5*200 + 2*30 = 160. Both lists need at least two
    /// entries. Convert.ToInt32 rounds half to even, so 160.5 becomes 160.
    /// </summary>
    private int CalcCombatPower(Tab_AdvancedBase vAB)
    {
        float fRealmPower = 0;
         if (vAB != null)
         {
             Tab_AttrPowerBase data =
                                DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(vAB.AddAttrTypeList[0]);
             if (data != null)
             {
                 fRealmPower = fRealmPower + data.Ratio * vAB.AddAttrList[0];
             }
             //计算战力        
             data = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(vAB.AddAttrTypeList[1]);
               if (data != null)
               {
                   fRealmPower = fRealmPower + data.Ratio * vAB.AddAttrList[1];
               }   
               
         }
        return Convert.ToInt32(fRealmPower);
   }

   

    /// <summary>
    /// 刷新大小境界
    /// </summary>
    /// <param name="bigLevel"></param>
    /// <param name="smallLevel"></param>
    private void UpdateLevel(bool isInit, eBigLevel bigLevel, eSmallLevel smallLevel)
    {
        // Clears the previous background effect so each refresh leaves a single one under texture
        // 0.
        EffectManager.Instance.RemoveByGroupName("RealmEffect");
        // Captures the level shown before this call. The comparison near the end uses it to decide
        // whether to rebuild the player effect.
        eBigLevel bigLevelMir = m_bigLevel;
        UpdatePromoteLevelLimit(GameManager.gameManager.PlayerDataPool.AttrData.Level);

        // Once the top-level flag is active, this block no longer runs, so the flags, item
        // background and hidden promote button keep their top-level state on later refreshes.
        if (!m_topLevelFlag.activeSelf)
        {
            m_topLevelFlag.SetActive((int)bigLevel == m_maxBigLevel);
            m_ItemBg.SetActive(!((int)bigLevel == m_maxBigLevel));
            m_topLevelFlag2.SetActive((int)bigLevel == m_maxBigLevel);
            m_nextBigLevelSprite.gameObject.SetActive(!m_topLevelFlag.activeSelf);
            if (m_topLevelFlag.activeSelf)
                m_promoteBtn.SetActive(false);
        }
        Tab_AdvancedBase advancedBase = DataInstance<Tab_AdvancedBase>.Instance.GetDataById((int)bigLevel);
        if (advancedBase == null)
            return;
        SetLevelState((int)bigLevel, m_curBigLevelName, m_curBigLevelSprites, m_curBigLevelSprite);
        SetLevelState((int)bigLevel, m_showBigLevelName, null, m_showBigLevelSprite);
        // Each known icon value creates its background effect and picks the matching breakthrough
        // effect path for the next promote click.
        switch (advancedBase.Icon)
        {
            case "JJPIC_1":

                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieBJ_01", m_curBigLevelSprites[0].gameObject, (int)CachedEffect.RealmEffect, "RealmEffect", (int)EEffectResType.Res_Null);
                promoteEffectString = "WSUIeffect/WS_UI_jingjie_07_tupo_1_lv";
                break;
            case "JJPIC_2":
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieBJ_02", m_curBigLevelSprites[0].gameObject, (int)CachedEffect.RealmEffect, "RealmEffect", (int)EEffectResType.Res_Null);
                promoteEffectString = "WSUIeffect/WS_UI_jingjie_07_tupo_2_lan";
                break;
            case "JJPIC_3":
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieBJ_03", m_curBigLevelSprites[0].gameObject, (int)CachedEffect.RealmEffect, "RealmEffect", (int)EEffectResType.Res_Null);
                promoteEffectString = "WSUIeffect/WS_UI_jingjie_07_tupo_3_zi";
                break;
            case "JJPIC_4":
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieBJ_04", m_curBigLevelSprites[0].gameObject, (int)CachedEffect.RealmEffect, "RealmEffect", (int)EEffectResType.Res_Null);
                promoteEffectString = "WSUIeffect/WS_UI_jingjie_07_tupo_4_cheng";
                break;
            case "JJPIC_5":
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieBJ_05", m_curBigLevelSprites[0].gameObject, (int)CachedEffect.RealmEffect, "RealmEffect", (int)EEffectResType.Res_Null);
                promoteEffectString = "WSUIeffect/WS_UI_jingjie_07_tupo_5_hong";
                break;
            case "JJPIC_6":
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieBJ_06", m_curBigLevelSprites[0].gameObject, (int)CachedEffect.RealmEffect, "RealmEffect", (int)EEffectResType.Res_Null);
                promoteEffectString = "WSUIeffect/WS_UI_jingjie_07_tupo_6_jin";
                break;
            default:
                break;
        }

        // At the top level there is no next row, so the next-level name keeps whatever it showed
        // before.
        if ((int)bigLevel < m_maxBigLevel)
        {
            SetLevelState((int)bigLevel + 1, m_nextBigLevelName, null, m_nextBigLevelSprite);
        }

        m_propertyNameLabel_0.text = StrDictionary.GetClientDictionaryString(2040323);
        UITool.AdjustLabelXSpace(m_propertyNameLabel_0, "：");

        // The attribute labels come from m_realmData.AdvancedData, not from the bigLevel argument,
        // so they assume the realm data is already updated when this runs.
        m_propertyNameLabel_1.text = StrDictionary.GetClientDictionaryString(m_realmData.AdvancedData.AddAttrTypeList[0]);
        UITool.AdjustLabelXSpace(m_propertyNameLabel_1, "：");
        m_propertyValueLabel_1.text = UIManager.GetAttrValueTxt(m_realmData.AdvancedData.AddAttrList[0], (EPropertyType)m_realmData.AdvancedData.AddAttrTypeList[0], (int)UIManager.AttrFormat.NoneFormat);

        m_propertyNameLabel_2.text = StrDictionary.GetClientDictionaryString(m_realmData.AdvancedData.AddAttrTypeList[1]);
        UITool.AdjustLabelXSpace(m_propertyNameLabel_2, "：");
        m_propertyValueLabel_2.text = UIManager.GetAttrValueTxt(m_realmData.AdvancedData.AddAttrList[1], (EPropertyType)m_realmData.AdvancedData.AddAttrTypeList[1], (int)UIManager.AttrFormat.NoneFormat);
        // Refreshes the counters and section name that the label below and PromoteBtnOnClick read.
        GetSectionFinishNum();
        if (m_FinishNum < m_TargetNum)
        {
            // The finished count is wrapped in an NGUI color tag, and [-] closes it. For example,
            // 2 of 5 uses this first tag, while 5 of 5 uses the tag in the else branch.
            m_targetLabel.text = string.Format("[F93F4C]{0}[-]/{1}", m_FinishNum, m_TargetNum);
        }
        else
        {
            m_targetLabel.text = string.Format("[34BA45]{0}[-]/{1}", m_FinishNum, m_TargetNum);
        }
        m_targetName.text = StrDictionary.GetClientDictionaryString(115000, m_SectionName);

        // The first draw skips this because Start and OnEnable create the player effect. Later
        // calls rebuild it only when the big level actually changed.
        if (!isInit && bigLevelMir != bigLevel)
        {
            UpdatePlayerEffect(bigLevel);
        }

        m_bigLevel = bigLevel;
        m_smallLevel = smallLevel;

        UpdateProperty(bigLevel, smallLevel); //刷新下一阶提升的属性
    }

    /// <summary>
    /// Reads m_bigLevel, which the caller has just set, rather than the bigLevel parameter. Gains
    /// are shown as the next row's values minus the current ones. For example, 150 next and 100 now
    /// shows "+50". Combat power is refreshed in every branch.
    /// </summary>
    private void UpdateProperty(eBigLevel bigLevel, eSmallLevel smallLevel)
    {
        if (m_topLevelFlag.activeSelf)
        {
            m_nextPropContainer.SetActive(false);
            m_nextBigLevelSprite.gameObject.SetActive(false);
            m_combatPowerContainer.SetActive(false);
            m_materialContainer.SetActive(false);
        }
        else
        {
            Tab_AdvancedBase data = RealmData.GetAdvancedDataByLevel(m_bigLevel + 1);
            if (data != null)
            {
                m_nextPropContainer.SetActive(true);
                m_nextBigLevelSprite.gameObject.SetActive(true);
                m_combatPowerContainer.SetActive(true);
                m_nextPropertyValueLabel_1.text = "+" + (data.AddAttrList[0] - m_realmData.AdvancedData.AddAttrList[0]).ToString();
                m_nextPropertyValueLabel_2.text = "+" + (data.AddAttrList[1] - m_realmData.AdvancedData.AddAttrList[1]).ToString();
            }
            else
            {
                m_nextPropContainer.SetActive(false);
                m_nextBigLevelSprite.gameObject.SetActive(false);
                m_combatPowerContainer.SetActive(false);
                m_materialContainer.SetActive(false);
            }
        }
        CalcCombatPower((int)m_bigLevel);//设置战力
    }

    /// <summary>
    /// 显示小红点
    /// </summary>
    /// <param name="isShow"></param>
    private void ShowRedPoint(bool isShow)
    {
        m_redPointPrite.SetActive(isShow);
        m_BtnEffect.SetActive(isShow);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        CEventManager.Instance.FireEvent(EEventType.Event_RealmRedPoint, 0, isShow);
    }

    /// <summary>
    /// Scans rows of the subclass table from the start, up to the first multiple of 5 above the
    /// current section id. Integer division does the rounding: id 7 gives (7/5+1)*5 = 10 rows, id
    /// 10 gives 15, and id -1 gives 5. The dot is shown if any scanned row's flag mission value is
    /// 1 or it has unreceived rewards. The result is sent with 1 as the slot argument.
    /// </summary>
    private void ShowSectionBtnRedPoint()
    {
        int showMaxSectionID = 5;
        int nIDnumber = 0;
        showMaxSectionID = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID) / 5 + 1) * 5;
        bool IsShow = false;
        List<Tab_StrengthenSubClass> listSTC = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        for (int i = 0; i < listSTC.Count; i++)
        {
            if (nIDnumber >= showMaxSectionID)//从下面一直没显示的开始找，ID是5,10,15。。。。。。
                break;
            Tab_StrengthenSubClass section = listSTC[i];
            if (section != null)
            {
                if (GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)section.FlagID) == 1 || GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(section))
                {
                    IsShow = true;
                    break;
                }
            }
            // Null rows still count toward the limit, so the limit caps rows scanned, not valid
            // sections found.
            nIDnumber++;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RealmRedPoint, 1, IsShow);
    }
    /// <summary>
    /// 切换到任务界面
    /// </summary>
    public void PromoteCombatSectionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundDefine.ESD_UI_OtherSure, 1.0f);
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchToChapterTabInRealm);
    }
    #endregion

    #region 事件

    /// <summary>
    /// Removes any leftover breakthrough effect, registers the four handlers, and creates the
    /// player effect. Because OnDisable clears effectName, every re-enable creates the effect anew.
    /// </summary>
    public override void OnEnable()
    {
        EffectManager.Instance.RemoveByGroupName("RealmPromoteEffect");
        CEventManager.Instance.RegisterEvent<bool, eBigLevel, eSmallLevel>(EEventType.Event_UpdateRealmLevel, UpdateLevel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealmItemCost, UpdateCostItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRealmPanelRoleLevelLimit, UpdatePromoteLevelLimit);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnRealmPanel, ShowRedPoint);
        UpdatePlayerEffect(m_bigLevel);
    }

    /// <summary>
    /// Unregisters the same four delegates that OnEnable added. It removes all six effect groups
    /// because any of them may be the current one, then clears effectName so UpdatePlayerEffect
    /// rebuilds next time.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool, eBigLevel, eSmallLevel>(EEventType.Event_UpdateRealmLevel, UpdateLevel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealmItemCost, UpdateCostItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRealmPanelRoleLevelLimit, UpdatePromoteLevelLimit);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnRealmPanel, ShowRedPoint);

        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_3D_SHOW_NORMAL_1);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_3D_SHOW_NORMAL_2);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_3D_SHOW_NORMAL_3);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_3D_SHOW_NORMAL_4);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_3D_SHOW_NORMAL_5);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_3D_SHOW_NORMAL_6);
        this.effectName = "";
    }

    #endregion
    /// <summary>
    /// Sets the label to LableColor + Name + "[-]". It queues a load of
    /// "Texture/Realm/&lt;Icon&gt;_&lt;n&gt;" for each texture given. It sets the sprite to "JJ"
    /// plus a two-digit level, for example level 7 becomes "JJ07" and 12 becomes "JJ12". A missing
    /// row changes nothing.
    /// </summary>
    void SetLevelState(int nBigLevel, UILabel nLevelName, UITexture[] nLevelTextures = null, UISprite nLevelSP = null)
    {
        StringBuilder builder = new StringBuilder();
        Tab_AdvancedBase ABfata = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(nBigLevel);
        if (ABfata == null)
            return;
        builder.Append(ABfata.LableColor)
               .Append(ABfata.Name)
               .Append("[-]");
        UIManager.SetLabel(nLevelName, builder.ToString());
        builder = null;
        if (nLevelTextures != null)
        {
            string pathNew;
            for (int i = 0; i < nLevelTextures.Length; i++)
            {
                pathNew = ABfata.Icon + "_" + (i + 1).ToString();
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/Realm/" + pathNew, nLevelTextures[i]));
            }
        }
        if (nLevelSP != null)
        {
            UIManager.SetSprite(nLevelSP, "JJ" + (nBigLevel < 10 ? "0" + nBigLevel.ToString() : nBigLevel.ToString()));
        }
    }

    /// <summary>
    /// A negative section id returns early and keeps the previous counts and name. Otherwise the
    /// counters restart at zero and count each mission id other than -1, marking it finished if it
    /// is in the finish list. For example, [11, 12, -1] with 12 finished gives 1/2. A missing
    /// subclass row leaves 0/0, and 0/0 does not block the promote click.
    /// </summary>
    void GetSectionFinishNum()
    {
        int nSectionID = GameManager.Instance.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);
        if (nSectionID < 0)
        {

            return;
        }
        m_TargetNum = 0;
        m_FinishNum = 0;
        LogModule.ErrorLog("nSectionID = " + nSectionID.ToString());
        Tab_StrengthenSubClass SubClass = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(nSectionID);
        if(SubClass == null)
        {
            return;
        }
        m_SectionName = SubClass.Name;
        List<int> List = GameManager.Instance.PlayerDataPool.CombatUpData.GetFinishList();
        for (int i = 0; i < SubClass.MissionIDList.Count; i++)
        {
            if(SubClass.MissionIDList[i] != -1)
            {
                m_TargetNum++;
                if (List.Contains(SubClass.MissionIDList[i]))
                {
                    m_FinishNum++;
                }
            }
        }

    }


}
