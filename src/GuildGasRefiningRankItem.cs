/*
 * Fills one row of a guild ranking list from a GuildTotalPointData and a zero-based index. The
 * first three rows get a rank sprite and one of three highlight objects, and later rows get a rank
 * number. Name and total score are always written.
 */
using Garrevex;
using UnityEngine;

internal class GuildGasRefiningRankItem : ComponentBase
{
	/// <summary>
	/// Sprite names for ranks 1 to 3, indexed by the zero-based row index.
	/// </summary>
	private string[] m_NumIcons = new string[3] { "paiming_01", "paiming_02", "paiming_03" };

	public UILabel m_RankNum;

	public UISprite m_RankNumIcon;

	public UILabel m_NameLabel;

	public UILabel m_scoreLabel;

	public UILabel m_rewardLabel;

	public GameObject m_Num1Icon;

	public GameObject m_Num2Icon;

	public GameObject m_Num3Icon;

	public GameObject m_selectIcon;

	public UIWidget m_RankItem;

	public GuildTotalPointData m_Data;

	public override void Awake()
	{
		m_Num1Icon = transform.Find("Num1").gameObject;
		m_Num2Icon = transform.Find("Num2").gameObject;
		m_Num3Icon = transform.Find("Num3").gameObject;
		m_selectIcon = transform.Find("Select").gameObject;
		AttributeList attrList = GetAttrList();
		// Widgets are taken by position from m_lstGameObj, which needs six entries in this order.
		m_RankNum = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_RankNumIcon = attrList.m_lstGameObj[1].GetComponent<UISprite>();
		m_NameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
		m_scoreLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
		m_rewardLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		m_RankItem = attrList.m_lstGameObj[5].GetComponent<UIWidget>();
	}

	public void InitItem(GuildTotalPointData vData, int nIndex)
	{
		m_Data = vData;
		// The uint cast turns negative indexes into large values, so only indexes 0, 1 and 2 take
		// the sprite branch.
		if ((uint)nIndex <= 2u)
		{
			m_RankNum.text = string.Empty;
			m_RankNumIcon.spriteName = m_NumIcons[nIndex];
			m_RankNumIcon.gameObject.SetActive(true);
		}
		else
		{
			// Rank text is one-based. For example, index 3 shows "4".
			m_RankNum.text = (nIndex + 1).ToString();
			m_RankNumIcon.gameObject.SetActive(false);
		}
		// For index 0 to 2, exactly one matching highlight object is active. A negative index
		// matches no case, so the highlight objects keep their previous state.
		if (nIndex > 2)
		{
			if (m_Num1Icon.activeSelf)
			{
				m_Num1Icon.SetActive(value: false);
			}
			if (m_Num2Icon.activeSelf)
			{
				m_Num2Icon.SetActive(value: false);
			}
			if (m_Num3Icon.activeSelf)
			{
				m_Num3Icon.SetActive(value: false);
			}
		}
		else
		{
			switch (nIndex)
			{
			case 0:
				if (!m_Num1Icon.activeSelf)
				{
					m_Num1Icon.SetActive(value: true);
				}
				if (m_Num2Icon.activeSelf)
				{
					m_Num2Icon.SetActive(value: false);
				}
				if (m_Num3Icon.activeSelf)
				{
					m_Num3Icon.SetActive(value: false);
				}
				break;
			case 1:
				if (m_Num1Icon.activeSelf)
				{
					m_Num1Icon.SetActive(value: false);
				}
				if (!m_Num2Icon.activeSelf)
				{
					m_Num2Icon.SetActive(value: true);
				}
				if (m_Num3Icon.activeSelf)
				{
					m_Num3Icon.SetActive(value: false);
				}
				break;
			case 2:
				if (m_Num1Icon.activeSelf)
				{
					m_Num1Icon.SetActive(value: false);
				}
				if (m_Num2Icon.activeSelf)
				{
					m_Num2Icon.SetActive(value: false);
				}
				if (!m_Num3Icon.activeSelf)
				{
					m_Num3Icon.SetActive(value: true);
				}
				break;
			}
		}
		m_NameLabel.text = m_Data.GuildName;
		m_scoreLabel.text = m_Data.TotalPoint.ToString();
	}
}
