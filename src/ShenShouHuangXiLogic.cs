/*
 * Drives a UI panel for a progression feature with two phases: first an unlock count rises to
 * m_MaxUnLockCount, then an activated level rises. Awake binds widgets from the attribute list by
 * position and derives the current config id from ShenShouData. It then fills the skill list, the
 * right-hand attribute list, the bottom cost area and the red points. OnEnable builds a
 * render-to-texture model whose materials and left-side bars reflect unlock progress. All three
 * registered buttons send the same activation request. The reply arrives as
 * Event_ShouHuangXiLevelUp, and UpdateLevelUpSuccess redraws everything and picks effects by
 * comparing the new state with m_OldLevel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Garrevex;
using Games.FakeObject;
using Games.GlobeDefine;


public class ShenShouHuangXiLogic : ComponentBase
{
    /// <summary>
    /// Unlock steps needed before activation. It bounds the lock attribute rows (ids param+0
    /// through param+3) and the gray-material and bottom-button checks.
    /// </summary>
    private int m_MaxUnLockCount = 3;
    /// <summary>
    /// Model id passed to initFakeObject for the preview shown in m_TexFakeObj.
    /// </summary>
    private int m_fakeobjId = 210200;

    /// <summary>
    /// Preview model, created once and reused on later OnEnable calls, and hidden in OnDestroy.
    /// </summary>
    private Games.FakeObject.FakeObject m_BigIcon;
    private UITexture m_TexFakeObj;
    /// <summary>
    /// Three left-side slots, one per unlock step. UpdateFakeObjMaterial enables slot n's tween and
    /// effect and turns its bar white once the unlock count reaches n.
    /// </summary>
    private TweenPosition m_LeftTweenPos1;
    private UISprite m_LeftSpriteBar1;
    private GameObject m_LeftEffect1;
    private TweenPosition m_LeftTweenPos2;
    private UISprite m_LeftSpriteBar2;
    private GameObject m_LeftEffect2;
    private TweenPosition m_LeftTweenPos3;
    private UISprite m_LeftSpriteBar3;
    private GameObject m_LeftEffect3;
    private GameObject m_LeftPeiyangEffect;

    /// <summary>
    /// Effect resource names, loaded by prefixing "WSUIeffect/" in each CreateEffect call.
    /// </summary>
    private string EFFECT_NAME_Attr = "WS_UI_shuxingtisheng_01_tip";
    private string EFFECT_NAME_QieHuan = "BG_ui_Shouhuangxi_01_Qiehuan";
    private string EFFECT_NAME_LeftEffect = "6_Public_ShenShouHuangXi_jihuo_01";
    private string EFFECT_NAME_LeftComJiHuo = "WS_UI_ShenShouHuangXi_2_jihuo";
    private string EFFECT_NAME_SkillEffect = "WS_UI_jinengshengji_01";
    private string EFFECT_NAME_PYCC = "WS_UI_ShenShouHuangXi_3_PYCG";
    private string EFFECT_NAME_PYWC = "WS_UI_ShenShouHuangXi_4_PYWC";

    private CombatShow m_Combat;

    private GameObject m_AttrBigEffect;

    private GameObject m_LockParent;
    private GameObject m_AttrParent;

    private UIScrollView m_AttrScrollView;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrPrefab;

    private UIScrollView m_LockScrollView;
    private UIGrid m_LockGrid;
    private GameObject m_LockPrefab;

    private UIScrollView m_SkillScrollView;
    private UIGrid m_SkillGrid;
    private GameObject m_SkillPrefab;

    private UIItemCtrl m_ItemCtrl;

    private GameObject m_JiHuoBtn;
    private GameObject m_JiHuoRedPoint;
    private GameObject m_LevelUpBtn;
    private GameObject m_LevelUpRedPoint;
    private GameObject m_SureBtn;
    private GameObject m_MaxLevel;

    /// <summary>
    /// Row id in Tab_ShouHuangXiLevelUp for the current state. Once activated it is 2 *
    /// m_ShouHuangXiParam + level, and before that m_ShouHuangXiParam + unlock count. With param
    /// 100, two unlocks give 102 and level 3 gives 203.
    /// </summary>
    private int m_CurConfigId;
    /// <summary>
    /// Unlock count and level as of the last refresh. UpdateLevelUpSuccess compares against
    /// m_OldLevel before overwriting both, so effects can tell whether activation just happened.
    /// </summary>
    private int m_OldUnLock;
    private int m_OldLevel;
    /// <summary>
    /// Base id read once in OnInitData; every table id in this class is an offset from it.
    /// </summary>
    private int m_ShouHuangXiParam;

    /// <summary>
    /// Attribute columns of the pre-activation rows, gathered once in OnInitData. They are shown as
    /// lock rows before activation and appended to the attribute grid after it.
    /// </summary>
    private List<LockAttrData> LockAttrList;
    struct LockAttrData
    {
        public int LockAttrId;
        public int LockAttrValue;
        public int LockConfigId;
    }

    /// <summary>
    /// Live player data, read on every refresh, so each redraw reflects the latest update.
    /// </summary>
    private ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    /// <summary>
    /// Order matters: widgets must be bound before OnInitData fills them and before OnEnable
    /// touches m_TexFakeObj and the left slots. Event handlers are registered last.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        OnInitData();
        OnEnable();
        HandelOnEnable();
    }

    public override void OnEnable()
    {
        base.OnEnable();
        CreateFakeObj();
        UpdateFakeObjMaterial(false);
    }

    /// <summary>
    /// Registered once from Awake and removed only in OnDestroy, so the handlers stay bound while
    /// the object is disabled. OnFakeObjLoad checks activeSelf for that case.
    /// </summary>
    private void HandelOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShouHuangXiLevelUp, UpdateLevelUpSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_FakeObjLoadOver, OnFakeObjLoad);
    }

    /// <summary>
    /// Unregisters the same handlers HandelOnEnable added and hides the preview model if one was
    /// created.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShouHuangXiLevelUp, UpdateLevelUpSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FakeObjLoadOver, OnFakeObjLoad);

        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Binds widgets by position in the component's attribute list. The index sequence, including
    /// the skipped slots, must match that list's order, and inserting an entry shifts every later
    /// binding.
    /// </summary>
    void SetAttributes()
    {
        var attrList = this.GetAttrList();
        var objs = attrList.m_lstGameObj;
        int i = 0;
        m_AttrScrollView = objs[i++].GetComponent<UIScrollView>();
        m_AttrGrid = objs[i++].GetComponent<UIGrid>();
        m_AttrPrefab = objs[i++];

        m_SkillScrollView = objs[i++].GetComponent<UIScrollView>();
        m_SkillGrid = objs[i++].GetComponent<UIGrid>();
        m_SkillPrefab = objs[i++];

        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(objs[i++], true);

        // Two entries are passed over here, and single entries below, without being bound.
        i += 2;
        m_JiHuoRedPoint = objs[i++];

        i++;
        m_LevelUpRedPoint = objs[i++];

        i++;
        var texObj = objs[i++];
        m_TexFakeObj = texObj.GetComponent<UITexture>();

        m_LockScrollView = objs[i++].GetComponent<UIScrollView>();
        m_LockGrid = objs[i++].GetComponent<UIGrid>();
        m_LockPrefab = objs[i++];

        m_LockParent = objs[i++];
        m_AttrParent = objs[i++];

        m_LeftTweenPos1 = objs[i++].GetComponent<TweenPosition>();
        m_LeftSpriteBar1 = objs[i++].GetComponent<UISprite>();
        m_LeftEffect1 = objs[i++];

        m_LeftTweenPos2 = objs[i++].GetComponent<TweenPosition>();
        m_LeftSpriteBar2 = objs[i++].GetComponent<UISprite>();
        m_LeftEffect2 = objs[i++];

        m_LeftTweenPos3 = objs[i++].GetComponent<TweenPosition>();
        m_LeftSpriteBar3 = objs[i++].GetComponent<UISprite>();
        m_LeftEffect3 = objs[i++];

        m_AttrBigEffect = objs[i++];

        m_MaxLevel = objs[i++];

        i++;
        var itemCombat = objs[i++];
        m_Combat = this.CheckAndAddComp<CombatShow>(itemCombat, true);

        i++;
        m_LeftPeiyangEffect = objs[i++];

        // The level-up, activate and confirm buttons all send the same request. UpdateBottomDes
        // decides which one is visible.
        var uiBtns = attrList.m_lstUIButton;
        m_LevelUpBtn = uiBtns[0].gameObject;
        m_JiHuoBtn = uiBtns[1].gameObject;
        m_SureBtn = uiBtns[2].gameObject;
        Utils.RegistButtonOnClickEnvent(uiBtns[0], LevelUpBtnOnClick);
        Utils.RegistButtonOnClickEnvent(uiBtns[1], LevelUpBtnOnClick);
        Utils.RegistButtonOnClickEnvent(uiBtns[2], LevelUpBtnOnClick);
    }

    //根据当前激活状态初始化状态
    void OnInitData()
    {
        // An unlock count of 0 still maps to a row: the base id itself.
        m_ShouHuangXiParam = ShenShouData.ShouHuangXiParam;
        if (ShenShouData.ShouHuangXiLevel > 0)
            m_CurConfigId = 2 * m_ShouHuangXiParam + ShenShouData.ShouHuangXiLevel;
        else
            m_CurConfigId = m_ShouHuangXiParam + ShenShouData.ShouHuangXiUnLockCount;

        m_OldUnLock = ShenShouData.ShouHuangXiUnLockCount;
        m_OldLevel = ShenShouData.ShouHuangXiLevel;

        // Collects rows param+0 through param+3 (the loop bound is inclusive). Missing rows are
        // skipped, and -1 in either the id list or the value list marks a column that is left out.
        LockAttrList = new List<LockAttrData>();
        for (int i = 0; i <= m_MaxUnLockCount; i++)
        {
            var tab_hxLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_ShouHuangXiParam + i);
            if (tab_hxLevel != null)
            {
                for (int j = 0; j < tab_hxLevel.AttrIdList.Count; j++)
                {
                    if (tab_hxLevel.AttrIdList[j] != -1 && tab_hxLevel.AttrValueList[j] != -1)
                    {
                        LockAttrData item;
                        item.LockAttrId = tab_hxLevel.AttrIdList[j];
                        item.LockAttrValue = tab_hxLevel.AttrValueList[j];
                        item.LockConfigId = tab_hxLevel.Id;
                        LockAttrList.Add(item);
                    }
                }
            }
        }
        // The skill list is built first because UpdateSkillLockState later finds these entries by
        // their numeric names.
        CreateSkillList(); //技能列表
        UpdateRightAttrList(); //属性列表
        UpdateBottomDes();

        UpdateShowRedPoint();
    }

    /// <summary>
    /// Initialises the preview under the scene's fake-object transform in render-texture mode and
    /// hides its weapons. It then points the UI texture at the fake-object camera's target texture
    /// so the model appears in the panel.
    /// </summary>
    void CreateFakeObj()
    {
        if (m_BigIcon == null)
        {
            m_BigIcon = new Games.FakeObject.FakeObject();
        }

        m_BigIcon.initFakeObject(m_fakeobjId,
                                GameManager.gameManager.ActiveScene.FakeObjTrans,
                                GameDefine_Globe.EFakeObjType.MainPlayer,
                                -1, -1, -1, -1, -1, -1, -1,
                                EFakeObjActivityAvatarType.Type_UIShow,
                                null,
                                null,
                                -1,
                                -1,
                                MODEL_BG_TYPE.NONE,
                                RENDER_MODE.RDTEX,
                                ROTATE_TYPE.NONE);

        m_BigIcon.HideWeapons();
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    //模型加载成功
    void OnFakeObjLoad(int fakeObjId)
    {
        // Adjusts the loaded model to the current state. The id argument is not read, which lets
        // UpdateFakeObjMaterial call this with -1 just to reapply materials. It returns early
        // while inactive or before the model's animation exists, leaving the work to a later load
        // event.
        if (!gameObject.activeSelf)
        {
            return;
        }

        if (m_BigIcon == null)
        {
            return;
        }

        if (m_BigIcon.ObjAnim == null)
        {
            return;
        }

        // Activation-only children of the model are shown only when level is above 0.
        GameObject go = m_BigIcon.FakeObjModel;
        var effect = go.transform.Find("Model/effect_JH");
        if (effect != null)
        {
            effect.gameObject.SetActive(this.ShenShouData.ShouHuangXiLevel > 0);
        }

        var becomejiHuo = go.transform.Find("Model/shouhuangxi_01").GetChild(0);
        if (becomejiHuo != null)
        {
            becomejiHuo.gameObject.SetActive(this.ShenShouData.ShouHuangXiLevel > 0);
        }


        // Models are gray (_GrayRange 1) while unlocks are incomplete and full colour (0) once all
        // unlocks are done but level is still 0. After activation the materials are left as they
        // are.
        if (this.ShenShouData.ShouHuangXiUnLockCount < m_MaxUnLockCount)
        {
            var renderers = go.GetComponentsInChildren<MeshRenderer>(true);
            foreach (var renderer in renderers)
            {
                renderer.material.SetFloat("_GrayRange", 1f);
            }
        }
        else if (this.ShenShouData.ShouHuangXiLevel == 0)
        {
            var renderers = go.GetComponentsInChildren<MeshRenderer>(true);
            foreach (var renderer in renderers)
            {
                renderer.material.SetFloat("_GrayRange", 0);
            }
        }

    }

    /// <summary>
    /// Plays the activation effect at the model's EffectPoint child. Nothing happens if the model,
    /// its animation or that child is absent.
    /// </summary>
    void OnFakeObjJiHuoEffect()
    {
        if (m_BigIcon == null)
        {
            return;
        }

        if (m_BigIcon.ObjAnim == null)
        {
            return;
        }

        Transform tran = m_BigIcon.FakeObjModel.transform.Find("EffectPoint");
        if (tran == null)
        {
            return;
        }

        EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftEffect, tran.gameObject, 0, EFFECT_NAME_LeftEffect, -1);
    }

    //模型解锁技能
    void UpdateFakeObjMaterial(bool showEffect=false)
    {
        // Reapplies material and child visibility through OnFakeObjLoad before updating the three
        // left slots.
        OnFakeObjLoad(-1); //主要是刷新一次材质

        int unLockCount = this.ShenShouData.ShouHuangXiUnLockCount;

        m_LeftTweenPos1.enabled = unLockCount >= 1;
        m_LeftTweenPos2.enabled = unLockCount >= 2;
        m_LeftTweenPos3.enabled = unLockCount >= 3;

        m_LeftEffect1.SetActive(unLockCount >= 1);
        m_LeftEffect2.SetActive(unLockCount >= 2);
        m_LeftEffect3.SetActive(unLockCount >= 3);
        m_LeftSpriteBar1.color = unLockCount >= 1 ? Color.white : Color.black;
        m_LeftSpriteBar2.color = unLockCount >= 2 ? Color.white : Color.black;
        m_LeftSpriteBar3.color = unLockCount >= 3 ? Color.white : Color.black;

        //激活
        if (unLockCount >= m_MaxUnLockCount && m_OldLevel == 0 && this.ShenShouData.ShouHuangXiLevel == 1)
        {
            OnFakeObjJiHuoEffect();
        }

        //不特写直接返回
        if (this.ShenShouData.ShouHuangXiLevel > 0 || !showEffect)
            return;

        //左侧特效
        if (unLockCount == 1)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftComJiHuo, m_LeftTweenPos1.gameObject, 0, EFFECT_NAME_LeftComJiHuo, 1000);
        }
        else if (unLockCount == 2)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftComJiHuo, m_LeftTweenPos2.gameObject, 0, EFFECT_NAME_LeftComJiHuo, 1000);
        }
        else if (unLockCount == 3)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftComJiHuo, m_LeftTweenPos3.gameObject, 0, EFFECT_NAME_LeftComJiHuo, 1000);
        }
    }

    /// <summary>
    /// Hides everything, then shows one bottom state. Confirm shows when unlocks are full but level
    /// is 0. The max-level text shows when no row exists at m_CurConfigId + 1. Otherwise the
    /// activate or level-up button shows with the cost item. The power figure is refreshed in every
    /// case.
    /// </summary>
    void UpdateBottomDes()
    {
        m_LevelUpBtn.SetActive(false);
        m_JiHuoBtn.SetActive(false);
        m_SureBtn.SetActive(false);
        m_MaxLevel.SetActive(false);

        //显示激活
        if (ShenShouData.ShouHuangXiUnLockCount >= m_MaxUnLockCount && ShenShouData.ShouHuangXiLevel == 0)
        {
            m_SureBtn.SetActive(true);
            m_ItemCtrl.gameObject.SetActive(false);
        }
        else
        {
            //显示满级
            var tab_next = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_CurConfigId + 1);
            if (tab_next == null)
            {
                m_MaxLevel.SetActive(true);
                m_ItemCtrl.gameObject.SetActive(false);
            }
            else
            {
                m_JiHuoBtn.SetActive(ShenShouData.ShouHuangXiLevel <= 0);
                m_LevelUpBtn.SetActive(ShenShouData.ShouHuangXiLevel > 0);

                m_ItemCtrl.gameObject.SetActive(transform != null);
                UpdateCostItem();
            }
        }

        UpdatePowerByLevel();
    }

    //更新右侧属性显示
    void UpdateRightAttrList()
    {
        // The activated state shows the attribute grid; otherwise the lock grid describes each
        // pending unlock.
        int level = ShenShouData.ShouHuangXiLevel;

        bool isJiHuo = level > 0;
        m_AttrParent.SetActive(isJiHuo);
        m_LockParent.SetActive(!isJiHuo);

        if (level > 0)
        {
            // If the row for the current level is missing, the grid keeps its previous contents.
            var tab_hxLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(2 * m_ShouHuangXiParam + level); 
            if (tab_hxLevel == null)
            {
                return;
            }

            int index = 0;
            //属性加成排第一位
            var item = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrPrefab);
            this.CheckAndAddComp<ShenShouHuangXiAttrInfo>(item, true).UpdateAttrLevel(tab_hxLevel.Id);
            item.SetActive(true);
            index++;

            for (int i = 0; i < tab_hxLevel.AttrIdList.Count; i++)
            {
                var attrId = tab_hxLevel.AttrIdList[i];
                var attrValue = tab_hxLevel.AttrValueList[i];

                // Current-level attributes need a positive value, while the appended lock
                // attributes below also accept zero.
                if (attrId >= 0 && attrValue > 0)
                {
                    item = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrPrefab);
                    this.CheckAndAddComp<ShenShouHuangXiAttrInfo>(item, true).UpdateAttrInfo(tab_hxLevel.Id, attrId, attrValue, i);
                    item.SetActive(true);
                    index++;
                }
            }

            //添加未解锁属性
            for (int i = 0; i < LockAttrList.Count; i++)
            {
                int attrId = LockAttrList[i].LockAttrId;
                int attrValue = LockAttrList[i].LockAttrValue;

                if (attrId >= 0 && attrValue >= 0)
                {
                    item = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrPrefab);
                    // Lock attributes pass their own config id and column 0.
                    this.CheckAndAddComp<ShenShouHuangXiAttrInfo>(item, true).UpdateAttrInfo(LockAttrList[i].LockConfigId, attrId, attrValue, 0);
                    item.SetActive(true);
                    index++;
                }
            }

            UITool.SetChildActiveFalse(index, m_AttrGrid.transform);
            m_AttrGrid.Reposition();
            m_AttrScrollView.ResetPosition();
        }
        else
        {
            int index = 0;
            for (int i = 0; i < LockAttrList.Count; i++)
            {
                var item = UITool.GetOrCreateGo(index, m_LockGrid.transform, m_LockPrefab);
                UpdateRightLockPrefabData(item, LockAttrList[i]);
                // Names the row after its config id so UpdateLevelUpSuccess can parse it back and
                // highlight rows within the new unlock count.
                item.name = LockAttrList[i].LockConfigId.ToString();
                item.SetActive(true);
                index++;
            }

            UITool.SetChildActiveFalse(index, m_LockGrid.transform);
            m_LockGrid.Reposition();
            m_LockScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Colours a lock row by comparing GetRemainderByConfigId for its config id with the unlock
    /// count. Rows at or below the count get the [4263dc] name tag and [34BA45] text tag with a
    /// fixed string. Other rows get the gray [707070] tag and a description built from that
    /// remainder.
    /// </summary>
    void UpdateRightLockPrefabData(GameObject obj, LockAttrData attrData)
    {
        if (obj == null)
        {
            return;
        }

        var attrId = attrData.LockAttrId;
        var attrValue = attrData.LockAttrValue;

        var remainder = this.ShenShouData.GetRemainderByConfigId(attrData.LockConfigId);
        bool isLock = remainder <= this.ShenShouData.ShouHuangXiUnLockCount;
        string yanSeName = isLock ? "[4263dc]" : "[707070]"; //属性名颜色
        string color = isLock ? "[34BA45]" : "[707070]"; //描述文本颜色

        // The label is the formatted attribute name, a plus sign and the value formatted for that
        // property type.
        string attrName = UITool.GetFormatAttrName(attrId, true) + "+" + UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId, 0);
        UIManager.SetLabel(obj.transform.Find("AttrName").GetComponent<UILabel>(), yanSeName + attrName);

        string des = isLock ? StrDictionary.GetClientDictionaryString(30070010) : GetJiHuoAttrDes(remainder);
        UIManager.SetLabel(obj.transform.Find("UnLock").GetComponent<UILabel>(), color + des);
    }

    /// <summary>
    /// Offsets the base dictionary id by the count to fetch a name, then inserts that name into the
    /// 30070009 format string.
    /// </summary>
    string GetJiHuoAttrDes(int unlockCount)
    {
        string name = StrDictionary.GetClientDictionaryString(1662012 + unlockCount);
        string desValue = StrDictionary.GetClientDictionaryString(30070009, name);
        return desValue;
    }



    //技能列表
    void CreateSkillList()
    {
        // Creates one entry per skill table row, in table order. Each entry's name holds the skill
        // id, which UpdateSkillLockState and OnSkillItemClick both parse back.
        var list = DataInstance<Tab_ShouHuangXiSkill>.Instance.ListData;
        if (list == null)
        {
            return;
        }

        int index = 0;
        for (int i = 0; i < list.Count; i++)
        {
            var skillConfig = list[i];
            var skillItem = UITool.GetOrCreateGo(index, m_SkillGrid.transform, m_SkillPrefab);
            skillItem.name = skillConfig.Id.ToString();
            InitSkillInfo(skillItem, skillConfig);

            UIEventListener.Get(skillItem).onClick = OnSkillItemClick;
            index++;
        }

        UITool.SetChildActiveFalse(index, m_SkillGrid.transform);
        m_SkillGrid.Reposition();
        m_SkillScrollView.ResetPosition();
    }

    /// <summary>
    /// Sets the icon from the linked passive skill and the lock marker. UnlockType 1 compares the
    /// unlock count with UnlockParam and type 2 compares the level. The flag here is true when the
    /// requirement is met, and IsLock is shown when it is not. Other types leave the flag false, so
    /// the marker shows. Returns without changes if the passive row is missing.
    /// </summary>
    void InitSkillInfo(GameObject skillItem, Tab_ShouHuangXiSkill skillConfig)
    {
        if (skillItem == null || skillConfig == null)
        {
            return;
        }

        var passiveConfig = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillConfig.PassiveSkillId);
        if (passiveConfig == null)
        {
            return;
        }

        UIManager.SetSkillIcon(skillItem.transform.Find("Icon").GetComponent<UISprite>(), passiveConfig.Icon, 0);

        bool isLock = false;
        if (skillConfig.UnlockType == 1)
        {
            isLock = this.ShenShouData.ShouHuangXiUnLockCount >= skillConfig.UnlockParam;
        }
        else if (skillConfig.UnlockType == 2)
        {
            isLock = this.ShenShouData.ShouHuangXiLevel >= skillConfig.UnlockParam;
        }

        skillItem.transform.Find("IsLock").gameObject.SetActive(!isLock);
    }

    /// <summary>
    /// Refreshes lock markers after a state change, looking up each config by the entry's name and
    /// skipping non-numeric names. In this method the flag is true while the requirement is unmet.
    /// </summary>
    void UpdateSkillLockState()
    {
        for (int i = 0; i < m_SkillGrid.transform.childCount; i++)
        {
            var go = m_SkillGrid.transform.GetChild(i).gameObject;
            int id = 0;
            if (int.TryParse(go.name, out id))
            {
                var config = DataInstance<Tab_ShouHuangXiSkill>.Instance.GetDataById(id);
                if (config != null)
                {
                    bool isLock = false;
                    var effectPoint = go.transform.Find("EffectPoint").gameObject;
                    if (config.UnlockType == 1)
                    {
                        isLock = this.ShenShouData.ShouHuangXiUnLockCount < config.UnlockParam;
                        // The upgrade effect plays only when the value equals UnlockParam, that
                        // is, the step just reached. For type 1 it also requires level 0 or below.
                        // With UnlockParam 2 it plays at count 2 but not at 3.
                        if (this.ShenShouData.ShouHuangXiUnLockCount.Equals(config.UnlockParam)
                            && this.ShenShouData.ShouHuangXiLevel <= 0)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_SkillEffect, effectPoint, 0, EFFECT_NAME_SkillEffect, 1000);
                        }
                    }
                    else if (config.UnlockType == 2)
                    {
                        isLock = this.ShenShouData.ShouHuangXiLevel < config.UnlockParam;
                        if (this.ShenShouData.ShouHuangXiLevel == config.UnlockParam)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_SkillEffect, effectPoint, 0, EFFECT_NAME_SkillEffect, 1000);
                        }
                    }
                    go.transform.Find("IsLock").gameObject.SetActive(isLock);
                }
            }
        }
    }

    /// <summary>
    /// Both red point conditions are evaluated by ShenShouData.
    /// </summary>
    void UpdateShowRedPoint()
    {
        m_JiHuoRedPoint.SetActive(ShenShouData.CanShowShouHuangXiJiHuoRedPoint());
        m_LevelUpRedPoint.SetActive(ShenShouData.CanShowShouHuangXiLevelUpRedPoint());
    }

    /// <summary>
    /// Shows the cost of the current row: the owned count from the backpack, coloured when below
    /// the requirement, as "owned/needed". With 3 owned and 5 needed the label reads 3/5 with the 3
    /// coloured. Nothing is updated if the row is missing.
    /// </summary>
    void UpdateCostItem()
    {
        var tab_hxLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_CurConfigId);
        if (tab_hxLevel == null)
        {
            return;
        }

        int costItemCount = tab_hxLevel.CostItemCount;
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_hxLevel.CostItemId);

        string countTxt = itemCount < costItemCount ? ChatTool.SetTextColor(ColorManager.UINeedGoldColor[1], itemCount.ToString())
            : itemCount.ToString();

        Games.Item.CItem cost = new Games.Item.CItem();
        cost.ItemId = tab_hxLevel.CostItemId;
        cost.ItemCount = itemCount;
        m_ItemCtrl.SetNeedCount(costItemCount, true, false);
        m_ItemCtrl.ChangeItem(cost);
        m_ItemCtrl.SetBtnOnClickNoneBtn();

        // The builder comes from a pool and is returned right after ToString, so it must not be
        // used past Recycle.
        var sbd = MyStrBuilder.Get();
        sbd.Append(countTxt);
        sbd.Append("/");
        sbd.Append(costItemCount);
        string str = sbd.ToString();
        MyStrBuilder.Recycle(sbd);
        m_ItemCtrl.SetCountLabel(str);
    }

    /// <summary>
    /// Sums power over rows param+0 through param+unlockCount, then adds the current level row when
    /// activated. With 3 unlocks and level 2 it adds rows param to param+3 plus 2*param+2. With
    /// zero unlocks the total stays 0 even if level is positive.
    /// </summary>
    void UpdatePowerByLevel()
    {
        int allPower = 0;

        int unLockCount = this.ShenShouData.ShouHuangXiUnLockCount;
        if (unLockCount > 0)
        {
            for (int i = 0; i <= unLockCount; i++)
            {
                var tab_hxLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_ShouHuangXiParam + i);
                if (tab_hxLevel != null)
                {
                    for (int j = 0; j < tab_hxLevel.AttrIdList.Count; j++)
                    {
                        var attrId = tab_hxLevel.AttrIdList[j];
                        var attrValue = tab_hxLevel.AttrValueList[j];

                        if (attrId != -1 && attrValue != -1)
                        {
                            allPower += GetPowerNumByAttrId(attrId, attrValue);
                        }
                    }
                }
            }

            int level = this.ShenShouData.ShouHuangXiLevel;
            if (level > 0)
            {
                var tab_hxLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_CurConfigId);
                if (tab_hxLevel != null)
                {
                    for (int i = 0; i < tab_hxLevel.AttrIdList.Count; i++)
                    {
                        int attrId = tab_hxLevel.AttrIdList[i];
                        int attrValue = tab_hxLevel.AttrValueList[i];

                        if (attrId != -1 && attrValue != -1)
                        {
                            allPower += GetPowerNumByAttrId(attrId, attrValue);
                        }
                    }
                }
            }
        }

        m_Combat.SetSelectRootCombat(allPower, false, true);
    }

    /// <summary>
    /// Power is the table ratio times the value, truncated toward zero: ratio 1.5 and value 5 give
    /// 7. A missing ratio row or a non-positive value counts as 0.
    /// </summary>
    int GetPowerNumByAttrId(int attrId, int attrValue)
    {
        var config = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
        if (config != null && attrValue > 0)
        {
            return (int)(config.Ratio * attrValue);
        }

        return 0;
    }

    /// <summary>
    /// Handles Event_ShouHuangXiLevelUp. It recomputes the config id first because the refreshes
    /// below read it, then redraws every area and picks effects by comparing with m_OldLevel.
    /// </summary>
    void UpdateLevelUpSuccess()
    {
        if (ShenShouData.ShouHuangXiLevel > 0)
            m_CurConfigId = 2 * m_ShouHuangXiParam + ShenShouData.ShouHuangXiLevel;
        else
            m_CurConfigId = m_ShouHuangXiParam + ShenShouData.ShouHuangXiUnLockCount;

        UpdateRightAttrList();
        UpdateSkillLockState();
        UpdateFakeObjMaterial(true);
        UpdateBottomDes();
        UpdateShowRedPoint();

        int cuUnLockCount = this.ShenShouData.ShouHuangXiUnLockCount;
        int curLevel = this.ShenShouData.ShouHuangXiLevel;

        // If the panel was already activated, every attribute entry plays its effect.
        if (m_OldLevel > 0)   //已经领悟过
        {
            for (int i = 0; i < m_AttrGrid.transform.childCount; i++)
            {
                var go = m_AttrGrid.transform.GetChild(i).gameObject;
                this.CheckAndAddComp<ShenShouHuangXiAttrInfo>(go, true).ShowAttrEffect();
            }
        }
        else
        {
            // On the refresh that completes activation it plays the switch and completion effects.
            // Otherwise it plays a training success effect and highlights each lock row whose id
            // is within the new count. With base 100 and count 2, rows 100 through 102 are
            // highlighted.
            if (curLevel > 0 && cuUnLockCount == m_MaxUnLockCount)  //当前属性领悟
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_QieHuan, m_AttrBigEffect, 0, EFFECT_NAME_QieHuan, 1000);
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_PYWC, m_LeftPeiyangEffect, 0, EFFECT_NAME_PYWC, 1000);
            }
            else //显示培养成功
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_PYCC, m_LeftPeiyangEffect, 0, EFFECT_NAME_PYCC, 1000);

                for (int i = 0; i < m_LockGrid.transform.childCount; i++)
                {
                    var item = m_LockGrid.transform.GetChild(i);

                    int attrIndex = 0;
                    if (int.TryParse(item.name, out attrIndex))
                    {
                        if (attrIndex <= m_ShouHuangXiParam + cuUnLockCount)
                        {
                            var go = item.Find("Effect").gameObject;
                            if (!go.activeSelf)
                            {
                                go.SetActive(true);
                            }
                            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_Attr, go, 0, EFFECT_NAME_Attr, 1000);
                        }
                    }
                }
            }
        }

        // Saved last, after the comparisons above and in UpdateFakeObjMaterial.
        m_OldUnLock = cuUnLockCount;
        m_OldLevel = curLevel;
    }

    /// <summary>
    /// Moves the tip position to the icon's top-left corner in UI root space. It then opens UI 624
    /// and, in its callback, fires the skill tip event with the skill id from the item name and
    /// that position.
    /// </summary>
    void OnSkillItemClick(GameObject obj)
    {
        var pos = UIRoot.list[0].transform.InverseTransformPoint(obj.transform.position);
        var sprite = obj.transform.Find("Icon").GetComponent<UISprite>();
        if (sprite != null)
        {
            pos.x -= sprite.width / 2f;
            pos.y += sprite.height / 2f;
        }

        UIManager.ShowUI(624, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int, Vector3>(EEventType.Event_ShouHuangXiSkillTip, int.Parse(obj.name), pos);
        });
    }

    /// <summary>
    /// Sends the request with no fields set. The panel is redrawn only by the
    /// Event_ShouHuangXiLevelUp handler, not here.
    /// </summary>
    void LevelUpBtnOnClick()
    {
        CG_RequestActiveShouHuangXi_Ask ask = new CG_RequestActiveShouHuangXi_Ask();
        NetworkSystem.Instance.SendMessage(ask);
    }
}
