/*
 * Shows a popup with a card's details: quality-colored name, icon and quality sprites,
 * description, the bonds that include the card with an active/total count, and, outside end tips,
 * the ways to obtain it. Awake binds widgets from the attribute list and subscribes to the close
 * event. Init reads Tab_CardBase, then Tab_ChapterCardBase, filling the bond grid from
 * Tab_JiBanBase and the path grid from Tab_GetPathInfo and Tab_GetPathBase. Clicking the mask or
 * receiving Event_CloseCardTipsPanel plays a sound, clears the card texture, runs the close
 * animation and then deactivates the panel.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class CardTipsPanel : ComponentBase
{
	private UITexture m_cardTex;

	private UISprite m_qualityFrame;

	private UILabel m_nameLabel;

	private UILabel m_processLabel;

	private UILabel m_descriptionLabel;

	private UIScrollView m_scrollView;

	private UIGrid m_grid;

	private GameObject m_prfbItem;

	private UILabel m_ownedCountLabel;

	private GameObject m_GetPathBg;

	private GameObject _GetPathItemObj;

	private UIGrid _PathGrid;

	private UIScrollView _PathScrollView;

	private UILabel m_NoPathLabel;

	private UIModel m_model;

	private UISprite m_CardIconSprite;

	private UISprite m_QualitySpr1;

	private UISprite m_QualitySpr2;

	private GameObject itemRoot01;

	private GameObject itemRoot02;

	/// <summary>
	/// Re-read on every access instead of cached.
	/// </summary>
	private CardGameData CardGameData => GameManager.gameManager.PlayerDataPool.CardGameData;

	public override void Awake()
	{
		SetAttributes();
		OnEnable();
	}

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_cardTex = attrList.m_lstGameObj[0].GetComponent<UITexture>();
		m_qualityFrame = attrList.m_lstGameObj[1].GetComponent<UISprite>();
		m_nameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
		m_processLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
		m_descriptionLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		m_scrollView = attrList.m_lstGameObj[5].GetComponent<UIScrollView>();
		m_grid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
		m_prfbItem = attrList.m_lstGameObj[7];
		m_ownedCountLabel = attrList.m_lstGameObj[8].GetComponent<UILabel>();
		m_GetPathBg = attrList.m_lstGameObj[9];
		_GetPathItemObj = attrList.m_lstGameObj[10];
		_PathGrid = attrList.m_lstGameObj[11].GetComponent<UIGrid>();
		_PathScrollView = attrList.m_lstGameObj[12].GetComponent<UIScrollView>();
		m_NoPathLabel = attrList.m_lstGameObj[13].GetComponent<UILabel>();
		m_model = this.CheckAndAddComp<UIModel>(attrList.m_lstGameObj[15]);
		attrList.m_lstGameObj[16].GetComponent<UIButton>().onClick.Add(new EventDelegate(MaskOnClick));
		// Created once; each root is passed with its grid to NGUITools.HideChildren and GetChild
		// when the bond and path lists are rebuilt.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
		}
		// Entry 17 is optional, so shorter attribute lists are accepted.
		if (attrList.m_lstGameObj.Count > 17 && attrList.m_lstGameObj[17] != null)
		{
			this.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[17]);
		}
		m_CardIconSprite = attrList.m_lstSprite[0];
		m_QualitySpr1 = attrList.m_lstSprite[1];
		m_QualitySpr2 = attrList.m_lstSprite[2];
	}

	/// <summary>
	/// Without a Tab_CardBase row nothing changes; without a chapter card row the name is set and
	/// old bond items hidden, but icon, sprites and description keep the previous card's values.
	/// The name uses the card's current quality, while the sprites use InitQuality.
	/// </summary>
	public void Init(int nCardId, bool isEndTips = false)
	{
		Garrevex.Tab_CardBase cardBase = Garrevex.DataInstance<Garrevex.Tab_CardBase>.Instance.GetDataById(nCardId);
		if (cardBase == null)
		{
			return;
		}
		NGUITools.HideChildren(m_grid, itemRoot01);
		string cardNameAndQualityColor = CardGameData.GetCardNameAndQualityColor((int)CardGameData.GetCardQuality(cardBase.ID), cardBase.CardName);
		m_nameLabel.text = cardNameAndQualityColor;
		Garrevex.Tab_ChapterCardBase chapterCard = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(nCardId);
		if (chapterCard == null)
		{
			return;
		}
		UIManager.SetCardIcon(m_CardIconSprite, chapterCard.CardIconName);
		string cardQualitySprite = CardGameData.GetCardQualitySprite(chapterCard.InitQuality);
		// The lower sprite is the same quality sprite name with "_xia" appended.
		UIManager.SetSprite(m_QualitySpr1, cardQualitySprite + "_xia");
		UIManager.SetSprite(m_QualitySpr2, cardQualitySprite);
		m_descriptionLabel.text = cardBase.Tips;
		int bondCount = 0;
		int activeBondCount = 0;
		List<Garrevex.Tab_JiBanBase> listData = Garrevex.DataInstance<Garrevex.Tab_JiBanBase>.Instance.ListData;
		// A bond counts once for every time this card appears in its CardIDList; activeBondCount counts only
		// those whose bond level is above zero, giving e.g. "2/5".
		for (int i = 0; i < listData.Count; i++)
		{
			for (int j = 0; j < listData[i].CardIDList.Count; j++)
			{
				if (chapterCard.ID != listData[i].CardIDList[j])
				{
					continue;
				}
				bondCount++;
				GameObject bondItem = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbItem);
				bondItem.SetActive(true);
				UILabel bondLabel = bondItem.GetComponent<UILabel>();
				// Active bonds get a name colored by bond quality; inactive ones get the grey
				// color tag, and only in end tips is their name still quality-colored.
				if (CardGameData.GetJiBanLevel(listData[i].ID) > 0)
				{
					activeBondCount++;
					string cardNameAndQualityColor2 = CardGameData.GetCardNameAndQualityColor(CardGameData.GetJiBanQuality(listData[i].ID), listData[i].Name);
					bondLabel.text = cardNameAndQualityColor2;
					continue;
				}
				UIManager.SetLabelColor(bondLabel, "[818181FF]");
				if (isEndTips)
				{
					string cardNameAndQualityColor3 = CardGameData.GetCardNameAndQualityColor(CardGameData.GetJiBanQuality(listData[i].ID), listData[i].Name);
					bondLabel.text = cardNameAndQualityColor3;
				}
				else
				{
					bondLabel.text = "[818181FF]" + listData[i].Name;
				}
			}
		}
		// Repositioned once after all items are active, then scrolled back to the start.
		m_grid.Reposition();
		m_scrollView.ResetPosition();
		StringBuilder stringBuilder = new StringBuilder();
		// Dictionary prefix followed by active/total, such as "2/5".
		stringBuilder.Append(StrDictionary.GetClientDictionaryString(1667000)).Append(activeBondCount).Append("/")
			.Append(bondCount);
		m_processLabel.text = stringBuilder.ToString();
		if (!isEndTips)
		{
			InitGetPathList(cardBase);
		}
	}

	/// <summary>
	/// A NoPathID of -1 means real paths are listed; any other value hides the list and shows that
	/// dictionary string instead. An empty path list returns without touching the grid, and a
	/// missing Tab_GetPathBase row stops the loop before Reposition.
	/// </summary>
	private void InitGetPathList(Garrevex.Tab_CardBase vCardBase)
	{
		Garrevex.Tab_GetPathInfo getPathInfo = Garrevex.DataInstance<Garrevex.Tab_GetPathInfo>.Instance.GetDataById(vCardBase.GetWayStrId);
		if (getPathInfo == null)
		{
			return;
		}
		if (getPathInfo.NoPathID == -1)
		{
			m_NoPathLabel.gameObject.SetActive(false);
			List<int> pathIdList = PopTipItem.GetPathIdList(getPathInfo.GetPathInfoIDList);
			if (pathIdList.Count <= 0)
			{
				return;
			}
			NGUITools.HideChildren(_PathGrid, itemRoot02);
			for (int i = 0; i < pathIdList.Count; i++)
			{
				Garrevex.Tab_GetPathBase getPathBase = Garrevex.DataInstance<Garrevex.Tab_GetPathBase>.Instance.GetDataById(pathIdList[i]);
				if (getPathBase == null)
				{
					return;
				}
				GameObject child = NGUITools.GetChild(_PathGrid.gameObject, itemRoot02, _GetPathItemObj);
				// The loop index i is passed as the item's position.
				this.CheckAndAddComp<GetPathItem>(child).InitItem(getPathBase, -1, i);
			}
			_PathGrid.Reposition();
			_PathScrollView.ResetPosition();
		}
		else
		{
			m_NoPathLabel.gameObject.SetActive(true);
			m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(getPathInfo.NoPathID);
		}
	}

	/// <summary>
	/// Lets other code close this panel by firing Event_CloseCardTipsPanel; Awake calls this as
	/// well.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_CloseCardTipsPanel, MaskOnClick);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseCardTipsPanel, MaskOnClick);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	public void MaskOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		m_cardTex.mainTexture = null;
		// CardTipsPanelCloseFinished runs when the close animation ends and deactivates the panel.
		UIAnimationUtil.CommonCloseUI(base.gameObject, CardTipsPanelCloseFinished);
	}

	private void CardTipsPanelCloseFinished()
	{
		gameObject.SetActive(false);
	}
}
