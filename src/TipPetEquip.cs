/*
 * Shows a pop-up tip for a pet equipment item, either as a single tip placed beside a point or as
 * one of two panels in a side-by-side comparison. Init reads the item and its slot control from
 * the player data pool, while Init_Compare takes both items as arguments. Both then fill the name
 * level, description, base and miracle attribute blocks and the combat values, then size the
 * background and the scroll area. Init also positions the tip. Each frame, Update checks for a
 * click or touch outside the background and the button and closes the tip when it finds one.
 */
using Garrevex;
using System;
using UnityEngine;

public class TipPetEquip : ComponentBase
{
	private UILabel m_EquipName;
	private UILabel m_QiangHuaLvl;
	private ShenShouItemCtrl m_EquipItemCtrl;
	private UILabel m_EquipCombatValue;
	private UILabel m_EquipCommonValue;
	private UILabel m_EquipLimitTitle;
	private UILabel m_EquipLimitValue;
	private UILabel m_EquipDesc;
	private GameObject m_BgIcon;
	private UISprite m_QuailtyBg;
	private GameObject m_BaseAttrRoot;
	private GameObject m_MiracleAttrRoot;
	private GameObject m_BaseAttrTip;
	private GameObject m_MiracleOrXiLianAttrTip;
	private UIScrollView m_EquipScrollView;
	private GameObject m_ButtonObj;
	private BoxCollider m_CenterBox;
	private UIWidget m_AnchorWidget;
	private TipQualityEffect m_TipQualityEffect;
	private GameObject m_CombatUp;
	private GameObject m_CombatDown;

	/// <summary>
	/// Enhancement level, set from the item or 0 when there is no item.
	/// </summary>
	private int m_nQHLvl = -1;
	private int m_nUnitId = -1;

	AttributeList m_attrlist;
	private ShenShouItemCtrl m_ItemCtrl;
	/// <summary>
	/// The item being shown; null means the tip previews table data only.
	/// </summary>
	private WELTATROShenShouItem m_EquipItem;
	/// <summary>
	/// In comparison mode, the item shown in the other panel.
	/// </summary>
	private WELTATROShenShouItem m_OtherEquipItem;
	/// <summary>
	/// Object of the slot control that opened the tip; clicks on it do not close the tip.
	/// </summary>
	private GameObject m_ButtonGo;
	private bool m_IsShowButton;
	private bool m_bIsEquiped;
	/// <summary>
	/// Added combat power, accumulated from the base attribute block and added to the base value
	/// for the total label.
	/// </summary>
	float m_fAddCombatPower = 0f;
	float m_fBaseCombatPower = 0f;
	private Tab_ShenShouEquipBase m_ShenShouEquipData;

	/// <summary>
	/// Binding runs here and again on every enable. The frame timer drives Update and its close
	/// check.
	/// </summary>
	public override void Awake()
	{
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void OnEnable()
	{
		InitBind();
	}

	public override void Update()
	{
		CheckToClose();
	}

	/// <summary>
	/// Pivots the anchor to the side the tip opens towards and offsets each child by half the
	/// width. Together these keep the content in place while the tween grows the tip from that
	/// edge, from zero scale to full over 0.25 s, once.
	/// </summary>
	private void ScaleEffect(bool bIsRight)
	{
		if (m_AnchorWidget != null)
		{
			Transform transform = m_AnchorWidget.transform;
			if (bIsRight)
			{
				m_AnchorWidget.pivot = UIWidget.Pivot.Left;

				for (int i = 0; i < transform.childCount; i++)
				{
					transform.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
				}
			}
			else
			{
				m_AnchorWidget.pivot = UIWidget.Pivot.Right;

				for (int i = 0; i < transform.childCount; i++)
				{
					transform.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
				}
			}

			TweenScale ts = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
			if (ts == null)
			{
				ts = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
			}
			ts.from = Vector3.zero;
			ts.to = new Vector3(1, 1, 1);
			ts.style = UITweener.Style.Once;
			ts.duration = 0.25f;
			ts.delay = 0;
			ts.ignoreTimeScale = true;	//对scale变化有影响：启用TimeScale为0时，TweenScale插值更新
			ts.animationCurve = new AnimationCurve(new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f),
				new Keyframe(0.25f, 0.65f, 2.320960f, 1.031073f), new Keyframe(1, 1, 0.09053117f, 0.09053117f));
		}
	}

