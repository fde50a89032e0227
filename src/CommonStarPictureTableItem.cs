/*
 * Shows one star picture card inside a chapter detail panel and turns button presses into lighten,
 * redraw or challenge requests. Init must run first: it stores the parent panel, the star picture
 * info and the player's card game data, which the other methods read, and then refreshes the view
 * through UpdateControls and UpdateCardCount. ButtonOnClick picks a dialog type from the lit
 * state, the caps on the extra properties and whether the required cards are owned.
 * ShowCGCommonDlg then opens a confirm box, hands the shortage case to the parent panel, or sends
 * the request at once. Lighten, Redraw and UpdateExtraProperty refresh the card again from the
 * stored data.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class CommonStarPictureTableItem : ComponentBase 
{
    #region 显示控件
    public GameObject	m_sixCardContainer;			// 需要卡牌装载容器
	public GameObject	m_challengeIcon;
	public UILabel		m_titleLabel;			// 图鉴名称
	
	public UILabel		m_starPowerLabel;			// 星图多余数量	
	
	public UILabel		m_btnLabel;					// 星图按钮名称
	public GameObject	m_normalBtn;					// 星图普通按钮
	
	public GameObject	m_starContainer;				// 星星容器
	
	public UILabel      m_cardNumLabel;             // 现有的卡牌类型/总卡牌类型
	public GameObject   m_redPoint;
	//点亮背景
	public GameObject m_brightBg;
	//空闲背景
	public GameObject m_grayBg;
	// 属性
	public UILabel m_propertyLabel_0;                // 属性1+类型
	public UILabel m_normalPropLabel_0;             // 属性1+常规增加值
	public UILabel m_extraPropLabel_0;              // 属性1+额外值
	public UILabel m_extraPropPercentLabel_0;       // 属性1+额外照片百分比
	public GameObject m_effectPoint_0;
	
	public UILabel m_propertyLabel_1;               // 属性2+类型 
	public UILabel m_normalPropLabel_1;            // 属性2+常规增加值
	public UILabel m_extraPropLabel_1;             // 属性2+额外值
	public UILabel m_extraPropPercentLabel_1;      // 属性2+额外照片百分比
	public GameObject m_effectPoint_1;
	#endregion
	
	//---------------- 缓存数据
	// 当前显示的消耗卡牌列表
	private List<ListCardInfo> m_allCardsInfo;
	// 是否是新的图鉴页
	private bool m_isNotLightenedYet;
	//------
	private ListStarPictureInfo m_lspi;
	private CardGameData m_cardGameData;
	private int m_currCardTypesOwned;
	private int m_maxCarTypes; // 当前星图的总卡牌数量
	// 父界面
	private ChapterDetailInfoPanel m_parentPanel = null;
	
	public override void Awake()
	{
		SetAttributes();
	}
	
	private void SetAttributes()
	{		
		AttributeList list = GetAttrList();
		
		// Indices 0 to 21 must follow the order of this object's attribute list, and slot 21 is
		// the button wired to ButtonOnClick.
		m_sixCardContainer = list.m_lstGameObj[0];
		m_challengeIcon    = list.m_lstGameObj[1];
		m_titleLabel = list.m_lstGameObj[2].GetComponent<UILabel>();
		m_starPowerLabel = list.m_lstGameObj[3].GetComponent<UILabel>();
		m_btnLabel = list.m_lstGameObj[4].GetComponent<UILabel>();
		m_normalBtn = list.m_lstGameObj[5];
		m_starContainer = list.m_lstGameObj[6];
		m_cardNumLabel = list.m_lstGameObj[7].GetComponent<UILabel>();
		m_redPoint = list.m_lstGameObj[8];
		m_brightBg = list.m_lstGameObj[9];
		m_grayBg = list.m_lstGameObj[10];
		m_propertyLabel_0 = list.m_lstGameObj[11].GetComponent<UILabel>();
		m_normalPropLabel_0 = list.m_lstGameObj[12].GetComponent<UILabel>();
		m_extraPropLabel_0 = list.m_lstGameObj[13].GetComponent<UILabel>();
		m_extraPropPercentLabel_0 = list.m_lstGameObj[14].GetComponent<UILabel>();
		m_effectPoint_0 = list.m_lstGameObj[15];
		
		m_propertyLabel_1 = list.m_lstGameObj[16].GetComponent<UILabel>();
		m_normalPropLabel_1 = list.m_lstGameObj[17].GetComponent<UILabel>();
		m_extraPropLabel_1 = list.m_lstGameObj[18].GetComponent<UILabel>();
		m_extraPropPercentLabel_1 = list.m_lstGameObj[19].GetComponent<UILabel>();
		m_effectPoint_1 = list.m_lstGameObj[20];
		list.m_lstGameObj[21].GetComponent<UIButton>().onClick.Add(new EventDelegate(ButtonOnClick));
	}

	private void EnableMask(bool enable)
	{
		// Only the button caption changes here. UpdateControls passes true while the picture is
		// unlit and false once it is lit, which selects one of two dictionary captions.
		if (!enable)
		{
			SetButtonName(StrDictionary.GetClientDictionaryString(1667006));
		}
		else
		{
			SetButtonName(StrDictionary.GetClientDictionaryString(1667007));
		}

	}
	
	private void EnableRedPoint(bool enable)
	{
		m_redPoint.gameObject.SetActive(enable);
	}
	
	public void EnableChallengeFlag(bool enable)
	{
		m_challengeIcon.SetActive(enable);
	}

	// 点击时检查需要点亮或重绘的卡牌,这是所有必要的获得的卡牌
	public List<ListCardInfo> GetLightenOrRedrawCards()
	{
		// Walks the first RequireNum ids and keeps each one the player owns, with a count of 1.
		// With RequireNum 3 and owned counts 2, 0, 1, it returns the first and third ids.
		List<ListCardInfo> needCards = new List<ListCardInfo>();
		for (int i = 0; i < m_lspi.m_starPictureBase.RequireNum; i++)
		{
			int cardId = m_lspi.m_starPictureBase.RequireIDList[i];
			if (m_cardGameData.GetCardCount(cardId) > 0)
			{
				ListCardInfo lcInfo = new ListCardInfo();
				lcInfo.Id = cardId;
				lcInfo.Count = 1;
				needCards.Add(lcInfo);
			}
		}
		

		return needCards;
	}
	// 点击时检查需要点亮或重绘的卡牌, 缺少的卡牌
	public List<ListCardInfo> GetShortageCards()
	{
		// Keeps each of the first RequireNum ids whose count is zero or less, so together with
		// GetLightenOrRedrawCards it splits the requirement into two lists that do not overlap.
		List<ListCardInfo> needCards = new List<ListCardInfo>();
		for (int i = 0; i < m_lspi.m_starPictureBase.RequireNum; i++)
		{
			int cardId = m_lspi.m_starPictureBase.RequireIDList[i];
			if (m_cardGameData.GetCardCount(cardId) <= 0)
			{
				ListCardInfo lcInfo = new ListCardInfo();
				lcInfo.Id = cardId;
				lcInfo.Count = 1;
				needCards.Add(lcInfo);
			}
		}
		return needCards;
	}

	// 点击按钮(点亮/洗牌)
	public void ButtonOnClick()
	{
		// A lit picture leads to a redraw or shortage dialog, and an unlit one to a lighten,
		// challenge or shortage dialog. The card list passed along holds either the owned or the
		// missing required cards.
		CommonStarPictureTableItem.eDlgType eType;
		List<ListCardInfo> cardInfos = null;
		
		// 判断该星图是否已点亮
		if (m_cardGameData.IsLightened(m_lspi.m_starPictureId))
		{
			// 额外属性是否已达上限
			int extraProp1 = m_cardGameData.GetExtraProperty(m_lspi.m_starPictureId, 0);
			int extraProp2 = m_cardGameData.GetExtraProperty(m_lspi.m_starPictureId, 1);
			// The warning appears when the first extra property is at its cap, or when the second
			// is at its cap on a double-attribute picture. Confirming runs ContinueRedraw.
			// UpdateStarPower hides the button only once every applicable cap is reached, so the
			// button can still be pressed with one cap reached.
			if (extraProp1 >= m_lspi.m_starPictureBase.Attribute1MaxValue ||
			    (m_lspi.m_starPictureBase.IsDoubleAttr && extraProp2 >= m_lspi.m_starPictureBase.Attribute2MaxValue))
			{
				string strAlertString = StrDictionary.GetClientDictionaryString(11516);
				MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11518), strAlertString, ContinueRedraw);
				return;
			}
			
			if (isCanRedraw())
			{
				eType = CommonStarPictureTableItem.eDlgType.REDRAW_CONSUME; 
				cardInfos = GetLightenOrRedrawCards();
			}
			else
			{
				eType = CommonStarPictureTableItem.eDlgType.CARD_SHORTAGE;
				cardInfos = GetShortageCards();
			}
		}
		else
		{
			// Battle pictures use the challenge dialog instead of a direct lighten.
			if (isCanLighten())
			{
				// 判断是否是挑战星图开启
				if (m_lspi.m_starPictureBase.IsBattle)
				{
					eType = CommonStarPictureTableItem.eDlgType.CHALLENGE;
				}
				else
				{
					eType = CommonStarPictureTableItem.eDlgType.LIGHTEN_CONSUME; 
				}
				
				cardInfos = GetLightenOrRedrawCards();
			}
			else
			{
				eType = CommonStarPictureTableItem.eDlgType.CARD_SHORTAGE;
				
				cardInfos = GetShortageCards();
			}
		}
		
		ShowCGCommonDlg(eType, cardInfos, m_lspi);
	}
	
	void ContinueRedraw()
	{
		CommonStarPictureTableItem.eDlgType eType;
		List<ListCardInfo> cardInfos = null;

		// Makes the same choice as the lit branch of ButtonOnClick, without the cap check, once
		// the player accepts the cap warning.
		if (isCanRedraw())
		{
			eType = CommonStarPictureTableItem.eDlgType.REDRAW_CONSUME; 
			cardInfos = GetLightenOrRedrawCards();
		}
		else
		{
			eType = CommonStarPictureTableItem.eDlgType.CARD_SHORTAGE;
			cardInfos = GetShortageCards();
		}
		
		ShowCGCommonDlg(eType, cardInfos, m_lspi);
	}
	
	public void CancleBtnOnClick()
	{
		this.gameObject.SetActive(false);
	}

	// 显示确认框
	// cardInfos:显示需要的卡牌,点亮消耗
	public void ShowCGCommonDlg(CommonStarPictureTableItem.eDlgType type, List<ListCardInfo> cardInfos, ListStarPictureInfo lspi)
	{
		// Only CHALLENGE gets a confirm box. LIGHTEN_CONSUME and REDRAW_CONSUME call their request
		// at once, and CARD_SHORTAGE passes the missing cards to the parent panel. CARD_BREAK has
		// no case and leaves the delegate null, so apart from caching the list nothing happens for
		// it.
		MessageBoxLogic.OnOKClick okDlg = null;
		// 记录当前缓存界面的卡牌信息
		m_allCardsInfo = cardInfos;

		string strTitle = StrDictionary.GetClientDictionaryString(11516);
		string strMessage = "";
		
		//--- 根据类型来显示界面的逻辑
		switch (type)
		{
			case eDlgType.CARD_SHORTAGE:
			{
				strMessage = StrDictionary.GetClientDictionaryString(11517);
				break;
			}
			case eDlgType.CHALLENGE:
			{
				okDlg = new MessageBoxLogic.OnOKClick(RequestChallenge);
				strMessage = StrDictionary.GetClientDictionaryString(11519);
				break;
			}
			case eDlgType.LIGHTEN_CONSUME:
			{
				okDlg = new MessageBoxLogic.OnOKClick(RequestLighten);
				strMessage = StrDictionary.GetClientDictionaryString(11521);
				break;
			}
			case eDlgType.REDRAW_CONSUME:
			{
				okDlg = new MessageBoxLogic.OnOKClick(RequestRedraw);
				strMessage = StrDictionary.GetClientDictionaryString(11520);
				break;
			}
			

		}

		if (CommonStarPictureTableItem.eDlgType.CHALLENGE == type)
		{
			MessageBoxLogic.OpenOKCancelBox(strMessage, strTitle, okDlg);
		}
		else if (CommonStarPictureTableItem.eDlgType.CARD_SHORTAGE == type)
		{
			m_parentPanel.ShowCardShortageMsgBox(m_lspi, strTitle, strMessage, cardInfos);
		}
		else
		{
			if (okDlg != null)
			{
				okDlg();
			}
		}
	}

	// 要求挑战
	void RequestChallenge()
	{
		// The challenge counter array is indexed by star picture id minus one, so ids start at 1.
		// At 3 or more challenges a tip is shown and no request is sent.
		int currNum = m_cardGameData.m_spChallengeCount[m_lspi.m_starPictureId - 1];
		if (currNum >= 3)
		{
			MessageTipManager.ShowTips(11502);
			return;
		}

		CG_StarPicture_Challenge_Ask vMsg = new CG_StarPicture_Challenge_Ask();
		vMsg.starPictureId = m_lspi.m_starPictureId;
		NetworkSystem.Instance.SendMessage(vMsg);
	}

	// 要求重抽
	void RequestRedraw()
	{
		// Sends only the star picture id and changes no local state.
		CG_StarPicture_Redraw_Ask vMsg = new CG_StarPicture_Redraw_Ask();
		vMsg.starPictureId = m_lspi.m_starPictureId;
		NetworkSystem.Instance.SendMessage(vMsg);
	}

	// 要求点亮
	void RequestLighten()
	{
		if (m_lspi.m_starPictureBase.IsBattle)
		{
			// Battle pictures are lit by a challenge request instead of a lighten request, under
			// the same limit of 3: a count of 2 sends the request, and a count of 3 shows the tip.
			int nChallengeCount = GameManager.gameManager.PlayerDataPool.CardGameData.GetChallengeCount(m_lspi.m_starPictureId);
			if (nChallengeCount < 3)
			{
				CG_StarPicture_Challenge_Ask vMsg = new CG_StarPicture_Challenge_Ask();
				vMsg.starPictureId = m_lspi.m_starPictureId;
				NetworkSystem.Instance.SendMessage(vMsg);
			}
			else
			{
				MessageTipManager.ShowTips(11502);
			}
		}
		else
		{
			CG_StarPicture_Lighten_Ask vMsg = new CG_StarPicture_Lighten_Ask();
			vMsg.starPictureId = m_lspi.m_starPictureId;
			NetworkSystem.Instance.SendMessage(vMsg);
		}
	}
	
	// 设置按钮名称
	private void SetButtonName(string name)
	{
		m_btnLabel.text = name;
	}

	public void Lighten()
	{
		// Switches the caption to the lit-state text and clears the red point without rebuilding
		// the property bars.
		EnableMask(false);
		EnableRedPoint(false);
		
		ShowBottomContainer(true);
	}

	public void Redraw(GC_StarPicture_Redraw_Ret vMsg)
	{
		// Passing true makes UpdateControls play the redraw effect on the property rows.
		UpdateControls(true);
	}

	private void UpdateStarPower(int min, int max)
	{
		// min is the current star power and max is the picture's power cap, as UpdateControls
		// passes them.
		if(!m_starPowerLabel.gameObject.activeSelf)
		{
			m_starPowerLabel.gameObject.SetActive(true);
		}
		int current1 = m_cardGameData.GetExtraProperty(m_lspi.m_starPictureId, (int)eProperty.FirstProperty);
		int current2 = m_cardGameData.GetExtraProperty(m_lspi.m_starPictureId, (int)eProperty.SecondProperty);

		// When every applicable cap is reached, the button is hidden and a fixed message replaces
		// the count. That means only the first cap for a single-attribute picture, and both caps
		// for a double-attribute one.
		if((!m_lspi.m_starPictureBase.IsDoubleAttr && current1 >= m_lspi.m_starPictureBase.Attribute1MaxValue) ||
		   (m_lspi.m_starPictureBase.IsDoubleAttr && current1 >= m_lspi.m_starPictureBase.Attribute1MaxValue && current2 >= m_lspi.m_starPictureBase.Attribute2MaxValue))
		{
			ShowNormalBtn(false);
			m_starPowerLabel.text = StrDictionary.GetClientDictionaryString(11534);
			return;
		}

		if(min == max)
		{
			m_starPowerLabel.text = StrDictionary.GetClientDictionaryString(11525);
			return;
		}
		int remainCount = 0;
		// The remaining power is max - min, so 4 of 10 leaves 6. A value above the cap shows the
		// cap itself, so 12 of 10 shows 10.
		if(min > max)
		{	
			remainCount = max;
		}
		else
		{
			remainCount = max-min;
		}

		m_starPowerLabel.text = StrDictionary.GetClientDictionaryString(11524,remainCount);
	}

	private void ShowNormalBtn(bool isShowNormal)
	{
		m_normalBtn.SetActive(isShowNormal);
	}
	
	public void Init(ChapterDetailInfoPanel parentPanel, ListStarPictureInfo lspi)
	{
		// Card data is fetched here, so Init must run before any click or refresh that reads it.
		m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
		m_parentPanel = parentPanel;
				
		m_lspi = lspi;

		// Clears redraw effects left from an earlier binding, because UpdateControls creates them
		// under this group name.
		EffectManager.Instance.RemoveByGroupName("BG_UI_kapai_chonghui_01");

		// The button, breathing stars and red point go back to their defaults, and UpdateControls
		// then shows or hides them for this picture.
		ShowNormalBtn(true);
		
		m_isNotLightenedYet = !m_cardGameData.IsLightened(m_lspi.m_starPictureId);
		
		ShutDownBreathingEffect();
		EnableRedPoint(false);
		UpdateControls(false);
	}

	public void UpdateExtraProperty(GC_StarPicture_Redraw_Ret vMsg)
	{
		// Golden or white stars are chosen from the new extra values before the bars are redrawn
		// with those values.
		UpdateBreathEffect();

		SetPropertyBarValues(eSetPropertyType.AfterLightenedBar, m_lspi);
	}
	
	private void UpdateBreathEffect()
	{
		int prop1 = m_cardGameData.GetExtraProperty(m_lspi.m_starPictureId, (int)eProperty.FirstProperty);
		int prop2 = m_cardGameData.GetExtraProperty(m_lspi.m_starPictureId, (int)eProperty.SecondProperty);
		// Both stars (golden) show once any applicable cap is reached; otherwise only star 0 shows
		// (white).
		if (prop1 >= m_lspi.m_starPictureBase.Attribute1MaxValue || (m_lspi.m_starPictureBase.IsDoubleAttr && prop2 >= m_lspi.m_starPictureBase.Attribute2MaxValue))
		{
			ShowGoldenBreathingEffect();
		}
		else
		{
			ShowWhiteBreathingEffect();
		}
	}

	private void UpdateControls(bool bRedrawUpdate)
	{
		// UpdateCardCount checks m_lspi for null itself, so it can be called before this check.
		UpdateCardCount();
		
		if (m_lspi == null)
		{
			return;
		}

		//----------------------
		ShowBottomContainer(m_cardGameData.IsLightened(m_lspi.m_starPictureId));
		
		EnableMask(!m_cardGameData.IsLightened(m_lspi.m_starPictureId));
		EnableChallengeFlag(m_lspi.m_starPictureBase.IsBattle);
		
		//--------- 非点亮状态
		if (!m_cardGameData.IsLightened(m_lspi.m_starPictureId))
		{
			// An unlit picture shows only base values and hides the star power label.
			SetPropertyBarValues(eSetPropertyType.BeforeLightenedBar, m_lspi);
			m_starPowerLabel.gameObject.SetActive(false);
		}
		else
		{
			if (!m_cardGameData.IsRedrawed(m_lspi.m_starPictureId))
			{
				// A lit picture that was never redrawn has no extra values yet, so it keeps the
				// base-only bars.
				SetPropertyBarValues(eSetPropertyType.BeforeLightenedBar, m_lspi);
			}
			else
			{
				UpdateBreathEffect();
				
				SetPropertyBarValues(eSetPropertyType.AfterLightenedBar, m_lspi);
			}
			
			//----------
			UpdateStarPower(m_cardGameData.GetStarPower(m_lspi.m_starPictureId), m_lspi.m_starPictureBase.PowerMax);			
		}
		
		if (bRedrawUpdate)
		{
			// The effect on the second row is added only for double-attribute pictures, where that
			// row is shown.
			EffectManager.Instance.CreateEffect("UIEffect/BG_UI_kapai_chonghui_01", m_effectPoint_0, 0, "BG_UI_kapai_chonghui_01", 3000, null, false);
			if (m_lspi.m_starPictureBase.IsDoubleAttr)
			{
				EffectManager.Instance.CreateEffect("UIEffect/BG_UI_kapai_chonghui_01", m_effectPoint_1, 0, "BG_UI_kapai_chonghui_01", 3000, null, false);
			}
		}
	}
	
	private bool isCanLighten()
	{
		return m_lspi.IsCanLighten();
	}
	
	public bool isCanRedraw()
	{
		return m_lspi.IsCanRedraw();
	}
	
	private enum eSetPropertyType
	{
		BeforeLightenedBar = 0//未点亮时的属性值
		,AfterLightenedBar//点亮/洗牌后的属性值
	}
	
	/// <summary>
	/// Fills the first attribute row and, on a double-attribute picture, the second one. Each row
	/// gets its base value, and for AfterLightenedBar also its extra value and that value's share
	/// of the cap.
	/// </summary>
	private void SetPropertyBarValues(eSetPropertyType type, ListStarPictureInfo lspi)
	{
		m_propertyLabel_0.text = CardGameData.GetPropertyNameById(lspi.m_starPictureBase.Attribute1ID);
		System.Text.StringBuilder str = new System.Text.StringBuilder();
		str.Append("+").Append(UIManager.GetAttrValueTxt(lspi.m_starPictureBase.Attribute1Value, (EPropertyType)(lspi.m_starPictureBase.Attribute1ID)));
		m_normalPropLabel_0.text = str.ToString();
		float fValue = 0;
		if (type == eSetPropertyType.AfterLightenedBar)
		{
			// 开启额外值
			m_extraPropLabel_0.gameObject.SetActive(true);
			m_extraPropPercentLabel_0.gameObject.SetActive(true);
			int value = m_cardGameData.GetExtraProperty(lspi.m_starPictureId, (int)eProperty.FirstProperty);
			// One builder is reused by clearing it between labels.
			str.Remove(0, str.Length);
			str.Append("+").Append(UIManager.GetAttrValueTxt(value, (EPropertyType)(lspi.m_starPictureBase.Attribute1ID)));
			m_extraPropLabel_0.text =  str.ToString();
			// The share of the cap is truncated when shown: 45 of 60 gives (75%) and 59 of 60
			// gives (98%). A zero value over a zero cap yields NaN, which is shown as 0%.
			fValue = (float)value / lspi.m_starPictureBase.Attribute1MaxValue;
			if (float.IsNaN(fValue))
            {
				fValue = 0;
            }
			str.Remove(0, str.Length);
			str.Append("(").Append((int)(fValue * 100)).Append("%)");
			m_extraPropPercentLabel_0.text = str.ToString();
		}
		else // 不开启额外值
		{
			m_extraPropLabel_0.gameObject.SetActive(false);
			m_extraPropPercentLabel_0.gameObject.SetActive(false);
		}
		//----------------- 副属性值
		m_propertyLabel_1.gameObject.SetActive(lspi.m_starPictureBase.IsDoubleAttr);
		
		if (lspi.m_starPictureBase.IsDoubleAttr)
		{
			m_propertyLabel_1.text = CardGameData.GetPropertyNameById(lspi.m_starPictureBase.Attribute2ID);
			// clear values
			str.Remove(0, str.Length);
			str.Append("+").Append(UIManager.GetAttrValueTxt(lspi.m_starPictureBase.Attribute2Value, (EPropertyType)(lspi.m_starPictureBase.Attribute2ID)));
			m_normalPropLabel_1.text = str.ToString();
			if (type == eSetPropertyType.AfterLightenedBar)
			{
				// 开启额外值
				m_extraPropLabel_1.gameObject.SetActive(true);
				m_extraPropPercentLabel_1.gameObject.SetActive(true);
				int value = m_cardGameData.GetExtraProperty(lspi.m_starPictureId, (int)eProperty.SecondProperty);
				str.Remove(0, str.Length);
				str.Append("+").Append(UIManager.GetAttrValueTxt(value, (EPropertyType)(lspi.m_starPictureBase.Attribute2ID)));
				m_extraPropLabel_1.text =  str.ToString();
				fValue = (float)value / lspi.m_starPictureBase.Attribute2MaxValue;
				if (float.IsNaN(fValue))
	            {
					fValue = 0;
	            }
				str.Remove(0, str.Length);
				str.Append("(").Append((int)(fValue * 100)).Append("%)");
				m_extraPropPercentLabel_1.text = str.ToString();
			}
			else // 不开启额外值
			{
				m_extraPropLabel_1.gameObject.SetActive(false);
				m_extraPropPercentLabel_1.gameObject.SetActive(false);
			}
		}
		
		str = null;
	}

	public void ShowBottomContainer(bool isLightened)
	{
	}

	// 刷新卡牌图标及拥有数量
	public void UpdateCardCount()
	{
		if (m_lspi == null)
		{
			return;
		}

		m_titleLabel.text = m_lspi.m_name;
		UIManager.Set1stLevelUILabelColorByQuality(m_titleLabel, m_lspi.m_starPictureBase.Quality);

		// The owned and total card types feed the count label and its enough or not-enough color.
		m_maxCarTypes = m_lspi.GetMaxCardTypes();
		m_currCardTypesOwned = m_lspi.GetOwenedCardTypes();

		if (m_lspi.m_starPictureBase != null)
		{
			// Loops over the whole id list but shows only the first RequireNum slots. Slot objects
			// are found by their index as a name: 0, 1 and so on.
			for (int i = 0; i < m_lspi.m_starPictureBase.RequireIDList.Count; i++)
			{
				GameObject cardSlot = m_sixCardContainer.transform.Find(i.ToString()).gameObject;
				if (cardSlot == null)
				{
					continue;
				}

				// Assigning onClick replaces any earlier handler, so repeated refreshes do not
				// stack handlers.
				UIEventListener.Get(cardSlot).onClick = new UIEventListener.VoidDelegate(CardIconOnClick);

				bool isRequired = i < m_lspi.m_starPictureBase.RequireNum;
				cardSlot.SetActive(isRequired);

				GameObject noCardObj = cardSlot.transform.Find("NoCard").gameObject;
				if (noCardObj != null)
				{
					noCardObj.SetActive(!isRequired);
				}

				GameObject hasCardObj = cardSlot.transform.Find("HasCard").gameObject;
				if (hasCardObj != null)
				{
					hasCardObj.SetActive(isRequired);
				}

				if (!isRequired || hasCardObj == null)
				{
					continue;
				}

				int cardId = m_lspi.m_starPictureBase.RequireIDList[i];
				bool isOwned = m_cardGameData.GetCardCount(cardId) > 0;

				// The mask covers the cards the player does not own.
				GameObject maskObj = hasCardObj.transform.Find("Mask").gameObject;
				if (maskObj != null)
				{
					maskObj.SetActive(!isOwned);
				}

				Tab_CardBase cardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(cardId);
				if (cardBase != null)
				{
					UISprite qualitySprite = hasCardObj.transform.Find("QualityFrame").GetComponent<UISprite>();
					UISprite iconSprite = hasCardObj.transform.Find("Icon").GetComponent<UISprite>();
					UIManager.SetItemQualityIcon(qualitySprite, cardBase.Quality);
					UIManager.SetSprite(iconSprite, cardBase.CardIcon);
				}
			}
		}

		System.Text.StringBuilder str = new System.Text.StringBuilder();
		str.Append(m_currCardTypesOwned).Append("/").Append(m_maxCarTypes);
		m_cardNumLabel.text = str.ToString();
		str = null;
		UIManager.SetLabelColorByEnough(m_cardNumLabel, m_currCardTypesOwned >= m_maxCarTypes);

		// The red point appears only while the picture is unlit and can be lit. The bright
		// background marks a possible lighten before lighting and a possible redraw after it.
		if (!m_cardGameData.IsLightened(m_lspi.m_starPictureId))
		{
			EnableRedPoint(isCanLighten());
			ShowBrightBg(isCanLighten());
		}
		else
		{
			ShowBrightBg(isCanRedraw());
		}
	}

	// 点击卡牌图标显示卡牌信息
	private void CardIconOnClick(GameObject vGo)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Slot names must parse as integers that match RequireIDList indices, the same names
		// UpdateCardCount looks up.
		int index = int.Parse(vGo.name);
		m_parentPanel.ShowCardTipsPanel(m_lspi.m_starPictureBase.RequireIDList[index]);
	}

	private void ShowBrightBg(bool isBright)
	{
		m_brightBg.SetActive(isBright);
		m_grayBg.SetActive(!isBright);
	}

	public ChapterDetailInfoPanel GetParentPanel()
	{
		return m_parentPanel;
	}

	public ListStarPictureInfo GetCurrentListStarPictureInfo()
	{
		return m_lspi;
	}

	public void ShowGoldenBreathingEffect()
	{
		m_starContainer.SetActive(true);
		// The golden state shows stars 0 and 1, while the white state below shows only star 0.
		m_starContainer.transform.Find("0").gameObject.SetActive(true);
		m_starContainer.transform.Find("1").gameObject.SetActive(true);
	}

	public void ShowWhiteBreathingEffect()
	{
		m_starContainer.SetActive(true);
		m_starContainer.transform.Find("0").gameObject.SetActive(true);
		m_starContainer.transform.Find("1").gameObject.SetActive(false);
	}

	private void ShutDownBreathingEffect()
	{
		m_starContainer.SetActive(false);
	}

	public enum eDlgType
	{
		/// <summary>
		/// CARD_BREAK has no branch in ShowCGCommonDlg, unlike the other four values.
		/// </summary>
		CARD_BREAK = 0,
		CARD_SHORTAGE = 1,
		LIGHTEN_CONSUME = 2,
		REDRAW_CONSUME = 3,
		CHALLENGE = 4,
	}
}
