/*
 * Fills one award row from a Tab_XingYuReward row. InitInspector caches the widgets in Awake, and
 * InitInfo later sets the icon and name from the row's ID and then rebuilds the reward grid. Grid
 * children are reused as a pool and cloned from m_AwardItem only when more are needed. Surplus
 * children are hidden, so calling InitInfo again with a shorter row leaves no stale items visible.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class RacingPointAwardItemLogic : ComponentBase
{
	private GameObject m_ObjBg;
	private UIScrollView m_Scroll_AwardList;
	private UIGrid m_Grid_AwardList;
	private GameObject m_AwardItem;
	private UILabel m_PointName;
	private UISprite m_PointIcon;
	private int m_BitNum;

	public override void Awake()
	{
		InitInspector();
	}

	public override void OnEnable()
	{
	}

	public override void OnDisable()
	{
	}

	/// <summary>
	/// Slots are read by fixed position, so the order of entries in the prefab's attribute lists
	/// must match these indexes.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		m_ObjBg = attrList.m_lstGameObj[0];
		m_Scroll_AwardList = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
		m_Grid_AwardList = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
		m_AwardItem = attrList.m_lstGameObj[3];
		m_PointName = attrList.m_lstLabel[0];
		m_PointIcon = attrList.m_lstSprite[0];
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(18002);
	}

	public void InitInfo(Tab_XingYuReward _XingYuReward)
	{
		// A null row returns before any widget is touched, so the previous contents stay on
		// screen.
		if (_XingYuReward == null)
		{
			return;
		}
		SetObjBgShow(_XingYuReward.ID);
		SetPointIcon(_XingYuReward.ID);
		SetAwardList(_XingYuReward);
	}

	private void SetObjBgShow(int index)
	{
	}

	private void SetPointIcon(int index)
	{
		// Builds the sprite name from the ID, so ID 3 gives "PointIcon_3". The pooled builder is
		// recycled only after ToString has produced the string.
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("PointIcon_");
		stringBuilder.Append(index);
		string spriteName = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		m_PointIcon.spriteName = spriteName;
		// Name entries are consecutive from 1662810, so ID 1 reads 1662810 and ID 3 reads 1662812.
		m_PointName.text = StrDictionary.GetClientDictionaryString(1662810 + index - 1);
	}

	private void SetAwardList(Tab_XingYuReward _XingYuReward)
	{
		if (_XingYuReward == null)
		{
			if (m_Scroll_AwardList.gameObject.activeSelf)
			{
				m_Scroll_AwardList.gameObject.SetActive(value: false);
			}
			return;
		}
		if (!m_Scroll_AwardList.gameObject.activeSelf)
		{
			m_Scroll_AwardList.gameObject.SetActive(value: true);
		}
		int num = 0;
		// RewardList and ParamList are read at the same index i, so ParamList must be at least as
		// long as RewardList. Entries with id -1 are skipped, and num counts only shown items, so
		// those items fill consecutive children without gaps.
		for (int i = 0; i < _XingYuReward.RewardList.Count; i++)
		{
			if (_XingYuReward.RewardList[i] != -1)
			{
				GameObject gameObject;
				if (num < m_Grid_AwardList.transform.childCount)
				{
					gameObject = m_Grid_AwardList.transform.GetChild(num).gameObject;
				}
				else
				{
					gameObject = NGUITools.AddChild(m_Grid_AwardList.gameObject, m_AwardItem, false);
				}
				num++;
				if (!gameObject.activeSelf)
				{
					gameObject.SetActive(value: true);
				}
				UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObject);
				Games.Item.CItem cItem = uIItemCtrl.Item;
				if (cItem == null)
				{
					cItem = new Games.Item.CItem();
				}
				cItem.CleanUp();
				cItem.ItemId = _XingYuReward.RewardList[i];
				cItem.ItemCount = _XingYuReward.ParamList[i];
				uIItemCtrl.ChangeItem(cItem, m_BitNum);
				uIItemCtrl.SetBtnOnClickNoneBtn();
			}
		}
		// Children from num onward held items from an earlier, longer row and are hidden rather
		// than destroyed so they can be reused.
		for (int j = num; j < m_Grid_AwardList.transform.childCount; j++)
		{
			GameObject gameObject2 = m_Grid_AwardList.transform.GetChild(j).gameObject;
			if (gameObject2.activeSelf)
			{
				gameObject2.SetActive(value: false);
			}
		}
		m_Grid_AwardList.Reposition();
		m_Scroll_AwardList.ResetPosition();
	}
}
