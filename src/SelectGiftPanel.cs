/*
 * A gift-box panel that lists the box's reward items, lets the player pick one and a quantity, and
 * sends an open request. Init runs on a raised event: it looks up the item and its Tab_BagTreasure
 * row, and for bag type 2 it fills one of two grids from the row's item list. InitItem and the
 * click handlers keep one "SelectIcon" child active per grid entry, and OnClickOpen reads that
 * icon back as the chosen index. The add and subtract buttons and the slider share nNowTimes,
 * which is kept within 1..nMaxTimes.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class SelectGiftPanel : ComponentBase
{
	public UIGrid m_Grid;
	public UIGrid m_Grid_2;
	public GameObject m_ItemRoot;
	public UILabel m_TopName;
	public GameObject m_CommonItem;
	
	private Garrevex.Tab_BagTreasure vCurTab;
	private int m_BitNum;
	private UICommonTitle m_title;
	private UIItemCtrl m_SelectCtrl;
	private UISlider m_SliderBar;
	private UILabel m_LabSelectNum;
	private int nNowTimes;
	private int nMaxTimes;
	/// <summary>
	/// True when the reward list has more than three positive ids; picks m_Grid_2 over m_Grid
	/// everywhere.
	/// </summary>
	private bool bShowGrid2 = false;

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
	}

	/// <summary>
	/// Registers the Init event listener here too, so the panel can be filled by
	/// Event_InitSelectGiftPanel.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(4501);
		InitInspector();
		OnEnable();
	}

	/// <summary>
	/// Binds fields by position in the attribute lists, so the prefab's list order must match these
	/// indexes.
	/// </summary>
	void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstObj = attrList.m_lstGameObj;

		//初始化属性
		this.m_Grid = lstObj[0].GetComponent<UIGrid>();
		this.m_Grid_2 = lstObj[1].GetComponent<UIGrid>();
		this.m_ItemRoot = lstObj[2];
		this.m_CommonItem = lstObj[3];
		this.m_title = this.CheckAndAddComp<UICommonTitle>(lstObj[4],true,default);
		this.m_title.Init(291, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		this.m_TopName = attrList.m_lstLabel[0];
		m_SliderBar = lstObj[5].GetComponent<UISlider>();
		m_LabSelectNum = attrList.m_lstLabel[1];

		List<UIButton> lstBtn = attrList.m_lstUIButton;
		lstBtn[0].onClick.Add(new EventDelegate(OnClickOpen));//btn_use
		lstBtn[1].onClick.Add(new EventDelegate(OnBtnAdd));//btn_add
		lstBtn[2].onClick.Add(new EventDelegate(OnBtnSub));  //btn_sub
		
        m_SliderBar.onChange.Add(new EventDelegate(OnBtnSlider));

	}

	public void Init(int nItemId)
	{
		// Stops early when the item id has no common-item row, leaving earlier panel state as it
		// was.
		var dataItem = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(nItemId);
		if (dataItem == null)
		{
			return;
		}
		m_TopName.text = dataItem.Name;
		var data = Garrevex.DataInstance<Garrevex.Tab_BagTreasure>.Instance.GetDataById(nItemId);
		vCurTab = data;
		m_Grid_2.gameObject.SetActive(false);
		m_Grid.gameObject.SetActive(false);
		// Counts only positive ids. For example, {a, b, 0, c, d} gives 4, so the second grid is
		// used.
		if (data != null && data.BagType == 2)
		{
			int idNum = 0; 
			for(int j = 0; j < data.ItemList.Count; j++)
			{
				if(data.ItemList[j] > 0)
				{
					idNum++;
				}
			}
			if(idNum > 3)
			{
				bShowGrid2 = true;
			}
			else
			{
				bShowGrid2 = false;
			}
			InitItem(data);
		}

		// For bag type 2 the maximum is the number of such boxes in the backpack; otherwise only
		// one can be opened.
		nMaxTimes = vCurTab != null && vCurTab.BagType == 2 ?
					GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) : 1;
		nNowTimes = 1;

		UpdateSlierLabel();
        // With nMaxTimes of 5, the slider gets 5 steps, matching values 0, 0.25 … 1 for quantities
        // 1 to 5.
        m_SliderBar.numberOfSteps = nMaxTimes;
	}

	/// <summary>
	/// Clones a template child of m_ItemRoot by item class: 1 for ShenShou, 2 for BenYuan, 3 for
	/// JieYuan, 4 for OldGodItem, and 0 otherwise.
	/// </summary>
	void InitItem(Garrevex.Tab_BagTreasure vTab)
	{
		UIGrid theGrid = bShowGrid2 ? m_Grid_2 : m_Grid;
		theGrid.gameObject.SetActive(true);
		Transform parent = m_ItemRoot.transform;
		for (int i = 0; i < vTab.ItemList.Count; i++)
		{
			if (vTab.ItemList[i] > 0)
			{
				EItemClass eClass = Games.Item.ItemTool.GetItemClass(vTab.ItemList[i]);
				GameObject mCmdItem = null;
				switch (eClass)
				{
					case EItemClass.EItem_ShenShou:
						mCmdItem = parent.GetChild(1).gameObject;
						break;
					case EItemClass.EItem_BenYuan:
						mCmdItem = parent.GetChild(2).gameObject;
						break;
					case EItemClass.EItem_JieYuan:
						mCmdItem = parent.GetChild(3).gameObject;
						break;
					case EItemClass.EItem_OldGodItem:
						mCmdItem = m_ItemRoot.transform.GetChild(4).gameObject;
						break;
					default:
						mCmdItem = parent.GetChild(0).gameObject;
						break;
				}

				GameObject item = NGUITools.AddChild(theGrid.gameObject, mCmdItem);
				item.SetActive(true);
				switch (eClass)
				{
					case EItemClass.EItem_ShenShou://神兽
						// Each entry is named by its item id, which OnClickItem later uses to find
						// its SelectIcon.
						item.name = vTab.ItemList[i].ToString();
						ShenShouItemCtrl ctrlShenShou = CheckAndAddComp<ShenShouItemCtrl>(item);
						ctrlShenShou.SetItem(vTab.ItemList[i]);
						ctrlShenShou.SetBtnOnClickSelect(OnShenShouBtnClick);
						break;
					case EItemClass.EItem_BenYuan://本源
						item.name = vTab.ItemList[i].ToString();
						BenYuanItemCtrl ctrlBenyuan = CheckAndAddComp<BenYuanItemCtrl>(item);
						ctrlBenyuan.ChangeItem(vTab.ItemList[i]);
						ctrlBenyuan.SetButtonOnBtnOnClic();
						break;
					case EItemClass.EItem_JieYuan://结缘
						item.name = vTab.ItemList[i].ToString();
						JieYuanItemCtrl ctrlJieYuan = CheckAndAddComp<JieYuanItemCtrl>(item);
						ctrlJieYuan.ChangeItem(vTab.ItemList[i], true, false);
						break;
					case EItemClass.EItem_OldGodItem://古神
						item.name = vTab.ItemList[i].ToString();
						GuShenItemCtrl gucCtrl = CheckAndAddComp<GuShenItemCtrl>(item);
						gucCtrl.SetBtnOnClickSelect(OnGuShenBtnClick);
						gucCtrl.ChangeItem(vTab.ItemList[i]);
						gucCtrl.IsShowBtn(false);
						break;
					default:
						item.name = vTab.ItemList[i].ToString();
						CItem cItem = new CItem();
						cItem.ItemId = vTab.ItemList[i];
						// ItemNumList is read at the same index as ItemList, so the two lists run
						// in parallel.
						cItem.ItemCount = vTab.ItemNumList[i];
						UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(item);
						ctrl.ChangeItem(cItem,m_BitNum);
						ctrl.ClearButtonClick();
						// Only a plain item at list position 0 starts selected; later positions
						// start unselected.
						if (i == 0)
						{
							ctrl.SetCustomSelect(true);
							m_SelectCtrl = ctrl;
						}
						UIEventListener.Get(ctrl.gameObject).onClick = this.OnClickComItem;
						break;
				}
			}
		}
		// When the first reward is a ShenShou, grid child 0 gets the selection icon by default.
		if (vTab.ItemList.Count > 0 && Games.Item.ItemTool.GetItemClass(vTab.ItemList[0]) == EItemClass.EItem_ShenShou)//神兽，默认选中第一个
		{
			if(bShowGrid2)
            {
				OnClickItem(m_Grid_2.GetChild(0).gameObject);
			}
			else
            {
				OnClickItem(m_Grid.GetChild(0).gameObject);
			}	
		}
	}

	public void OnClickClose()
	{
		UIManager.CloseUI(291);
	}

	/// <summary>
	/// Moves the custom highlight from the previously tracked common item to the clicked one, and
	/// clears the player data pool's GuShenItemCtrl reference.
	/// </summary>
	public void OnClickComItem(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		OnClickItem(go);
		GameManager.gameManager.PlayerDataPool.GuShenItemCtrl = null;
		UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go);
		if (ctrl == null)
			return;
		if (m_SelectCtrl != ctrl)
		{
			if (m_SelectCtrl != null)
			{
				m_SelectCtrl.SetCustomSelect(false);
			}
			m_SelectCtrl = ctrl;
			m_SelectCtrl.SetCustomSelect(true);
		}
		m_SelectCtrl.BtnOnClickNoneBtnAndNoneGetPath();
	}

	void OnShenShouBtnClick(GameObject go)
	{
		OnClickItem(go);
		ShenShouItemCtrl itemCtrl = CheckAndAddComp<ShenShouItemCtrl>(go);
		itemCtrl.NoWELTATROBtnOnClick(go);
	}

	void OnGuShenBtnClick(GameObject go)
	{
		// Drops the tracked common-item control before highlighting the GuShen entry.
		m_SelectCtrl = null;
		OnClickItem(go);
		GuShenItemCtrl gucCtrl = CheckAndAddComp<GuShenItemCtrl>(go);
		gucCtrl.OnBtnOnClick();
	}
	

	/// <summary>
	/// Turns off every entry's SelectIcon in the active grid, then turns on the one under the child
	/// named like go.
	/// </summary>
	public void OnClickItem(GameObject go)
	{
		if(bShowGrid2)
        {
			for (int i = 0; i < m_Grid_2.GetChildList().Count; i++)
			{
				m_Grid_2.GetChildList()[i].transform.Find("SelectIcon").gameObject.SetActive(false);
			}
			m_Grid_2.transform.Find(go.name + "/SelectIcon").gameObject.SetActive(true);
		}
		else
        {
			for (int i = 0; i < m_Grid.GetChildList().Count; i++)
			{
				m_Grid.GetChildList()[i].transform.Find("SelectIcon").gameObject.SetActive(false);
			}
			m_Grid.transform.Find(go.name + "/SelectIcon").gameObject.SetActive(true);
		}
		

	}

	//打开宝箱
	public void OnClickOpen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		CG_BagTreasure_Ask ask = new CG_BagTreasure_Ask();
		// Param becomes the grid position of the first entry whose SelectIcon is active; if none
		// is active, Param is not set here.
		ask.ItemId = vCurTab.ID;
		if(bShowGrid2)
        {
			for (int i = 0; i < m_Grid_2.GetChildList().Count; i++)
			{
				GameObject goChild = m_Grid_2.GetChildList()[i].transform.Find("SelectIcon").gameObject;
				if (goChild.activeSelf)
				{
					ask.Param = i;
					break;
				}
			}
		}
		else
        {
			for (int i = 0; i < m_Grid.GetChildList().Count; i++)
			{
				GameObject goChild = m_Grid.GetChildList()[i].transform.Find("SelectIcon").gameObject;
				if (goChild.activeSelf)
				{
					ask.Param = i;
					break;
				}
			}
		}
		
		// Sends the chosen quantity, then closes the panel right after sending.
		ask.ItemNum = nNowTimes;
		Garrevex.NetworkSystem.Instance.SendMessage(ask);
		OnClickClose();
	}

	void OnBtnAdd()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// The quantity goes up only below nMaxTimes; at the limit a tip is shown instead.
		if (nNowTimes < nMaxTimes)
		{
			nNowTimes++;
			UpdateSlierLabel();
		}
		else
		{
			MessageTipManager.ShowTips(130002);
		}
	}

	void OnBtnSub()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// The quantity never goes below 1; at 1 a tip is shown instead.
		if (nNowTimes > 1)
		{
			nNowTimes--;
			UpdateSlierLabel();
		}
		else
		{
			MessageTipManager.ShowTips(130001);
		}
	}

    void OnBtnSlider()
    {
        if (m_SliderBar != null)
        {
			// With one box the slider is pinned to full. With two boxes it snaps to an end: 0.5 or
			// above goes to 1, and below 0.5 goes to 0.
			if (nMaxTimes == 1)
			{
				m_SliderBar.value = 1.0f;
			}
			else if(nMaxTimes == 2)
            {
				
				if(m_SliderBar.value >= 0.5f && m_SliderBar.value != 1.0f)
                {
					m_SliderBar.value = 1.0f;
                }
                if(m_SliderBar.value < 0.5f && m_SliderBar.value != 0.0f)
                {
					m_SliderBar.value = 0.0f;
                }
			}			

			// Maps the slider onto 1..nMaxTimes. For example, with max 5 and value 0.5,
			// RoundToInt(2) + 1 = 3.
			int val = Mathf.RoundToInt(m_SliderBar.value * (nMaxTimes - 1)) + 1;
			
				
			if (val < 1)
				val = 1;
			if (val > nMaxTimes)
				val = nMaxTimes;
			
			nNowTimes = val;
			m_LabSelectNum.text = nNowTimes.ToString();
        }
    }

    /// <summary>
    /// The inverse of the slider mapping. For example, quantity 3 of 5 gives (3-1)/(5-1) = 0.5;
    /// with a single box the value is fixed at 1 to avoid dividing by zero.
    /// </summary>
    void UpdateSlierLabel()
    {
		if(nMaxTimes == 1)
        {
			m_SliderBar.value = 1.0f;
        }
		else
        {
			m_SliderBar.value = ((float)nNowTimes - 1) / ((float)nMaxTimes - 1);
        }

		m_LabSelectNum.text = nNowTimes.ToString();
    }
}
