/*
 * Shows one list entry for an item: its name, strengthen level and icon, with a selected or
 * unselected look. Awake must run first, because it binds the widgets by list position.
 * SetJieYuanLevelUpUnit fills the entry from the base table and the player's per-slot strengthen
 * levels. SetClickState, SetRedPoint and RefreshLevelLabel then update parts of it.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class JieYuanLevelUpUnit : ComponentBase
{
	private UILabel m_NameLabel;

	private UILabel m_LevelLabel;

	private UILabel m_Lbl;

	private JieYuanItemCtrl m_ItemCtrl;

	/// <summary>
	/// Label color while the entry is selected; m_Color2 is used when it is unselected.
	/// </summary>
	private Color m_Color1 = new Color(0.17647059f, 48f / 255f, 60f / 255f);

	private Color m_Color2 = new Color(251f / 255f, 1f, 1f);

	private GameObject m_UnActiveBg;

	private GameObject m_ActiveBg;

	private GameObject m_RedPointGo;

	private bool bSelectState;

	private Garrevex.WELTATROJieYuanItemUnit m_Unit;

	/// <summary>
	/// Set only for items with a nonzero Quality; SetClickState reuses it to restore the name color
	/// on deselect.
	/// </summary>
	private string m_QualityStr;

	public WELTATROJieYuanItemUnit CurUnit => m_Unit;

	private JieYuanData JieYuanData => GameManager.gameManager.PlayerDataPool.JieYuanData;

	public override void Awake()
	{
		InitInspector();
	}

	public override void OnDestroy()
	{
		m_NameLabel = null;
		m_LevelLabel = null;
		m_ItemCtrl = null;
		m_UnActiveBg = null;
		m_ActiveBg = null;
		m_RedPointGo = null;
		m_Lbl = null;
	}

	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UILabel> lstLabel = attrList.m_lstLabel;
		// The prefab's fixed order: labels name, level, extra; objects item, unselected bg,
		// selected bg, red point.
		m_NameLabel = lstLabel[0];
		m_LevelLabel = lstLabel[1];
		m_Lbl = lstLabel[2];
		m_ItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(lstGameObj[0]);
		m_UnActiveBg = lstGameObj[1];
		m_ActiveBg = lstGameObj[2];
		m_RedPointGo = lstGameObj[3];
	}

	public void SetJieYuanLevelUpUnit(WELTATROJieYuanItemUnit vUnit)
	{
		if (vUnit == null)
		{
			return;
		}
		// Stored before the table lookup, so CurUnit returns vUnit even when the lookup fails.
		m_Unit = vUnit;
		Tab_JieYuanBase dataById = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return;
		}
		if (dataById.Quality == 0)
		{
			m_NameLabel.text = "[FBFFFF]" + dataById.Name;
		}
		else
		{
			m_NameLabel.text = dataById.Name;
			m_QualityStr = ColorManager.ItemQualityColor[dataById.Quality];
			UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
		}
		int component = dataById.Component;
		if (component >= 1 && component < 11)
		{
			// Component 1–10 maps to a zero-based slot, e.g. component 3 reads StrengthenLevel[2].
			int slotIndex = component - 1;
			if (slotIndex >= 0 && slotIndex < JieYuanData.StrengthenLevel.Count)
			{
				int strengthenLevel = JieYuanData.StrengthenLevel[slotIndex];
				// Row id is component*1000+level, e.g. component 3 at level 12 looks up 3012; with
				// no row, the level and icon stay unset.
				if (DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(component * 1000 + strengthenLevel) == null)
				{
					return;
				}
				if (JieYuanData.CanJieYuanLevelUpNext(vUnit.Id))
				{
					m_LevelLabel.text = strengthenLevel.ToString();
					m_LevelLabel.color = m_Color2;
				}
				else
				{
					m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028);
				}
				m_ItemCtrl.ChangeItem(vUnit, true, false);
				m_ItemCtrl.bIsGetPath = true;
				m_ItemCtrl.SetNoneBtnOnClick();
			}
		}
	}

	public void SetClickState()
	{
		// Each call flips the state rather than setting it.
		bSelectState = !bSelectState;
		if (bSelectState)
		{
			m_NameLabel.color = m_Color1;
			m_LevelLabel.color = m_Color1;
			m_Lbl.color = m_Color1;
		}
		else
		{
			UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
			m_LevelLabel.color = m_Color2;
			m_Lbl.color = m_Color2;
		}
		m_ActiveBg.SetActive(bSelectState);
		m_UnActiveBg.SetActive(!bSelectState);
	}

	public void SetRedPoint(bool bShow)
	{
		m_RedPointGo.SetActive(bShow);
	}

	public void RefreshLevelLabel(int nLevel, bool bIsMax = false)
	{
		// When bIsMax is true, the number is replaced by the same dictionary text
		// SetJieYuanLevelUpUnit uses.
		m_LevelLabel.text = nLevel.ToString();
		if (bIsMax)
		{
			m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028);
		}
	}
}