	/// <summary>
	/// The indices must follow the order of the prefab's attribute list.
	/// </summary>
	private void InitBind()
	{
		m_attrlist = GetAttrList();
		CheckAndAddComp<TipQualityEffect>(m_attrlist.m_lstGameObj[19], true);

		m_EquipName = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
		m_QiangHuaLvl = m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
		m_EquipItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(m_attrlist.m_lstGameObj[2], true);
		m_EquipCombatValue = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
		m_EquipCommonValue = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
		m_EquipLimitTitle = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
		m_EquipLimitValue = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();
		m_EquipDesc = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
		m_BgIcon = m_attrlist.m_lstGameObj[8];
		m_QuailtyBg = m_attrlist.m_lstGameObj[9].GetComponent<UISprite>();
		m_BaseAttrRoot = m_attrlist.m_lstGameObj[10];
		m_MiracleAttrRoot = m_attrlist.m_lstGameObj[11];
		m_BaseAttrTip = m_attrlist.m_lstGameObj[12];
		m_MiracleOrXiLianAttrTip = m_attrlist.m_lstGameObj[13];
		m_EquipScrollView = m_attrlist.m_lstGameObj[14].GetComponent<UIScrollView>();
		m_ButtonObj = m_attrlist.m_lstGameObj[15];
		m_CenterBox = m_attrlist.m_lstGameObj[17].GetComponent<BoxCollider>();
		m_AnchorWidget = m_attrlist.m_lstGameObj[18].GetComponent<UIWidget>();
		m_TipQualityEffect = CheckAndAddComp<TipQualityEffect>(m_attrlist.m_lstGameObj[19], true);
		m_CombatUp = m_attrlist.m_lstGameObj[20];
		m_CombatDown = m_attrlist.m_lstGameObj[21];
	}
	/// <summary>
	/// The call order matters: the attribute blocks must exist before CheckLine and UpdateSize
	/// measure them.
	/// </summary>
	public void Init(Vector3 pos, bool bIsRight, bool bIsShowButton, bool bIsEquiped, int nUnitId)
	{
		ScaleEffect(bIsRight);
		m_EquipItem = GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem;
		m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl;
		m_IsShowButton = bIsShowButton;
		m_bIsEquiped = bIsEquiped;
		m_nUnitId = nUnitId;

		if (null != m_ItemCtrl)
		{
			m_ButtonGo = m_ItemCtrl.gameObject;
		}
		else
		{
			m_ButtonGo = null;
		}

		// With no tip item, the table data comes from the slot control, so only a preview is
		// shown.
		if (null == m_EquipItem)
		{
			m_ShenShouEquipData = m_ItemCtrl.EquipData;
		}
		else
		{
			m_ShenShouEquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_EquipItem.Id);
		}

		// Without table data, the tip stays unfilled and unpositioned.
		if (m_ShenShouEquipData == null)
		{
			return;
		}

		// Tips for other players and auction tips never get the action button.
		if (GameManager.gameManager.OtherPlayerData.IsOtherTips || GameManager.gameManager.PlayerDataPool.IsAuctionTip)
		{
			m_IsShowButton = false;
		}
		if (!GameManager.gameManager.OtherPlayerData.IsOtherTips && !GameManager.gameManager.PlayerDataPool.IsAuctionTip)
		{
			if (bIsShowButton)
			{
				ShowBtn();
			}
		}		

		InitBaseInfo();
		InitEquipDesc();
		InitBaseAttr();
		InitMiracleAttr();
		InitAddCombatValue();
		CheckLine();

