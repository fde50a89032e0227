/*
 * A dialog for breaking down one kind of card. Init fills in the card name, owned count, quality
 * frame and model, and it sets the amount to 1. The amount can then change through the plus,
 * minus, max and long-press buttons, or through a keyboard that is driven by global keyboard
 * events. Every change goes through the CurrentValue setter, which clamps the amount and refreshes
 * the score and amount labels. The confirm button closes the dialog and sends one break request
 * for this card and amount.
 */
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;
using System.Collections.Generic;
using System.Text;
using Games.Item;

public class SingleKindBreakDialog : ComponentBase
{
	#region Private Attributes

	/// <summary>
	/// Digits typed so far on the keyboard. Null means the next digit starts a new number.
	/// </summary>
	private string m_numInput;
	private ShopKeyBoardUI m_keyBoard;
	private CardGameData.eCardQuanlity m_quanlity;
	private BoxCollider m_keyBoardBoxCollider;
	public CardsExpandPanel m_parentPanel;
	#endregion

	#region public Attributes
	public UILabel m_numLable;
	public GameObject m_minusBtn;
	public GameObject m_keyBoardConter;
	public GameObject m_plusBtn;
	public UILabel m_cardNameLabel;
	public UISprite m_cardFrame;
	public UITexture m_cardTex;
	public UILabel m_cardNumLabel;
	public UILabel m_scoreLabel;
	public GameObject m_keyBoardPrfb;

	#endregion
	private int m_currentValue;
	private int m_maxValue;
	private int m_cardId;
	private UIModel m_cardModel;
	
	// Logic

	#region GamePlay Module

	#region Property
	private CardGameData m_cardGameData;

	
	/// <summary>
	/// OnEnable is called here so the label click and the keyboard event listeners are set up along
	/// with the attributes.
	/// </summary>
	public override void Awake()
	{
		m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
		SetAttributes();
		OnEnable();
	}

	private void SetAttributes()
	{
		// 获取属性
		var attributes = GetAttrList();
		m_numLable = attributes.m_lstGameObj[0].GetComponent<UILabel>();
		m_minusBtn = attributes.m_lstGameObj[1];
		m_keyBoardConter = attributes.m_lstGameObj[2];
		m_plusBtn = attributes.m_lstGameObj[3];
		m_cardNameLabel = attributes.m_lstGameObj[4].GetComponent<UILabel>();
		m_cardFrame = attributes.m_lstGameObj[5].GetComponent<UISprite>();
		m_cardTex = attributes.m_lstGameObj[6].GetComponent<UITexture>();
		m_cardNumLabel = attributes.m_lstGameObj[7].GetComponent<UILabel>();
		m_scoreLabel = attributes.m_lstGameObj[8].GetComponent<UILabel>();
		m_keyBoardPrfb = attributes.m_lstGameObj[9];
		m_cardModel = CheckAndAddComp<UIModel>(attributes.m_lstGameObj[13]);

		attributes.m_lstGameObj[10].GetComponent<UIButton>().onClick.Add(new EventDelegate(MaxBtnOnclick));
		attributes.m_lstGameObj[11].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
		attributes.m_lstGameObj[12].GetComponent<UIButton>().onClick.Add(new EventDelegate(ConfirmBreakBtnOnClick));
		// A long press is forwarded from UIEventTrigger press and release into
		// RepeatPressEventTrigger, which calls the OnPress handlers. A plain click also steps the
		// value through UIButton.
		var minusRepeat = CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn);

		minusRepeat.onPress.AddListener(MinusBtnOnPress);
		var minusTrigger = m_minusBtn.GetComponent<UIEventTrigger>();
		minusTrigger.onPress.Add(new EventDelegate(minusRepeat.OnPointerDown));
		minusTrigger.onRelease.Add(new EventDelegate(minusRepeat.OnPointerUp));

		var minusButton = m_minusBtn.GetComponent<UIButton>();
		minusButton.onClick.Add(new EventDelegate(MinusBtnOnClick));

		var plusRepeat = CheckAndAddComp<RepeatPressEventTrigger>(m_plusBtn);
		plusRepeat.onPress.AddListener(PlusBtnOnPress);

