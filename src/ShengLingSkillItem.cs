/*
 * Shows one passive skill slot of a ShengLing level row. InitShengLingSkill resolves the slot's
 * skill and its passive skill rows, sets the icon and the locked or active look with its texts,
 * and may play a pop effect. A click shows a skill tip placed at this slot.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class ShengLingSkillItem : ComponentBase
{
	private UISprite m_SKillIcon;

	private GameObject m_LockObj;

	private GameObject m_SelectIcon;

	private UILabel m_LevelLabel;

	private UILabel m_JieLimit;

	private Tab_ShengLingLevelUp m_Data;

	private Tab_ShengLingSkill m_SkillData;

	private int m_Index;

	private bool m_IsLock;

	private void InitInspector()
	{
		System.Collections.Generic.List<GameObject> lstGameObj = gameObject.GetComponent<AttributeList>().m_lstGameObj;
		// The handler is added only when the button has none, so calling InitInspector from both
		// Awake and InitShengLingSkill does not add it twice.
		if (transform.GetComponent<UIButton>().onClick.Count == 0)
		{
			transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
		}
		m_SKillIcon = lstGameObj[0].GetComponent<UISprite>();
		m_LockObj = lstGameObj[1];
		m_SelectIcon = lstGameObj[2];
		m_LevelLabel = lstGameObj[3].GetComponent<UILabel>();
		m_JieLimit = lstGameObj[4].GetComponent<UILabel>();
	}

	public override void Awake()
	{
		InitInspector();
	}

	public void InitShengLingSkill(Tab_ShengLingLevelUp vData, int nIndex)
	{
		InitInspector();
		m_Data = vData;
		m_Index = nIndex;
		// nIndex indexes both PassiveSkillList and IsActiveList, so it must be within both lists.
		Tab_ShengLingSkill skillData = DataInstance<Tab_ShengLingSkill>.Instance.GetDataById(vData.PassiveSkillList[nIndex]);
		// A missing skill or passive skill row returns early and leaves the previous icon and
		// texts in place.
		if (skillData == null)
		{
			return;
		}
		m_SkillData = skillData;
		Tab_PassiveSkillBase passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillData.PassiveSkillId);
		if (passiveSkill == null)
		{
			return;
		}
		UIManager.SetSkillIcon(m_SKillIcon, passiveSkill.Icon, 0);
		// Null, empty and the literal "Nil" all count as having no text.
		if (string.IsNullOrEmpty(skillData.LockDesc) || skillData.LockDesc.Equals("Nil"))
		{
			m_JieLimit.text = string.Empty;
		}
		else
		{
			m_JieLimit.text = skillData.LockDesc;
		}
		// For an active slot, LevelUpDesc replaces the LockDesc text set just above.
		if (m_Data.IsActiveList[nIndex] > 0)
		{
			m_IsLock = false;
			m_LockObj.SetActive(value: false);
			m_LevelLabel.text = skillData.SkillLevel + Utils.Ji;
			if (string.IsNullOrEmpty(skillData.LevelUpDesc) || skillData.LevelUpDesc.Equals("Nil"))
			{
				m_JieLimit.text = string.Empty;
			}
			else
			{
				m_JieLimit.text = skillData.LevelUpDesc;
			}
		}
		else
		{
			m_IsLock = true;
			m_LockObj.SetActive(value: true);
			m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1662359);
		}
		if (GameManager.gameManager.PlayerDataPool.PetData.CanPlaySkillEffect(m_Data, nIndex))
		{
			EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_02_POP", m_SKillIcon.gameObject, 0, "BG_UI_SB_jinengjiesuo_01", 2000);
		}
	}

	public void ItemBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (m_SkillData != null)
		{
			// Converts the slot's world position into the local space of the first UIRoot for
			// placing the tip.
			Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
			Singleton<TipsManager>.Instance.ShowShengLingSkillTips(SkillTipType.ShengLingSkill, vPos, m_IsLock, m_SkillData);
		}
	}
}
