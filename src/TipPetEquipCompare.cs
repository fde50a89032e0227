/*
 * Shows two pet equipment tips side by side after a shared scale-in tween. The left panel shows
 * the first item as equipped, with no button. The right panel shows the second item as the
 * candidate, with a button and combat arrows. A close button closes the whole comparison UI.
 */
using Garrevex;
using UnityEngine;

public class TipPetEquipCompare : ComponentBase
{
	TipPetEquip m_MyEquip_Left;
	TipPetEquip m_MyEquip_Right;

	private UIWidget m_AnchorWidget;

	AttributeList m_attrlist;

	private void ScaleEffect()
	{
		if (m_AnchorWidget != null)
		{
			TweenScale ts = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
			if (ts == null)
			{
				ts = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
			}
			ts.from = Vector3.zero;
			ts.to = new Vector3(1, 1, 1);
			ts.style = UITweener.Style.Once;
			ts.duration = 0.25f;
			ts.delay = 0;
			ts.ignoreTimeScale = true;	//对scale变化有影响：启用TimeScale为0时，TweenScale插值更新
			ts.animationCurve = new AnimationCurve(new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f),
				new Keyframe(0.25f, 0.65f, 2.320960f, 1.031073f), new Keyframe(1, 1, 0.09053117f, 0.09053117f));
		}
	}

	/// <summary>
	/// The order of the attribute list's objects sets which child is the left panel and which is
	/// the right. Both children receive the same pair of items and differ only in the compare flag.
	/// </summary>
	public void InitCompare(WELTATROShenShouItem vLeft, WELTATROShenShouItem vRight, int nUnitId)
	{
		ScaleEffect();
		m_attrlist = GetAttrList();
		m_MyEquip_Left = CheckAndAddComp<TipPetEquip>(m_attrlist.m_lstGameObj[0], true);
		m_MyEquip_Right = CheckAndAddComp<TipPetEquip>(m_attrlist.m_lstGameObj[1], true);
		UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = new UIEventListener.VoidDelegate(CloseUIBtnOnClick);
		m_MyEquip_Left.Init_Compare(vLeft, vRight, false, nUnitId);
		m_MyEquip_Right.Init_Compare(vLeft, vRight, true, nUnitId);
	}

	public void CloseUIBtnOnClick(GameObject go)
	{
        UIManager.CloseUI(UIInfo.TipPetEquipCompare);
	}
}
