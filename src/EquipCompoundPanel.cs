/*
 * Runs an equipment-compounding panel. A two-level menu on the left picks a compound type and then
 * a tier or recipe, and the right side shows up to five material slots, an extra material counter
 * and a success rate. The compound button sends a request to the server. Init fills the caches and
 * builds the menu through InitScrollView. A menu click goes through SubTableItemOnClick to an
 * equip-point list, a step-up list or straight to SetRightInfo, which sets the slot layout, the
 * material and the rate. The button handlers read m_curSubTableItem, m_targetCommonItem and
 * m_rate, so they expect a sub row to have been chosen, and server results arrive through the
 * events registered in OnEnable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

public class EquipCompoundPanel : ComponentBase
{
	/// <summary>
	/// Selects which right-hand panel is visible. SelectEquipPoint and SelectStepUpPoint both show
	/// m_selectEquipPointPanel. Only SelectEquipPoint rebuilds the list inside SetRightPanelState;
	/// for the step-up case the caller fills the list afterwards with InitEquipStepUpScrollView.
	/// </summary>
	private enum ERightPanelState
	{
		Empty,
		SelectEquipPoint,
		Compound,
   
		SelectStepUpPoint
	}

	private UILabel m_successfulLabel;
	private UIItemCtrl m_leftItemCtrl_1;
	private UIItemCtrl m_tgtItemCtrl;
	private GameObject m_leftLock_1;
	private GameObject m_prfbMainTableItem;
	private GameObject m_prfbSubTableItem;
	private GameObject m_effectContainer;
	private GameObject m_effectContainer2;
	private GameObject m_effectContainer3;
	private GameObject m_effectContainer4;
	private GameObject m_effectContainer5;
	private GameObject m_effectContainer6;
	private GameObject m_effectContainer7;
	private GameObject m_bottomInfoContainer;

	private GameObject m_compoundPanel;
	private GameObject m_emptyPanel;
	private GameObject m_selectEquipPointPanel;


	private GameObject m_prfbEquipPointTableItem;
	private UIScrollView m_equipPointScrollView;
	private UIGrid m_equipPointGrid;


	/// <summary>
	/// The five material slots in layout order. ClearRightEquipInfo marks each one Empty (usable)
	/// or Lock, and the counting, bind-check and send code walks them one by one from slot 1 to
	/// slot 5.
	/// </summary>
	private EquipItemInfo m_equipItemInfo_1;
	private EquipItemInfo m_equipItemInfo_2;
	private EquipItemInfo m_equipItemInfo_3;
	private EquipItemInfo m_equipItemInfo_4;
	private EquipItemInfo m_equipItemInfo_5;
	/// <summary>
	/// Index view of the material slots, filled in SetAttributes from the same five attribute
	/// objects (indices 17 to 21) as the named slot fields. Recipe-driven code uses it to lock
	/// slots by position from a required count.
	/// </summary>
	private EquipItemInfo[] EquipArry= new EquipItemInfo[5];

	private UIScrollView m_newScrollView;
	private UIGrid m_mainGrid;
	private UIGrid m_subGrid;
	/// <summary>
	/// Vertical distance placed between a selected main row and the sub grid; MainTableItemOnClick
	/// adds it to the row's local position when it opens the sub grid.
	/// </summary>
	private int m_yOffset = -76;
	private GameObject itemRoot01;
	private GameObject itemRoot02;
	private GameObject itemRoot03;
	private EquipTypeItem m_curMainTableItem;
	private EquipSubTableItem m_curSubTableItem;
	/// <summary>
	/// The lists exactly as passed to Init, kept so that OnIsShowMenPaiBtnClick can call Init again
	/// with them after the sect filter is toggled.
	/// </summary>
	private List<Tab_EquipCompoundType> m_itemCompoundTypeList;
	private List<Tab_ItemCompoundType> m_specialCompoundTypeList;

	//属性融合特效
	private string COMPOUND_EFFECT_NAME1 = "WSUIeffect/WS_UI_hecheng_02";
	//中间进入的特效
	private string COMPOUND_EFFECT_NAME2 = "WSUIeffect/WS_UI_hecheng_01";
	//失败特效
	private string COMPOUND_EFFECT_NAME3 = "WSUIeffect/WS_UI_hecheng_shibai_01";
	//主效果
	private string COMPOUND_EFFECT_NAME4 = "WSUIeffect/WS_UI_hecheng_03";
    /// <summary>
    /// Each effect path also serves as the group name passed to CreateEffect, so RemoveByGroupName
    /// with the same string clears those effects. This fifth one plays after a step-up success.
    /// </summary>
    private string COMPOUND_EFFECT_NAME5 = "WSUIeffect/WS_UI_hecheng_04_SJCG";

    private CItemContainer m_backPack;
	/// <summary>
	/// Set by UpdateMaterial when the bag holds fewer of the required material than needed, and
	/// cleared by SetRightInfo for recipes that use no material. CompoundBtnOnClick refuses to
	/// continue while it is true.
	/// </summary>
	private bool m_bIsMaterialShortage;
    private InlayData m_inlayData;
	private int m_equipPoint;

	/// <summary>
	/// Highest PinJie tier offered, with 17 as the starting value. Init replaces it with Param of
	/// client config row 21 when that row exists. SplitItemId stops adding tiers once it reaches
	/// this value, and FillSubGrid adds a locked preview row while the tier list ends below it.
	/// </summary>
	private int TopOpenJie = 17;
    //装备id
    private int m_targetItemId;
	/// <summary>
	/// Table row of the item to be produced, paired with m_targetItemId. The rate, material, tips
	/// and send code all read it, so it must be set by one of the click handlers before they run.
	/// </summary>
	private Tab_CommonItem m_targetCommonItem;
	/// <summary>
	/// True when the target's Quality equals Const6. For normal recipes this switches on the
	/// material counter, limits the recipe to three usable slots and changes the rate rule.
	/// </summary>
	private bool m_bIsGoldEquip;
 
   
	private BaseAttr m_mainPlayerAttr;


	/// <summary>
	/// Player level at which Quality-6 normal types start listing tiers. It is also the base of
	/// GetUnLockLevel for those tiers, and CommonInitLevelItem shows the extra icon above it.
	/// </summary>
	private const int OPEN_GOLD_EQUIP_LEVEL = 350;
	/// <summary>
	/// Init hides every right panel below this player level. The same constant is also the rate
	/// value UpdateRate assigns for a certain result, and Continue skips the confirmation box at
	/// that value.
	/// </summary>
	private const int FUN_OPEN_LEVEL = 100;
	/// <summary>
	/// Display-flag masks for the material control and the target preview. The starting values are
	/// overwritten in Awake from Utils.GetBitNumOfItemShowTypeList.
	/// </summary>
	int equipLeftItemBitNum = 1048575;
	int equipItemBitNum = 1048575;

    /// <summary>
    /// Success percent computed by UpdateRate from the filled slot count. Continue asks for
    /// confirmation when it is below FUN_OPEN_LEVEL.
    /// </summary>
    private int m_rate;
	private ScrollviewItemFit m_autoSelect;


	/// <summary>
	/// Static jump request that packs sect, star count and PinJie into one number. InitScrollView
	/// and FillSubGrid decode it, and FillSubGrid resets it to -1 after the normal sub grid
	/// auto-selects a row, so it acts once.
	/// </summary>
	public static int EquipJumpParam=-1;

	/// <summary>
	/// Recipe id taken over from the inlay data in CheckSelectItem. FillSubGrid and ShowDefaultItem
	/// match rows against it, and the special-type branch of FillSubGrid resets it once a matching
	/// row is selected.
	/// </summary>
	private int ItemJumpParam = -1;

	/// <summary>
	/// Distinct Component values found in Tab_EquipAttr, collected once in SetAttributes.
	/// CheckOtherNeedTuiJian uses it as the full set of equipment kinds.
	/// </summary>
	private List<int> allComponentType = new List<int>();

	/// <summary>
	/// Working copies of the Init lists. SetMainItemNewList and SetMainSpecialNewList remove
	/// other-sect entries from these copies, so the caller's lists stay unchanged and a later Init
	/// can restore the full menu.
	/// </summary>
	private List<Tab_EquipCompoundType> m_CacheEquipData = new List<Tab_EquipCompoundType>();
	private List<Tab_ItemCompoundType> m_CacheSpecialData = new List<Tab_ItemCompoundType>();

	private EquipTipsUILogic equipTips;
	private UILabel targetItemName;
	private UITable tipsTabel;

	/// <summary>
	/// Scroll positions saved in Awake, before any spring movement. InitScrollView, CheckExpand and
	/// InitEquipPointScrollView spring their panels back to or relative to these positions.
	/// </summary>
	private Vector3 m_orgScrollViewPos;
	private Vector3 equipPointSVPos;

    /// <summary>
    /// Binds every UI reference first, because the two saved scroll positions read m_newScrollView
    /// and m_equipPointScrollView. It then registers the result events by calling OnEnable
    /// directly.
    /// </summary>
    public override void Awake()
	{
		SetAttributes();
		equipLeftItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.NoGraderNoStarLeftBottomUp);
		equipItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.CountMaxStarTopUp);
        m_orgScrollViewPos = m_newScrollView.transform.localPosition;
        equipPointSVPos = m_equipPointScrollView.transform.localPosition;

        OnEnable();
	}

	/// <summary>
	/// Binds references by index into the prefab's attribute list and its button list, so every
	/// index here must match that list's order. It also hooks the compound, one-key, sect-toggle
	/// and shop buttons. Finally it creates three empty holder nodes that the grid helpers take as
	/// their second argument, and it builds allComponentType.
	/// </summary>
	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_successfulLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_leftItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);

		m_tgtItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2]);
		m_leftLock_1 = attrList.m_lstGameObj[3];

		m_prfbMainTableItem = attrList.m_lstGameObj[6];
		m_prfbSubTableItem = attrList.m_lstGameObj[7];
		m_effectContainer = attrList.m_lstGameObj[8];
		m_bottomInfoContainer = attrList.m_lstGameObj[9];


		m_compoundPanel = attrList.m_lstGameObj[10];
		m_emptyPanel = attrList.m_lstGameObj[11];
		m_selectEquipPointPanel = attrList.m_lstGameObj[12];


		m_prfbEquipPointTableItem = attrList.m_lstGameObj[14];
		m_equipPointScrollView = attrList.m_lstGameObj[15].GetComponent<UIScrollView>();
		m_equipPointGrid = attrList.m_lstGameObj[16].GetComponent<UIGrid>();


		m_equipItemInfo_1 = CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[17]);
		m_equipItemInfo_2 = CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[18]);
		m_equipItemInfo_3 = CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[19]);
		m_equipItemInfo_4 = CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[20]);
		m_equipItemInfo_5 = CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[21]);
		for (int i = 0; i < EquipArry.Length; i++)
		{
			// Fills the array from the same objects as the named slot fields, offset 17 plus the
			// slot position, so array position 0 corresponds to slot 1.
			EquipArry[i] = CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[17+i]);
        }
 

		m_newScrollView = attrList.m_lstGameObj[22].GetComponent<UIScrollView>();
		m_mainGrid = attrList.m_lstGameObj[23].GetComponent<UIGrid>();
		m_subGrid = attrList.m_lstGameObj[24].GetComponent<UIGrid>();
		attrList.m_lstGameObj[25].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CompoundBtnOnClick)));
		attrList.m_lstGameObj[27].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(OneKeyBtnOnClick)));

		CheckAndAddComp<EquipTypeItem>(m_prfbMainTableItem);
		CheckAndAddComp<EquipSubTableItem>(m_prfbSubTableItem);
		CheckAndAddComp<EquipPointTableItem>(m_prfbEquipPointTableItem);


		equipTips = CheckAndAddComp<EquipTipsUILogic>(attrList.m_lstGameObj[28]);
		targetItemName = attrList.m_lstGameObj[29].GetComponent<UILabel>();

		tipsTabel = attrList.m_lstGameObj[30].GetComponent<UITable>();
		m_effectContainer2 = attrList.m_lstGameObj[31];
		m_effectContainer3 = attrList.m_lstGameObj[32];
		m_effectContainer4 = attrList.m_lstGameObj[33];
		m_effectContainer5 = attrList.m_lstGameObj[34];
		m_effectContainer6 = attrList.m_lstGameObj[35];
		m_effectContainer7 = attrList.m_lstGameObj[36];
		m_CZEffectRoot = attrList.m_lstGameObj[37];
		m_BottomTips = attrList.m_lstGameObj[38].GetComponent<UILabel>();

		m_Tanhao = attrList.m_lstGameObj[39];

		m_ComBtnLabel= attrList.m_lstGameObj[40].GetComponent<UILabel>();
		m_ComBtnMoney = attrList.m_lstGameObj[41];
		m_ComMoneyLabel = attrList.m_lstGameObj[42].GetComponent<UILabel>();

		m_ShowMenPaiLabel = attrList.m_lstGameObj[43].GetComponent<UILabel>();
		// The sect toggle label is set once here; only the check mark m_ShowMenPaiSure changes
		// afterwards, in Init and OnIsShowMenPaiBtnClick.
		UIManager.SetLabel(m_ShowMenPaiLabel,StrDictionary.GetClientDictionaryString(194301));
		m_ShowMenPaiBtn = attrList.m_lstGameObj[44];
		m_ShowMenPaiBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(OnIsShowMenPaiBtnClick)));
		m_ShowMenPaiSure = attrList.m_lstGameObj[45];

        m_GotoEquipBtn = attrList.m_lstUIButton[0];
		m_GotoEquipBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(GoToEquipBtnOnClick)));
        //跳转装备商城按钮

        if (null == itemRoot01)
		{
			// Holder nodes are created only when missing, so a repeated SetAttributes call reuses
			// them.
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}

		if (null == itemRoot02)
		{
			itemRoot02 = UIManager.CreateEmptyNode(gameObject);
		}

		if (null == itemRoot03)
		{
			itemRoot03 = UIManager.CreateEmptyNode(gameObject);
		}
        var equipAttrList = DataInstance<Tab_EquipAttr>.Instance.ListData;
        // Adds each Component value once; Contains keeps duplicates out, so the list holds one
        // entry per equipment kind in table order.
        for (int i = 0; i < equipAttrList.Count; i++)
		{
            if (!allComponentType.Contains(equipAttrList[i].Component))
            {
			    allComponentType.Add(equipAttrList[i].Component);
			}
        }
    }

	private void BindEvents()
	{
		// Points every slot back at this panel. Init calls this on the unlocked path before
		// SetRightPanelState and InitScrollView, so the slots know their owner before anything is
		// placed in them.
		m_equipItemInfo_1.m_parentPanel =
			m_equipItemInfo_2.m_parentPanel =
				m_equipItemInfo_3.m_parentPanel =
					m_equipItemInfo_4.m_parentPanel =
						m_equipItemInfo_5.m_parentPanel = this;
	}

	/// <summary>
	/// Gives a slot button a 95 by 95 collider when it has a BoxCollider, and sends its clicks to
	/// EquipItemInfoOnClick. The onClick assignment replaces any earlier handler on that listener.
	/// </summary>
	public void SetBtnClick(GameObject go)
	{
		if (go.GetComponent<BoxCollider>() != null)
		{
			go.GetComponent<BoxCollider>().size = new Vector3(95f, 95f, 0f);
		}
		UIEventListener.Get(go).onClick = EquipItemInfoOnClick;
	}

	private void EquipItemInfoOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}

		// The EquipItemInfo is taken from the clicked object's parent, because the clickable
		// object is a child inside the slot.
		EquipItemInfo equipItemInfo = CheckAndAddComp<EquipItemInfo>(vGo.transform.parent.gameObject);
		if (equipItemInfo == null)
		{
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.UI_Small_Button, 1.0f);
		// 点击未放入装备，请鼠标对准装备，显示背包中可放入装备的列表
		if (equipItemInfo.GetState() == EquipItemInfo.EState.Empty)
		{
			Singleton<TipsManager>.Instance.ShowSelectListTips(this, equipItemInfo);
		}
	}

	public bool IsThisEquipInSlot(CItem vCItem)
	{
		// Compares with == against each of the five slots in order and returns at the first match.
		if (m_equipItemInfo_1.m_CItem == vCItem)
		{
			return true;
		}

		if (m_equipItemInfo_2.m_CItem == vCItem)
		{
			return true;
		}

		if (m_equipItemInfo_3.m_CItem == vCItem)
		{
			return true;
		}

		if (m_equipItemInfo_4.m_CItem == vCItem)
		{
			return true;
		}

		if (m_equipItemInfo_5.m_CItem == vCItem)
		{
			return true;
		}

		return false;
	}

	private void SetRightPanelState(ERightPanelState eState)
	{
		switch (eState)
		{
			case ERightPanelState.Empty:
				m_emptyPanel.SetActive(true);
				m_compoundPanel.SetActive(false);
				m_selectEquipPointPanel.SetActive(false);
				break;
			case ERightPanelState.SelectEquipPoint:
				m_emptyPanel.SetActive(false);
				m_compoundPanel.SetActive(false);
				m_selectEquipPointPanel.SetActive(true);
				// The equip-point list is rebuilt on every switch into this state, using the
				// currently selected main and sub rows.
				InitEquipPointScrollView();
				break;
			case ERightPanelState.Compound:
				m_emptyPanel.SetActive(false);
				m_compoundPanel.SetActive(true);
				m_selectEquipPointPanel.SetActive(false);
				break;
            case ERightPanelState.SelectStepUpPoint:
                m_emptyPanel.SetActive(false);
                m_compoundPanel.SetActive(false);
                m_selectEquipPointPanel.SetActive(true);
                break;
            default:
				break;
		}
	}

	private void InitEquipPointScrollView()
	{
		// EquipPoint of the current type is a comma-separated list of point numbers; for example
		// "1,2,5" gives three rows with points 1, 2 and 5.
		string[] strArrary = m_curMainTableItem.m_equipCompoundType.EquipPoint.Split(',');
		// Positive means the grid needs more rows than it has, and negative means the extra rows
		// past strArrary.Length are hidden. When the counts match, no row is created or hidden.
		int nOffset = strArrary.Length - m_equipPointGrid.transform.childCount;
		if (nOffset > 0)
		{
			GameObject go = null;
			EquipPointTableItem vSubTableItem = null;
			for (int i = 0; i < nOffset; ++i)
			{
				// Click handlers are attached to newly created rows here and set again on every
				// visible row below.
				go = NGUITools.GetChild(m_equipPointGrid.gameObject, itemRoot01, m_prfbEquipPointTableItem);
				vSubTableItem = CheckAndAddComp<EquipPointTableItem>(go);
				UIEventListener.Get(vSubTableItem.gameObject).onClick = EquipPointTableItemOnClick;
			}
		}
		else if (nOffset < 0)
		{
			NGUITools.HideChildren(m_equipPointGrid, itemRoot01, strArrary.Length);
		}

		for (int i = 0; i < strArrary.Length; ++i)
		{
			GameObject go = m_equipPointGrid.GetChild(i).gameObject;
			go.SetActive(true);
			EquipPointTableItem vSubTableItem = CheckAndAddComp<EquipPointTableItem>(go);
			UIEventListener.Get(vSubTableItem.gameObject).onClick = EquipPointTableItemOnClick;
			// int.Parse reads each entry as a whole number, so the EquipPoint text must hold only
			// integers separated by commas.
			vSubTableItem.EquipPoint = int.Parse(strArrary[i]);
			vSubTableItem.Selected = false;
            CItem cItem = new CItem();

            // The preview id combines the point of this row, the selected type and the PinJie of
            // the selected sub row, so m_curSubTableItem must already be set.
            cItem.ItemId = MakeItemId(vSubTableItem.EquipPoint, m_curMainTableItem.m_equipCompoundType, m_curSubTableItem.PinJie);
			vSubTableItem.m_commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ItemId);
			// When the attribute row exists, the preview gets its star count and the recommend
			// marker is decided. Without it, StartCount keeps the default of the new CItem and the
			// marker is left unchanged.
			if (DataInstance<Tab_EquipAttr>.Instance.GetDataById(cItem.ItemId) is Tab_EquipAttr attr)
			{
				cItem.StartCount = attr.StarCount;
				vSubTableItem.m_EquipAttr=attr;
				vSubTableItem.SetTuiJianActive(CheckNeedShowTuiJian(attr, vSubTableItem.m_commonItem));
			}
			vSubTableItem.m_itemCtrl.ChangeItem(cItem, vSubTableItem.m_equipItemCtrlBitNum);
			vSubTableItem.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			vSubTableItem.m_itemCtrl.SetShowGetWay(false);
			vSubTableItem.SetName(vSubTableItem.m_commonItem.Name);
			vSubTableItem.m_itemCtrl.m_Combat.gameObject.SetActive(false);
		}
		m_equipPointGrid.Reposition();

		// Runs after the per-row checks and can only switch markers on, so a row is marked if
		// either test wants it.
		CheckOtherNeedTuiJian();

        // Snaps to the point list's own saved position equipPointSVPos.
        SpringPanel.Begin(m_equipPointScrollView.gameObject, equipPointSVPos,1000f);
    }

	/// <summary>
	/// Decides the recommend marker for a row. It returns false for a missing item row, a missing
	/// type, or a type of another sect, where the type's MenPai times Const10 is compared with the
	/// player's MenPai. Otherwise it returns true unless something the player wears or carries in
	/// the same Component is at least as good as the target.
	/// </summary>
	private bool CheckNeedShowTuiJian(Tab_EquipAttr nowEquipData, Tab_CommonItem commonData)
	{
		if (commonData == null)
		{
			return false;
		}
                
        if (m_curMainTableItem.m_equipCompoundType == null)
        {
            return false;
        }
        //非本门派不显示门派型
        if (m_curMainTableItem.m_equipCompoundType.MenPai * MultiConst.Const10 != ObjManager.GetInstance().MainPlayer.MenPai)
        {
            return false;
        }
        //推荐装备前需要刷出来。
        bool hasBetter = false;
        List<CItem> itemList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < itemList.Count; i++)
        {
            // Only equipped items that match the target's Component and have RMBAttribute -1, a
            // quality above blue and at least Const2 stars are compared.
            if (itemList[i].m_vEquipInfo != null && itemList[i].m_vItemInfo != null
            && itemList[i].m_vEquipInfo.Component == nowEquipData.Component
            && itemList[i].m_vEquipInfo.RMBAttribute == MultiConst.Const_Minus1
            && itemList[i].m_vItemInfo.Quality > (int)EItemColor.EM_ITEM_COLOR_BLUE
            && itemList[i].StartCount >= MultiConst.Const2)
            {
                // Counts as at least as good if: the JieLvl is higher; or the JieLvl is equal and
                // the quality is higher; or the JieLvl and quality are equal and the star count is
                // at least the target's. Example: a target at JieLvl 9, quality 6 and 2 stars
                // loses to a worn JieLvl 9, quality 6, 3-star piece.
                if (itemList[i].m_vEquipInfo.JieLvl > nowEquipData.JieLvl)
                {
                    hasBetter = true;
                }
                else if (nowEquipData.JieLvl == itemList[i].m_vEquipInfo.JieLvl)
                {
                    if (itemList[i].GetQuality() > commonData.Quality)
                    {
                        hasBetter = true;
                    }
                    else if (itemList[i].GetQuality() == commonData.Quality
                             && itemList[i].StartCount >= nowEquipData.StarCount)
                    {
                        hasBetter = true;
                    }
                }
            }
        }
        List<CItem> backItemList = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        for (int i = 0; i < backItemList.Count; i++)
        {
            if (backItemList[i].GetCommonItemTab != null)
            {
                // Reads the sect from the character at index 2 of the item id, the same position
                // where MakeItemId writes MenPai after the leading "11". For example, id 113205096
                // gives 3, which is then scaled by Const10 and compared with the player's MenPai.
                if (int.Parse(backItemList[i].GetCommonItemTab.Id.ToString().Substring(2, 1)) * MultiConst.Const10 == ObjManager.GetInstance().MainPlayer.MenPai)
                {
                    var data = DataInstance<Tab_EquipAttr>.Instance.GetDataById(backItemList[i].ItemId);
                    // The !hasBetter term stops further backpack matches once one has been found;
                    // the JieLvl, quality and star rules below are the same as for worn items.
                    if (data != null && !hasBetter
                                     && data.Component == nowEquipData.Component
                                     && data.RMBAttribute == MultiConst.Const_Minus1
                                     && backItemList[i].GetCommonItemTab.Quality > (int)EItemColor.EM_ITEM_COLOR_BLUE
                                     && backItemList[i].StartCount >= MultiConst.Const2)
                    {
                        //玩家主角当前门派的装备
                        if (backItemList[i].m_vEquipInfo.JieLvl > nowEquipData.JieLvl)
                        {
                            hasBetter = true;
                        }
                        else if (backItemList[i].m_vEquipInfo.JieLvl == nowEquipData.JieLvl)
                        {
                            if (backItemList[i].GetQuality() > commonData.Quality)
                            {
                                hasBetter = true;
                            }
                            else if (backItemList[i].GetQuality() == commonData.Quality
                                     && backItemList[i].StartCount >= nowEquipData.StarCount)
                            {
                                hasBetter = true;
                            }
                        }
                    }
                }
            }
        }

        if (hasBetter)
        {
            return false;
        }

        return true;
    }

	/// <summary>
	/// Switches the recommend marker on for point rows whose Component appears neither among the
	/// worn items nor among the backpack items. It applies the same type and sect checks as
	/// CheckNeedShowTuiJian.
	/// </summary>
	private void CheckOtherNeedTuiJian()
	{
        if (m_curMainTableItem.m_equipCompoundType == null)
        {
            return;
        }
        //非本门派不显示门派型
        if (m_curMainTableItem.m_equipCompoundType.MenPai * MultiConst.Const10 != ObjManager.GetInstance().MainPlayer.MenPai)
        {
            return;
        }

		//穿在身上的装备类型
		List<CItem> itemList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
		List<int> nowEquipType = new List<int>();
		for (int i = 0; i < itemList.Count; i++)
		{
			var equipData= DataInstance<Tab_EquipAttr>.Instance.GetDataById(itemList[i].ItemId);
            if (equipData != null)
			{
                nowEquipType.Add(equipData.Component);
            }
        }
        //没有的装备类型
        List<CItem> backItemList = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        List<int> hasEquipType = new List<int>();
        for (int i = 0; i < backItemList.Count; i++)
        {
            var equipData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(backItemList[i].ItemId);
            if (equipData != null)
            {
                hasEquipType.Add(equipData.Component);
            }
        }
		//未穿上身且背包中没有的的装备类型
        List<int> listEquipType = new List<int>();
        // Collects the kinds the player neither wears nor carries. For example, if every kind is
        // carried except one ring Component, only rows of that Component are marked.
        for (int i = 0; i < allComponentType.Count; i++)
        {
            if (!nowEquipType.Contains(allComponentType[i]) && !hasEquipType.Contains(allComponentType[i]))
			{
				listEquipType.Add(allComponentType[i]);
			}
        }

        for (int i = 0; i < m_equipPointGrid.transform.childCount; i++)
		{
	        EquipPointTableItem pointTableItem = CheckAndAddComp<EquipPointTableItem>(m_equipPointGrid.transform.GetChild(i).gameObject);
			// The row's m_EquipAttr is the attribute row stored by InitEquipPointScrollView, so
			// this relies on that method having filled the rows first.
			if (pointTableItem != null && listEquipType.Contains(pointTableItem.m_EquipAttr.Component))
			{
				pointTableItem.SetTuiJianActive(true);
            }
        }
	}

	/// <summary>
	/// Builds a target item id by concatenating digits: "11", then MenPai, StarNum, the point as
	/// two digits, PinJie as two digits, and Quality. Example: MenPai 3, StarNum 2, point 5, PinJie
	/// 9 and Quality 6 give "113205096", which parses to 113205096. The D1 and D2 formats pad to at
	/// least that many digits, so a value of 10 or more in a D1 field makes the id longer.
	/// </summary>
	private int MakeItemId(int nEquipPoint, Tab_EquipCompoundType vEquipCompoundType, int nPinJie)
	{
		return int.Parse(string.Format("11{0:D1}{1:D1}{2:D2}{3:D2}{4:D1}", vEquipCompoundType.MenPai,
			vEquipCompoundType.StarNum, nEquipPoint, nPinJie, vEquipCompoundType.Quality));
	}

	private void EquipPointTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}

		EquipPointTableItem subTableItem = CheckAndAddComp<EquipPointTableItem>(vGo);
		// Stores the chosen point and target, then switches to the compound panel. SetRightInfo
		// must run after the state switch, because it fills the now visible compound panel from
		// m_targetCommonItem.
		m_equipPoint = subTableItem.EquipPoint;
		m_targetItemId = subTableItem.m_commonItem.Id;
		m_targetCommonItem = subTableItem.m_commonItem;
		SetRightPanelState(ERightPanelState.Compound);
		SetRightInfo(m_targetCommonItem);
	}

	private int GetPlayerLevel()
	{
		return m_mainPlayerAttr.Level;
	}

	public void Init(List<Tab_EquipCompoundType> data, List<Tab_ItemCompoundType> _data)
	{
		// Clears every compound effect group and the pending restore coroutine. An effect or a
		// delayed re-show from an earlier run then cannot land on the rebuilt panel.
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME5);
		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}

		// Re-shows the operation area in case a success effect had hidden it and the restore
		// coroutine was just stopped.
		m_CZEffectRoot.SetActive(true);

        m_itemCompoundTypeList = data;
		m_specialCompoundTypeList = _data;
		// The player attributes must be read before GetPlayerLevel is called below.
		m_mainPlayerAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
        m_ShowMenPaiSure.SetActive(PlayerPreferenceData.IsShowMenPai);
        // A null list leaves the previous cache contents in place. A non-null list replaces the
        // cache, undoing any earlier sect filtering.
        if (data != null)
		{
            m_CacheEquipData.Clear();
			m_CacheEquipData.AddRange(data);
        }
        if (_data != null)
        {
            m_CacheSpecialData.Clear();
            m_CacheSpecialData.AddRange(_data);
        }

        // Below FUN_OPEN_LEVEL all three right panels are hidden and a tip is shown. The menu is
        // then not rebuilt, and BindEvents and the bag references are not set by this call.
        if (GetPlayerLevel() < FUN_OPEN_LEVEL)
		{
			m_compoundPanel.SetActive(false);
			m_emptyPanel.SetActive(false);
			m_selectEquipPointPanel.SetActive(false);
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(1543));
		}
		else
		{
			// Client config row 21 supplies the highest PinJie tier. When that row is missing,
			// TopOpenJie keeps its current value.
			Tab_ClientConfig vDataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(21);
			if (vDataById != null)
				TopOpenJie = vDataById.Param;
			BindEvents();
			SetRightPanelState(ERightPanelState.Empty);
			m_bIsMaterialShortage = false;
			m_bottomInfoContainer.SetActive(false);
			m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
			m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
			InitScrollView();
		}
		// Runs on both branches, so a pending inlay jump is handled even when the level check
		// fails.
		CheckSelectItem();
	}

	private void CheckSelectItem()
	{
		// Acts only on a pending id: -1 means none, and one further id is excluded explicitly.
		if (m_inlayData != null && m_inlayData.CurrentItemId != -1 && m_inlayData.CurrentItemId != 103000501)
		{
			int nCanInlayItemId = m_inlayData.CurrentItemId;
            // Cleared right away so the jump is consumed once, even if a table lookup below fails.
            m_inlayData.CurrentItemId = -1;

			ItemJumpParam = nCanInlayItemId;

            Tab_ItemCompoundBase vBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nCanInlayItemId);
			if(vBase == null)
				return;
			 
			Tab_ItemCompoundType vTypeData= DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(vBase.Type);
			if (vTypeData == null)
				return;

			// Asks the listener of this event to open the second-level page of the recipe's type.
			// The recipe id itself is kept in ItemJumpParam so that FillSubGrid can select it.
			CEventManager.Instance.FireEvent(EEventType.Event_SelectSecondCompoundType, 3, vTypeData.SecondPage);
		}
	}

	/// <summary>
	/// Linear search for nItemId in the recipe's required-id list; returns false when the list is
	/// empty.
	/// </summary>
	private bool IsMaterialMatch(Tab_ItemCompoundBase vItemCompoundBase, int nItemId)
	{
		for (int i = 0; i < vItemCompoundBase.RequireIDList.Count; ++i)
		{
			if (vItemCompoundBase.RequireIDList[i] == nItemId)
			{
				return true;
			}
		}

		return false;
	}

	private int GetSubItemCount(Tab_EquipCompoundType vType)
	{
		// Returns 3 for any type.
		return 3;
	}

	/// <summary>
	/// Rebuilds the left menu. It clears both selections, hides every row and springs the list back
	/// to its saved position. It then adds one main row per normal type that has tiers at the
	/// current level, followed by one row per special type with visible recipes. Finally it opens a
	/// default row, either by a direct click or through ShowDefaultItem.
	/// </summary>
	private void InitScrollView()
	{
		//大类选中项为空
		m_curMainTableItem = null;
		//二级类选中项为空
		m_curSubTableItem = null;

		//展示隐藏栏隐藏物品
		NGUITools.HideChildren(m_mainGrid, itemRoot02, 0);
		NGUITools.HideChildren(m_subGrid, itemRoot03, 0);

		SpringPanel.Begin(m_newScrollView.gameObject, m_orgScrollViewPos,1000f);

		GameObject go = null;
		GameObject selectGo = null;
		EquipTypeItem equipTypeItem = null;
		// Decodes the jump request, assuming the constants hold the values their names give.
		// Example: 31209 gives sect 31209 / 10000 = 3 and star count (31209 % 1000) / 100 = 209 /
		// 100 = 2. FillSubGrid later takes PinJie as 31209 % 100 = 9.
		int jumpMenPai = EquipJumpParam > 0 ? EquipJumpParam / MultiConst.Const10000 : -1;
		int jumpStarCount = EquipJumpParam > 0 ? (EquipJumpParam % MultiConst.Const1000) / MultiConst.Const100 : -1;
		//工作台装备类型
		if (m_itemCompoundTypeList != null)
		{
			// 如果记住门派是启用的情况 只显示当前门派的装备类型
			if (PlayerPreferenceData.IsShowMenPai)
			{
				SetMainItemNewList();
			}
			var length = m_CacheEquipData.Count;
			for (int i = 0; i < length; i++)
			{
				Tab_EquipCompoundType item = m_CacheEquipData[i];
				// A type with no tiers available at the player's level gets no row at all.
				var subList = GetMenuItemIdList(item);
				if (subList == null || subList.Count <= MultiConst.Const0)
				{
					continue;
				}
				go = NGUITools.GetChild(m_mainGrid.gameObject, itemRoot02, m_prfbMainTableItem);
				go.SetActive(true);
				// Names use the position in the cache list, so normal and special rows can share
				// the same numbers.
				go.name = i.ToString();
				equipTypeItem = CheckAndAddComp<EquipTypeItem>(go);
				// Index is the row's position among the grid's children;
				// ShiftMainDiamondTypeItemPosit moves every row after it when the sub grid opens.
				equipTypeItem.Index = go.transform.GetSiblingIndex();
				equipTypeItem.Selected = false;
				equipTypeItem.SetBgState(false);
				equipTypeItem.IsSingle = false;
				if (equipTypeItem.IsSingle)
				{
					equipTypeItem.m_arrow.SetActive(false);
				}

				equipTypeItem.m_equipType = EquipTypeItem.EEquipType.Normal;
				equipTypeItem.m_equipCompoundType = item;
				equipTypeItem.SetName(item.Name);
				UIEventListener.Get(go).onClick = MainTabSound;

				if (selectGo == null)
				{
					selectGo = go;
				}

				// The first row built is the fallback selection. A normal type that matches the
				// decoded sect and star count replaces it, and with several matches the last one
				// wins.
				if (item.MenPai == jumpMenPai && item.StarNum == jumpStarCount)
				{
					selectGo = go;
				}
			}
		}

		//特殊合成
		if (m_specialCompoundTypeList != null)
		{
			//如果记住门派是启用的情况 只显示当前门派的装备类型
			if (PlayerPreferenceData.IsShowMenPai)
			{
				SetMainSpecialNewList();
			}

			for (int i = 0; i < m_CacheSpecialData.Count; i++)
			{
				Tab_ItemCompoundType item = m_CacheSpecialData[i];
				// Special types are listed only when at least one recipe is visible at the current
				// level or function-open state.
				var subList = GetUnNormalItemList(item, false);
				if (subList == null || subList.Count <= MultiConst.Const0)
				{
					continue;
				}
				go = NGUITools.GetChild(m_mainGrid.gameObject, itemRoot02, m_prfbMainTableItem);
				go.SetActive(true);
				go.name = i.ToString();
				equipTypeItem = CheckAndAddComp<EquipTypeItem>(go);
				equipTypeItem.Index = go.transform.GetSiblingIndex();
				equipTypeItem.Selected = false;
				equipTypeItem.SetBgState(false);
				equipTypeItem.IsSingle = subList.Count == MultiConst.Const0;
				if (equipTypeItem.IsSingle)
				{
					equipTypeItem.m_arrow.SetActive(false);
				}

				// The table's Page value picks the row kind. TaiGuWeapond and StepUp pages map to
				// their own kinds, and any other page is treated as Ring.
				if (item.Page == (int)EEquipType.TaiGuWeapond)
				{
					equipTypeItem.m_equipType = EquipTypeItem.EEquipType.TaiGuWeapond;
				}
				else if (item.Page == (int)EEquipType.StepUp)
				{
					equipTypeItem.m_equipType = EquipTypeItem.EEquipType.TaiGuStepUp;
				}
				else
				{
					equipTypeItem.m_equipType = EquipTypeItem.EEquipType.Ring;
				}

				equipTypeItem.m_itemCompoundType = item;
				equipTypeItem.SetName(item.Name);
				UIEventListener.Get(go).onClick = MainTabSound;

				if (selectGo == null)
				{
					selectGo = go;
				}
			}
		}

		m_mainGrid.Reposition();
		// equipTypeItem holds the last row built, or null when the menu is empty. When that row is
		// a Ring, or a jump sect is pending, selectGo is clicked directly; otherwise
		// ShowDefaultItem searches for a sect-matching row.
		if ((equipTypeItem != null && equipTypeItem.m_equipType == EquipTypeItem.EEquipType.Ring) ||
		    jumpMenPai > MultiConst.Const0)
		{
			// Raised around the programmatic click so MainTableItemOnClick skips the button sound.
			m_StopClickEffectFlag = true;
			MainTableItemOnClick(selectGo);
			m_StopClickEffectFlag = false;
		}
		else
		{
            ShowDefaultItem();
        }
	}


	/// <summary>
	/// Keeps only normal types whose MenPai times Const10 equals the player's MenPai. It walks
	/// backwards so that RemoveAt does not shift entries that have not been checked yet.
	/// </summary>
	private void SetMainItemNewList()
	{
		var menpai = ObjManager.GetInstance().MainPlayer.MenPai;
		for (int i = m_CacheEquipData.Count-MultiConst.Const1; i >= 0 ; i--)
		{
			if (m_CacheEquipData[i].MenPai * MultiConst.Const10 != menpai)
			{
				m_CacheEquipData.RemoveAt(i);
			}
		}
	}

	private void SetMainSpecialNewList()
	{
		var menpai = ObjManager.GetInstance().MainPlayer.MenPai;
		Tab_ItemCompoundType menpaiItem=null;
        for (int i = m_CacheSpecialData.Count - MultiConst.Const1; i >= 0; i--)
        {
			menpaiItem = m_CacheSpecialData[i];
			// A special type with MenPai at or below Const0 is kept for every sect; only types
			// tied to another sect are removed.
			if (menpaiItem.MenPai > MultiConst.Const0  && (menpaiItem.MenPai * 10 != menpai))
            {
                m_CacheSpecialData.RemoveAt(i);
            }
        }
    }


	private UILabel m_BottomTips;
	private UILabel m_ComBtnLabel;
	private GameObject m_ComBtnMoney;
	private UILabel m_ComMoneyLabel;

    private UILabel m_ShowMenPaiLabel;
	private GameObject m_ShowMenPaiBtn;

	private GameObject m_ShowMenPaiSure;
	private GameObject m_Tanhao;
	private UIButton m_GotoEquipBtn;
	private void OnIsShowMenPaiBtnClick()
	{
		// Flips the stored preference and its check mark. Init then runs again with the lists
		// originally passed in, which refills the caches before filtering, so switching the filter
		// off brings back the removed types.
		var t = PlayerPreferenceData.IsShowMenPai;
		m_ShowMenPaiSure.SetActive(!t);
		PlayerPreferenceData.IsShowMenPai = !t;
		Init(m_itemCompoundTypeList, m_specialCompoundTypeList);
	}

	private void GoToEquipBtnOnClick()
	{
		// The target node is cached before the shop is opened. The callback also fires the tab
		// event, so the commerce tab is selected once the shop is shown.
		UIManager.AddCacheUIInfoToUI((int)EUIID.UI_WS_EQUIP_SHOP, (int)EWS_ExShop_Node.EWNode_CommerceStore);
		UIManager.ShowUI((int)EUIID.UI_WS_EQUIP_SHOP, (bool bSucc, object[] param) => 
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, (int)EWS_ExShop_Node.EWNode_CommerceStore);
		});
    }

	/// <summary>
	/// Opens the first fitting row in grid order. For a normal row, that is the first one matching
	/// the player's sect. For other rows, it is the step-up row when ItemJumpParam holds one
	/// specific recipe id; otherwise it is a TaiGuWeapond row whose type id leads to a
	/// Tab_EquipCompoundType of the player's sect. When nothing matches, no row is opened.
	/// </summary>
	private void ShowDefaultItem()
	{
		for (int i = 0; i < m_mainGrid.transform.childCount; i++)
		{
			EquipTypeItem obj = CheckAndAddComp<EquipTypeItem>(m_mainGrid.GetChild(i).gameObject);
			if (obj != null && obj.m_equipCompoundType != null)
			{
				//普通装备列表
				if (obj.m_equipType == EquipTypeItem.EEquipType.Normal)
				{
					//展示对应门派装备
					if (obj.m_equipCompoundType.MenPai * MultiConst.Const10 == ObjManager.GetInstance().MainPlayer.MenPai)
					{
						MainTableItemOnClick(m_mainGrid.GetChild(i).gameObject);
						return;
					}
				}
				else
				{
					// A jump to this one recipe id opens the step-up row regardless of sect.
					if (ItemJumpParam == 111180105)
					{
						//太古武器
						if (obj.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
						{
							MainTableItemOnClick(m_mainGrid.GetChild(i).gameObject);
							return;
						}
					}
					else if (obj.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond && obj.m_itemCompoundType!=null)
					{
						// The special type's ID is looked up in the normal compound-type table to
						// learn its sect; types without such a row are skipped.
						Tab_EquipCompoundType vBase = DataInstance<Tab_EquipCompoundType>.Instance.GetDataById(obj.m_itemCompoundType.ID);
						if (vBase != null)
						{
							if (vBase.MenPai * MultiConst.Const10 == ObjManager.GetInstance().MainPlayer.MenPai)
							{
								//展示对应门派装备
								//展示第一级列表中的第一项
								MainTableItemOnClick(m_mainGrid.GetChild(i).gameObject);
								return;
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Counts the compound ids in the type's list that differ from -Const1. Example: a list of 101,
	/// 102, -1 gives 2. A null type gives 0.
	/// </summary>
	private int GetSubItemCount(Tab_ItemCompoundType vItemCompoundType)
	{
		if (vItemCompoundType == null)
		{
			return 0;
		}

		int count = 0;
		for (int i = 0; i < vItemCompoundType.CompoundIDList.Count; ++i)
		{
			if (vItemCompoundType.CompoundIDList[i] != -MultiConst.Const1)
			{
				++count;
			}
		}

		return count;
	}

	/// <summary>
	/// Handles the three kinds of main-row click. Clicking the current expanded row collapses its
	/// sub grid. Clicking the current collapsed row expands it again without refilling. Clicking
	/// any other row deselects the old one, selects the new one, refills the sub grid under it and
	/// auto-selects a sub row.
	/// </summary>
	private void MainTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}    

		// The flag is set only during InitScrollView's programmatic click, so the sound is played
		// for user clicks only.
		if (!m_StopClickEffectFlag)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.UI_Small_Button, 1.0f);
		}

		// The IsSingle checks keep rows without a sub grid out of the collapse and expand
		// toggling.
		if (m_curMainTableItem != null && m_curMainTableItem.Selected && m_curMainTableItem.gameObject == vGo && m_curMainTableItem.IsSingle == false)
		{
			m_curMainTableItem.Selected = false;
			m_curMainTableItem.SetBgState(true);
			m_subGrid.gameObject.SetActive(false);
			m_mainGrid.Reposition();
		}
		else if (m_curMainTableItem != null && m_curMainTableItem.gameObject == vGo && m_curMainTableItem.IsSingle == false)
		{
			m_curMainTableItem.Selected = true;
			m_curMainTableItem.SetBgState(true);
			m_subGrid.gameObject.SetActive(true);
			// Re-expanding reuses the sub rows already built, so only the positions of the
			// following main rows are recomputed.
			ShiftMainDiamondTypeItemPosit(m_curMainTableItem);
			CheckExpand();
		}
		else
		{
			if (m_curMainTableItem != null)
			{
				m_curMainTableItem.Selected = false;
				m_curMainTableItem.SetBgState(false);
				if (m_curMainTableItem.IsSingle == false)
				{
					m_subGrid.gameObject.SetActive(false);
				}
			}

			m_curMainTableItem = CheckAndAddComp<EquipTypeItem>(vGo);
			m_curMainTableItem.Selected = true;
			m_curMainTableItem.SetBgState(true);
			m_mainGrid.Reposition();

			if (m_curMainTableItem.IsSingle == false)
			{
				m_subGrid.gameObject.SetActive(true);
				// The sub grid is placed m_yOffset below the clicked row, which itself was just
				// repositioned by the grid.
				m_subGrid.transform.localPosition = m_curMainTableItem.transform.localPosition + new Vector3(0, m_yOffset);
				List<int> itemIdList = new List<int>();
				// Special types list recipe ids from their compound table, and normal types list
				// PinJie tiers.
				if (m_curMainTableItem.m_equipType != EquipTypeItem.EEquipType.Normal)
				{
					itemIdList = GetUnNormalItemList(m_curMainTableItem.m_itemCompoundType, false);
				}
				else
				{
					itemIdList = GetMenuItemIdList(m_curMainTableItem.m_equipCompoundType);
				}

				// The true flag makes FillSubGrid auto-select a sub row, which in turn fills the
				// right side.
				FillSubGrid(m_curMainTableItem, itemIdList, true);

				CheckExpand();
			}
		}
	}

	private void MainTabSound(GameObject go)
	{
		// Thin click wrapper; the sound is played inside MainTableItemOnClick, unless suppressed.
		MainTableItemOnClick(go);
	}

	//展开二级栏之后，判断二级栏是否在屏幕最下方
	// 展开后，判断第二级菜单是否超出屏幕，超出，就滚动
	private void CheckExpand()
	{
		// Keeps an opened normal sub grid on screen. If the selected sub row lies below -220 in
		// list coordinates, the list is scrolled by the excess. Example: an offset of -300 springs
		// the list to the saved position plus 80 on y. Special types simply spring back to the
		// saved position.
		if (m_curMainTableItem != null)
		{
			if (m_curMainTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
			{
				if (m_curSubTableItem != null)
				{
					//碰到底部的偏移量
					float offSet = m_curSubTableItem.transform.localPosition.y + m_subGrid.transform.localPosition.y;
					if (offSet < -220)
					{
                        Vector3 toPos = m_orgScrollViewPos + new Vector3(0, -220 - offSet);
                        SpringPanel.Begin(m_newScrollView.gameObject, toPos, 7f);
					}
				}
			}
			else
			{
				SpringPanel.Begin(m_newScrollView.gameObject, m_orgScrollViewPos, 7f);
            }
		}
	}

	private void ShiftMainDiamondTypeItemPosit(EquipTypeItem vTypeItem)
	{
		// Both grids are repositioned first so the shift below starts from the plain layout;
		// otherwise repeated calls would add their shifts together.
		m_subGrid.Reposition();
		m_mainGrid.Reposition();
		for (int i = m_curMainTableItem.Index + MultiConst.Const1; i < m_mainGrid.transform.childCount; ++i)
		{
			// Pushes every main row after the current one down by the sub grid's height plus a
			// 6-unit gap. Example: 4 sub rows with a cell height of 50 move the rows 206 units
			// lower.
			m_mainGrid.transform.GetChild(i).localPosition += new Vector3(0, (-MultiConst.Const1) * m_subGrid.transform.childCount * m_subGrid.cellHeight - 6f, .0f);
		}
	}

	/// <summary>
	/// Lists the recipe ids of a special type. With bIsAll set, every id that has a compound or a
	/// step-up table row is included. Otherwise a compound row needs the player level to reach its
	/// LevelVisible, and a step-up row needs its function-open flag. Ids with neither row are
	/// dropped in both modes, so the two lists share their order.
	/// </summary>
	private List<int> GetUnNormalItemList(Tab_ItemCompoundType vItemCompoundType, bool bIsAll)
	{
		List<int> retList = new List<int>();
		for (int i = MultiConst.Const0; i < vItemCompoundType.CompoundIDList.Count; ++i)
		{
			int itemBaseId = vItemCompoundType.CompoundIDList[i];
			var itemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemBaseId);
			var itemStepUpBase = DataInstance<Tab_ItemStepUpBase>.Instance.GetDataById(itemBaseId);
			if (bIsAll)
			{
				//全部类型
                if (itemCompoundBase != null)
                {
                    retList.Add(itemBaseId);
                }
                else if (itemStepUpBase != null)
                {
                    retList.Add(itemBaseId);
                }

            }
			else
			{
                //根据开放等级获取装备类型
                if (itemCompoundBase != null && GetPlayerLevel() >= itemCompoundBase.LevelVisible)
                {
                    retList.Add(itemBaseId);
                }
                else if (itemStepUpBase != null && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFun.WS_SwordSoulCompose) == true)
                {
                    retList.Add(itemBaseId);
                }
            }
		}

		return retList;
	}

	/// <summary>
	/// Lists the PinJie tiers of a normal type. For Quality Const6, nothing is listed below
	/// OPEN_GOLD_EQUIP_LEVEL, and from it tiers start at 9 with one more per 50 levels above 200.
	/// Other qualities always list 4, 5 and 6, then from 7 one per 50 levels above 100. A null type
	/// gives an empty list.
	/// </summary>
	private List<int> GetMenuItemIdList(Tab_EquipCompoundType m_equipCompoundType)
	{
		List<int> retList = new List<int>();
		if (m_equipCompoundType == null)
		{
			return retList;
		}

		int nPlayerLevel = GetPlayerLevel();
		if (m_equipCompoundType.Quality == MultiConst.Const6)
		{
			if (nPlayerLevel >= OPEN_GOLD_EQUIP_LEVEL)
			{
				int min = 9;
				SplitItemId(nPlayerLevel, 200, min, retList);
			}
		}

		else
		{
            //常规装备出现方式：橙装、橙光、橙晶、橙刃
            retList.Add(4);
            retList.Add(5);
            retList.Add(6);
            int min = 7;
            SplitItemId(nPlayerLevel, MultiConst.Const100, min, retList);
        }

		return retList;
	}

	/// <summary>
	/// Adds count = (nLevel - nStartLevel) / Const50 consecutive tiers from nMinJie, stopping after
	/// adding TopOpenJie. Example: level 260, start 100, min 7 gives a count of 3 and adds 7, 8 and
	/// 9. If TopOpenJie were 8, it adds 7 and 8 and then stops. A level at or below the start adds
	/// nothing.
	/// </summary>
	private void SplitItemId(int nLevel, int nStartLevel, int nMinJie, List<int> lstRet)
	{
		var count = (nLevel - nStartLevel) / MultiConst.Const50;
		for (int i = MultiConst.Const0; i < count; i++)
		{
			lstRet.Add(nMinJie);
			
            if (nMinJie >= TopOpenJie)
			{
				break;
			}
			++nMinJie;
		}
	}

	/// <summary>
	/// Prepares a special-recipe sub row. For a locked preview, the unlock level shown is the
	/// recipe's LevelVisible, and SubTableItemOnClick reads the same value for its tip.
	/// </summary>
	private void InitUnNormalSubGridItem(GameObject vGo, int nIndex, bool bAbountToUnlock, Tab_ItemCompoundBase vItemCompoundBase,
		Tab_CommonItem vCom, EquipTypeItem.EEquipType equipType)
	{
		vGo.SetActive(true);
		UIEventListener.Get(vGo).onClick = SubTabSound;
		EquipSubTableItem vSubTableItem = CheckAndAddComp<EquipSubTableItem>(vGo);
		vSubTableItem.Selected = false;
		vSubTableItem.Index = nIndex;
		vSubTableItem.IsAboutToUnLock = bAbountToUnlock;
		vSubTableItem.m_commonItem = vCom;
		vSubTableItem.m_itemCompoundBase = vItemCompoundBase;
		vSubTableItem.m_equipType = equipType;
		CommonInitLevelItem(vSubTableItem, vItemCompoundBase.LevelVisible, bAbountToUnlock);
		vSubTableItem.SetName(vItemCompoundBase.Name);
	}

	/// <summary>
	/// Fills the sub grid for the given main row. Normal types get one row per PinJie plus a locked
	/// next-tier row while the last tier is below TopOpenJie. Weapon and ring types get one row per
	/// visible recipe plus a locked preview of the next hidden recipe. Step-up types get one row
	/// per step-up id. With bIsMainBtnOnClick set, a row is then auto-selected. An empty or null
	/// list returns before any row is hidden.
	/// </summary>
	private void FillSubGrid(EquipTypeItem vMainEquipTypeItem, List<int> lstItemId, bool bIsMainBtnOnClick)
	{
		if (lstItemId == null || lstItemId.Count == 0)
		{
			return;
		}

		GameObject go;
		GameObject selectGo = null;
		NGUITools.HideChildren(m_subGrid, itemRoot03, 0);
		int nCount;
		// Normal Quality-6 tiers use the gold formula in GetUnLockLevel, so this flag decides
		// which unlock level each row shows.
		bool bIsOrangeEquip = vMainEquipTypeItem.m_equipType == EquipTypeItem.EEquipType.Normal &&
											vMainEquipTypeItem.m_equipCompoundType.Quality == MultiConst.Const6;


		if (vMainEquipTypeItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			// PinJie part of the jump request; for example 31209 gives 9, and the row of tier 9
			// becomes the selection.
			int jumpPinPhoto = EquipJumpParam > 0 ? EquipJumpParam % MultiConst.Const100 : -1;
			for (nCount = MultiConst.Const0; nCount < lstItemId.Count; ++nCount)
			{
				go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
				if (jumpPinPhoto == lstItemId[nCount])
					selectGo = go;

				InitNormalSubGridItem(go, lstItemId, nCount, false, bIsOrangeEquip);
			}

			// Adds one locked row for the next tier when the last available tier is below
			// TopOpenJie. Example: tiers 4 to 8 with TopOpenJie 17 add a locked tier-9 row showing
			// its unlock level.
			if (lstItemId[lstItemId.Count - MultiConst.Const1] < TopOpenJie)
			{
				go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
				InitNormalSubGridItem(go, lstItemId, nCount, true, bIsOrangeEquip);
			}
		}
		else if (vMainEquipTypeItem.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond ||
		         vMainEquipTypeItem.m_equipType == EquipTypeItem.EEquipType.Ring)
		{
			for (nCount = MultiConst.Const0; nCount < lstItemId.Count; ++nCount)
			{
				// A row is built only when both the item row and the compound row exist for the
				// id, so skipped ids leave no gap in the grid.
				Tab_CommonItem vCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(lstItemId[nCount]);
				Tab_ItemCompoundBase vItem = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(lstItemId[nCount]);
				if (vCommonItem != null && vItem != null)
				{
					go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
					if (ItemJumpParam == vItem.ID)
						selectGo = go;
					InitUnNormalSubGridItem(go, nCount, false, vItem, vCommonItem, vMainEquipTypeItem.m_equipType);
				}
			}

			List<int> listTemp = GetUnNormalItemList(vMainEquipTypeItem.m_itemCompoundType, true);
			// nCount equals the number of ids passed in, so this index is the first entry beyond
			// them in the full list, which also holds entries not yet visible.
			if (nCount < listTemp.Count)
			{
				Tab_CommonItem vCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(listTemp[nCount]);
				Tab_ItemCompoundBase vItem = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(listTemp[nCount]);
				if (vCommonItem != null && vItem != null)
				{
					go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
					InitUnNormalSubGridItem(go, nCount, true, vItem, vCommonItem, vMainEquipTypeItem.m_equipType);
				}
			}
		}

		else if(vMainEquipTypeItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
		{
			for (nCount = MultiConst.Const0; nCount < lstItemId.Count; ++nCount)
			{

				int compoundID = lstItemId[nCount];
                // Negative ids in the step-up list are skipped.
                if (compoundID >= MultiConst.Const0)
				{
					Tab_ItemStepUpBase vItem = DataInstance<Tab_ItemStepUpBase>.Instance.GetDataById(compoundID);

                    if (vItem != null)
					{
						go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
						InitStepUpSubGridItem(go, vItem);
					}
				}
			}
		}
		m_subGrid.Reposition();

		if (bIsMainBtnOnClick == true)
		{
			// Counts the grid's children after the fill; the normal-type branch below relies on
			// the locked row being the last child when one was added.
			int nTempCount = m_subGrid.transform.childCount;
			if (nTempCount > MultiConst.Const0)
			{
				GameObject ssGo = null;
				if (m_curMainTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
				{
					if (selectGo != null)
						ssGo = selectGo;
					else if (lstItemId[lstItemId.Count - MultiConst.Const1] < TopOpenJie)
						ssGo = m_subGrid.transform.GetChild(nTempCount - MultiConst.Const2).gameObject;
					else
						ssGo = m_subGrid.transform.GetChild(nTempCount - MultiConst.Const1).gameObject;
					SubTableItemOnClick(ssGo);
					// The jump request is cleared after the normal auto-selection, so later menu
					// clicks fall back to the default tier.
					EquipJumpParam = -MultiConst.Const1;
				}
				else
				{
					if (selectGo != null)
					{
						ssGo = selectGo;
						ItemJumpParam = -MultiConst.Const1;
					}
					else
						ssGo = m_subGrid.transform.GetChild(MultiConst.Const0).gameObject;
					SubTableItemOnClick(ssGo);
				}
			}
		}

		// When the main row is selected, the rows below it are moved down to make room for the
		// newly filled sub grid.
		if (m_curMainTableItem.Selected == true)
		{
			ShiftMainDiamondTypeItemPosit(m_curMainTableItem);
		}
	}

	/// <summary>
	/// Step-up rows never show a lock; the name is centred and the unlock label and lock icon are
	/// hidden.
	/// </summary>
	private void InitStepUpSubGridItem(GameObject vGo, Tab_ItemStepUpBase vBase)
	{
		if (vGo == null)
		{
			return;
		}
		vGo.SetActive(true);
		UIEventListener.Get(vGo).onClick = SubTabSound;
		EquipSubTableItem vSubTableItem = CheckAndAddComp<EquipSubTableItem>(vGo);
		vSubTableItem.Selected = false;
		vSubTableItem.IsAboutToUnLock = false;
		vSubTableItem.m_equipType = EquipTypeItem.EEquipType.TaiGuStepUp;
		vSubTableItem.ItemStepUpBase = vBase;
		vSubTableItem.SetName(vBase.Name);
		vSubTableItem.m_unSelectedNameLabel.transform.localPosition = Vector3.zero;
		vSubTableItem.m_unlockLevelLabel.gameObject.SetActive(false);
		vSubTableItem.m_lockIcon.SetActive(false);
    }

    /// <summary>
    /// Returns the player level at which a tier unlocks. Gold: OPEN_GOLD_EQUIP_LEVEL + (PinJie -
    /// 11) * 50, so tier 12 unlocks at 400. Otherwise: FUN_OPEN_LEVEL + (PinJie - 6) * 50, so tier
    /// 8 unlocks at 200.
    /// </summary>
    private int GetUnLockLevel(int nPinJie, bool bIsNormalGold)
	{
		if (bIsNormalGold)
		{
			return OPEN_GOLD_EQUIP_LEVEL + (nPinJie - MultiConst.Const11) * MultiConst.Const50;
		}

		return FUN_OPEN_LEVEL + (nPinJie - MultiConst.Const6) * MultiConst.Const50;
	}

	private string GetTipsParam(int nLevel, bool bIsNeedPrefix)
	{
		// Formats a level for display through Utils.GetLvlString; the flag is passed through as
		// the prefix switch.
		return Utils.GetLvlString(nLevel, bIsNeedPrefix);
	}

	private void InitNormalSubGridItem(GameObject vGo, List<int> lstItemId, int nIndex, bool bAbountToUnlock, bool bIsNormalGold)
	{
		if (vGo == null)
		{
			return;
		}

		vGo.SetActive(true);
		UIEventListener.Get(vGo).onClick = SubTabSound;
		EquipSubTableItem vSubTableItem = CheckAndAddComp<EquipSubTableItem>(vGo);
		vSubTableItem.Selected = false;
		vSubTableItem.Index = nIndex;
		vSubTableItem.IsAboutToUnLock = bAbountToUnlock;
		vSubTableItem.m_equipType = EquipTypeItem.EEquipType.Normal;
		if (bAbountToUnlock)
		{
			// The locked row shows the tier after the last available one; nIndex is not used as a
			// list position for it.
			vSubTableItem.PinJie = lstItemId[lstItemId.Count - MultiConst.Const1] + MultiConst.Const1;
		}
		else
		{
			vSubTableItem.PinJie = lstItemId[nIndex];
		}

		int nLevel = GetUnLockLevel(vSubTableItem.PinJie, bIsNormalGold);
		CommonInitLevelItem(vSubTableItem, nLevel, bAbountToUnlock);
		// The name is a dictionary entry offset by PinJie followed by a fixed suffix entry. For
		// example, PinJie 9 reads entry 1667072.
		vSubTableItem.SetName(StrDictionary.GetClientDictionaryString(1667064 + vSubTableItem.PinJie - MultiConst.Const1)
																+ StrDictionary.GetClientDictionaryString(1667104));
	}

	private void CommonInitLevelItem(EquipSubTableItem vLvlItem, int nLevel, bool bAbountToUnlock)
	{
		// Locked rows move the name up 12 units and show the unlock text. Levels above
		// OPEN_GOLD_EQUIP_LEVEL also show the extra icon and shift the text 13 units right to make
		// room for it. Unlocked rows reset all of this, so a reused row carries no leftovers.
		if (bAbountToUnlock)
		{
			vLvlItem.m_unSelectedNameLabel.transform.localPosition = new Vector3(.0f, 12f);
			vLvlItem.m_unlockLevelLabel.gameObject.SetActive(true);
			string strLevel = GetTipsParam(nLevel, false);
			vLvlItem.m_unlockLevelLabel.text = StrDictionary.GetClientDictionaryString(1561, strLevel);
			if (nLevel > OPEN_GOLD_EQUIP_LEVEL)
			{
				vLvlItem.m_dianFengIcon.gameObject.SetActive(true);
				vLvlItem.m_unlockLevelLabel.transform.localPosition = new Vector3(13f, -15f);
			}
			else
			{
				vLvlItem.m_dianFengIcon.gameObject.SetActive(false);
				vLvlItem.m_unlockLevelLabel.transform.localPosition = new Vector3(.0f, -15f);
			}

			vLvlItem.m_lockIcon.SetActive(true);
		}
		else
		{
			vLvlItem.m_unSelectedNameLabel.transform.localPosition = Vector3.zero;
			vLvlItem.m_unlockLevelLabel.gameObject.SetActive(false);
			
			vLvlItem.m_lockIcon.SetActive(false);
		}
	}

	private void SetSubSelctedItem(GameObject vGo)
	{
		// Becomes the current sub row, which the right-side code and the public getters read from
		// here on.
		m_curSubTableItem = CheckAndAddComp<EquipSubTableItem>(vGo);
		m_curSubTableItem.Selected = true;

		// Switching recipe clears every compound effect and the pending restore coroutine, then
		// re-shows the operation area, as Init does.
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME5);
		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}
		m_CZEffectRoot.SetActive(true);
    }

	//清除右边材料者信息
	private void ClearRightEquipInfo(bool bIsGold)
	{
		// Sets which slots are usable for the current recipe. Normal tiers 4 to 6 use two slots,
		// tiers 7 and 8 use three, higher gold tiers three and higher non-gold tiers five.
		// UpdateRate and CompoundBtnOnClick use the same tier bands.
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			//如果为黄装、碎星合成只能放2个材料且只有2个格子
			if (m_curSubTableItem.PinJie >= MultiConst.Const4 && m_curSubTableItem.PinJie <= MultiConst.Const6)
			{
				m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Lock);
				m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
			}
			else if (m_curSubTableItem.PinJie == MultiConst.Const7 || m_curSubTableItem.PinJie == MultiConst.Const8)
			{
				m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
			}
			else
			{
				//金装合成且格子解锁
				m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Empty);
				if (bIsGold)
				{
					m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
					m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
				}
				else
				{
					m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Empty);
					m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Empty);
				}
			}
		}
		else
		{
			// Special types need the target's attribute row; without it the slot states are left
			// as they were.
			Tab_EquipAttr vDataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetItemId);
			if (vDataById == null)
			{
				return;
			}
            //太古武器
            if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond)
            {
                if (m_targetCommonItem.Quality == 5 && vDataById.StarCount == 2)//便于特殊处理
                {
                    m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
                    m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Empty);
                    m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Empty);
                    m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
                    m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
                }
                else
                {
                    m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
                    m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Empty);
                    m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Lock);
                    m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
                    m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
                }
                // The recipe's second required count then overrides the slot states set just
                // above. For example, a need of 3 leaves slots 1 to 3 Empty and locks slots 4 and
                // 5. RequireNumList must therefore hold at least two entries.
                var need = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
                for (int i = 0; i < EquipArry.Length; i++)
                {
                    if (i < need)
                    {
                        EquipArry[i].SetSate(EquipItemInfo.EState.Empty);
                    }
                    else
                    {
                        EquipArry[i].SetSate(EquipItemInfo.EState.Lock);
                    }
                }
            }
            //剑魂组装
            else if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
            {
				// Step-up assembly takes exactly one material item, in slot 1.
				m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Lock);
				m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Lock);
				m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
			}
			//太古饰品
			else
			{
				// A quality-4, two-star ring target opens three slots; every other ring recipe
				// opens as many slots as its second required count.
				if(m_targetCommonItem.Quality == 4 && vDataById.StarCount==MultiConst.Const2)//便于特殊处理
                {
					m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Empty);
					m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Empty);
					m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Empty);
					m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Lock);
					m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Lock);
				}
				else
                {
					var need = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
					for (int i=0;i< EquipArry.Length;i++)
                    {
						if (i < need)
						{
							EquipArry[i].SetSate(EquipItemInfo.EState.Empty);
						}
						else
						{
							EquipArry[i].SetSate(EquipItemInfo.EState.Lock);
						}
					}
				}
			}
		}
	}
	
	public UIItemCtrl GetTargetItemCtrl()
	{
		// Returns the target preview control; a null field gives null.
		if(m_tgtItemCtrl != null)
		{
			return m_tgtItemCtrl;
		}
		return null;
	}

	/// <summary>
	/// Decides whether the material can be paid from unbound stock alone. It returns true when the
	/// unbound count covers the need, false when it does not and bound copies exist, and true when
	/// no bound copies exist at all. Example: need 10, unbound 4, bound 3 gives false, so
	/// UpdateMaterial marks the material as bound.
	/// </summary>
	private bool CheckUseUnBindMaterial(int nItemId, int nNeedCount)
	{
		if (m_backPack.GetUnBindItemCountByDataId(nItemId) >= nNeedCount)
		{
			return true;
		}

		if (m_backPack.GetBindItemCountByDataId(nItemId) > 0)
		{
			return false;
		}

		return true;
	}

	private void SubTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}

		// Clearing the flag means the bound-material warning can appear again for the newly chosen
		// recipe.
		GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = false;
		EquipSubTableItem vSubTableItem = CheckAndAddComp<EquipSubTableItem>(vGo);
		if (vSubTableItem == null)
		{
			return;
		}

		// A locked preview row only shows a tip with its unlock level and changes no selection.
		// Normal rows compute the level from PinJie, and special rows use the recipe's
		// LevelVisible.
		if (vSubTableItem.IsAboutToUnLock)
		{
			int nLevel = 0;
			if (vSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
			{
				nLevel = GetUnLockLevel(vSubTableItem.PinJie, vSubTableItem.m_isNormalGold);
			}
			else
			{
				nLevel = vSubTableItem.m_itemCompoundBase.LevelVisible;
			}

			string strLevel = GetTipsParam(nLevel, true);
			MessageTipManager.ShowTips(1562, strLevel);
			return;
		}

		if (m_curSubTableItem != null && m_curSubTableItem.Selected)
		{
			m_curSubTableItem.Selected = false;
		}

		SetSubSelctedItem(vGo);
		// Normal tiers first ask for an equip point, weapon and ring recipes go straight to the
		// compound panel, and step-up recipes list their possible targets.
		if (vSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			SetRightPanelState(ERightPanelState.SelectEquipPoint);
		}
		else if (vSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond ||
		         vSubTableItem.m_equipType == EquipTypeItem.EEquipType.Ring)
		{
			m_targetItemId = vSubTableItem.m_commonItem.Id;
			m_targetCommonItem = vSubTableItem.m_commonItem;
			SetRightPanelState(ERightPanelState.Compound);
			SetRightInfo(m_targetCommonItem);
		}
		else if (vSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
		{
			SetRightPanelState(ERightPanelState.SelectStepUpPoint);
			InitEquipStepUpScrollView(vSubTableItem);
		}
	}

	/// <summary>
	/// Lists the targets of a step-up recipe in the shared point grid. An id is kept only if it is
	/// non-negative, has a compound row, and its product has both an item row and an attribute row.
	/// With the sect filter on, the product must also belong to the player's sect. The grid is then
	/// grown or trimmed and each row gets a preview of the product.
	/// </summary>
	private void InitEquipStepUpScrollView(EquipSubTableItem vSubItem)
	{
		List<int> lstCompoundId = new List<int>();
		for (int i = 0; i < vSubItem.ItemStepUpBase.CompoundIDList.Count; ++i)
		{
			int compoundId = vSubItem.ItemStepUpBase.CompoundIDList[i];
			if (compoundId < MultiConst.Const0)
			{
				continue;
			}

			Tab_ItemCompoundBase vBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(compoundId);
			if (vBase == null)
			{
				continue;
			}

			Tab_CommonItem vCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vBase.CompoundID);
			if (vCommonItem == null || DataInstance<Tab_EquipAttr>.Instance.GetDataById(vBase.CompoundID) == null)
			{
				continue;
			}

			//记住门派时只显示当前门派的装备
			if (PlayerPreferenceData.IsShowMenPai)
			{
				int menpai = ObjManager.GetInstance().MainPlayer.MenPai;
				// Compares sects by integer division by Const10. For example, MenPaiRequire 31 and
				// MenPai 30 both give 3 and pass.
				if (vCommonItem.MenPaiRequire / MultiConst.Const10 != menpai / MultiConst.Const10)
				{
					continue;
				}
			}

			lstCompoundId.Add(compoundId);
		}

		int nOffset = lstCompoundId.Count - m_equipPointGrid.transform.childCount;
		if (nOffset > 0)
		{
			GameObject go = null;
			EquipPointTableItem vPointItem = null;
			for (int i = 0; i < nOffset; ++i)
			{
				go = NGUITools.GetChild(m_equipPointGrid.gameObject, itemRoot01, m_prfbEquipPointTableItem);
				vPointItem = CheckAndAddComp<EquipPointTableItem>(go);
				UIEventListener.Get(vPointItem.gameObject).onClick = ItemStepUpTableItemOnClick;
			}
		}
		else if (nOffset < 0)
		{
			NGUITools.HideChildren(m_equipPointGrid, itemRoot01, lstCompoundId.Count);
		}

		for (int i = 0; i < lstCompoundId.Count; ++i)
		{
			int compoundId = lstCompoundId[i];
			Tab_ItemCompoundBase vBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(compoundId);
			if (vBase == null || vBase.CompoundID < MultiConst.Const0)
			{
				continue;
			}

			GameObject go = m_equipPointGrid.GetChild(i).gameObject;
			go.SetActive(true);
			EquipPointTableItem vPointItem = CheckAndAddComp<EquipPointTableItem>(go);
			// Each visible row's click handler is set again here, because the same grid rows also
			// serve the equip-point list with a different handler.
			UIEventListener.Get(vPointItem.gameObject).onClick = ItemStepUpTableItemOnClick;
			vPointItem.Selected = false;
			vPointItem.ItemCompoundBaseId = compoundId;
			CItem cItem = new CItem();
			cItem.ItemId = vBase.CompoundID;
			vPointItem.m_commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ItemId);
			if (DataInstance<Tab_EquipAttr>.Instance.GetDataById(cItem.ItemId) is Tab_EquipAttr attr)
			{
				cItem.StartCount = attr.StarCount;
				vPointItem.m_EquipAttr = attr;
				vPointItem.SetTuiJianActive(CheckNeedShowTuiJian(attr, vPointItem.m_commonItem));
			}
			vPointItem.m_itemCtrl.ChangeItem(cItem, vPointItem.m_equipItemCtrlBitNum);
			vPointItem.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			vPointItem.m_itemCtrl.SetShowGetWay(false);
			vPointItem.SetName(vPointItem.m_commonItem.Name);
			vPointItem.m_itemCtrl.m_Combat.gameObject.SetActive(false);
		}

		m_equipPointGrid.Reposition();
		// Unlike the equip-point list, this list resets its scroll position instantly instead of
		// springing to a saved position.
		m_equipPointScrollView.ResetPosition();
	}

	/// <summary>
	/// Makes the clicked product the target. It then swaps the current sub row's compound data for
	/// the row keyed by the product's id, so the slot layout, material, cost and rate that follow
	/// use that data. If no such row exists it returns with the target already changed but the
	/// panel not refreshed.
	/// </summary>
	private void ItemStepUpTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}

		EquipPointTableItem vPointItem = CheckAndAddComp<EquipPointTableItem>(vGo);
		m_targetItemId = vPointItem.m_commonItem.Id;
		m_targetCommonItem = vPointItem.m_commonItem;
		Tab_ItemCompoundBase vBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_targetCommonItem.Id);
		if (vBase == null)
		{
			return;
		}

		m_curSubTableItem.m_itemCompoundBase = vBase;
		SetRightPanelState(ERightPanelState.Compound);
		SetRightInfo(m_targetCommonItem);
	}

	private void SubTabSound(GameObject go)
	{
		// Plays the click sound for every sub-row click, including clicks on locked rows.
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.UI_Small_Button, 1.0f);
		SubTableItemOnClick(go);
	}

	/// <summary>
	/// Counts the slots holding an item, whatever their Empty or Lock state. UpdateRate,
	/// CompoundBtnOnClick and OneKeyBtnOnClick compare this count with the recipe's requirement.
	/// </summary>
	private int GetPutInEquipCount()
	{
		int nCount = MultiConst.Const0;
		if (m_equipItemInfo_1.m_CItem != null)
		{
			++nCount;
		}

		if (m_equipItemInfo_2.m_CItem != null)
		{
			++nCount;
		}

		if (m_equipItemInfo_3.m_CItem != null)
		{
			++nCount;
		}

		if (m_equipItemInfo_4.m_CItem != null)
		{
			++nCount;
		}

		if (m_equipItemInfo_5.m_CItem != null)
		{
			++nCount;
		}

		return nCount;
	}

	/// <summary>
	/// True when any slot item, or the extra material shown in the left control, is bound. Only the
	/// red-quality path uses it, through DoRougeRedEquipCompound.
	/// </summary>
	private bool IsHavePutInBindEquip()
	{
		int nCount = MultiConst.Const0;
		if (m_equipItemInfo_1.m_CItem != null)
		{
			if (m_equipItemInfo_1.m_CItem.BindFlag)
			{
				++nCount;
			}
		}

		if (m_equipItemInfo_2.m_CItem != null)
		{
			if (m_equipItemInfo_2.m_CItem.BindFlag)
			{
				++nCount;
			}
		}

		if (m_equipItemInfo_3.m_CItem != null)
		{
			if (m_equipItemInfo_3.m_CItem.BindFlag)
			{
				++nCount;
			}
		}

		if (m_equipItemInfo_4.m_CItem != null)
		{
			if (m_equipItemInfo_4.m_CItem.BindFlag)
			{
				++nCount;
			}
		}

		if (m_equipItemInfo_5.m_CItem != null)
		{
			if (m_equipItemInfo_5.m_CItem.BindFlag)
			{
				++nCount;
			}
		}

		if (m_leftItemCtrl_1 != null && m_leftItemCtrl_1.Item != null)
		{
			if (m_leftItemCtrl_1.Item.BindFlag)
			{
				++nCount;
			}
		}

		return nCount > MultiConst.Const0;
	}

	//材料放入后刷新成功率
	public void UpdateRate()
	{
		if (!m_bottomInfoContainer.activeSelf)
		{
			m_bottomInfoContainer.SetActive(true);
		}

		StringBuilder sbText = new StringBuilder();
		int materialCount = GetPutInEquipCount();
		sbText.Append(StrDictionary.GetClientDictionaryString(1667063));

		// Starts at 0, so any path that sets no other value reports 0 percent. For special types
		// with no target attribute row, the method returns before the label is rewritten, leaving
		// the old text on screen.
		m_rate = MultiConst.Const0;
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			// Gold tiers need three items for a certain rate; fewer give 0.
			if (m_bIsGoldEquip)
			{
				if (materialCount >= MultiConst.Const3)
				{
					m_rate = FUN_OPEN_LEVEL;
				}
				else
				{
					m_rate = MultiConst.Const0;
				}
			}
			else
			{
				//天璇的装备合成只需要两个材料
				if (m_curSubTableItem.PinJie >= MultiConst.Const4 && m_curSubTableItem.PinJie <= MultiConst.Const6)
				{
					//合成率
					if (materialCount < MultiConst.Const2)
					{
						m_rate = MultiConst.Const0;
					}
					else
					{
						m_rate = FUN_OPEN_LEVEL;
					}
				}
				else if (m_curSubTableItem.PinJie == MultiConst.Const7 || m_curSubTableItem.PinJie == MultiConst.Const8)
				{
					//合成率
					if (materialCount < MultiConst.Const3)
					{
						m_rate = MultiConst.Const0;
					}
					else
					{
						m_rate = FUN_OPEN_LEVEL;
					}
				}
				else
				{
					//合成率
					if (materialCount < MultiConst.Const3)
					{
						m_rate = MultiConst.Const0;
					}
					else if (materialCount == MultiConst.Const3)
					{
						m_rate = MultiConst.Const70;
					}
					else if (materialCount == MultiConst.Const4)
					{
						m_rate = MultiConst.Const85;
					}
					else
					{
						m_rate = FUN_OPEN_LEVEL;
					}
				}
			}
		}
		else
		{
			Tab_EquipAttr vDataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
			if (vDataById == null)
			{
				return;
			}
            //太古武器
            if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond)
            {
                var need = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
                if (m_targetCommonItem.Quality == MultiConst.Const5 && vDataById.StarCount == MultiConst.Const2)
                {
                    //合成率
                    m_rate = (materialCount == need) ? FUN_OPEN_LEVEL : MultiConst.Const0;
                }
                else
                {
                    //合成率
                    m_rate = (materialCount == need) ? FUN_OPEN_LEVEL : MultiConst.Const0;
                }
            }
            //剑魂组装
            else if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
            {
				// Step-up assembly is certain with exactly one item and otherwise 0.
				m_rate = materialCount == MultiConst.Const1 ? FUN_OPEN_LEVEL : MultiConst.Const0;
			}
			else
			{
                if (m_targetCommonItem.Quality == MultiConst.Const4 && vDataById.StarCount == MultiConst.Const2)
                {
                    //合成率
                    m_rate = materialCount == MultiConst.Const3 ? FUN_OPEN_LEVEL : MultiConst.Const0;
                }
                else
                {
                    var need = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
                    //合成率
                    m_rate = materialCount == need ? FUN_OPEN_LEVEL : MultiConst.Const0;
                }
            }
		}

		sbText.Append(m_rate);
		sbText.Append("%");
		m_successfulLabel.text = sbText.ToString();
		sbText = null;
		// The preview of the target is built unbound, so the bind mark on the target control is
		// hidden after every refresh.
		if (m_tgtItemCtrl.m_Bind != null)
		{
			m_tgtItemCtrl.m_Bind.SetActive(false);
		}
	}

	//获取金装合成消耗情况
	public static long GetMatialNeedCount(Tab_CommonItem vCommonItem)
	{
		// Returns the gold material count for the target from shared parameter row Const1. The
		// list is indexed by JieLvl minus Const9, so JieLvl 11 reads entry 2. A missing parameter
		// row, or an index outside the list, gives 0.
		Tab_ParamCollectionPublic vParamCollectionPublic =
			DataInstance<Tab_ParamCollectionPublic>.Instance.GetDataById(MultiConst.Const1);
		if (vParamCollectionPublic == null)
		{
			return MultiConst.Const0;
		}

		int index = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vCommonItem.Id).JieLvl - MultiConst.Const9;
		if (index < 0 || index >= vParamCollectionPublic.ParamList.Count)
		{
			return MultiConst.Const0;
		}

		//二品橙装10/颗紫精华，三品橙装15/紫，四品橙装20/紫，五品橙装25/紫。
		return vParamCollectionPublic.ParamList[index];
	}

	private void UpdateMaterial()
	{
		if (m_curSubTableItem == null)
		{
			return;
		}

		// Normal non-gold recipes have no extra material; their left control is locked in
		// SetRightInfo instead.
		if (!m_bIsGoldEquip && m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			return;
		}

		if (m_targetCommonItem == null)
		{
			return;
		}

		// The material is not refreshed while its control is hidden, which also makes the
		// material-update event harmless on other panels.
		if(m_leftItemCtrl_1.gameObject.activeSelf == false)
		{
			return;
		}
		CItem CItem = null;
		CItem = new CItem();
		int nHaveNum = MultiConst.Const0;
		int needNum = MultiConst.Const0;
		// Normal gold recipes use one fixed material id with the count from GetMatialNeedCount.
		// Special recipes use the first required id and the first required count of their compound
		// data.
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			CItem.ItemId = 103000501;
			needNum = (int)GetMatialNeedCount(m_targetCommonItem);
		}
		else
		{
			CItem.ItemId = m_curSubTableItem.m_itemCompoundBase.RequireIDList[MultiConst.Const0];
			needNum = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const0];
		}

		nHaveNum = m_backPack.GetItemCountByDataId(CItem.ItemId);
		// The shortage flag is stored last, after the display update, and CompoundBtnOnClick reads
		// it before sending.
		bool bIsShortage = nHaveNum < needNum;
		// The preview is shown as bound when the need can only be covered by using bound copies.
		CItem.BindFlag = !CheckUseUnBindMaterial(CItem.ItemId, needNum);
		m_leftItemCtrl_1.SetNeedCount(needNum, true, false);
		m_leftItemCtrl_1.ChangeItem(CItem, equipLeftItemBitNum);
		m_leftItemCtrl_1.SetBtnOnClickNoneBtn();
		m_leftItemCtrl_1.SetShowGetWay(true);
		UIManager.SetItemNumLabelByTowColor(m_leftItemCtrl_1.m_ItemCount, nHaveNum, needNum);
		m_bIsMaterialShortage = bIsShortage;
	}

	/// <summary>
	/// Refreshes the whole right side for a target. Gold and special recipes show the material
	/// control and call UpdateMaterial, while other recipes lock it and clear the shortage flag.
	/// The slot layout, rate, slot breathing and button label follow in that order, because the
	/// rate reads the layout. The target preview, name, restriction tips and attribute tips come
	/// last.
	/// </summary>
	private void SetRightInfo(Tab_CommonItem vCommonItem)
	{
		m_bIsGoldEquip = vCommonItem.Quality == MultiConst.Const6;
		if (m_bIsGoldEquip || m_curSubTableItem.m_equipType != EquipTypeItem.EEquipType.Normal)
		{
			if (m_leftLock_1.activeSelf)
			{
				m_leftLock_1.SetActive(false);
			}

			if(m_leftItemCtrl_1.gameObject.activeSelf == false)
			{
				m_leftItemCtrl_1.gameObject.SetActive(true);

			}
			m_effectContainer2.SetActive(true);
			UpdateMaterial();
		}
		else
		{
			m_bIsMaterialShortage = false;
			if (!m_leftLock_1.activeSelf)
			{
				m_leftLock_1.SetActive(true);
			}

			m_effectContainer2.SetActive(false);
			if (m_leftItemCtrl_1.gameObject.activeSelf == true)
			{
				m_leftItemCtrl_1.ChangeItem(null, equipLeftItemBitNum);
				m_leftItemCtrl_1.SetBtnOnClickNoneBtn();
			}
		}

		// Resets the slot states. This empties any placed items, so it also runs after every
		// compound result, when SetRightInfo is called again.
		ClearRightEquipInfo(m_bIsGoldEquip);
		UpdateRate();
		SyncAllBreathing();
		SetComBtnLabel();
		var cItem = new CItem();
		cItem.ItemId = m_targetCommonItem.Id;
		cItem.ItemCount = MultiConst.Const1;
		cItem.BindFlag = false;
		Tab_EquipAttr data = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
		if (data != null)
		{
			cItem.StartCount = data.StarCount;
		}

		m_tgtItemCtrl.ChangeItem(cItem, equipItemBitNum);
		m_tgtItemCtrl.SetNoneBtnOnClick();
		m_tgtItemCtrl.SetShowGetWay(false);
		m_tgtItemCtrl.m_Combat.gameObject.SetActive(false);

		// 显示装备名字
		targetItemName.text = Utils.GetFellowNameColor(vCommonItem.Quality) + vCommonItem.Name;

		// The tips list is filtered through RejectDefaultOnList and handed back through
		// RejectDefaultRecycleList only after equipTips.Init has used it.
		List<int> data1 = DataInstance<Tab_TipsEquipList>.Instance.GetDataById(vCommonItem.TipEquipDataList).UseParamList;
		data1 = Utils.RejectDefaultOnList(data1);

		string s1 = GetTipsData();
		UIManager.SetLabel(m_BottomTips,s1);
        // The warning mark appears only when there is restriction text.
        m_Tanhao.SetActive(!string.IsNullOrEmpty(s1));
        //显示图层
        equipTips.Init(data1, cItem, false, false, null, true, false);
        //刷新布局
        tipsTabel.Reposition();
		Utils.RejectDefaultRecycleList(data1);
    }

	private void SetComBtnLabel()
    {
		// Step-up recipes show a cost under the button label, coloured by whether the player's
		// YuanBao covers CostValue. Other recipes centre the label and hide the cost.
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
		{
			m_ComBtnLabel.transform.localPosition = new UnityEngine.Vector3(0, 9);
            m_ComBtnMoney.transform.localPosition = new UnityEngine.Vector3(-17, -12);
			m_ComBtnMoney.SetActive(true);
			if(m_curSubTableItem != null && m_curSubTableItem.m_itemCompoundBase != null)
			{
				var vNeedBindYuanBao = m_curSubTableItem.m_itemCompoundBase.CostValue;
				m_ComMoneyLabel.text = vNeedBindYuanBao.ToString();
				var vYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
                if (vYuanbao >= vNeedBindYuanBao)
				{
					UIManager.SetLabelColor(m_ComMoneyLabel, "[39a947ff]");
				}
				else
				{
					// The colour code for an unaffordable cost comes from a dictionary entry
					// wrapped in brackets.
					StringBuilder sColor = MyStrBuilder.Get();
					sColor.Append("[");
					sColor.Append(StrDictionary.GetClientDictionaryString(3712));
					sColor.Append("]");
					string color = sColor.ToString();
                    MyStrBuilder.Recycle(sColor);
                    UIManager.SetLabelColor(m_ComMoneyLabel, color);
				}
			}
		}
		else
		{
			m_ComBtnLabel.transform.localPosition = new UnityEngine.Vector3(0, 0);
			m_ComBtnMoney.SetActive(false);
        }
        
    }

    public Tab_EquipCompoundType GetEquipCompoundType()
	{
		// Returns the compound type of the current main row, which is null for special rows;
		// CompoundBtnOnClick relies on that null to skip the red-quality path.
		return m_curMainTableItem.m_equipCompoundType;
	}

	//获取限制性文本
	public string GetTipsData()
	{
		// Returns the restriction text of the target's attribute row, or an empty string when no
		// main row is selected, the row is missing, or its TipsStrId equals
		// StaticValue.m_NumNegativeOne.
		if(m_curMainTableItem == null)
        {
		 return "";
        }
		
		Tab_EquipAttr vDataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetItemId);
		if (vDataById != null && vDataById.TipsStrId != StaticValue.m_NumNegativeOne)
		{
			return StrDictionary.GetClientDictionaryString(vDataById.TipsStrId);
		}

		return "";
	}

	/// <summary>
	/// The public getters below read the current sub row and target directly, so callers such as
	/// the slots and selection lists must use them only after a recipe has been chosen.
	/// </summary>
	public Tab_EquipAttr GetEquipAttr()
	{
		return DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
	}

	public int GetPinJie()
	{
		return m_curSubTableItem.PinJie;
	}

	public EquipTypeItem.EEquipType GetEquipType()
	{
		return m_curSubTableItem.m_equipType;
	}

	public Tab_ItemCompoundBase GetItemCompoundBase()
	{
		return m_curSubTableItem.m_itemCompoundBase;
	}

	public Tab_CommonItem GetTargetCommonItem()
	{
		return m_targetCommonItem;
	}

	/// <summary>
	/// Refreshes the breathing highlight of all five slots; it runs after slot contents change in
	/// SetRightInfo and OneKeyBtnOnClick.
	/// </summary>
	public void SyncAllBreathing()
	{
		m_equipItemInfo_1.SyncBreathing();
		m_equipItemInfo_2.SyncBreathing();
		m_equipItemInfo_3.SyncBreathing();
		m_equipItemInfo_4.SyncBreathing();
		m_equipItemInfo_5.SyncBreathing();
	}

	/// <summary>
	/// Runs the checks before a compound request. It checks the target, the material shortage, the
	/// required number of filled slots and the red-quality confirmation, then shows a single
	/// bound-item warning, and finally hands over to Continue. Any failed check shows a tip and
	/// returns.
	/// </summary>
	public void CompoundBtnOnClick()
	{
		if (m_targetCommonItem == null)
		{
			MessageTipManager.ShowTips(1542);
			return;
		}

		if (m_bIsMaterialShortage)
		{
			MessageTipManager.ShowTips(1539);
			return;
		}

		int nCount = MultiConst.Const0;
		bool bCheckBind = true;
		bool bHavgBind = false;
		//碎星，黄装合成为2个材料
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			if (m_curSubTableItem.PinJie >= MultiConst.Const4 && m_curSubTableItem.PinJie <= MultiConst.Const6)
			{
				nCount = MultiConst.Const2;
			}
			else
			{
				nCount = MultiConst.Const3;
			}
		}
		else
		{
			//太古合成：天地人一级，下面为如果是二级为二个材料。
			Tab_EquipAttr vDataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
			if (vDataById == null)
			{
				return;
			}

			// Special recipes skip the bound-item warning below.
			bCheckBind = false;
			//太古武器
			if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond)
			{
				if (m_targetCommonItem.Quality == MultiConst.Const5 && vDataById.StarCount == MultiConst.Const2)
				{
					nCount = MultiConst.Const3;
				}
				else
				{
					nCount = MultiConst.Const2;
				}

				nCount = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
			}
			//剑魂组装
			else if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
			{
				// Step-up assembly requires one item.
				nCount = MultiConst.Const1;
			}
			//太古饰品
			else
			{
				//太古二级饰品合成
				if (m_targetCommonItem.Quality == MultiConst.Const4 && vDataById.StarCount == MultiConst.Const2)
				{
					nCount = MultiConst.Const3;
				}
				else
				{
					//材料需求数量
					nCount = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
				}
			}
		}

		if (GetPutInEquipCount() < nCount)
		{
			MessageTipManager.ShowTips(1539);
			return;
		}

        Tab_EquipCompoundType vCompoundType = GetEquipCompoundType();
		//红品另做处理
		if (vCompoundType != null && vCompoundType.Quality == (int)EItemColor.EM_ITEM_COLOR_RED)
		{
			DoRougeRedEquipCompound();

			return;
		}

		// Once the bound warning has been shown for this recipe, it is not shown again until
		// SubTableItemOnClick or ConfirmCompound clears the flag.
		if (GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound)
		{
			bCheckBind = false;
		}

		if (bCheckBind)
		{
			if (m_equipItemInfo_1.m_CItem != null)
			{
				if (m_equipItemInfo_1.m_CItem.BindFlag)
				{
					bHavgBind = true;
				}
			}

			// Each later slot is checked only while no bound item has been found, so the search
			// stops at the first bound slot.
			if (!bHavgBind)
			{
				if (m_equipItemInfo_2.m_CItem != null)
				{
					if (m_equipItemInfo_2.m_CItem.BindFlag)
					{
						bHavgBind = true;
					}
				}
			}

			if (!bHavgBind)
			{
				if (m_equipItemInfo_3.m_CItem != null)
				{
					if (m_equipItemInfo_3.m_CItem.BindFlag)
					{
						bHavgBind = true;
					}
				}
			}

			if (!bHavgBind)
			{
				if (m_equipItemInfo_4.m_CItem != null)
				{
					if (m_equipItemInfo_4.m_CItem.BindFlag)
					{
						bHavgBind = true;
					}
				}
			}

			if (!bHavgBind)
			{
				if (m_equipItemInfo_5.m_CItem != null)
				{
					if (m_equipItemInfo_5.m_CItem.BindFlag)
					{
						bHavgBind = true;
					}
				}
			}

			if (bHavgBind)
			{
				// The dialog calls Continue only on confirmation, and the rate check then runs
				// after the player accepts.
				MessageBoxLogic.OpenOKCancelBox(
					StrDictionary.GetClientDictionaryString(1546),
					string.Empty,
					Continue);
				return;
			}

			Continue();
		}
		else
		{
			Continue();
		}
	}

	private void DoRougeRedEquipCompound()
	{
		// Asks for confirmation with a separate text when any slot or the material control holds a
		// bound item, then goes on to Continue.
		if (IsHavePutInBindEquip())
		{
			MessageBoxLogic.OpenOKCancelBox(
				StrDictionary.GetClientDictionaryString(1593),
				string.Empty,
				Continue);
		}
		else
		{
			Continue();
		}
	}

	private void ConfirmCompound()
	{
		//绑定装备消失提示标志还原
		GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = false;
		// Step-up recipes send their own message and play only the slot 1 and centre effects.
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
		{
            SendTaiGuStepUpMsg();
			return;
		}
		CG_NewCompound_Ask vMsg = new CG_NewCompound_Ask();
		vMsg.ItemId = m_targetCommonItem.Id;
		// Tells the server whether this is a normal tier compound or a special recipe.
		vMsg.IsEquipCompound = m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal;
		// Each filled slot adds its item guid in slot order and plays the entry effect in that
		// slot's effect container.
		if (m_equipItemInfo_1.m_CItem != null)
		{
			vMsg.MaterialEquip.Add(m_equipItemInfo_1.m_CItem.ItemGuid);
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer3, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
		}

		if (m_equipItemInfo_2.m_CItem != null)
		{
			vMsg.MaterialEquip.Add(m_equipItemInfo_2.m_CItem.ItemGuid);
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer4, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
		}

		if (m_equipItemInfo_3.m_CItem != null)
		{
			vMsg.MaterialEquip.Add(m_equipItemInfo_3.m_CItem.ItemGuid);
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer5, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
		}

		// Slots 4 and 5 are sent for normal non-gold compounds and for special types, the cases
		// where they can be unlocked.
		if (!m_bIsGoldEquip || m_curSubTableItem.m_equipType != EquipTypeItem.EEquipType.Normal)
		{
			if (m_equipItemInfo_4.m_CItem != null)
			{
				vMsg.MaterialEquip.Add(m_equipItemInfo_4.m_CItem.ItemGuid);
				EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer6, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
			}

			if (m_equipItemInfo_5.m_CItem != null)
			{
				vMsg.MaterialEquip.Add(m_equipItemInfo_5.m_CItem.ItemGuid);
				EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer7, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
			}
		}

		// The centre entry effect plays once for every request, whatever the number of materials.
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
		NetworkSystem.Instance.SendMessage(vMsg);
	}

    private void SendTaiGuStepUpMsg()
    {
        // Sends the target id and the guid of the item in slot 1. The guid stays unset when slot 1
        // is empty.
        CG_EquipStepUp_Ask vMsg = new CG_EquipStepUp_Ask();
        vMsg.TargetId = m_targetCommonItem.Id;
        if (m_equipItemInfo_1.m_CItem != null)
        {
            vMsg.Guid = m_equipItemInfo_1.m_CItem.ItemGuid;
            EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer3, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);
        }
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, (int)EffectTime.TIME16, null, false);

        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// True when any of the five slots holds a bound item; unlike IsHavePutInBindEquip, it ignores
    /// the material control.
    /// </summary>
    private bool IsRightEquipHasBindEquip()
	{
		if (m_equipItemInfo_1.m_CItem != null)
		{
			if (m_equipItemInfo_1.m_CItem.BindFlag)
			{
				return true;
			}
		}

		if (m_equipItemInfo_2.m_CItem != null)
		{
			if (m_equipItemInfo_2.m_CItem.BindFlag)
			{
				return true;
			}
		}

		if (m_equipItemInfo_3.m_CItem != null)
		{
			if (m_equipItemInfo_3.m_CItem.BindFlag)
			{
				return true;
			}
		}

		if (m_equipItemInfo_4.m_CItem != null)
		{
			if (m_equipItemInfo_4.m_CItem.BindFlag)
			{
				return true;
			}
		}

		if (m_equipItemInfo_5.m_CItem != null)
		{
			if (m_equipItemInfo_5.m_CItem.BindFlag)
			{
				return true;
			}
		}

		return false;
	}

	private void Continue()
	{
		// Below a certain rate the player confirms in a dialog that shows the percentage. An open
		// FullOpenDetail window is closed first, so the dialog is not hidden behind it.
		if (m_rate < FUN_OPEN_LEVEL)
		{
			var data = StrDictionary.GetClientDictionaryString(1548, m_rate);
            if (UIManager.GetUIByUIInfo(EUIConfig.FullOpenDetail))
            {
                UIManager.CloseUI(EUIConfig.FullOpenDetail, true);
            }

            MessageBoxLogic.OpenOKCancelBox(
				data,
				string.Empty,
				ConfirmCompound,
				Cancle);
		}
		else
		{
			ConfirmCompound();
		}
	}

	private void Cancle()
	{
	}

	/// <summary>
	/// Raised only during InitScrollView's programmatic main-row click to suppress the button
	/// sound.
	/// </summary>
	bool m_StopClickEffectFlag;

	//特效播放延时器
	Coroutine PlayEffectEndCor;
	/// <summary>
	/// Operation area hidden while the success effect plays and shown again by
	/// WaitForNormalCZEffect, Init or SetSubSelctedItem.
	/// </summary>
	private GameObject m_CZEffectRoot;

	/// <summary>
	/// Handles the server's compound result. SetRightInfo runs first, which empties the slots and
	/// refreshes the material. On success with a known item id, it plays the fusion and main
	/// effects, hides the operation area, restarts the restore coroutine and plays the compose
	/// sound. On failure, only the failure effect plays.
	/// </summary>
	private void UpdateCompoundResult(GC_NewCompound_Ret vMsg)
	{
		SetRightInfo(m_targetCommonItem);
		if (vMsg.Result)
		{
			if (DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.ItemId) == null)
			{
				return;
			}

			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME1, m_effectContainer, 0, COMPOUND_EFFECT_NAME1, (int)EffectTime.TIME27, null, false);
            //沙漏开始之前先关闭操作区
            m_CZEffectRoot.SetActive(false);
			// The previous main effect and any pending restore are cleared before new ones start,
			// so quick successive results do not stack.
			EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
			if (PlayEffectEndCor != null)
            {
				StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
			}
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME4, m_effectContainer, 0, COMPOUND_EFFECT_NAME4, (int)EffectTime.TIME1666, null, false);
			PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());
			GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.UI_Equip_Compose, 1.0f);
		}
		else
		{
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME3, m_effectContainer, 0, COMPOUND_EFFECT_NAME3, (int)EffectTime.TIME28, null, false);
		}
	}

    private void UpdateTaiGuStepUpResult(WELTATROEquipItem vUnit)
    {
        // Same sequence as a successful compound, with the step-up effect in place of the fusion
        // effect.
        SetRightInfo(m_targetCommonItem);
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME5, m_effectContainer, 0, COMPOUND_EFFECT_NAME5, (int)EffectTime.TIME27, null, false);
        //沙漏开始之前先关闭操作区
        m_CZEffectRoot.SetActive(false);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME4, m_effectContainer, 0, COMPOUND_EFFECT_NAME4, (int)EffectTime.TIME1666, null, false);
        PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.UI_Equip_Compose, 1.0f);
    }

    public IEnumerator WaitForNormalCZEffect()
	{
		// Waits 1.666 seconds of scaled time before showing the operation area again.
		yield return new WaitForSeconds(1.666f);
		m_CZEffectRoot.SetActive(true);
	}

    /// <summary>
    /// Fills empty slots automatically. The target count is 3 for normal tiers, 1 for ring and
    /// step-up recipes, and the second required count for weapons. If the filled count already
    /// reaches the target it shows a tip; otherwise it takes candidates from SelectEquipListPanel
    /// and places them in order into Empty slots, then refreshes the rate.
    /// </summary>
    public void OneKeyBtnOnClick()
	{
		int nNum = 0;
		if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Normal)
		{
			nNum = 3;
		}
        else if(m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.Ring || m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuStepUp)
        {
			nNum = 1;
        }
		else if (m_curSubTableItem.m_equipType == EquipTypeItem.EEquipType.TaiGuWeapond)
		{
			var data = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_curSubTableItem.m_itemCompoundBase.CompoundID);
			if (data == null)
            {
				return;
            }
			var data2 = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_curSubTableItem.m_itemCompoundBase.CompoundID);
			if (data2 == null)
            {
				return;
            }
			if (data.Quality == MultiConst.Const5 && data2.StarCount == MultiConst.Const2)
			{
				nNum = MultiConst.Const3;
			}
			else
			{
				nNum = MultiConst.Const2;
			}
			nNum = m_curSubTableItem.m_itemCompoundBase.RequireNumList[MultiConst.Const1];
		}

		if (GetPutInEquipCount() >= nNum)
		{
			MessageTipManager.ShowTips(1697);
			return;
		}

		// The candidate list comes from SelectEquipListPanel for this panel; an empty list shows a
		// tip and changes nothing.
		List<CItem> lstEquip = SelectEquipListPanel.GetEquipList(this, true);
		if (lstEquip.Count == MultiConst.Const0)
		{
			MessageTipManager.ShowTips(1545);
			return;
		}

		int nCount = MultiConst.Const0;
		// Gold and special recipes fill at most slots 1 to 3; normal non-gold recipes may fill all
		// five. Locked or filled slots are skipped, and nCount advances only when an item is
		// placed.
		if (m_bIsGoldEquip || m_curSubTableItem.m_equipType != EquipTypeItem.EEquipType.Normal)
		{
			if (m_equipItemInfo_1.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}

			if (nCount < lstEquip.Count && m_equipItemInfo_2.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}

			if (nCount < lstEquip.Count && m_equipItemInfo_3.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}
		}
		else
		{
			if (m_equipItemInfo_1.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_1.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}

			if (nCount < lstEquip.Count && m_equipItemInfo_2.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_2.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}

			if (nCount < lstEquip.Count && m_equipItemInfo_3.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_3.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}

			if (nCount < lstEquip.Count && m_equipItemInfo_4.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_4.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}

			if (nCount < lstEquip.Count && m_equipItemInfo_5.GetState() == EquipItemInfo.EState.Empty)
			{
				m_equipItemInfo_5.SetSate(EquipItemInfo.EState.Item, lstEquip[nCount++]);
			}
		}

		UpdateRate();
		SyncAllBreathing();
	}

	/// <summary>
	/// Registers the three result and material events. Awake also calls this, and OnDisable removes
	/// the same three handlers.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateEquipCompoundResult,
			UpdateCompoundResult);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCompoundMaterial,UpdateMaterial);
		CEventManager.Instance.RegisterEvent<WELTATROEquipItem>(EEventType.Event_EquipStepUpSuccess,
            UpdateTaiGuStepUpResult);
    }

    /// <summary>
    /// Unregisters the handlers, clears every compound effect group and stops the pending restore
    /// coroutine, so nothing touches the panel while it is inactive.
    /// </summary>
    public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateEquipCompoundResult,
			UpdateCompoundResult);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCompoundMaterial,UpdateMaterial);
		CEventManager.Instance.UnRegisterEvent<WELTATROEquipItem>(EEventType.Event_EquipStepUpSuccess,
            UpdateTaiGuStepUpResult);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME5);
		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}
	}

	public override void OnDestroy()
	{
		// Repeats the OnDisable cleanup when the panel is destroyed.
		OnDisable();
	}
}
