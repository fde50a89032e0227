/*
 * Fills one row of the merge-consumption ranking list from a rank unit. Rows 0–2 show a medal
 * sprite and, unless the row is the player's own, a top-three background. Later rows show the
 * position as text and hide the background.
 */
using Garrevex;
using UnityEngine;

public class MergeConsumeRankInfo : ComponentBase
{
	UISprite m_RankNum1;
	UILabel m_RankNum2;
	UILabel m_NameLabel;
	UILabel m_ValueLabel;
	UISprite m_Bg;
	UILabel m_VipLabel;
	string[] m_NumIcons;
	string[] m_NumBg;

	public override void Awake()
	{
		m_NumIcons = new string[]
		{
			"paiming_01",
			"paiming_02",
			"paiming_03"
		};
		
		m_NumBg = new string[]
		{
			"RankTop1",
			"RankTop2",
			"RankTop3"
		};
		
		AttributeList attrList = GetAttrList();
		// Attribute slots 0 to 3 must hold the rank sprite, rank label, name label and value label
		// in that order; the background is found by the child name Bg.
		m_RankNum1 = attrList.m_lstGameObj[0].GetComponent<UISprite>();
		m_RankNum2 = attrList.m_lstGameObj[1].GetComponent<UILabel>();
		m_NameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
		m_ValueLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
		m_Bg = transform.Find("Bg").GetComponent<UISprite>();
	}

	public void OnInitData(WELTATRORankUnit rankUnit , int nIndex ,bool isSelf = false)
	{
		if (null == rankUnit)
			return;
		InitRankIcon(nIndex);
		if(false == isSelf)
			InitItemBg(nIndex);
		m_NameLabel.text = rankUnit.StrParam1;
		m_ValueLabel.text = rankUnit.IntParam1.ToString();
	}

	private void InitRankIcon(int nIndex)
	{
		if(nIndex >=0 && nIndex <=2)
		{
			m_RankNum2.gameObject.SetActive(false);
			m_RankNum1.gameObject.SetActive(true);
			m_RankNum1.spriteName = m_NumIcons[nIndex];
		}
		else
		{
			m_RankNum2.gameObject.SetActive(true);
			m_RankNum1.gameObject.SetActive(false);
			// Positions are 0-based, so index 4 shows 5.
			m_RankNum2.text = (nIndex + 1).ToString();
		}
	}
	private void InitItemBg(int nIndex)
	{
		if(nIndex >=0 && nIndex <=2)
		{
			m_Bg.gameObject.SetActive(true);
			m_Bg.spriteName = m_NumBg[nIndex];
		}
		else
			m_Bg.gameObject.SetActive(false);
	}
}