		var plusTrigger = m_plusBtn.GetComponent<UIEventTrigger>();
		plusTrigger.onPress.Add(new EventDelegate(plusRepeat.OnPointerDown));
		plusTrigger.onRelease.Add(new EventDelegate(plusRepeat.OnPointerUp));

		var plusButton = m_plusBtn.GetComponent<UIButton>();
		plusButton.onClick.Add(new EventDelegate(PlusBtnOnClick));
	}

	public void Init(CardsExpandPanel cardGamePanel,CardTableItem vCti)
	{
		CardId = vCti.lci.Id;
		// The owned count is the upper bound for CurrentValue.
		MaxValue = m_cardGameData.GetCardCount(vCti.lci.Id);
		Quanlity = vCti.lci.Quanlity;
		var quality = (int) m_cardGameData.GetCardQuality(CardId);
		m_parentPanel = cardGamePanel;
		var tabData = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vCti.lci.Id);
		m_cardNameLabel.text = tabData.CardName;
		var num = m_cardGameData.GetCardCount(vCti.lci.Id);
		var  newStr = MyStrBuilder.Get();
		newStr.Append("X");
		newStr.Append(num);
		var index = newStr.ToString();
        MyStrBuilder.Recycle(newStr);
		m_cardNumLabel.text = index;
		// The frame is looked up again by path, which replaces the sprite taken from the attribute
		// list.
		m_cardFrame = gameObject.transform.Find("Card/QuanlityFrame").GetComponent<UISprite>();
		m_cardFrame.spriteName = CardGameData.GetQualityFrameName(quality);
		var modelTabData = DataInstance<Tab_CharModel>.Instance.GetDataById(tabData.UIModelID);
		if (modelTabData != null)
        {
            m_cardModel.ShowUIModel(modelTabData.ResPath,tabData.UIModelID);
            }
		// This is set last, because the setter reads MaxValue and looks up the card table row by
		// m_cardId, so both must already be set.
		CurrentValue = 1;
	}
	public int CardId
	{
		get
		{
			return m_cardId;
		}
		set
		{
			m_cardId = value;
		}
	}

	public CardGameData.eCardQuanlity Quanlity
	{
		get
		{
			return m_quanlity;
		}
		set
		{
			m_quanlity = value;
		}
	}

	public int CurrentValue
	{
		get
		{
			return m_currentValue;
		}
		set
		{
			// The value is clamped to 1..MaxValue, and a tip is shown only when it exceeds
			// MaxValue. With MaxValue 5, setting 7 gives 5 and tip 11330. With MaxValue 0, the
			// value first becomes 1 and then 0.
			m_currentValue = value;
			if (m_currentValue<1)
			{
				m_currentValue = 1;
			}
			

			if (m_currentValue > MaxValue)
			{
				m_currentValue = MaxValue;
				MessageTipManager.ShowTips(11330);
			}
			var cardTabData = DataInstance<Tab_CardBase>.Instance.GetDataById(m_cardId);
			var stringBuilder = new StringBuilder();
			// The score is DecomposeId times the amount. With a DecomposeId of 20 and an amount of
			// 3, the label shows 60 after the dictionary text.
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(1667008))
				.Append(cardTabData.DecomposeId*m_currentValue);
			m_scoreLabel.text = stringBuilder.ToString();
			// The builder is cleared so it can be reused for the plain amount label.
			stringBuilder.Remove(0,stringBuilder.Length);
			stringBuilder.Append(m_currentValue);
			m_numLable.text = stringBuilder.ToString();
		}
	}

	public int MaxValue
	{
		get
		{
			return m_maxValue;
		}
		set
		{
			m_maxValue = value;
		}
	}



	#endregion

	#region Gameplay Logic

	//按下减按键
	public void MinusBtnOnClick()
	{
		CurrentValue--;
	}
	//按下加按键
	public void PlusBtnOnClick()
	{
		CurrentValue++;
	}
	//按下最大按键
	public void MaxBtnOnclick()
	{
		// If the amount is already at the maximum, only the tip is shown.
		if (CurrentValue != MaxValue)
		{
			CurrentValue = MaxValue;
		}
		else
		{
			MessageTipManager.ShowTips(11330);
		}
		
	}
	//长按减按键
	public void MinusBtnOnPress()
	{
		CurrentValue--;
	}
	//长按加按键
	public void PlusBtnOnPress()
	{
		CurrentValue++;
	}
	//按下关闭按键
	public void CloseBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// The texture is cleared and the object hidden only after the close animation finishes.
		UIAnimationUtil.CommonCloseUI(gameObject, OnCloseFinished);
	}
	private void OnCloseFinished()
	{
		m_cardTex.mainTexture = null;
		if (gameObject.activeSelf)
		{
			gameObject.SetActive(false);
		}
	}

	//按下确认分解按键
	public void ConfirmBreakBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

		// The request below is built after the close starts. CurrentValue still holds the chosen
		// amount, because closing does not reset it.
		CloseBtnOnClick();
		
		var sendMsgDate = new CG_Card_Break_Ask();
		sendMsgDate.isCardCompound = false;
		sendMsgDate.cardsId.Add(CardId);
		sendMsgDate.cardsAmount.Add(CurrentValue);
		NetworkSystem.Instance.SendMessage(sendMsgDate);
		
	}


	//更改输入框信息改变
	public void InputOnChange()
	{

	}
	//点击添加数量
	public void OnClickChangeLabel(GameObject vGo1)
	{
		if (m_keyBoard == null)
		{
			// The keyboard is built once under its container, and later clicks only reactivate it.
			GameObject gob = NGUITools.AddChild(m_keyBoardConter, m_keyBoardPrfb);
			m_keyBoard = CheckAndAddComp<ShopKeyBoardUI>(gob);
			m_keyBoard.keyBoardType = EKeyBoardType.Type_ChangeToMoney;
			gob.transform.localPosition = new Vector3(100, 230, 0);
			Transform trans1 = gob.transform.Find("SpriteBg");
			if (trans1 != null)
			{
				m_keyBoardBoxCollider = trans1.GetComponent<BoxCollider>();
				if (m_keyBoardBoxCollider != null)
				{
					m_keyBoardBoxCollider.center = new Vector3(386, -84, 0);
				}
			}
		}
		else
		{
			if (!m_keyBoard.gameObject.activeSelf)
			{
				m_keyBoard.gameObject.SetActive(true);
			}
		}
	}
	//点击键盘数字
	public void GetBuyKeyBoardNum(int clickedKeyNum, EKeyBoardType keyBoardType)
	{
		// Keyboard events are global, so input from other keyboard types is ignored.
		if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
			return;
		// Appends the digit and parses the result, then stores the clamped value as the new input.
		// With MaxValue 12, "1" plus 5 gives 15, which is clamped to 12, so the input becomes
		// "12". A null input plus 4 parses as 4.
		int value = int.Parse((m_numInput + clickedKeyNum.ToString()));
		CurrentValue = value;
		m_numInput = CurrentValue.ToString();
	}
	//点击键盘提交
	public void BuyKeyBoardSubmit(EKeyBoardType keyBoardType)
	{
		if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
			return;
		if (m_keyBoard != null && m_keyBoard.gameObject.activeSelf)
			m_keyBoard.gameObject.SetActive(false);
		// Clearing the input makes the next keyboard session start from a new number.
		m_numInput = null;
	}
	//点击键盘回退
	public void BuyKeyBoardBack(EKeyBoardType keyBoardType)
	{
		if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
			return;
		// Drops the last digit of the shown amount, so "123" becomes 12. A single digit gives 0,
		// which resets the amount to 1 and clears the input.
		int value = (int.Parse(m_numLable.text)) / 10;
		if (value == 0)
		{
			CurrentValue = 1;
			m_numInput = null;
		}
		else
		{
			CurrentValue = value;
		}
		// The input follows the new value only while a keyboard number is in progress.
		if (m_numInput != null)
		{
			m_numInput = CurrentValue.ToString();
		}
	}


	#endregion

	public override void OnEnable()
	{
		UIEventListener.Get(m_numLable.gameObject).onClick = OnClickChangeLabel;
		CEventManager.Instance.RegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
		CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
		CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
	}
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
		CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
		CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
	}
	#endregion

	/// <summary>
	/// Unregisters the keyboard event listeners when the object is destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
	}


}
