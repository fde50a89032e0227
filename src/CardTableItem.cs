/*
 * Displays one card as a cell in a grid: its icon, quality sprite, name and owned count, plus the
 * controls for marking copies to break in a batch. Awake caches the player's card data, binds
 * child widgets from the attribute list, wires press and release handlers, and registers for
 * card-update events. Init ties a ListCardInfo to this cell and refreshes every widget from it.
 * The BreakCount setter is the single point that clamps the break amount and shows or hides the
 * break mask, minus button and label. Plus and minus presses change BreakCount and fire
 * Event_UpdateBreakInfoByBatchBreakOpr with the change.
 */
using System;
using System.Text;
using UnityEngine;

public class CardTableItem : ComponentBase
{
	public GameObject m_mask;

	public GameObject m_wholeMask;

	public GameObject m_breakableFrame;

	public GameObject m_minusBtn;

	public UILabel m_breakNumLabel;

	public GameObject m_countMask;

	public GameObject m_effectPoint;

	public GameObject m_TreasureHuntBg;

	private UIModel m_cardModel;

	private UISprite m_CardIconSprite;

	private UISprite m_QualitySpr1;

	private CardGameData m_cardGameData;

	private bool isPressPlus;

	private bool IsPrizeHuntPrize;

	public ListCardInfo lci { get; set; }

