/*
 * A panel for one hero's legend that shows the story text, the current legend skill, the materials
 * needed for the next skill level, and an upgrade button with a red point. UpdateView sets the
 * hero and runs the four refresh steps. After a server reply, the
 * Event_UpdateShenWangLegendSkillInfo event reruns the skill, cost and red-point steps; the
 * handler is registered in OnEnable and removed in OnDisable. Skill rows are looked up by hero
 * id*100 + level, and the skill button loads a tip sub-panel once and reuses it afterwards.
 */
using UnityEngine;
using Garrevex;
using System.Collections;
using Games.Item;
using Games.LogicObj;

public class ShenWangLegendLogic : ComponentBase
{
    /// <summary>
    /// Hex color strings; m_LockColor tints the skill description while the skill is at level 0.
    /// </summary>
    private const string m_LockColor = "818181";
    private const string m_NameNormalColor = "EFE5AC";

    /// <summary>
    /// 消耗材料列表 Grid组件
    /// </summary>
	private UIGrid m_Grid_ConsumeList;

    private GameObject m_SkillTipObj;

    private ShenWangSkillTip m_ShenWangSkillTipLogic;

    /// <summary>
    /// Starts at -1 in InitData, so the first UpdateView call with any other hero id passes its
    /// equality check.
    /// </summary>
    private int m_ShenWangHeroId;
    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Computed once and passed to every UIItemCtrl.ChangeItem call for the cost items.
    /// </summary>
    private int m_BitNum;

    private GameObject m_Obj_Lock;
    private GameObject m_Obj_Max;
    private GameObject m_Panel_Opt;
    private GameObject m_Obj_GetSkillRedPoint;
    private GameObject m_Panel_ConsumeItemList;
    private GameObject m_Obj_TipRoot;

    private UILabel m_Lb_LegendTitle;
    private UILabel m_Lb_LegendDesc;
    private UILabel m_Lb_SkillName;
    private UILabel m_Lb_SkillType;
    private UILabel m_Lb_SkillDesc;

    private UIButton m_Btn_Skill;
    private UIButton m_Btn_GetSkill;

    private UISprite m_Sp_SkillIcon;

    #region unity回调函数

    public override void Awake()
    {
        // InitAttributes has to run before InitData, which reads m_Panel_ConsumeItemList to get
        // the grid, and before BindEvents, which needs both buttons.
        InitAttributes();
        InitData();
        BindEvents();
        // Calling OnEnable here registers the skill-info event handler.
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_ShenWangHeroId = -1;
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(17000);
        m_Grid_ConsumeList = m_Panel_ConsumeItemList.GetComponent<UIGrid>();
    }

    private void Start()
    {

    }
    #endregion

    #region 接口

    public void UpdateView(int heroId)
    {
        // Repeat calls for the same hero do nothing; a refresh for the current hero comes only
        // through UpdateSkillInfoAfterOpt.
        if (m_ShenWangHeroId == heroId)
            return;

        m_ShenWangHeroId = heroId;

        SetLegendDesc();
        UpdateSkillInfo();
        UpdateConsume();
        UpdateRedPoint();
    }

    #endregion

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    /// <summary>
    /// 左侧传奇故事
    /// </summary>
    private void SetLegendDesc()
    {
        var heroSkillData = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(m_ShenWangHeroId);
        if (heroSkillData == null)
            return;

        UIManager.SetLabel(m_Lb_LegendTitle,heroSkillData.StoryTitle);
        UIManager.SetLabel(m_Lb_LegendDesc, heroSkillData.StoryInfo);
    }

