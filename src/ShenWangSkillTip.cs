/*
 * Shows a tip comparing a hero's current passive skill level with the next one. UpdateView is the
 * entry point: it reads the hero's level from ShenWangDianData. UpdateCurrentSkill and
 * UpdateNextSkill then look up Tab_HuanJingSkill rows whose ids are heroId × 100 + level, taking
 * the name and icon from the first passive skill id of each row. Awake must run first so the
 * widgets and the data source are bound. Clicking the mask hides the whole tip.
 */
using Garrevex;
using UnityEngine;

public class ShenWangSkillTip : ComponentBase
{
	private ShenWangDianData m_ShenWangDianData;
	private int m_ShenWangHeroId;
	private int m_Level;

	private GameObject m_Obj_NextDescRoot;
	private GameObject m_Obj_Max;
	private UILabel m_Lb_CurrentSkillName;
	private UILabel m_Lb_CurrentSkillDesc;
	private UILabel m_Lb_NextSkillName;
	private UILabel m_Lb_NextSkillDesc;
	private UIButton m_Btn_Mask;
	private UISprite m_Sp_CurrentSkillIcon;
	private UISprite m_Sp_NextSkillIcon;

	#region ComponentBase生命周期
	public override void Awake()
	{
		InitAttributes();
		InitData();
		BindEvents();
		OnEnable();
		Start();
	}

	private void InitData()
	{
		m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
	}

	private void Start()
	{
	}

	public void UpdateView(int heroId)
	{
		m_ShenWangHeroId = heroId;
		m_Level = m_ShenWangDianData.GetGroupHeroBaseSkillLevel(heroId);

		UpdateCurrentSkill();
		UpdateNextSkill();
	}

	private void UpdateCurrentSkill()
	{
		Tab_HuanJingSkill tabHuanJingSkill;
		// Level 0 has no row of its own, so the level 1 row is shown while the label still reads
		// Lv.0; hero 12 at level 3 uses row 1203.
		if (m_Level == 0)
		{
			tabHuanJingSkill = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + 1);
		}
		else
		{
			tabHuanJingSkill = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + m_Level);
		}

		if (tabHuanJingSkill == null)
		{
			return;
		}

		var tabPassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tabHuanJingSkill.PassiveSkillIdList[0]);
		if (tabPassiveSkillBase == null)
		{
			return;
		}

		UIManager.SetLabel(m_Lb_CurrentSkillName, tabPassiveSkillBase.Name + "Lv." + m_Level.ToString());
		UIManager.SetLabel(m_Lb_CurrentSkillDesc, tabHuanJingSkill.SkillDes);
		UIManager.SetSkillIcon(m_Sp_CurrentSkillIcon, tabPassiveSkillBase.Icon);
	}

	private void UpdateNextSkill()
	{
		// Hero 12 at level 3 asks for row 1204. If that row is missing the tip is at max level:
		// row 1203 supplies the icon and the name with Lv.3, and the next description keeps its
		// old text because its root is hidden below. At level 0 this reads row 1, the same row as
		// the current block.
		var tabHuanJingSkill = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + m_Level + 1);
		bool isReachMax = false;
		if (tabHuanJingSkill == null)
		{
			isReachMax = true;
			tabHuanJingSkill = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + m_Level);
		}

		if (tabHuanJingSkill == null)
		{
			return;
		}

		var tabPassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tabHuanJingSkill.PassiveSkillIdList[0]);
		if (tabPassiveSkillBase == null)
		{
			return;
		}

		UIManager.SetSkillIcon(m_Sp_NextSkillIcon, tabPassiveSkillBase.Icon);

		if (!isReachMax)
		{
			UIManager.SetLabel(m_Lb_NextSkillName, tabPassiveSkillBase.Name + "Lv." + (m_Level + 1).ToString());
			UIManager.SetLabel(m_Lb_NextSkillDesc, tabHuanJingSkill.SkillDes);
		}
		else
		{
			UIManager.SetLabel(m_Lb_NextSkillName, tabPassiveSkillBase.Name + "Lv." + m_Level.ToString());
		}

		// The next-level block and the max marker are always shown one without the other.
		UIChecker.SetActive(m_Obj_NextDescRoot, !isReachMax);
		UIChecker.SetActive(m_Obj_Max, isReachMax);
	}

	public override void OnDestroy()
	{
		// Clears the cached widget references; the data source and the button delegate added in
		// BindEvents are left as they are.
		PartMemberDispose();
		OnDisable();
	}

	public override void OnEnable()
	{

	}

	public override void OnDisable()
	{

	}
	#endregion

	#region UI事件
	private void Btn_Mask_OnClick()
	{
		UIChecker.SetActive(gameObject, false);
	}
	#endregion

	#region 其他方法
	/// <summary>
	/// Widgets come from fixed slots of the AttributeList on this object, so the prefab must keep
	/// this slot order.
	/// </summary>
	private void InitAttributes()
	{
		var attributeList = transform.GetComponent<AttributeList>();
		m_Obj_NextDescRoot = attributeList.m_lstGameObj[0];// Obj_NextSkillDesRoot
		m_Obj_Max = attributeList.m_lstGameObj[1];// Obj_Max
		m_Lb_CurrentSkillName = attributeList.m_lstLabel[0];// Lb_CurrentSkillName
		m_Lb_CurrentSkillDesc = attributeList.m_lstLabel[1];// Lb_CurrentSkillDesc
		m_Lb_NextSkillName = attributeList.m_lstLabel[2];// Lb_NextSkillName
		m_Lb_NextSkillDesc = attributeList.m_lstLabel[3];// Lb_NextSkillDesc
		m_Btn_Mask = attributeList.m_lstUIButton[0];// Btn_Mask
		m_Sp_CurrentSkillIcon = attributeList.m_lstSprite[0];// Sp_Icon
		m_Sp_NextSkillIcon = attributeList.m_lstSprite[1];// Sp_Icon
	}

	private void BindEvents()
	{
		m_Btn_Mask.onClick.Add(new EventDelegate(Btn_Mask_OnClick));
	}

	private void PartMemberDispose()
	{
		m_Obj_NextDescRoot = null;
		m_Obj_Max = null;
		m_Lb_CurrentSkillName = null;
		m_Lb_CurrentSkillDesc = null;
		m_Lb_NextSkillName = null;
		m_Lb_NextSkillDesc = null;
		m_Btn_Mask = null;
		m_Sp_CurrentSkillIcon = null;
		m_Sp_NextSkillIcon = null;
	}
	#endregion
}