	public override void Awake()
	{
		// Cached once here; Init, UpdateCardInfo and the press handlers all read counts, levels
		// and quality through this instance.
		m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
		SetAttributes();
		OnEnable();
	}

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_mask = attrList.m_lstGameObj[0];
		m_breakableFrame = attrList.m_lstGameObj[2];
		m_minusBtn = attrList.m_lstGameObj[3];
		m_breakNumLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		m_countMask = attrList.m_lstGameObj[5];
		m_effectPoint = attrList.m_lstGameObj[6];
		this.CheckAndAddComp<CardDetailInfoPanel>(attrList.m_lstGameObj[8]);
		m_cardModel = this.CheckAndAddComp<UIModel>(attrList.m_lstGameObj[9]);
		m_TreasureHuntBg = attrList.m_lstGameObj[10];
		m_CardIconSprite = attrList.m_lstSprite[0];
		m_QualitySpr1 = attrList.m_lstSprite[1];
		// The whole cell acts as the plus button: the UIEventTrigger on this object forwards press
		// and release to the RepeatPressEventTrigger, which raises onPress and onRelease.
		RepeatPressEventTrigger repeatPressEventTrigger = this.CheckAndAddComp<RepeatPressEventTrigger>(base.gameObject);
		repeatPressEventTrigger.onPress.AddListener(PlusBtnOnPress);
		repeatPressEventTrigger.onRelease.AddListener(PlusBtnOnRelease);
		UIEventTrigger component = base.gameObject.GetComponent<UIEventTrigger>();
		component.onPress.Add(new EventDelegate(repeatPressEventTrigger.OnPointerDown));
		component.onRelease.Add(new EventDelegate(repeatPressEventTrigger.OnPointerUp));
		// The minus button gets its own RepeatPressEventTrigger wired the same way, and its
		// UIButton click also decrements.
		repeatPressEventTrigger = this.CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn);
		repeatPressEventTrigger.onPress.AddListener(MinusBtnOnPress);
		m_minusBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(MinusBtnOnClick));
		component = m_minusBtn.GetComponent<UIEventTrigger>();
		component.onPress.Add(new EventDelegate(repeatPressEventTrigger.OnPointerDown));
		component.onRelease.Add(new EventDelegate(repeatPressEventTrigger.OnPointerUp));
	}

	/// <summary>
	/// With isPrize set, the owned-count lookup is skipped and lci.Count keeps whatever the caller
	/// stored; NotShowCount hides the no-copies mask whatever the card's level.
	/// </summary>
	public void Init(ListCardInfo lci, bool NotShowCount = false, bool isPrize = false)
	{
		IsPrizeHuntPrize = isPrize;
		// Reactivates the name, count and effect children and the collider, and hides the quality
		// frame.
		InitNullItem(false);
		this.lci = lci;
		// Back-reference so code holding the ListCardInfo can reach this cell.
		this.lci.cti = this;
		if (!IsPrizeHuntPrize)
		{
			int cardCount = m_cardGameData.GetCardCount(lci.Id);
			this.lci.Count = cardCount;
			SetCardLabelCount(cardCount);
		}
		Garrevex.Tab_ChapterCardBase dataById = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(lci.Id);
		// A card missing from Tab_ChapterCardBase keeps its count set but leaves name, quality,
		// masks and break state as they were.
		if (dataById == null)
		{
			return;
		}
		SetCardLabelName(dataById);
		SetQualityFrame(m_cardGameData.GetCardQuality(lci.Id));
		if (NotShowCount)
		{
			ShowNoneCountCardMask(false);
		}
		else
		{
			ShowNoneCountCardMask(m_cardGameData.GetCardLevel(lci.Id) <= 0);
		}
		EnableBreakState(lci.IsAboutToBreaking);
		// Assigning through the setter re-clamps against Count and refreshes the break widgets; a
		// stored 5 with Count 3 becomes 3.
		BreakCount = lci.BreakCount;
		CreateUIModel(dataById, false);
		EffectManager.Instance.RemoveByGroupName("BG_UI_kapai_fenjie_01");
	}

	private void CreateUIModel(Garrevex.Tab_ChapterCardBase vCardBase, bool excuteAnimUpdate = true)
	{
		if (vCardBase == null)
		{
			return;
		}
		UIManager.SetCardIcon(m_CardIconSprite, vCardBase.CardIconName);
		string cardQualitySprite = m_cardGameData.GetCardQualitySprite(vCardBase.InitQuality);
		UIManager.SetSprite(m_QualitySpr1, cardQualitySprite);
	}

	/// <summary>
	/// With isNull true every child is hidden and the collider disabled, leaving an empty
	/// placeholder slot; otherwise the named children are found by path and switched on.
	/// </summary>
	public void InitNullItem(bool isNull, int index = 0)
	{
		if (isNull)
		{
			for (int i = 0; i < base.transform.childCount; i++)
			{
				base.transform.GetChild(i).gameObject.SetActive(false);
				gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			return;
		}
		base.transform.Find("QuanlityFrame").gameObject.SetActive(false);
		base.transform.Find("CountMask").gameObject.SetActive(!isNull);
		base.transform.Find("NameLabel").gameObject.SetActive(!isNull);
		base.transform.Find("NumLabel").gameObject.SetActive(!isNull);
		base.transform.Find("EffectPoint").gameObject.SetActive(!isNull);
		gameObject.GetComponent<BoxCollider>().enabled = !isNull;
	}

	/// <summary>
	/// Handler for Event_CardItemInfoUpdate. Only the cell whose lci.Id matches refreshes its count
	/// label and mask, and the mask is left alone while OnlyGetPathTipsUI is open; every non-prize
	/// cell fires Event_AllCardsCacheUpdate regardless of match.
	/// </summary>
	public void UpdateCardInfo(int cardId)
	{
		if (IsPrizeHuntPrize)
		{
			return;
		}
		if (lci != null && lci.Id == cardId)
		{
			int cardCount = m_cardGameData.GetCardCount(cardId);
			SetCardLabelCount(cardCount);
			if (UIManager.GetUIByUIInfo(Garrevex.UIInfo.OnlyGetPathTipsUI) == null)
			{
				ShowNoneCountCardMask(m_cardGameData.GetCardLevel(lci.Id) <= 0);
			}
		}
		CEventManager.Instance.FireEvent(EEventType.Event_AllCardsCacheUpdate);
	}

	/// <summary>
	/// Formats "X" plus the value with a pooled StringBuilder, so 3 shows as "X3"; nothing happens
	/// if transform is null.
	/// </summary>
	public void SetCardLabelCount(int value)
	{
		if (!(transform == null))
		{
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("X");
			stringBuilder.Append(value);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			transform.Find("NumLabel").GetComponent<UILabel>().text = text;
		}
	}

	public void ShowTreasureHuntBg(bool isActive)
	{
		m_TreasureHuntBg.gameObject.SetActive(isActive);
	}

	private void SetCardLabelName(Garrevex.Tab_ChapterCardBase vCardBase)
	{
		UILabel component = transform.Find("NameLabel").GetComponent<UILabel>();
		if (!(component == null))
		{
			string cardNameAndQualityColor = m_cardGameData.GetCardNameAndQualityColor(vCardBase.InitQuality, vCardBase.CardName);
			component.text = cardNameAndQualityColor;
		}
	}

	/// <summary>
	/// Toggles only when the state differs; a null mask is ignored.
	/// </summary>
	public void ShowNoneCountCardMask(bool isShow)
	{
		if (!(m_countMask == null) && m_countMask.activeSelf != isShow)
		{
			m_countMask.SetActive(isShow);
		}
	}

	public void SetQualityFrame(CardGameData.eCardQuanlity quality)
	{
		transform.Find("QuanlityFrame").GetComponent<UISprite>().spriteName = CardGameData.GetQualityFrameName((int)quality);
	}

	/// <summary>
	/// Setter clamps the upper bound first and the lower bound last, so with Count 4 a value of 7
	/// becomes 4, and -1 becomes 0; a negative Count also ends at 0.
	/// </summary>
	public int BreakCount
	{
		get
		{
			return lci.BreakCount;
		}
		set
		{
			lci.BreakCount = value;
			if (lci.BreakCount > lci.Count)
			{
				lci.BreakCount = lci.Count;
			}
			if (lci.BreakCount < 0)
			{
				lci.BreakCount = 0;
			}
			// A positive amount shows the mask at half alpha, the minus button and a "-n" label,
			// for example "-2".
			if (lci.BreakCount > 0)
			{
				if (!m_mask.activeSelf)
				{
					m_mask.SetActive(true);
				}
				m_mask.GetComponent<UISprite>().alpha = 0.5f;
				if (!m_minusBtn.activeSelf)
				{
					m_minusBtn.SetActive(true);
				}
				if (!m_breakNumLabel.gameObject.activeSelf)
				{
					m_breakNumLabel.gameObject.SetActive(true);
				}
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("-");
				stringBuilder.Append(lci.BreakCount);
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				m_breakNumLabel.text = text;
			}
			else
			{
				if (m_mask.activeSelf)
				{
					m_mask.SetActive(false);
				}
				if (m_minusBtn.activeSelf)
				{
					m_minusBtn.SetActive(false);
				}
				// Same OnPointerExit call that DragStart and DragMove make on the minus button's
				// trigger.
				this.CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn).OnPointerExit();
				if (m_breakNumLabel.gameObject.activeSelf)
				{
					m_breakNumLabel.gameObject.SetActive(false);
				}
			}
		}
	}

	public bool IsAboutToBreaking
	{
		get
		{
			return lci.IsAboutToBreaking;
		}
		set
		{
			lci.IsAboutToBreaking = value;
		}
	}

	/// <summary>
	/// Shows BreakableFrame when found and stores the flag in lci through IsAboutToBreaking.
	/// </summary>
	public void EnableBreakState(bool enable)
	{
		if ((bool)transform.Find("BreakableFrame").gameObject)
		{
			transform.Find("BreakableFrame").gameObject.SetActive(enable);
		}
		IsAboutToBreaking = enable;
	}

	/// <summary>
	/// Decrements by one with a sound; the event fires with -1 only if the setter actually lowered
	/// the value.
	/// </summary>
	public void MinusBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (BreakCount > 0)
		{
			int breakCount = BreakCount;
			BreakCount--;
			if (BreakCount < breakCount)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateBreakInfoByBatchBreakOpr, lci.Id, -1);
			}
		}
	}

	/// <summary>
	/// Acts only when the cell is in break state: sets BreakCount to the current owned count, which
	/// the setter then clamps to lci.Count, and fires the positive change, so moving from 1 to 4
	/// fires +3. The release is called at once, so isPressPlus ends false.
	/// </summary>
	public void PlusBtnOnPress()
	{
		isPressPlus = true;
		if (IsAboutToBreaking)
		{
			int breakCount = BreakCount;
			BreakCount = m_cardGameData.GetCardCount(lci.Id);
			if (BreakCount > breakCount)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateBreakInfoByBatchBreakOpr, lci.Id, BreakCount - breakCount);
			}
			PlusBtnOnRelease();
		}
	}

	public void PlusBtnOnRelease()
	{
		isPressPlus = false;
	}

	/// <summary>
	/// Same decrement as MinusBtnOnClick without the sound, driven by the minus button's
	/// repeat-press trigger.
	/// </summary>
	public void MinusBtnOnPress()
	{
		if (BreakCount > 0)
		{
			int breakCount = BreakCount;
			BreakCount--;
			if (BreakCount < breakCount)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateBreakInfoByBatchBreakOpr, lci.Id, -1);
			}
		}
	}

	/// <summary>
	/// Called when the containing list starts or continues a drag.
	/// </summary>
	public void DragStart()
	{
		this.CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn).OnPointerExit();
	}

	public void DragMove()
	{
		this.CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn).OnPointerExit();
	}

	/// <summary>
	/// Awake calls this too, so UpdateCardInfo is subscribed from creation; OnDisable removes it.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);
	}

	/// <summary>
	/// Unsubscribes and drops the ListCardInfo reference.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
		lci = null;
	}
}
