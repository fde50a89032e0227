/*
 * Picks a title badge for an equipment tip. SetAttributes takes the sprites from the attribute
 * list the first time it runs: the first sprite is the main badge and an optional second is the
 * top-right badge. SetItemTitle hides both badges first. For equipment it then chooses at most one
 * sprite name from the item's equip table flags, quality and StartCount, and shows that badge.
 * Non-equipment and unmatched cases leave both badges hidden.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class ItemTitle : ComponentBase
{
	private UISprite m_TitleIcon;

	private UISprite m_TitleIcon_TopRight;

	private AttributeList attrLst;

	private void SetAttributes()
	{
		if (attrLst == null)
		{
			attrLst = GetAttrList();
			// The list must hold at least one sprite. The top-right sprite stays null when there
			// is no second one.
			m_TitleIcon = attrLst.m_lstSprite[0];
			if (attrLst.m_lstSprite.Count > 1)
			{
				m_TitleIcon_TopRight = attrLst.m_lstSprite[1];
			}
		}
	}

	public void SetItemTitle(CItem vItem)
	{
		SetAttributes();
		// Clearing first means a reused tip never keeps the previous item's badge, including on
		// the early returns below.
		ClearTitle();
		if (vItem == null || !vItem.IsEquipMent())
		{
			return;
		}
		int startCount = vItem.StartCount;
		// Items with IsShenZhuang use only the top-right badge, and every path in this block
		// returns, so the rules below never apply to them.
		if (vItem.GetEquipAttrTab.IsShenZhuang)
		{
			if (m_TitleIcon_TopRight == null)
			{
				return;
			}
			if (vItem.IsHongMengWeapon())
			{
				m_TitleIcon_TopRight.spriteName = "Icon_tips22_1";
				UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, true);
				return;
			}
			switch (vItem.GetQuality())
			{
			default:
				return;
			case 5:
				m_TitleIcon_TopRight.spriteName = "Icon_tips20_1";
				UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, true);
				return;
			case 6:
			case 7:
			case 8:
			case 9:
				m_TitleIcon_TopRight.spriteName = "Icon_tips21_1";
				UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, true);
				return;
			}
		}
		if (vItem.GetEquipAttrTab.RMBAttribute > 0)
		{
			// In this branch only Component 0 or 3 can get a badge.
			if (vItem.m_vEquipInfo.Component != 0 && vItem.m_vEquipInfo.Component != 3)
			{
				return;
			}
			switch (vItem.GetQuality())
			{
			default:
				return;
			// Quality 5 always gets a badge here: StartCount 2 picks tips17 and StartCount 3 picks
			// tips16.
			case 5:
				if (startCount <= 2)
				{
					m_TitleIcon.gameObject.SetActive(true);
					m_TitleIcon.spriteName = "";
					m_TitleIcon.spriteName = "Icon_tips17_1";
				}
				else
				{
					m_TitleIcon.gameObject.SetActive(true);
					m_TitleIcon.spriteName = "";
					m_TitleIcon.spriteName = "Icon_tips16_1";
				}
				return;
			case 6:
			case 7:
			case 8:
			case 9:
				break;
			}
			// Quality 6 to 9 shows tips14 only from StartCount 3 upward; below that nothing shows.
			if (startCount >= 3)
			{
				m_TitleIcon.gameObject.SetActive(true);
				m_TitleIcon.spriteName = "";
				m_TitleIcon.spriteName = "Icon_tips14_1";
			}
			return;
		}
		// Without RMBAttribute, both quality 5 and quality 6 to 9 need a StartCount of at least 3
		// to show a badge.
		switch (vItem.GetQuality())
		{
		default:
			return;
		case 5:
			if (startCount >= 3)
			{
				m_TitleIcon.gameObject.SetActive(true);
				m_TitleIcon.spriteName = "";
				m_TitleIcon.spriteName = "Icon_tips18_1";
			}
			break;
		case 6:
		case 7:
		case 8:
		case 9:
			if (startCount >= 3)
			{
				m_TitleIcon.gameObject.SetActive(true);
				m_TitleIcon.spriteName = "";
				m_TitleIcon.spriteName = "Icon_tips15_1";
			}
			break;
		}
	}

	public void ClearTitle()
	{
		SetAttributes();
		UIChecker.SetActive(m_TitleIcon.gameObject, false);
		if (m_TitleIcon_TopRight != null)
		{
			UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, false);
		}
	}
}