		UpdateSize(pos, bIsRight);
	}
	/// <summary>
	/// With bIsCompare true, this panel shows the right item as the unequipped candidate with a
	/// button. With false, it shows the left item as the equipped one without a button.
	/// </summary>
	public void Init_Compare(WELTATROShenShouItem vLeft, WELTATROShenShouItem vRight, bool bIsCompare, int nUnitId)
	{
		m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl;
		m_EquipItem = GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem;
		m_nUnitId = nUnitId;

		if (bIsCompare)
		{
			m_IsShowButton = true;
			m_bIsEquiped = false;
			m_EquipItem = vRight;
			m_OtherEquipItem = vLeft;
		}
		else
		{
			m_IsShowButton = false;
			m_bIsEquiped = true;
			m_EquipItem = vLeft;
			m_OtherEquipItem = vRight;
		}

		m_ShenShouEquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_EquipItem.Id);
		if (m_QuailtyBg != null)
		{
			DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_EquipItem.Id);
		}

		InitBaseInfo();
		InitEquipDesc();
		InitBaseAttr();
		InitMiracleAttr();
		InitAddCombatValue();
		CheckLine();
		// The button is positioned during sizing and only activated afterwards.
		UpdateSize_Compare(bIsCompare);
		if (bIsCompare)
		{
			InitEquipCompare(vLeft, vRight);
			ShowBtn_Compare();
		}
	}

	/// <summary>
	/// Arrows show how the right item compares with the left. For example, 300 vs 450 shows up, 450
	/// vs 300 shows down, and equal values show neither.
	/// </summary>
	public void InitEquipCompare(WELTATROShenShouItem vLeft, WELTATROShenShouItem vRight)
	{
		if (null == m_CombatUp || null == m_CombatDown)
		{
			return;
		}
		int combat_Left = GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(vLeft);
		int combat_Right = GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(vRight);
		if (combat_Left > combat_Right)
		{
			m_CombatUp.SetActive(false);
			m_CombatDown.SetActive(true);
		}
		else if (combat_Left < combat_Right)
		{
			m_CombatUp.SetActive(true);
			m_CombatDown.SetActive(false);
		}
		else
		{
			m_CombatUp.SetActive(false);
			m_CombatDown.SetActive(false);
		}
	}
	/// <summary>
	/// Hides the separator line of the first miracle attribute block.
	/// </summary>
	private void CheckLine()
	{
		if (m_MiracleAttrRoot.transform.childCount > 0)
		{
			MiracleOrXiLianAttrTip mt1 = CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject, true);
			mt1.CloseLine();
		}
	}

	/// <summary>
	/// Uses the same height rules as UpdateSize. The difference is that the compare flag decides
	/// the button and adds 84 instead of 90, and the panel is not positioned.
	/// </summary>
	private void UpdateSize_Compare(bool bIsCompare)
	{
		int nHeight = 172; //初始高度
		int nPosY = 0;
		if (m_BaseAttrRoot.transform.childCount != 0)
		{
			BaseAttrTip BaseAttrTip = CheckAndAddComp<BaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject, true);
			nPosY += BaseAttrTip.BaseAttrHeight;
		}
		// Places the miracle block 20 units below the base block's height.
		if (m_MiracleAttrRoot.transform.childCount != 0)
		{
			nPosY += 20;
			m_MiracleAttrRoot.transform.localPosition = new Vector3(0, -nPosY, 0);
			MiracleOrXiLianAttrTip mt = CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject, true);
			nPosY += mt.MiracleAttrHeight;
		}

		nHeight += (int)m_EquipScrollView.bounds.size.y;
		// Tall content gets a fixed height and a 200-high drag collider with dragging enabled.
		if (m_EquipScrollView.bounds.size.y > 195)	//最大200
		{
			nHeight = 360;
			m_CenterBox.center = Vector3.zero;
			m_CenterBox.size = new Vector3(m_EquipScrollView.bounds.size.x, 200, m_EquipScrollView.bounds.size.z);
			m_EquipScrollView.disableDragIfFits = false;
		}
		else
		{
			// Short content gets a collider sized to it and raised by half the unused space below
			// 200. Dragging is disabled while the content fits. For example, a bounds height of
			// 150 gives ioff 50, a center y of 25 and a height of 172+150=322, then 452 after the
			// 130 is added.
			int ioff = 200 - (int)m_EquipScrollView.bounds.size.y;
			m_CenterBox.center = new Vector3(0, ioff / 2, 0);
			m_CenterBox.size = m_EquipScrollView.bounds.size;
			m_EquipScrollView.disableDragIfFits = true;
		}
		nHeight += 130;
		if (bIsCompare)
		{
			m_ButtonObj.transform.localPosition = new Vector3(0, -nHeight + 24, 0);
			nHeight += 84;
		}

		if (nHeight > 576)
		{
			nHeight = 576;
		}
		m_BgIcon.GetComponent<UISprite>().height = nHeight;
	}

	/// <summary>
	/// Computes the background height, places the button below the content, then moves the tip
	/// beside pos.
	/// </summary>
	private void UpdateSize(Vector3 pos, bool bIsRight)
	{
		int nHeight = 172; //初始高度
		int nPosY = 0;
		if (m_BaseAttrRoot.transform.childCount != 0)
		{
			BaseAttrTip BaseAttrTip = CheckAndAddComp<BaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject, true);
			nPosY += BaseAttrTip.BaseAttrHeight;
		}		
		if (m_MiracleAttrRoot.transform.childCount != 0)
		{
			nPosY += 20;
			m_MiracleAttrRoot.transform.localPosition = new Vector3(0, -nPosY, 0);
			MiracleOrXiLianAttrTip mt = CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject, true);
			nPosY += mt.MiracleAttrHeight;
		}

		nHeight += (int)m_EquipScrollView.bounds.size.y;
		if (m_EquipScrollView.bounds.size.y > 195)	//最大200
		{
			nHeight = 360;
			m_CenterBox.center = Vector3.zero;
			m_CenterBox.size = new Vector3(m_EquipScrollView.bounds.size.x, 200, m_EquipScrollView.bounds.size.z);
			m_EquipScrollView.disableDragIfFits = false;
		}
		else
		{
			int ioff = 200 - (int)m_EquipScrollView.bounds.size.y;
			m_CenterBox.center = new Vector3(0, ioff / 2, 0);
			m_CenterBox.size = m_EquipScrollView.bounds.size;
			m_EquipScrollView.disableDragIfFits = true;
		}
		nHeight += 130;
		// Continuing the example, 452 puts the button at y -428, and the height grows to 542,
		// which is still under the cap of 576.
		if (m_IsShowButton)
		{
			m_ButtonObj.transform.localPosition = new Vector3(0, -nHeight + 24, 0);
			nHeight += 90;
		}

		if (nHeight > 576)
		{
			nHeight = 576;
		}
		m_BgIcon.GetComponent<UISprite>().height = nHeight;

		int nWidth = m_BgIcon.GetComponent<UISprite>().width;
		int nHight = nHeight;

		// Shifts the tip by half its width, so its edge rather than its center sits at pos.
		if (bIsRight)
		{
			pos.x += nWidth / 2f;
		}
		else
		{
			pos.x -= nWidth / 2f;
		}

		UIRoot root = UIRoot.list[0];
		if (root == null)
		{
			LogModule.ErrorLog("UIRoot is null !");
		}
		// The value is half the root's manual height, computed with integer division.
		float fManualWidth = root.manualHeight / 2;
		// Keeps the tip from running off the bottom. For example, with a manual height of 720,
		// pos.y -100 and a height of 452, the sum 260 is below 452, so pos.y becomes 92.
		if (pos.y + fManualWidth < nHight)
		{
			pos.y = nHight - fManualWidth;
		}       
        transform.localPosition = pos;
	}

	/// <summary>
	/// The base label shows the item's combat value, which replaces what the attribute blocks added
	/// to m_fBaseCombatPower. The common label shows that value plus the added power.
	/// </summary>
	private void InitAddCombatValue()
	{
		if (m_EquipItem != null)
		{
			m_fBaseCombatPower = GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(m_EquipItem);
			m_EquipCombatValue.text = ((int)m_fBaseCombatPower).ToString();
			int iTotalCombat = (int)(m_fAddCombatPower + m_fBaseCombatPower);
			m_EquipCommonValue.text = iTotalCombat.ToString();
		}
		else
		{
			m_EquipCombatValue.text = StrDictionary.GetClientDictionaryString(1662171);
			m_EquipCommonValue.text = StrDictionary.GetClientDictionaryString(1662171);
		}
	}    

	private void InitBaseInfo()
	{
		m_nQHLvl = m_EquipItem == null ? 0 : m_EquipItem.Level;
	}

	private void InitEquipDesc()
	{
		// "#r" markers in the table text become line breaks.
		m_EquipDesc.text = m_ShenShouEquipData.Tips.Replace("#r", "\n");
	}

	private void InitBaseAttr()
	{
		// Builds the block only when the root is empty, so on later calls the existing child is
		// kept as it is.
		if (m_BaseAttrTip != null && m_BaseAttrRoot.transform.childCount == 0)
		{
			GameObject objRoot = NGUITools.AddChild(m_BaseAttrRoot, m_BaseAttrTip, false);
			BaseAttrTip BaseAttrCtrl = CheckAndAddComp<BaseAttrTip>(objRoot, true);
			if (m_EquipItem != null)
			{
				// A real item shows its own attributes, while preview mode shows those from the
				// table entry.
				BaseAttrCtrl.InitPetEquipBaseAttr(m_EquipItem);
			}
			else
			{
				BaseAttrCtrl.InitPetEquipBaseAttr_Preview(m_ShenShouEquipData);
			}
			m_fBaseCombatPower += BaseAttrCtrl.BaseCombatPower;
			m_fAddCombatPower += BaseAttrCtrl.AddCombatPower;
		}
	}
	private void InitMiracleAttr()
	{
		if (m_MiracleOrXiLianAttrTip != null && m_MiracleAttrRoot.transform.childCount == 0)
		{
			GameObject objRoot = NGUITools.AddChild(m_MiracleAttrRoot, m_MiracleOrXiLianAttrTip, false);
			MiracleOrXiLianAttrTip MiricleAttrCtrl = CheckAndAddComp<MiracleOrXiLianAttrTip>(objRoot, true);
			if (m_EquipItem != null)
			{
				MiricleAttrCtrl.InitMiracleAttr(m_EquipItem);
			}
			else
			{
				// Preview mode shows the table's possible random miracle attributes.
				MiricleAttrCtrl.InitRandomMiracleAttr(m_ShenShouEquipData);
			}
			m_fBaseCombatPower += MiricleAttrCtrl.BaseCombatPower;
		}
	}
	private void ShowBtn_Compare()
	{
		if (m_EquipItem == null)
		{
			m_IsShowButton = false;
			return;
		}
		m_IsShowButton = true;
		if (true == m_IsShowButton)
		{
			m_ButtonObj.SetActive(true);
		}
	}

	/// <summary>
	/// The button needs both a slot control and an item.
	/// </summary>
	private void ShowBtn()
	{
		if (m_ItemCtrl == null)
		{
			m_IsShowButton = false;
			return;
		}
		if (m_EquipItem == null)
		{
			m_IsShowButton = false;
			return;
		}

		m_IsShowButton = true;

		if (true == m_IsShowButton)
		{
			m_ButtonObj.SetActive(true);
		}
	}

	/// <summary>
	/// On desktop and in the editor, a mouse press closes the tip unless a ray from the UI camera
	/// hits the background or the button.
	/// </summary>
	public void CheckToClose()
	{
		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			if (Input.GetMouseButtonDown(0))
			{
				bool bIsClose = true;
				Vector3 pos = Input.mousePosition;
				RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(pos));
				for (int i = 0; i < hits.Length; i++)
				{
					if (hits[i].collider.gameObject == m_BgIcon)
					{
						bIsClose = false;
						break;
					}
					else if (m_ButtonGo != null && hits[i].collider.gameObject == m_ButtonGo)
					{
						bIsClose = false;
						break;
					}
				}

				if (bIsClose)
				{
					ClosePopEquipUI();
				}
			}
		}
		else if (Input.touchCount > 0)//当有触点时
		{
			bool bIsClose = true;
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Moved)
				{
					bIsClose = false;
					break;
				}
				RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
				int hitCount = hits.Length;
				for (int j = 0; j < hitCount; j++)
				{
					if (hits[j].collider.gameObject == m_BgIcon)
					{
						bIsClose = false;
						break;
					}
					else if (m_ButtonGo != null && hits[j].collider.gameObject == m_ButtonGo)
					{
						bIsClose = false;
						break;
					}
				}

				if (!bIsClose)
				{
					break;
				}
			}
			if (bIsClose)
			{
				ClosePopEquipUI();
			}
		}
	}
	/// <summary>
	/// Deselects the slot control, closes the UI and records the frame in which the tip closed.
	/// </summary>
	public void ClosePopEquipUI()
	{
		if (null != m_ItemCtrl)
		{
			m_ItemCtrl.SetSelect(false);
		}
		m_ItemCtrl = null;
        UIManager.CloseUI(UIInfo.TipPetEquip);

		GameManager.TipFrameCount = Time.frameCount;
	}
}
