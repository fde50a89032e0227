/*
 * Drives a panel that lists the items JiLingData returns for decomposition (kind 1), lets the
 * player pick them, and sends the chosen item guids in one request. Awake assigns the widgets,
 * builds the 60-slot grid, preselects the slots filed as special and shows the summed payout for
 * each money type. Clicks on filled slots toggle their entry in m_SelectList, and each change
 * recomputes the three payout labels and the button state. When the registered update event fires,
 * the selection is cleared, the grid is rebuilt and a tip effect is shown, then the panel fades
 * out and closes.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class JLQiLingDecomposeLogic : ComponentBase
{

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private GameObject m_ItemPrefab;

	/// <summary>
	/// Three payout labels filled from the first three entries of the label list, indexed 0 to 2 in
	/// the order UpdateSelectMoney writes the three money types.
	/// </summary>
	private UILabel[] m_MoneyLabels = new UILabel[3];

	private UIButton m_DecomposeBtn;

	/// <summary>
	/// Parent node created under this object and passed to the grid helpers; OnDestroy destroys its
	/// children.
	/// </summary>
	private GameObject itemRoot01;

	private const int BAGCOUNT = 60;

	private int money1;

	private int money2;

	private int money3;

	private int money4;

	private UICommonTitle m_title;

	/// <summary>
	/// Item ids that CheckUnLockItem matches against; a slot whose item id is found here goes to
	/// m_UnLockItem instead of m_SpecialItem.
	/// </summary>
	private List<int> m_UnLockItemId = new List<int>();

	/// <summary>
	/// Slots for items not listed in m_UnLockItemId; ShowDecomposePanel preselects all of these.
	/// </summary>
	private List<UIItemCtrl> m_SpecialItem = new List<UIItemCtrl>();

	private List<UIItemCtrl> m_UnLockItem = new List<UIItemCtrl>();

	/// <summary>
	/// Slots currently chosen; both the payout totals and the guid list sent over the network are
	/// built from this list.
	/// </summary>
	private List<UIItemCtrl> m_SelectList = new List<UIItemCtrl>();

	
	/// <summary>
	/// Read through on each access rather than cached, so it follows whatever JiLingData the player
	/// data pool holds at the time.
	/// </summary>
	private JiLingData mJiLingData => GameManager.gameManager.PlayerDataPool.JiLingData;

	private int bitNum;

	private GameObject m_effectRoot;

	public override void Awake()
	{
		// bitNum is passed to each slot's ChangeItem in InitBagList.
		bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
		// InitInspector must run before Start, because ShowDecomposePanel uses the grid, prefab,
		// root node and button that it assigns.
		InitInspector();
		Start();
		OnEnable();
	}

	public override void OnEnable()
	{
		// OnDecomposeSuccess runs whenever this event is raised; OnDisable removes the handler.
		CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateQiLingDecompose, OnDecomposeSuccess);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateQiLingDecompose, OnDecomposeSuccess);
	}

	private void InitInspector()
	{
		// Widgets are taken by position from the attribute list: objects 0 to 4 are the scroll
		// view, grid, slot prefab, title and effect root; labels 0 to 2 are the payouts; button 0
		// is the decompose button. Reordering that list breaks these assignments.
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UILabel> lstLabel = attrList.m_lstLabel;
		_ = attrList.m_lstSprite;
		_ = attrList.m_lstTexture;
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = lstGameObj[1].GetComponent<UIGrid>();
		m_ItemPrefab = lstGameObj[2];
		m_title = CheckAndAddComp<UICommonTitle>(lstGameObj[3]);
		// The 619 passed here is the same id that OnCloseBtnClick closes.
		m_title.Init(619, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
		m_effectRoot = lstGameObj[4];
		for (int i = 0; i < m_MoneyLabels.Length; i++)
		{
			m_MoneyLabels[i] = lstLabel[i];
		}
		m_DecomposeBtn = lstUIButton[0];
		lstUIButton[0].onClick.Add(new EventDelegate(OnDecomposeOKBtnClick));
		// Created only once; later calls reuse the existing node.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
	}

	private void Start()
	{
		ShowDecomposePanel();
	}

	public override void OnDestroy()
	{
		// Destroys the slot objects parented under itemRoot01 before the references are dropped.
		NGUITools.DestroyChildren(itemRoot01.transform);
		m_ScrollView = null;
		m_Grid = null;
		m_ItemPrefab = null;
		m_DecomposeBtn = null;
		m_MoneyLabels = null;
		itemRoot01 = null;
		m_UnLockItemId.Clear();
		m_SpecialItem.Clear();
		m_UnLockItem.Clear();
		m_SelectList.Clear();
	}

	private void ShowDecomposePanel()
	{
		InitBagList();
		// Preselects each special slot so the panel opens with them ready to decompose; the null
		// check gives zero iterations if the list is missing.
		for (int i = 0; i < (m_SpecialItem?.Count ?? 0); i++)
		{
			m_SpecialItem[i].SetSelect(check: true);
			m_SelectList.Add(m_SpecialItem[i]);
		}
		UpdateSelectMoney();
	}

	private void InitBagList()
	{
		// Kind 1 is the same value sent as the request type in OnDecomposeOKBtnClick.
		List<CItem> qLDecomposeItemList = mJiLingData.GetQLDecomposeItemList(1);
		NGUITools.HideChildren(m_Grid, itemRoot01);
		int count = qLDecomposeItemList.Count;
		// Fills exactly 60 slots. With 45 items, slots 0 to 44 show items and take clicks, while
		// slots 45 to 59 get a null item and no click handler, so empty cells cannot join the
		// selection. Items past index 59 get no slot.
		for (int i = 0; i < 60; i++)
		{
			GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
			UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(child);
			if (i < count)
			{
				uIItemCtrl.ChangeItem(qLDecomposeItemList[i], bitNum);
				UIEventListener.Get(child).onClick = OnSelectItem;
				if (CheckUnLockItem(qLDecomposeItemList[i]))
				{
					m_UnLockItem.Add(uIItemCtrl);
				}
				else
				{
					m_SpecialItem.Add(uIItemCtrl);
				}
			}
			else
			{
				uIItemCtrl.ChangeItem(null);
				UIEventListener.Get(child).onClick = null;
			}
		}
		// Re-lays out the grid and scrolls back to the start after the slots change.
		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
	}

	private void UpdateSelectMoney()
	{
		// The button is disabled whenever nothing is selected.
		m_DecomposeBtn.isEnabled = m_SelectList.Count != 0;
		int wuQiMoney = 0;
		int fangJuMoney = 0;
		int shouShiMoney = 0;
		for (int i = 0; i < m_SelectList.Count; i++)
		{
			// Items with no table row add nothing. Each found row adds MoneyNum times the stack
			// count to the total for its money type; for example, MoneyNum 5 on a stack of 3 adds
			// 15. Money types outside the three cases are ignored.
			Tab_JiLingDecompose dataById = Tab_JiLingDecompose.Instance.GetDataById(m_SelectList[i].Item.ItemId);
			if (dataById != null)
			{
				int moneyNum = dataById.MoneyNum;
				int itemCount = m_SelectList[i].Item.ItemCount;
				switch ((MONEYTYPE)dataById.MoneyType)
				{
				case MONEYTYPE.MONEYTYPE_JiLingQiLingWuQi:
					wuQiMoney += moneyNum * itemCount;
					break;
				case MONEYTYPE.MONEYTYPE_JiLingQiLingFangJu:
					fangJuMoney += moneyNum * itemCount;
					break;
				case MONEYTYPE.MONEYTYPE_JiLingQiLingShouShi:
					shouShiMoney += moneyNum * itemCount;
					break;
				}
			}
		}
		SetMoneyLabel(m_MoneyLabels[0], wuQiMoney);
		SetMoneyLabel(m_MoneyLabels[1], fangJuMoney);
		SetMoneyLabel(m_MoneyLabels[2], shouShiMoney);
	}

	private void GetUnLockItemId()
	{
		List<Tab_JiLingDecompose> listData = Tab_JiLingDecompose.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			_ = listData[i].DecomposeType;
		}
	}

	/// <summary>
	/// Linear scan of the id list; returns false when m_UnLockItemId is empty.
	/// </summary>
	private bool CheckUnLockItem(CItem vItem)
	{
		for (int i = 0; i < m_UnLockItemId.Count; i++)
		{
			if (m_UnLockItemId[i] == vItem.ItemId)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Builds a list of bag items whose item table UseLogicId is 43, with those whose id is in
	/// m_UnLockItemId placed after the rest; each group is sorted by JiLingData.CompareTo.
	/// </summary>
	private List<CItem> GetDecomposeItemList()
	{
		List<CItem> bagItems = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
		List<CItem> decomposeItems = new List<CItem>();
		List<CItem> unlockItems = new List<CItem>();
		foreach (CItem item in bagItems)
		{
			if (item.GetCommonItemTab.UseLogicId == 43)
			{
				decomposeItems.Add(item);
			}
		}
		// Walks backwards so removing from decomposeItems does not skip the next element.
		for (int index = decomposeItems.Count - 1; index >= 0; index--)
		{
			CItem cItem = decomposeItems[index];
			for (int i = 0; i < m_UnLockItemId.Count; i++)
			{
				if (cItem.ItemId == m_UnLockItemId[i])
				{
					unlockItems.Add(cItem);
					decomposeItems.Remove(cItem);
				}
			}
		}
		decomposeItems.Sort(mJiLingData.CompareTo);
		unlockItems.Sort(mJiLingData.CompareTo);
		List<CItem> orderedItems = new List<CItem>();
		orderedItems.AddRange(decomposeItems);
		orderedItems.AddRange(unlockItems);
		return orderedItems;
	}

	private void SetMoneyLabel(UILabel nLabel, long nCount)
	{
		// Values below 100000 show in full, so 99999 shows as is; 100000 and above are formatted
		// by GetBigValueString and get a trailing plus.
		if (nCount < 100000)
		{
			nLabel.text = nCount.ToString();
		}
		else
		{
			nLabel.text = Utils.GetBigValueString(nCount) + "+";
		}
	}

	public void OnSelectItem(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(go);
		if (uIItemCtrl == null)
		{
			return;
		}
		// The highlight and list membership are toggled separately, and UpdateSelectMoney then
		// recomputes the totals from the list alone.
		uIItemCtrl.SetSelect(!uIItemCtrl.IsSelect);
		if (m_SelectList.Contains(uIItemCtrl))
		{
			m_SelectList.Remove(uIItemCtrl);
		}
		else
		{
			m_SelectList.Add(uIItemCtrl);
		}
		UpdateSelectMoney();
	}

	public void OnDecomposeOKBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// With nothing selected, only the click sound plays.
		if (m_SelectList.Count == 0)
		{
			return;
		}
		List<long> guidList = new List<long>();
		for (int i = 0; i < m_SelectList.Count; i++)
		{
			GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
			guidList.Add(m_SelectList[i].Item.ItemGuid);
			// Each selected slot gets its own effect and sound while its guid is collected; the
			// selection itself is left untouched until OnDecomposeSuccess.
			EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shenpu_07_tunshi", m_SelectList[i].gameObject, 0, "WS_UI_shenpu_07_tunshi", 1000, null);
			GameManager.gameManager.SoundManager.PlaySoundEffect(23008);
		}
		CG_JiLingDecompose cG_JiLingDecompose = new CG_JiLingDecompose();
		// Request type 1 matches the list kind that InitBagList asks JiLingData for.
		cG_JiLingDecompose.type = 1;
		cG_JiLingDecompose.DecomposeList.AddRange(guidList);
		NetworkSystem.Instance.SendMessage(cG_JiLingDecompose);
	}

	private void OnDecomposeSuccess()
	{
		// Clears each slot's highlight before the list is emptied, so reused slots do not keep the
		// mark.
		for (int i = 0; i < m_SelectList.Count; i++)
		{
			m_SelectList[i].SetSelect(check: false);
		}
		m_SelectList.Clear();
		InitBagList();
		// With the list now empty, this zeroes all three labels and disables the button.
		UpdateSelectMoney();
		// The tip effect is created only when the effect root has no children, so repeated events
		// do not stack copies.
		if (m_effectRoot.transform.childCount <= 0)
		{
			EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_fenjie_01_tip", m_effectRoot, 0, "WS_UI_fenjie_01_tip", 1000, null);
		}
		// If a TweenAlpha is present, the panel fades out over one second and closes when the fade
		// finishes; without one, the panel stays open.
		TweenAlpha tweenAlpha = gameObject.GetComponent<TweenAlpha>();
		if (tweenAlpha != null)
		{
			tweenAlpha.duration = 1f;
			tweenAlpha.SetOnFinished(OnCloseBtnClick);
			tweenAlpha.PlayReverse();
		}
	}

	public void OnCloseBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		UIManager.CloseUI(619);
	}
}
