/*
 * Drives a decompose panel that lists JiLingData's items of kind 2 in a 60-slot grid, lets the
 * player pick slots, and sends their guids in one request of type 2. On wake it assigns the
 * widgets, builds the grid and preselects the special slots that match rules read from JiLingData
 * and the destiny level table. Each selection change sums one payout into a single label and
 * updates the button. The registered update event clears the selection, rebuilds the grid, plays a
 * tip effect and a sound, then fades the panel out and closes it.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class JLTianMingDecomposeLogic : ComponentBase
{

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private GameObject m_ItemPrefab;

	private UIButton m_DecomposeBtn;

	/// <summary>
	/// A single label showing the combined payout of all selected items, whatever their money type.
	/// </summary>
	private UILabel m_MoneyLabels;

	/// <summary>
	/// Parent node for the grid slots; InitInspector creates it before anything else so that
	/// InitBagList can use it.
	/// </summary>
	private GameObject itemRoot01;

	private const int BAGCOUNT = 60;

	private int money1;

	private int money2;

	private int money3;

	private int money4;

	private UICommonTitle m_title;

	private List<int> m_UnLockItemId = new List<int>();

	private List<UIItemCtrl> m_SpecialItem = new List<UIItemCtrl>();

	private List<UIItemCtrl> m_UnLockItem = new List<UIItemCtrl>();

	private List<UIItemCtrl> m_SelectList = new List<UIItemCtrl>();

	
	/// <summary>
	/// Fetched from the player data pool on every access.
	/// </summary>
	private JiLingData mJiLingData => GameManager.gameManager.PlayerDataPool.JiLingData;

	private int bitNum;

	private GameObject m_effectRoot;

	public override void Awake()
	{
		bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
		InitInspector();
		// Start is called from here so the panel is built right after its widgets are assigned.
		Start();
		OnEnable();
	}

	public override void OnEnable()
	{
		// Registered here and removed in OnDisable, which OnDestroy also calls.
		CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianMingDecompose, OnDecomposeSuccess);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianMingDecompose, OnDecomposeSuccess);
	}

	private void InitInspector()
	{
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		// Fixed positions in the attribute list: objects 0 to 4 are the scroll view, grid, slot
		// prefab, title and effect root; label 0 and button 0 are the payout label and the
		// decompose button.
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
		// 620 is also the id that OnCloseBtnClick closes.
		m_title.Init(620, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
		m_effectRoot = lstGameObj[4];
		m_MoneyLabels = lstLabel[0];
		m_DecomposeBtn = lstUIButton[0];
		lstUIButton[0].onClick.Add(new EventDelegate(OnDecomposeOKBtnClick));
	}

	private void Start()
	{
		ShowDecomposePanel();
	}

	public override void OnDestroy()
	{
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
		OnDisable();
	}

	private void ShowDecomposePanel()
	{
		InitBagList();
		// A special slot is preselected when it matches one of the rules below; slots that match
		// none stay unselected.
		for (int i = 0; i < (m_SpecialItem?.Count ?? 0); i++)
		{
			// When TianMingSelectOther is true, each id from GetTianMingMaxId is looked up one
			// lower in the destiny level table, and the slot is selected if its item is that row's
			// first cost item; for example, id 7 reads row 6.
			if (mJiLingData.TianMingSelectOther())
			{
				List<int> tianMingMaxId = mJiLingData.GetTianMingMaxId();
				for (int j = 0; j < tianMingMaxId.Count; j++)
				{
					Tab_DestinyBaseLevelUp dataById = Tab_DestinyBaseLevelUp.Instance.GetDataById(tianMingMaxId[j] - 1);
					if (m_SpecialItem[i].Item.ItemId == dataById.CostItemIdList[0])
					{
						m_SpecialItem[i].SetSelect(check: true);
						m_SelectList.Add(m_SpecialItem[i]);
					}
				}
			}
			// Each of the next four checks selects slots of one fixed item id, gated by its own
			// JiLingData test.
			if (mJiLingData.IsHaveOtherHunDunXuanJin() && m_SpecialItem[i].Item.ItemId == 102600012)
			{
				m_SpecialItem[i].SetSelect(check: true);
				m_SelectList.Add(m_SpecialItem[i]);
			}
			if (mJiLingData.IsHaveOteherZaldaRa1() && m_SpecialItem[i].Item.ItemId == 102600020)
			{
				m_SpecialItem[i].SetSelect(check: true);
				m_SelectList.Add(m_SpecialItem[i]);
			}
			if (mJiLingData.IsHaveOteherZaldaRa2() && m_SpecialItem[i].Item.ItemId == 102600021)
			{
				m_SpecialItem[i].SetSelect(check: true);
				m_SelectList.Add(m_SpecialItem[i]);
			}
			if (mJiLingData.IsHaveOteherZaldaRa3() && m_SpecialItem[i].Item.ItemId == 102600022)
			{
				m_SpecialItem[i].SetSelect(check: true);
				m_SelectList.Add(m_SpecialItem[i]);
			}
		}
		UpdateSelectMoney();
	}

	private void InitBagList()
	{
		// Kind 2 pairs with request type 2 in SendMsg.
		List<CItem> qLDecomposeItemList = mJiLingData.GetQLDecomposeItemList(2);
		NGUITools.HideChildren(m_Grid, itemRoot01);
		int count = qLDecomposeItemList.Count;
		// Exactly 60 slots are filled. Slots past the item count get a null item and lose their
		// click handler, and items beyond the sixtieth get no slot.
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
		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
	}

	private void UpdateSelectMoney()
	{
		// The button stays disabled while the selection is empty.
		m_DecomposeBtn.isEnabled = m_SelectList.Count != 0;
		int num = 0;
		for (int i = 0; i < m_SelectList.Count; i++)
		{
			UIItemCtrl uIItemCtrl = m_SelectList[i];
			// Each selected item with a table row adds MoneyNum times its stack count to one
			// total. Rows of 2 on a stack of 10 and 5 on a stack of 1 give 25; items without a row
			// add nothing.
			Tab_JiLingDecompose dataById = Tab_JiLingDecompose.Instance.GetDataById(uIItemCtrl.Item.ItemId);
			if (dataById != null)
			{
				int moneyNum = dataById.MoneyNum;
				int itemCount = uIItemCtrl.Item.ItemCount;
				num += moneyNum * itemCount;
			}
		}
		SetMoneyLabel(m_MoneyLabels, num);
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
	/// Returns true only when the item id appears in m_UnLockItemId.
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
	/// Collects bag items whose item table UseLogicId is 43 and moves those listed in
	/// m_UnLockItemId into a second list. Both lists are sorted with JiLingData.CompareTo, and the
	/// result is the first group followed by the second.
	/// </summary>
	private List<CItem> GetDecomposeItemList()
	{
		List<CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
		List<CItem> list2 = new List<CItem>();
		List<CItem> list3 = new List<CItem>();
		foreach (CItem item in list)
		{
			if (item.GetCommonItemTab.UseLogicId == 43)
			{
				list2.Add(item);
			}
		}
		// Iterates from the end so that Remove on list2 does not shift elements still to be
		// visited.
		for (int num = list2.Count - 1; num >= 0; num--)
		{
			CItem cItem = list2[num];
			for (int i = 0; i < m_UnLockItemId.Count; i++)
			{
				if (cItem.ItemId == m_UnLockItemId[i])
				{
					list3.Add(cItem);
					list2.Remove(cItem);
				}
			}
		}
		list2.Sort(mJiLingData.CompareTo);
		list3.Sort(mJiLingData.CompareTo);
		List<CItem> list4 = new List<CItem>();
		list4.AddRange(list2);
		list4.AddRange(list3);
		return list4;
	}

	private void SetMoneyLabel(UILabel nLabel, long nCount)
	{
		// Below 100000 the exact number is shown; from 100000 up, the value goes through
		// GetBigValueString and gets a trailing plus.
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
		// Flips the highlight and the list membership together; the totals are then recomputed
		// from m_SelectList.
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
		// An empty selection only plays the click sound.
		if (m_SelectList.Count != 0)
		{
			SendMsg();
		}
	}

	private void SendMsg()
	{
		List<long> list = new List<long>();
		for (int i = 0; i < m_SelectList.Count; i++)
		{
			// Each selected slot contributes its guid; the selection stays intact until
			// OnDecomposeSuccess clears it.
			GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
			list.Add(m_SelectList[i].Item.ItemGuid);
		}
		CG_JiLingDecompose cG_JiLingDecompose = new CG_JiLingDecompose();
		cG_JiLingDecompose.type = 2;
		cG_JiLingDecompose.DecomposeList.AddRange(list);
		NetworkSystem.Instance.SendMessage(cG_JiLingDecompose);
	}

	private void OnDecomposeSuccess()
	{
		for (int i = 0; i < m_SelectList.Count; i++)
		{
			m_SelectList[i].SetSelect(check: false);
		}
		m_SelectList.Clear();
		InitBagList();
		UpdateSelectMoney();
		// Skips the tip effect while a previous one still sits under the effect root.
		if (m_effectRoot.transform.childCount <= 0)
		{
			EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_fenjie_01_tip", m_effectRoot, 0, "WS_UI_fenjie_01_tip", 1000, null);
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(23051);
		// A TweenAlpha on this object fades the panel over one second, then OnCloseBtnClick closes
		// it; without the tween, the panel stays open.
		TweenAlpha component = gameObject.GetComponent<TweenAlpha>();
		if (component != null)
		{
			component.duration = 1f;
			component.SetOnFinished(OnCloseBtnClick);
			component.PlayReverse();
		}
	}

	public void OnCloseBtnClick()
	{
		UIManager.CloseUI(620);
	}
}