    /// <summary>
    /// 中间技能信息
    /// </summary>
    private void UpdateSkillInfo()
    {
        int legendSkillLevel = m_ShenWangDianData.GetGroupHeroBaseSkillLevel(m_ShenWangHeroId);
        Tab_HuanJingSkill skillData;
        // Level 0 still displays the level-1 row as a preview, so hero 12 reads row 1201 both at
        // level 0 and at level 1.
        if (legendSkillLevel == 0)
        {
            skillData = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 +1);
        }
        else
        {
            skillData = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + legendSkillLevel);
        }

        if (skillData == null)
            return;

        // Only the first passive skill id supplies the name and icon; a missing passive row
        // returns before any label changes.
        var passiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillData.PassiveSkillIdList[0]);
        if (passiveData == null)
        {
            return;
        }

        UIManager.SetLabel(m_Lb_SkillName, passiveData.Name);
        UIManager.SetLabel(m_Lb_SkillDesc, skillData.SkillDes);

        // At level 0 the lock is shown and the description is tinted with m_LockColor; any other
        // level hides the lock and resets the text to white.
        if (legendSkillLevel == 0)
        {
            UIChecker.SetActive(m_Obj_Lock,true);
            m_Lb_SkillDesc.color = Utils.GetColorByString(m_LockColor);
        }
        else
        {
            UIChecker.SetActive(m_Obj_Lock, false);
            m_Lb_SkillDesc.color = Color.white;
        }

        UIManager.SetSkillIcon(m_Sp_SkillIcon, passiveData.Icon);

        // With no row for the next level the skill is at its cap and the type label shows LV.MAX;
        // for example, hero 12 at level 3 checks row 1204.
        var afterSkillData = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + legendSkillLevel + 1);

        if (afterSkillData == null)
        {
            UIManager.SetLabel(m_Lb_SkillType, "LV.MAX");
            return;
        }
        UIManager.SetLabel(m_Lb_SkillType, "Lv." + legendSkillLevel.ToString());
    }

    /// <summary>
    /// 消耗材料
    /// </summary>
    private void UpdateConsume()
    {
        int legendSkillLevel = m_ShenWangDianData.GetGroupHeroBaseSkillLevel(m_ShenWangHeroId);
        var afterSkillData = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + legendSkillLevel + 1);

        // Makes the same next-level check as UpdateSkillInfo: at the cap, the max marker replaces
        // the operation panel and no costs are listed.
        if (afterSkillData == null)
        {
            UIChecker.SetActive(m_Obj_Max,true);
            UIChecker.SetActive(m_Panel_Opt,false);
            return;
        }
        UIChecker.SetActive(m_Obj_Max, false);
        UIChecker.SetActive(m_Panel_Opt, true);

        // Costs for the next level are read from the current level's row. At level 0 that row is
        // id*100, which may be absent, and then the material list is hidden.
        var skillData = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + legendSkillLevel);
        if (skillData == null)
        {
            ShenWangDianManager.HideNoUseItem(m_Panel_ConsumeItemList.transform, 0);
            return;
        }

        // index counts only the slots actually filled, separately from i, so skipped entries leave
        // no gaps while CostItemCountList[i] stays paired with CostItemIdList[i].
        int index = 0;
        for (int i = 0; i < skillData.CostItemIdList.Count; i++)
        {
            int id = skillData.CostItemIdList[i];
            // Negative ids are skipped and take no slot.
            if (id < 0)
                continue;
            UIItemCtrl tempUIItemCtrl;
            // Existing children are reused in order, and new ones are created only when more costs
            // are listed than there are children.
            if (index < m_Panel_ConsumeItemList.transform.childCount)
            {
                GameObject tempGo;
                tempGo = m_Panel_ConsumeItemList.transform.GetChild(index).gameObject;
                tempUIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tempGo, true, null);
            }
            else
            {
                GameObject tempGo;
                //不够的话生成
                tempGo = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
                tempUIItemCtrl = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig", m_Panel_ConsumeItemList, true, tempGo);
                tempUIItemCtrl.transform.localScale = Vector3.one * 0.95f;
            }
            UIChecker.SetActive(tempUIItemCtrl.gameObject, true);
            CItem item = new CItem();
            item.ItemId = id;
            // The held count comes from the backpack, while SetNeedCount receives the required
            // count for the same entry.
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(id);
            tempUIItemCtrl.SetNeedCount(skillData.CostItemCountList[i], true);
            tempUIItemCtrl.ChangeItem(item, m_BitNum);
            tempUIItemCtrl.SetBtnOnClickNoneBtn();
            index++;
        }
        // Receives the number of filled slots, in the same way that 0 is passed when the cost row
        // is missing.
        ShenWangDianManager.HideNoUseItem(m_Panel_ConsumeItemList.transform, index);
        // The grid is repositioned at the end of the frame, so it lays out after the slot
        // visibility changes made above.
        AddAndProcessCoroutine(DelayCall());
    }

    IEnumerator DelayCall()
	{
		yield return new WaitForEndOfFrame();
		m_Grid_ConsumeList.Reposition();
	}

    /// <summary>
    /// 右下获得技能按钮红点刷新
    /// </summary>
    private void UpdateRedPoint()
    {
        // The red point shows exactly when this check returns 0, which is the case in which
        // Btn_GetSkill_OnClick sends the upgrade request.
        bool IsShow = m_ShenWangDianData.CheckShenWangHeroLegendSkillHint(m_ShenWangHeroId) == 0;
        UIChecker.SetActive(m_Obj_GetSkillRedPoint, IsShow);
    }

    private void OnLoadSkillTipCallBack(GameObject resItem, object param1)
    {
        //LogicBehaviour 被释放 自动也会释放子物体
        if (gameObject == null)
        {
            Destroy(resItem);
            return;
        }

        // The loaded tip is handed to ResetLoadUI with m_Obj_TipRoot's transform, and its logic
        // component is cached so later clicks reuse it instead of loading again.
        ShenWangDianManager.ResetLoadUI(resItem, m_Obj_TipRoot.transform);

        m_SkillTipObj = resItem;
        UIChecker.SetActive(m_SkillTipObj,true);

        m_ShenWangSkillTipLogic = this.CheckAndAddComp<ShenWangSkillTip>(m_SkillTipObj, true, null);
        m_ShenWangSkillTipLogic.UpdateView(m_ShenWangHeroId);
    }

    /// <summary>
    /// 技能学习升级接口返回后 更新
    /// </summary>
    private void UpdateSkillInfoAfterOpt()
    {
        // Unlike UpdateView, this skips the story text and the same-hero check, so it always
        // refreshes for the current hero.
        UpdateSkillInfo();
        UpdateConsume();
        UpdateRedPoint();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangLegendSkillInfo, UpdateSkillInfoAfterOpt);
    }

    public override void OnDisable()
    {
        // Must mirror the registration in OnEnable; OnDestroy calls this after clearing the widget
        // fields.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangLegendSkillInfo, UpdateSkillInfoAfterOpt);
    }

    /// <summary>
    /// "技能信息按钮回调"
    /// </summary>
    private void Btn_Skill_OnClick()
    {
        // The tip logic is null until the load callback runs, so the first click loads sub-panel
        // 13007 and later clicks only show and refresh it.
        if (m_ShenWangSkillTipLogic == null)
        {
            UIManager.LoadUISubPanel(13007, OnLoadSkillTipCallBack, null);
        }
        else
        {
            UIChecker.SetActive(m_SkillTipObj, true);
            m_ShenWangSkillTipLogic.UpdateView(m_ShenWangHeroId);
        }

    }

    /// <summary>
    /// "获得按钮回调"
    /// </summary>
    private void Btn_GetSkill_OnClick()
    {
        int result = m_ShenWangDianData.CheckShenWangHeroLegendSkillHint(m_ShenWangHeroId);

        // Result 0 sends the MemberSkillUp request; results 1, 3 and 4 each show a tip message;
        // result 2 and any other value do nothing.
        if (result == 0)
        {
            ShenWangDianData.SendMsg(DreamLandOpt.MemberSkillUp, m_ShenWangHeroId);
        }
        else if(result == 1)
        {
            MessageTipManager.ShowTips(1663014);
        }
        else if (result == 2) { }
        else if (result == 3)
        {
            MessageTipManager.ShowTips(30300009);
        }
        else if (result == 4)
        {
            MessageTipManager.ShowTips(30300010);
        }
    }

    #region 手Build代码

    /// <summary>
    /// 手Build属性数组设置代码，系统自动生成
    /// </summary>
    private void InitAttributes()
    {
        AttributeList theAttList = gameObject.transform.GetComponent<AttributeList>();

        m_Obj_Lock = theAttList.m_lstGameObj[0];
        m_Obj_Max = theAttList.m_lstGameObj[1];
        m_Panel_Opt = theAttList.m_lstGameObj[2];
        m_Obj_GetSkillRedPoint = theAttList.m_lstGameObj[3];
        m_Panel_ConsumeItemList = theAttList.m_lstGameObj[4];
        m_Obj_TipRoot = theAttList.m_lstGameObj[5];

        m_Lb_LegendTitle = theAttList.m_lstLabel[0];
        m_Lb_LegendDesc = theAttList.m_lstLabel[1];
        m_Lb_SkillName = theAttList.m_lstLabel[2];
        m_Lb_SkillType = theAttList.m_lstLabel[3];
        m_Lb_SkillDesc = theAttList.m_lstLabel[4];

        m_Btn_Skill = theAttList.m_lstUIButton[0];
        m_Btn_GetSkill = theAttList.m_lstUIButton[1];

        m_Sp_SkillIcon = theAttList.m_lstSprite[0];
    }

    /// <summary>
    /// 手Build注册事件数组设置代码，系统自动生成
    /// </summary>
    private void BindEvents()
    {
        m_Btn_Skill.onClick.Add(new EventDelegate(this.Btn_Skill_OnClick));
        m_Btn_GetSkill.onClick.Add(new EventDelegate(this.Btn_GetSkill_OnClick));
    }

    /// <summary>
    /// 手Build属性数组置空代码，系统自动生成
    /// </summary>
    private void PartMemberDispose()
    {
        m_Obj_Lock = null;
        m_Obj_Max = null;
        m_Panel_Opt = null;
        m_Obj_GetSkillRedPoint = null;
        m_Panel_ConsumeItemList = null;
        m_Obj_TipRoot = null;

        m_Lb_LegendTitle = null;
        m_Lb_LegendDesc = null;
        m_Lb_SkillName = null;
        m_Lb_SkillType = null;
        m_Lb_SkillDesc = null;

        m_Btn_Skill = null;
        m_Btn_GetSkill = null;

        m_Sp_SkillIcon = null;
    }
    #endregion
}
