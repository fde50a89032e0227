/*
 * Drives the rune-set screen: eight normal equip slots, two special slots, a right-hand level-up
 * and jie-up panel, and a browsable catalogue of all runes. Awake binds every widget by fixed
 * index from the prefab's attribute list, wires the clicks and draws each slot from the player's
 * RuneData. OnEnable then registers event handlers that redraw the affected slot, the right panel
 * and the red dots when the matching events arrive. Player actions are checked against RuneData
 * first and then sent as network asks; the screen itself changes only through those events.
 * CurSelectIndex and m_SpecialType together pick the rune shown on the right: type 0 uses the
 * normal slot index, and types 1 and 2 map to RuneData indices 8 and 9.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// UI logic component for the rune screen. All widget references come from the attribute list in
/// InitBind rather than from serialized fields, so the prefab's list order is part of this class's
/// contract.
/// </summary>
internal class RuneSetUILogic : ComponentBase
{
	/// <summary>
	/// The setup order matters. The three bit numbers must exist before any item control is drawn.
	/// InitBind must run before InitClick and before anything that reads a bound field.
	/// CurSelectIndex is reset to -1 so no slot starts highlighted. Awake ends by calling OnEnable
	/// and Start itself, so handlers are registered and the effect coroutine is queued as soon as
	/// setup finishes.
	/// </summary>
	public override void Awake()
	{
		// These three values are passed as display flags to ChangeItem. m_RuneJieUpBitNum is used
		// for the jie-up material icon, m_AllPanelBitNum for the catalogue icons, and
		// m_JieUpOrLevelBitNum for the rune icons on the level-up and jie-up panels.
		this.m_RuneJieUpBitNum = Utils.GetBitNumOfItemShowTypeList(4001);
		this.m_AllPanelBitNum = Utils.GetBitNumOfItemShowTypeList(4006);
		this.m_JieUpOrLevelBitNum = Utils.GetBitNumOfItemShowTypeList(4005);
		this.InitBind();
		this.InitClick();
		this.CurSelectIndex = -1;
		this.InitRuneEquipList();
		this.InitSpecialRune();
		this.UpdateUnLockDesc();
		// The level-up effect is created once under its root and kept inactive. OnLevelUp replays
		// it by switching it off and then on, and ShowLevelUpPanel hides it again.
		this.LevelUpEffect = UnityEngine.Object.Instantiate<GameObject>(this.LevelUpEffectPrefab, this.LevelUpEffectRoot);
		this.LevelUpEffect.SetActive(false);
		// bGuideing is true while a guide is running. In that state a double click on a normal
		// slot is handled as a single click, and the first single click clears the flag.
		this.bGuideing = (GameManager.gameManager.GuideManager.ActiveGuide != null);
		this.OnEnable();
		this.Start();
	}

	private void Start()
	{
		// The effect coroutine activates RuneEffect only after the end of the current frame. The
		// catalogue panel starts hidden and is built on its first open.
		this.AddAndProcessCoroutine(this.ShowEffect());
		this.RuneAllPanel.SetActive(false);
	}

	private IEnumerator ShowEffect()
	{
		// Each entry of RuneEffect is switched on only once this frame has finished, not during
		// Start itself.
		yield return new WaitForEndOfFrame();
		for (int i = 0; i < this.RuneEffect.Length; i++)
		{
			this.RuneEffect[i].SetActive(true);
		}
		yield break;
	}

	/// <summary>
	/// The right panel and the red dots are redrawn on each enable, because rune data may have
	/// changed while the screen was hidden. OnDisable unregisters the same set of handlers, built
	/// as new delegates for the same methods, so any handler added here must also be removed there.
	/// </summary>
	public override void OnEnable()
	{
		this.InitRightPanel();
		this.UpdateRedPoint();
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneLevelUp, new Action<int>(this.OnLevelUp));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneEquip, new Action<int>(this.OnEquip));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneUpdateRedPoint, new Action(this.UpdateRedPoint));
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, new Action(this.ChangeShader));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneShowLevelUpPanenl, new Action(this.ShowLevelUpPanel));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneDemountRet, new Action<int>(this.OnDemount));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneDemount, new Action(this.OnRuneDemount));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneShowJieUpPanel, new Action(this.ShowJieUpPanel));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SpecialRuneChange, new Action<int>(this.OnSpecialRuneEquip));
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_RuneEquipOnDecompose, new Action<long>(this.OnBagRuneEquip));
		UIManager.AddCacheUIInfo(UIInfo.eRootSet);
	}

	/// <summary>
	/// Equip effects created by OnEquip live in the "RuneEquipEffect" group. They are cleared here
	/// so they do not outlive the screen, and then every handler registered in OnEnable is removed.
	/// </summary>
	public override void OnDisable()
	{
		EffectManager.Instance.RemoveByGroupName("RuneEquipEffect");
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneLevelUp, new Action<int>(this.OnLevelUp));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneEquip, new Action<int>(this.OnEquip));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneUpdateRedPoint, new Action(this.UpdateRedPoint));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, new Action(this.ChangeShader));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneShowLevelUpPanenl, new Action(this.ShowLevelUpPanel));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneDemount, new Action(this.OnRuneDemount));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneDemountRet, new Action<int>(this.OnDemount));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneShowJieUpPanel, new Action(this.ShowJieUpPanel));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SpecialRuneChange, new Action<int>(this.OnSpecialRuneEquip));
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_RuneEquipOnDecompose, new Action<long>(this.OnBagRuneEquip));
	}

	/// <summary>
	/// Destruction runs the same cleanup as disabling, so handlers and equip effects are released
	/// even when the object is destroyed directly.
	/// </summary>
	public override void OnDestroy()
	{
		this.OnDisable();
	}

	/// <summary>
	/// Buttons 0 to 7 are the eight normal slots and all share OnRuneUnitBtnClick, which tells
	/// single clicks from double clicks. Buttons 21 and 22 are the two special slots. Buttons 18
	/// and 20 use the NGUI onClick delegate list; the rest replace the UIEventListener handler.
	/// These indices must match the prefab's button list.
	/// </summary>
	private void InitClick()
	{
		for (int i = 0; i < 8; i++)
		{
			// Every normal slot gets the same handler; the slot's index is read later from its
			// GameObject name, which InitRuneEquipList sets.
			UIEventListener.Get(this.m_attrlist.m_lstUIButton[i].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnRuneUnitBtnClick);
		}
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[10].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnLevelUpBtnCLick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[13].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnShowRuneAllPanelBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[14].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseRuneAllPanelBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[15].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnGetPathBtnClick);
		this.m_attrlist.m_lstUIButton[18].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.HideLevelUpPanel)));
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[19].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnJieUpBtnClick);
		this.m_attrlist.m_lstUIButton[20].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.HideJieUpPanel)));
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[21].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSpecialRuneUnitBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[22].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSpecialRuneUnitBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[23].gameObject).onClick = new UIEventListener.VoidDelegate(this.MaskOnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[24].gameObject).onClick = new UIEventListener.VoidDelegate(this.AttrPanelBtnOnClick);
	}

	/// <summary>
	/// Each widget is taken by a fixed index from m_lstGameObj, so reordering the prefab's list
	/// breaks this binding. Several effect prefabs are also instantiated here once: some are kept
	/// in fields and toggled later, and others are only parented under their anchor points.
	/// </summary>
	private void InitBind()
	{
		this.m_attrlist = base.GetAttrList();
		this.UnLockDesc = this.m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
		this.RuneLevelUpPanel = this.m_attrlist.m_lstGameObj[5];
		this.RuneItemCtrl = base.CheckAndAddComp<UIItemCtrl>(this.m_attrlist.m_lstGameObj[6], true, null);
		this.RuneName = this.m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
		// RuneLevelUp and RuneMaxLevel each hold two attribute rows, for the normal and the
		// max-level views of the level-up panel.
		this.RuneLevelUp[0] = this.m_attrlist.m_lstGameObj[10].transform;
		this.RuneLevelUp[1] = this.m_attrlist.m_lstGameObj[11].transform;
		this.LevelUpBtn = this.m_attrlist.m_lstGameObj[12].GetComponent<UIButton>();
		this.NeedExp = this.m_attrlist.m_lstGameObj[13].GetComponent<UILabel>();
		this.LevelUpPanel = this.m_attrlist.m_lstGameObj[14];
		this.MaxLevelPanel = this.m_attrlist.m_lstGameObj[15];
		this.RuneAllPanel = this.m_attrlist.m_lstGameObj[21];
		this.RuneAllList = this.m_attrlist.m_lstGameObj[22].GetComponent<UITable>();
		this.RuneAllItemPrefab = this.m_attrlist.m_lstGameObj[23];
		this.RuneAllScrollView = this.m_attrlist.m_lstGameObj[24].GetComponent<UIScrollView>();
		this.LevelUpRedPoint = this.m_attrlist.m_lstGameObj[25];
		this.LevelUpEffectPrefab = this.m_attrlist.m_lstGameObj[26];
		this.LevelUpEffectRoot = this.m_attrlist.m_lstGameObj[27].transform;
		this.AllUnlockEffectRoot = this.m_attrlist.m_lstGameObj[29].transform;
		// Objects 30 to 37 become slots 0 to 7. InitRuneEquipList later renames them "0" to "7" so
		// a click can recover its index.
		this.RuneEquipList[0] = this.m_attrlist.m_lstGameObj[30].transform;
		this.RuneEquipList[1] = this.m_attrlist.m_lstGameObj[31].transform;
		this.RuneEquipList[2] = this.m_attrlist.m_lstGameObj[32].transform;
		this.RuneEquipList[3] = this.m_attrlist.m_lstGameObj[33].transform;
		this.RuneEquipList[4] = this.m_attrlist.m_lstGameObj[34].transform;
		this.RuneEquipList[5] = this.m_attrlist.m_lstGameObj[35].transform;
		this.RuneEquipList[6] = this.m_attrlist.m_lstGameObj[36].transform;
		this.RuneEquipList[7] = this.m_attrlist.m_lstGameObj[37].transform;
		this.m_LevelUpPanel = this.m_attrlist.m_lstGameObj[38];
		this.m_SpecialRune1 = this.m_attrlist.m_lstGameObj[39].transform;
		this.m_SpecialRune2 = this.m_attrlist.m_lstGameObj[40].transform;
		this.m_JieUpPanel = this.m_attrlist.m_lstGameObj[41];
		this.RuneItemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(this.m_attrlist.m_lstGameObj[42], true, null);
		this.RuneName2 = this.m_attrlist.m_lstGameObj[43].GetComponent<UILabel>();
		this.RuneJieUp[0] = this.m_attrlist.m_lstGameObj[44].transform;
		this.RuneJieUp[1] = this.m_attrlist.m_lstGameObj[45].transform;
		this.JieUpBtn = this.m_attrlist.m_lstGameObj[46].GetComponent<UIButton>();
		this.m_JieUpItemCtrl = base.CheckAndAddComp<UIItemCtrl>(this.m_attrlist.m_lstGameObj[47], true, null);
		this.JieUpPanel = this.m_attrlist.m_lstGameObj[48];
		this.MaxJiePanel = this.m_attrlist.m_lstGameObj[49];
		this.m_JieUpRedPoint = this.m_attrlist.m_lstGameObj[50];
		this.m_EffectPoint1 = this.m_attrlist.m_lstGameObj[51];
		this.m_EffectObj1 = this.m_attrlist.m_lstGameObj[52];
		// The effect at index 52 is instantiated under anchor 51 and kept in m_EffectPre1.
		this.m_EffectPre1 = UnityEngine.Object.Instantiate<GameObject>(this.m_EffectObj1, this.m_EffectPoint1.transform);
		this.m_JieUpEffectPoint = this.m_attrlist.m_lstGameObj[53];
		this.m_JieUpEffectPrefab = this.m_attrlist.m_lstGameObj[54];
		// The jie-up effect starts hidden. OnLevelUp replays it by toggling it off and then on,
		// and ShowJieUpPanel hides it.
		this.m_JieUpEffect = UnityEngine.Object.Instantiate<GameObject>(this.m_JieUpEffectPrefab, this.m_JieUpEffectPoint.transform);
		this.m_JieUpEffect.SetActive(false);
		this.m_SpecialEffectPoint1 = this.m_attrlist.m_lstGameObj[55];
		this.m_SpecialEffectPoint2 = this.m_attrlist.m_lstGameObj[56];
		this.m_SpecialEffectPrefab = this.m_attrlist.m_lstGameObj[57];
		this.RuneMaxJie[0] = this.m_attrlist.m_lstGameObj[58].transform;
		this.RuneMaxJie[1] = this.m_attrlist.m_lstGameObj[59].transform;
		this.RuneMaxLevel[0] = this.m_attrlist.m_lstGameObj[60].transform;
		this.RuneMaxLevel[1] = this.m_attrlist.m_lstGameObj[61].transform;
		this.m_Special1 = this.m_attrlist.m_lstGameObj[64];
		this.m_Special2 = this.m_attrlist.m_lstGameObj[65];
		this.m_SpecialEffect1 = this.m_attrlist.m_lstGameObj[62];
		this.m_SpecialEffect2 = this.m_attrlist.m_lstGameObj[63];
		// m_SpecialEffect1 is instantiated under both special effect points, and
		// m_SpecialEffectPrefab under both special slot objects. None of these copies are kept in
		// fields.
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffect1, this.m_SpecialEffectPoint1.transform);
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffect1, this.m_SpecialEffectPoint2.transform);
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffectPrefab, this.m_Special1.transform);
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffectPrefab, this.m_Special2.transform);
		// Two position tweens belong to the level-up panel and two to the jie-up panel.
		// InitLevelUpPanel and InitJieUpPanel rewind and restart them on every redraw.
		this.m_TweenPosLevelUp1 = this.m_attrlist.m_lstGameObj[66].GetComponent<TweenPosition>();
		this.m_TweenPosLevelUp2 = this.m_attrlist.m_lstGameObj[67].GetComponent<TweenPosition>();
		this.m_TweenPosJieUp1 = this.m_attrlist.m_lstGameObj[68].GetComponent<TweenPosition>();
		this.m_TweenPosJieUp2 = this.m_attrlist.m_lstGameObj[69].GetComponent<TweenPosition>();
	}

	/// <summary>
	/// Each click records the clicked object and raises the normal click counter. Only a click made
	/// while no window is open starts RuneUnitClickFunc. Clicks inside the 0.24 s window just raise
	/// the count, and the last clicked object is the one acted on.
	/// </summary>
	private void OnRuneUnitBtnClick(GameObject go)
	{
		this.m_ClickGameObj = go;
		this.m_ClickCount++;
		this.m_IsSpecialRune = false;
		if (!this.m_bClicking)
		{
			this.AddAndProcessCoroutine(this.RuneUnitClickFunc());
		}
	}

	/// <summary>
	/// Both counters and the clicked object are cleared after each decision, so the next click
	/// opens a fresh window.
	/// </summary>
	private void ResetRuneUnitBtnClickParam()
	{
		this.m_ClickGameObj = null;
		this.m_ClickCount = 0;
		this.m_SpecialClickCount = 0;
	}

	/// <summary>
	/// The slot's name is its index (set in InitRuneEquipList). A non-numeric name or a locked slot
	/// ends silently. m_SpecialType is set back to 0 so InitRightPanel reads the normal slot at
	/// CurSelectIndex. Any click here also ends the guide mode that suppresses double clicks.
	/// </summary>
	public void OnRuneUnitBtnOneClick(GameObject go)
	{
		int runeIndex = -1;
		if (!int.TryParse(go.name, out runeIndex))
		{
			return;
		}
		if (this.RuneData.IsEquipedRuneLock(runeIndex))
		{
			return;
		}
		this.CurSelectIndex = runeIndex;
		this.m_SpecialType = 0;
		this.ShowTip(go);
		this.InitRightPanel();
		this.bGuideing = false;
	}

	/// <summary>
	/// A double click on an unlocked normal slot highlights it, makes it current and asks to
	/// demount it. CurSelectIndex must be set before OnRuneDemount, because the ask sends that
	/// index.
	/// </summary>
	private void OnEquipRuneUnitDoubleClick(GameObject go)
	{
		int runeIndex = -1;
		if (!int.TryParse(go.name, out runeIndex))
		{
			return;
		}
		if (this.RuneData.IsEquipedRuneLock(runeIndex))
		{
			return;
		}
		this.SetAllRuneSelectFalse();
		this.SetRuneSelect(go.transform, true, false);
		this.CurSelectIndex = runeIndex;
		this.OnRuneDemount();
	}

	/// <summary>
	/// Special slots use their own counter, and m_IsSpecialRune tells the shared coroutine which
	/// branch to take. A double click on a special slot is not blocked by guide mode.
	/// </summary>
	public void OnSpecialRuneUnitBtnClick(GameObject go)
	{
		this.m_ClickGameObj = go;
		this.m_SpecialClickCount++;
		this.m_IsSpecialRune = true;
		if (!this.m_bClicking)
		{
			this.AddAndProcessCoroutine(this.RuneUnitClickFunc());
		}
	}

	/// <summary>
	/// The clicked object is matched by name against the two bound special slots; anything else is
	/// ignored. m_SpecialType becomes 1 or 2 before the panel is redrawn, so the panel reads
	/// SpecialRune1 or SpecialRune2.
	/// </summary>
	public void OnSpecialRuneUnitBtnOneClick(GameObject go)
	{
		if (go.name == this.m_SpecialRune1.name || go.name == this.m_SpecialRune2.name)
		{
			if (go.name == this.m_SpecialRune1.name)
			{
				this.m_SpecialType = 1;
			}
			else if (go.name == this.m_SpecialRune2.name)
			{
				this.m_SpecialType = 2;
			}
			this.InitSpecialRuneLevelUpPanel();
			this.ShowTip(go);
		}
	}

	/// <summary>
	/// The demount ask carries the rune's RuneType from Tab_RuneAttr, not a slot position. If the
	/// slot's item icon is hidden, because the slot is empty, or the item has no rune row, nothing
	/// is sent.
	/// </summary>
	public void OnSpecialRuneUnitBtnDoubleClick(GameObject go)
	{
		Transform itemTrans = go.transform.Find("Active");
		itemTrans = itemTrans.Find("SquareItemBig");
		if (itemTrans != null && itemTrans.gameObject.activeSelf)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(itemTrans.gameObject, true, null);
			if (uiitemCtrl != null && uiitemCtrl.Item != null)
			{
				Tab_RuneAttr runeAttrTab = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(uiitemCtrl.Item.ItemId);
				if (runeAttrTab == null)
				{
					return;
				}
				CG_DemountSpecialRune_Ask cg_DemountSpecialRune_Ask = new CG_DemountSpecialRune_Ask
				{
					Type = runeAttrTab.RuneType
				};
				NetworkSystem.Instance.SendMessage(cg_DemountSpecialRune_Ask);
			}
		}
	}

	/// <summary>
	/// Tells single clicks from double clicks. m_bClicking stops a second coroutine while the 0.24
	/// s window is open, and the counts gathered during the window decide the branch. For example,
	/// two clicks on slot 3 inside the window give m_ClickCount 2 and demount slot 3. One click
	/// gives 1, so the slot is selected instead. While bGuideing is true, two clicks on a normal
	/// slot still take the single-click path.
	/// </summary>
	private IEnumerator RuneUnitClickFunc()
	{
		this.m_bClicking = true;
		yield return new WaitForSeconds(0.24f);
		if (this.m_IsSpecialRune)
		{
			if (this.m_SpecialClickCount < 2)
			{
				this.OnSpecialRuneUnitBtnOneClick(this.m_ClickGameObj);
			}
			else
			{
				this.OnSpecialRuneUnitBtnDoubleClick(this.m_ClickGameObj);
			}
		}
		else if (this.m_ClickCount >= 2 && !this.bGuideing)
		{
			this.OnEquipRuneUnitDoubleClick(this.m_ClickGameObj);
		}
		else
		{
			this.OnRuneUnitBtnOneClick(this.m_ClickGameObj);
		}
		// The reset happens before m_bClicking is cleared, so a click that arrives afterwards
		// starts again from zero.
		this.ResetRuneUnitBtnClickParam();
		this.m_bClicking = false;
		yield break;
	}

	/// <summary>
	/// Highlights only the clicked slot. If its item icon is showing, the tip opens next to it. The
	/// slot's world position is converted into the first UIRoot's local space, moved 40 units
	/// toward the centre and 40 units up, and the tip opens on the side away from the edge. For
	/// example, a slot at x = 120 gives x = 80 with isLeft false, and a slot at x = -200 gives x =
	/// -160 with isLeft true.
	/// </summary>
	private void ShowTip(GameObject go)
	{
		this.SetAllRuneSelectFalse();
		this.SetRuneSelect(go.transform, true, false);
		Transform itemTrans = go.transform.Find("Active");
		itemTrans = itemTrans.Find("SquareItemBig");
		if (itemTrans != null && itemTrans.gameObject.activeSelf)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(itemTrans.gameObject, true, null);
			if (uiitemCtrl != null && uiitemCtrl.Item != null)
			{
				bool isLeft = true;
				Vector3 tipPos = UIRoot.list[0].transform.InverseTransformPoint(uiitemCtrl.transform.position);
				if (tipPos.x > 0f)
				{
					tipPos.x -= 40f;
					isLeft = false;
				}
				else
				{
					tipPos.x += 40f;
				}
				tipPos.y += 40f;
				Singleton<TipsManager>.Instance.ShowCommonItemTips(uiitemCtrl.Item, isLeft, tipPos, true, null);
			}
		}
	}

	/// <summary>
	/// Only plays the close sound; no panel is hidden here.
	/// </summary>
	public void OnCloseRuneBagBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
	}

	/// <summary>
	/// A bag rune's GameObject name holds its guid; non-numeric or negative names are ignored. The
	/// rune is checked against the currently selected slot, and a rejection shows a tip without
	/// sending anything. A successful check sends the equip ask for CurSelectIndex and plays the
	/// close sound. The slot redraw comes later through OnEquip.
	/// </summary>
	public void OnBagRuneUnitBtnClick(GameObject go)
	{
		long runeGuid = -1L;
		if (!long.TryParse(go.name, out runeGuid))
		{
			return;
		}
		if (runeGuid < 0L)
		{
			return;
		}
		if (!this.RuneData.CanEquip(runeGuid, this.CurSelectIndex))
		{
			MessageTipManager.ShowTips(4903, new object[0]);
			return;
		}
		CG_EquipRune_Ask cg_EquipRune_Ask = new CG_EquipRune_Ask();
		cg_EquipRune_Ask.Guid = runeGuid;
		cg_EquipRune_Ask.Pos = this.CurSelectIndex;
		NetworkSystem.Instance.SendMessage(cg_EquipRune_Ask);
		this.OnCloseRuneBagBtnClick(this.gameObject);
	}

	/// <summary>
	/// The equip button of a bag rune's tip (the decompose view's runes): the rune goes into the first
	/// open slot it fits.
	/// </summary>
	private void OnBagRuneEquip(long lGuid)
	{
		// Slots are tried in order from 0 to 7. For example, if slots 0 and 1 are filled, slot 2
		// is empty but rejects the rune, and slot 3 is empty and accepts it, the ask goes out with
		// Pos 3. If no slot fits, only the tip is shown.
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			if (this.RuneData.GetEquipedRuneUnitByIndex(i) == null && this.RuneData.CanEquip(lGuid, i))
			{
				NetworkSystem.Instance.SendMessage(new CG_EquipRune_Ask { Guid = lGuid, Pos = i });
				return;
			}
		}
		MessageTipManager.ShowTips(4903, new object[0]);
	}

	/// <summary>
	/// m_SpecialType chooses the RuneData index: 0 uses CurSelectIndex, 1 uses 8 and 2 uses 9, and
	/// any other value sends nothing. The local CanLevelUp check keeps the ask from going out when
	/// the data already rules it out. The redraw happens in OnLevelUp when Event_RuneLevelUp
	/// arrives.
	/// </summary>
	public void OnLevelUpBtnCLick(GameObject go)
	{
		int runeIndex = -1;
		if (this.m_SpecialType == 0)
		{
			runeIndex = this.CurSelectIndex;
		}
		else if (this.m_SpecialType == 1)
		{
			runeIndex = 8;
		}
		else
		{
			if (this.m_SpecialType != 2)
			{
				return;
			}
			runeIndex = 9;
		}
		if (!this.RuneData.CanLevelUp(runeIndex))
		{
			return;
		}
		CG_LevelUpRune_Ask cg_LevelUpRune_Ask = new CG_LevelUpRune_Ask();
		cg_LevelUpRune_Ask.Index = runeIndex;
		NetworkSystem.Instance.SendMessage(cg_LevelUpRune_Ask);
	}

	/// <summary>
	/// Same index mapping as OnLevelUpBtnCLick, gated by CanJieUp instead, and sends the jie-up
	/// ask.
	/// </summary>
	public void OnJieUpBtnClick(GameObject go)
	{
		int runeIndex = -1;
		if (this.m_SpecialType == 0)
		{
			runeIndex = this.CurSelectIndex;
		}
		else if (this.m_SpecialType == 1)
		{
			runeIndex = 8;
		}
		else
		{
			if (this.m_SpecialType != 2)
			{
				return;
			}
			runeIndex = 9;
		}
		if (!this.RuneData.CanJieUp(runeIndex))
		{
			return;
		}
		CG_JieUpRune_Ask cg_JieUpRune_Ask = new CG_JieUpRune_Ask();
		cg_JieUpRune_Ask.Index = runeIndex;
		NetworkSystem.Instance.SendMessage(cg_JieUpRune_Ask);
	}

	public void OnGetPathBtnClick(GameObject go)
	{
		UIManager.ShowUI(UIInfo.eRuneFarmCopyUI, null, new object[0]);
	}

	/// <summary>
	/// The catalogue is built only on its first open, guarded by initRuneAllPanel. On every open,
	/// each group's inner "List" grid is repositioned before the outer table, so group sizes are
	/// settled before the table stacks them. The scroll view is then reset to its start.
	/// </summary>
	public void OnShowRuneAllPanelBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		UIAnimationUtil.AddPopUIAnimation(UIAnimationEx.UIAnimationType.EAT_ZOOMINOUT, this.RuneAllPanel, false, null, null);
		if (!this.initRuneAllPanel)
		{
			this.InitRuneAllPanel();
			this.initRuneAllPanel = true;
		}
		for (int i = 0; i < this.RuneAllList.transform.childCount; i++)
		{
			Transform listTrans = this.RuneAllList.transform.GetChild(i).Find("List");
			if (listTrans != null)
			{
				UIGrid listGrid = listTrans.GetComponent<UIGrid>();
				if (listGrid != null)
				{
					listGrid.Reposition();
				}
			}
		}
		this.RuneAllList.Reposition();
		this.RuneAllScrollView.ResetPosition();
	}

	public void OnCloseRuneAllPanelBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		this.CloseRuneAllPanel();
	}

	private void CloseRuneAllPanel()
	{
		this.RuneAllPanel.SetActive(false);
	}

	/// <summary>
	/// The help box text and title both come from the client string dictionary.
	/// </summary>
	public void OnHelpBtnClick(GameObject go)
	{
		string helpText = StrDictionary.GetClientDictionaryString(4909, new object[0]);
		string helpTitle = StrDictionary.GetClientDictionaryString(4910, new object[0]);
		HelpTipsUI.OpenWaitBox(helpText, helpTitle, NGUIText.Alignment.Left, 0);
	}

	/// <summary>
	/// The event index selects what to redraw. 0 to 7 are normal slots (negative values fall into
	/// this branch and are rejected by the range check), 8 is the first special slot, 9 is the
	/// second, and anything else is ignored. After the slot, the right panel is redrawn, and both
	/// effects are switched off and then on so they play again from the start.
	/// </summary>
	private void OnLevelUp(int nIndex)
	{
		if (nIndex <= 7)
		{
			if (nIndex < 0 || nIndex >= this.RuneEquipList.Length)
			{
				return;
			}
			this.SetRuneEquip(this.RuneEquipList[nIndex], nIndex);
		}
		else if (nIndex != 8)
		{
			if (nIndex != 9)
			{
				return;
			}
			this.SetSpecialRune(this.m_SpecialRune2, this.RuneData.SpecialRune2, 2);
		}
		else
		{
			this.SetSpecialRune(this.m_SpecialRune1, this.RuneData.SpecialRune1, 1);
		}
		this.InitRightPanel();
		this.LevelUpEffect.gameObject.SetActive(false);
		this.LevelUpEffect.gameObject.SetActive(true);
		this.m_JieUpEffect.SetActive(false);
		this.m_JieUpEffect.SetActive(true);
		this.UpdateRedPoint();
	}

	/// <summary>
	/// Any previous equip effect is removed first, so at most one slot shows it at a time. An index
	/// outside 0 to 7 stops after that removal. The new effect is created in the same
	/// "RuneEquipEffect" group, which OnDisable clears.
	/// </summary>
	private void OnEquip(int nIndex)
	{
		EffectManager.Instance.RemoveByGroupName("RuneEquipEffect");
		if (nIndex < 0 || nIndex >= this.RuneEquipList.Length)
		{
			return;
		}
		this.SetRuneEquip(this.RuneEquipList[nIndex], nIndex);
		EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shenwenXQ_01", this.RuneEquipList[nIndex].gameObject, 0, "RuneEquipEffect", 1000, null, false);
		this.InitRightPanel();
		this.UpdateRedPoint();
	}

	/// <summary>
	/// The event carries the special slot type, 1 or 2; any other value is ignored.
	/// </summary>
	private void OnSpecialRuneEquip(int nIndex)
	{
		if (nIndex != 1 && nIndex != 2)
		{
			return;
		}
		if (nIndex == 1)
		{
			this.SetSpecialRune(this.m_SpecialRune1, this.RuneData.SpecialRune1, 1);
		}
		else if (nIndex == 2)
		{
			this.SetSpecialRune(this.m_SpecialRune2, this.RuneData.SpecialRune2, 2);
		}
		this.InitRightPanel();
		this.UpdateRedPoint();
	}

	/// <summary>
	/// After a demount the slot is redrawn and every highlight is cleared. The right panel is not
	/// redrawn here.
	/// </summary>
	private void OnDemount(int nIndex)
	{
		if (nIndex < 0 || nIndex >= this.RuneEquipList.Length)
		{
			return;
		}
		this.SetRuneEquip(this.RuneEquipList[nIndex], nIndex);
		this.SetAllRuneSelectFalse();
		this.UpdateRedPoint();
	}

	/// <summary>
	/// Renaming slots to "0" to "7" is what lets the click handlers parse a slot's index from
	/// go.name. Each slot is drawn from RuneData by its array position.
	/// </summary>
	private void InitRuneEquipList()
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			this.SetRuneEquip(this.RuneEquipList[i], i);
			this.RuneEquipList[i].name = i.ToString();
		}
	}

	private void InitSpecialRune()
	{
		this.SetSpecialRune(this.m_SpecialRune1, this.RuneData.SpecialRune1, 1);
		this.SetSpecialRune(this.m_SpecialRune2, this.RuneData.SpecialRune2, 2);
	}

	/// <summary>
	/// Draws one normal slot. The "Lock" child shows for locked slots and "Active" for unlocked
	/// ones. Inside "Active", "SquareItemBig" appears when a rune is equipped and "Empty" when none
	/// is. The level, the quality-coloured name and the jie label are filled from the equipped
	/// unit, then the highlight and red dot are set.
	/// </summary>
	private void SetRuneEquip(Transform trans, int nIndex)
	{
		bool unlocked = !this.RuneData.IsEquipedRuneLock(nIndex);
		WELTATRORuneDataUnit equipedRuneUnitByIndex = this.RuneData.GetEquipedRuneUnitByIndex(nIndex);
		bool isEmpty = equipedRuneUnitByIndex == null;
		Transform partTrans = trans.Find("Lock");
		if (partTrans != null)
		{
			partTrans.gameObject.SetActive(!unlocked);
		}
		partTrans = trans.Find("Active");
		if (partTrans != null)
		{
			partTrans.gameObject.SetActive(unlocked);
			if (unlocked)
			{
				Transform slotTrans = partTrans.Find("SquareItemBig");
				if (slotTrans != null)
				{
					slotTrans.gameObject.SetActive(!isEmpty);
					if (!isEmpty)
					{
						UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(slotTrans.gameObject, true, null);
						if (uiitemCtrl != null)
						{
							// The control's existing CItem is reused if present, and CleanUp
							// clears it before the new id and guid are set, so no fields from the
							// previous rune remain.
							CItem citem = uiitemCtrl.Item;
							if (citem == null)
							{
								citem = new CItem();
							}
							citem.CleanUp();
							citem.ItemId = equipedRuneUnitByIndex.Id;
							citem.ItemGuid = equipedRuneUnitByIndex.Guid;
							uiitemCtrl.ChangeItem(citem, 0);
						}
						Transform labelTrans = slotTrans.Find("Level");
						if (labelTrans != null)
						{
							UILabel label = labelTrans.GetComponent<UILabel>();
							// The name label sits under the level label, so a slot without a
							// "Level" child also shows no name. A missing item row leaves the name
							// blank.
							UIManager.SetLabel(label, "Lv." + equipedRuneUnitByIndex.Level.ToString());
							Transform nameTrans = labelTrans.Find("Name");
							if (nameTrans != null)
							{
								label = nameTrans.GetComponent<UILabel>();
								Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(equipedRuneUnitByIndex.Id);
								if (itemTab != null)
								{
									UIManager.SetLabel(label, itemTab.Name);
									UIManager.SetLabelColorByQuality(label, itemTab.Quality);
								}
								else
								{
									UIManager.SetLabel(label, "");
								}
							}
						}
						labelTrans = slotTrans.Find("Jie");
						if (labelTrans != null)
						{
							UILabel jieLabel = labelTrans.GetComponent<UILabel>();
							// A jie of 0 hides the jie label; a positive jie is shown through a
							// dictionary format string.
							if (equipedRuneUnitByIndex.Jie > 0)
							{
								jieLabel.gameObject.SetActive(true);
								UIManager.SetLabel(jieLabel, StrDictionary.GetClientDictionaryString(2003046, new object[]
								{
									equipedRuneUnitByIndex.Jie
								}));
							}
							else
							{
								jieLabel.gameObject.SetActive(false);
							}
						}
					}
				}
				slotTrans = partTrans.Find("Empty");
				if (slotTrans != null)
				{
					slotTrans.gameObject.SetActive(isEmpty);
					UIButton emptyBtn = slotTrans.GetComponent<UIButton>();
					if (emptyBtn != null)
					{
						// This method runs again after each level-up, equip and demount; a
						// callback already in the list is not added again, so the Empty button
						// keeps a single RuneEmputyOnClick callback.
						EventDelegate.Add(emptyBtn.onClick, new EventDelegate.Callback(this.RuneEmputyOnClick));
					}
				}
			}
		}
		// The slot stays highlighted only if it is the current selection. SetRuneSelect also drops
		// the highlight while the slot's Empty child is active.
		this.SetRuneSelect(trans, nIndex == this.CurSelectIndex, !unlocked);
		// For an equipped slot the dot follows CanLevelUp, and for an empty one it follows
		// CanEquip. UpdateRedPoint, which the event handlers call after redrawing, recomputes the
		// dot and also checks jie-up.
		Transform redPoint = trans.Find("RedPoint");
		if (redPoint != null)
		{
			if (!unlocked)
			{
				redPoint.gameObject.SetActive(false);
			}
			if (!isEmpty)
			{
				redPoint.gameObject.SetActive(this.RuneData.CanLevelUp(nIndex));
				return;
			}
			redPoint.gameObject.SetActive(this.RuneData.CanEquip(nIndex));
		}
	}

	/// <summary>
	/// Draws a special slot the same way as a normal slot, except there is no lock state and the
	/// empty button lives at "panel/Empty". The red dot is set by CheckSpecialRune for the given
	/// type, 1 or 2.
	/// </summary>
	private void SetSpecialRune(Transform trans, WELTATRORuneDataUnit vUnit, int nRuneType)
	{
		bool isEmpty = vUnit == null;
		Transform partTrans = trans.Find("Lock");
		partTrans = trans.Find("Active");
		if (partTrans != null)
		{
			Transform slotTrans = partTrans.Find("SquareItemBig");
			if (slotTrans != null)
			{
				slotTrans.gameObject.SetActive(!isEmpty);
				if (!isEmpty)
				{
					UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(slotTrans.gameObject, true, null);
					if (uiitemCtrl != null)
					{
						CItem citem = uiitemCtrl.Item;
						if (citem == null)
						{
							citem = new CItem();
						}
						citem.CleanUp();
						citem.ItemId = vUnit.Id;
						citem.ItemGuid = vUnit.Guid;
						uiitemCtrl.ChangeItem(citem, 0);
					}
					Transform labelTrans = slotTrans.Find("Level");
					if (labelTrans != null)
					{
						UILabel label = labelTrans.GetComponent<UILabel>();
						UIManager.SetLabel(label, "Lv." + vUnit.Level.ToString());
						Transform nameTrans = labelTrans.Find("Name");
						if (nameTrans != null)
						{
							label = nameTrans.GetComponent<UILabel>();
							Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
							if (itemTab != null)
							{
								UIManager.SetLabel(label, itemTab.Name);
								UIManager.SetLabelColorByQuality(label, itemTab.Quality);
							}
							else
							{
								UIManager.SetLabel(label, "");
							}
						}
					}
					labelTrans = slotTrans.Find("Jie");
					if (labelTrans != null)
					{
						UILabel jieLabel = labelTrans.GetComponent<UILabel>();
						if (vUnit.Jie > 0)
						{
							jieLabel.gameObject.SetActive(true);
							UIManager.SetLabel(jieLabel, StrDictionary.GetClientDictionaryString(2003046, new object[]
							{
								vUnit.Jie
							}));
						}
						else
						{
							jieLabel.gameObject.SetActive(false);
						}
					}
				}
			}
			slotTrans = partTrans.Find("panel/Empty");
			if (slotTrans != null)
			{
				slotTrans.gameObject.SetActive(isEmpty);
				UIButton emptyBtn = slotTrans.GetComponent<UIButton>();
				if (emptyBtn != null)
				{
					// As with normal slots, the empty button keeps a single click delegate
					// however often the slot is redrawn.
					EventDelegate.Add(emptyBtn.onClick, new EventDelegate.Callback(this.SpecialRuneEmputyOnClick));
				}
			}
			this.CheckSpecialRune(nRuneType, trans);
		}
	}

	/// <summary>
	/// An empty special slot needs the current tower id, read from mission data, to be at least
	/// 101. Below that it only shows a tip. Otherwise it opens the suit duplication UI. When that
	/// UI reports back, this rune UI is put in the UI cache and Event_SwitchPanel is fired.
	/// </summary>
	private void SpecialRuneEmputyOnClick()
	{
		if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) < 101)
		{
			MessageTipManager.ShowTips(1662125, new object[0]);
			return;
		}
		UIManager.ShowUI(UIInfo.eSuitDuplicationUI, delegate(bool bSync, object[] vParam)
		{
			UIManager.AddCacheUIInfo(UIInfo.eRuneSetUI);
			CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
		}, new object[0]);
	}

	/// <summary>
	/// Clicking an empty normal slot clears all highlights and shows a tip; nothing is sent.
	/// </summary>
	private void RuneEmputyOnClick()
	{
		this.SetAllRuneSelectFalse();
		MessageTipManager.ShowTips(2030117, new object[0]);
	}

	/// <summary>
	/// A click on the mask clears the highlight on all eight normal slots and both special slots.
	/// </summary>
	private void MaskOnClick(GameObject go)
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			this.SetRuneSelect(this.RuneEquipList[i], false, false);
		}
		this.SetRuneSelect(this.m_SpecialRune1, false, false);
		this.SetRuneSelect(this.m_SpecialRune2, false, false);
	}

	private void SetAllRuneSelectFalse()
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			this.SetRuneSelect(this.RuneEquipList[i], false, false);
		}
		this.SetRuneSelect(this.m_SpecialRune1, false, false);
		this.SetRuneSelect(this.m_SpecialRune2, false, false);
	}

	/// <summary>
	/// A slot with an active Empty child is never highlighted, whatever bSelect says. The highlight
	/// itself is the slot's "Select" child.
	/// </summary>
	private void SetRuneSelect(Transform t, bool bSelect, bool bLock = false)
	{
		Transform partTrans = t.Find("Active");
		if (partTrans != null)
		{
			Transform emptyTrans = partTrans.Find("Empty");
			if (emptyTrans != null && emptyTrans.gameObject.activeSelf)
			{
				bSelect = false;
			}
		}
		partTrans = t.Find("Select");
		if (partTrans != null)
		{
			partTrans.gameObject.SetActive(bSelect);
		}
	}

	/// <summary>
	/// Picks the rune to show from m_SpecialType: the normal slot at CurSelectIndex, SpecialRune1
	/// or SpecialRune2. The panel is hidden first and shown again only when that rune exists.
	/// m_CurRuneUnit keeps the last rune found, so ShowLevelUpPanel and ShowJieUpPanel can reopen
	/// it, and a lookup that finds nothing leaves it unchanged.
	/// </summary>
	private void InitRightPanel()
	{
		this.RuneLevelUpPanel.SetActive(false);
		WELTATRORuneDataUnit smdruneDataUnit = null;
		if (this.m_SpecialType == 0)
		{
			smdruneDataUnit = this.RuneData.GetEquipedRuneUnitByIndex(this.CurSelectIndex);
		}
		else if (this.m_SpecialType == 1)
		{
			smdruneDataUnit = this.RuneData.SpecialRune1;
		}
		else if (this.m_SpecialType == 2)
		{
			smdruneDataUnit = this.RuneData.SpecialRune2;
		}
		this.RuneLevelUpPanel.SetActive(smdruneDataUnit != null);
		if (smdruneDataUnit != null)
		{
			this.m_CurRuneUnit = smdruneDataUnit;
			this.InitLevelUpPanel(smdruneDataUnit);
			this.InitJieUpPanel(smdruneDataUnit);
		}
		this.UpdateRedPoint();
	}

	private void ResetRuneItem(Transform trans, WELTATRORuneDataUnit vUnit)
	{
		Tab_RuneAttr runeAttrTab = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit._Id);
		if (runeAttrTab == null)
		{
			return;
		}
		Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit._Id);
		if (itemTab == null)
		{
			return;
		}
		Transform partTrans = trans.Find("SquareItemBig");
		if (partTrans != null)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(partTrans.gameObject, true, null);
			if (uiitemCtrl != null)
			{
				CItem citem = uiitemCtrl.Item;
				if (citem == null)
				{
					citem = new CItem();
				}
				citem.CleanUp();
				citem.ItemId = vUnit._Id;
				uiitemCtrl.ChangeItem(citem, this.m_AllPanelBitNum);
				uiitemCtrl.SetBtnOnClickNoneBtn();
			}
		}
		partTrans = trans.Find("Name");
		if (partTrans != null)
		{
			UILabel nameLabel = partTrans.GetComponent<UILabel>();
			UIManager.SetLabel(nameLabel, itemTab.Name);
			UIManager.SetLabelColorByQuality(nameLabel, itemTab.Quality);
		}
		partTrans = trans.Find("Level");
		if (partTrans != null)
		{
			if (runeAttrTab.RuneType == 3)
			{
				partTrans.gameObject.SetActive(false);
			}
			else
			{
				partTrans.gameObject.SetActive(true);
				UIManager.SetLabel(partTrans.GetComponent<UILabel>(), " LV." + vUnit._Level.ToString());
			}
		}
		for (int i = 0; i < runeAttrTab.AttrIDList.Count; i++)
		{
			partTrans = trans.Find("Attr" + i.ToString());
			if (partTrans != null)
			{
				bool hasAttr = runeAttrTab.AttrIDList[i] >= 0;
				partTrans.gameObject.SetActive(hasAttr);
				if (hasAttr)
				{
					string attrText = StrDictionary.GetClientDictionaryString(runeAttrTab.AttrIDList[i], new object[0]);
					attrText += UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[i] + runeAttrTab.AttrValueIncList[i] * (vUnit.Level - 1), (EPropertyType)runeAttrTab.AttrIDList[i]);
					UIManager.SetLabel(partTrans.GetComponent<UILabel>(), attrText);
				}
			}
		}
		partTrans = trans.Find("Contain");
		if (partTrans != null)
		{
			partTrans.gameObject.SetActive(this.RuneData.EquipedRuneContainAttr(vUnit.Id, this.CurSelectIndex));
		}
	}

	/// <summary>
	/// Builds the catalogue from Tab_RuneAttr. A row is kept when it has an item row, a LevelupType
	/// of 0 or more, and either a quality from 2 to 5 with an UnlockTowID of 0 or more, or one of
	/// the two listed item ids. Those two ids always go into group 0. Groups are children of the
	/// table named by tower id and are cloned from RuneAllItemPrefab on first need. For example,
	/// rows for towers 5, 5 and 7 create group "5", fill its template, clone a second entry into
	/// it, then create group "7".
	/// </summary>
	private void InitRuneAllPanel()
	{
		int towerId = -1;
		Transform groupTrans = null;
		bool isNewGroup = true;
		List<Tab_RuneAttr> listData = Garrevex.DataInstance<Tab_RuneAttr>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(listData[i].ID);
			if (itemTab != null)
			{
				if (listData[i].LevelupType >= 0)
				{
					if ((itemTab.Quality >= 2 && itemTab.Quality <= 5) || itemTab.Id == 161000505 || itemTab.Id == 161000515)
					{
						if (listData[i].UnlockTowID >= 0 || itemTab.Id == 161000505 || itemTab.Id == 161000515)
						{
							if (itemTab.Id != 161000505 && itemTab.Id != 161000515)
							{
								towerId = listData[i].UnlockTowID;
							}
							else
							{
								towerId = 0;
							}
							isNewGroup = false;
							// isNewGroup stays false when the group already exists, so
							// AddRuneAllItem clones a new entry instead of overwriting the group's
							// first one.
							groupTrans = this.RuneAllList.transform.Find(towerId.ToString());
							if (groupTrans == null)
							{
								groupTrans = UnityEngine.Object.Instantiate<GameObject>(this.RuneAllItemPrefab, this.RuneAllList.transform).transform;
								groupTrans.name = towerId.ToString();
								Tab_CopySceneTower towerTab = Garrevex.DataInstance<Tab_CopySceneTower>.Instance.GetDataById(towerId);
								// A group title shows the tower name unless the tower is the first
								// row of the tower table. Group 0, used by the two listed ids,
								// gets a dictionary title instead.
								if (towerTab != null && towerId != global::System.Linq.Enumerable.First<Tab_CopySceneTower>(Garrevex.DataInstance<Tab_CopySceneTower>.Instance.ListData).Id)
								{
									Transform titleTrans = groupTrans.Find("Title");
									if (titleTrans != null)
									{
										titleTrans.gameObject.SetActive(true);
										UIManager.SetLabel(titleTrans.GetComponent<UILabel>(), towerTab.TowerName);
									}
								}
								else if (itemTab.Id == 161000505 || itemTab.Id == 161000515)
								{
									Transform titleTrans = groupTrans.Find("Title");
									if (titleTrans != null)
									{
										titleTrans.gameObject.SetActive(true);
										UIManager.SetLabel(titleTrans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2030151, new object[0]));
									}
								}
								// isNewGroup is true only for a newly created group, so its first rune
								// reuses the template child of "List" instead of cloning it.
								isNewGroup = true;
							}
							Transform listTrans = groupTrans.Find("List");
							if (listTrans != null)
							{
								this.AddRuneAllItem(listTrans, listData[i].ID, isNewGroup);
							}
						}
					}
				}
			}
		}
		this.RuneAllList.Reposition();
		this.RuneAllScrollView.ResetPosition();
	}

	/// <summary>
	/// The first rune of a group fills the prefab's template child in place. Later runes clone that
	/// child, so every entry inherits its layout. Each entry is named by its item id. The icon
	/// comes from the sex-specific table when it has a row (Sex 1 takes the men's icon, any other
	/// value the women's), and from the item row otherwise. The level label always reads LV.1.
	/// </summary>
	private void AddRuneAllItem(Transform trans, int nId, bool bIsNew)
	{
		Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(nId);
		if (itemTab == null)
		{
			return;
		}
		Transform itemTrans;
		if (bIsNew)
		{
			itemTrans = trans.GetChild(0);
		}
		else
		{
			itemTrans = UnityEngine.Object.Instantiate<GameObject>(trans.GetChild(0).gameObject, trans).transform;
		}
		itemTrans.name = nId.ToString();
		Transform partTrans = itemTrans.Find("SquareItemBig");
		if (partTrans != null)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(partTrans.gameObject, true, null);
			if (uiitemCtrl != null)
			{
				CItem citem = uiitemCtrl.Item;
				if (citem == null)
				{
					citem = new CItem();
				}
				citem.CleanUp();
				citem.ItemId = nId;
				uiitemCtrl.ChangeItem(citem, this.m_AllPanelBitNum);
				uiitemCtrl.SetBtnOnClickNoneBtn();
			}
			Tab_CommonItemDataAboutSex sexIconTab = Garrevex.DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(nId);
			if (sexIconTab != null)
			{
				if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
				{
					UIManager.SetSprite(partTrans.GetComponent<UISprite>(), sexIconTab.MenIcon);
				}
				else
				{
					UIManager.SetSprite(partTrans.GetComponent<UISprite>(), sexIconTab.WomenIcon);
				}
			}
			else
			{
				UIManager.SetSprite(partTrans.GetComponent<UISprite>(), itemTab.Icon);
			}
		}
		partTrans = itemTrans.Find("Name");
		if (partTrans != null)
		{
			UILabel nameLabel = partTrans.GetComponent<UILabel>();
			UIManager.SetLabel(nameLabel, itemTab.Name);
			UIManager.SetLabelColorByQuality(nameLabel, itemTab.Quality);
		}
		partTrans = itemTrans.Find("Label");
		if (partTrans != null)
		{
			UIManager.SetLabel(partTrans.GetComponent<UILabel>(), " LV.1");
		}
	}

	/// <summary>
	/// The unlock hint shows only while slot 7 is still locked. It names the first tower, in table
	/// order, whose id is greater than the current tower id and which unlocks a rune. A current id
	/// of 0 or less is replaced by the first tower's id, so that tower itself is skipped. For
	/// example, with current id 12 and towers 13 (no unlock) and 15 (unlock), the hint names tower
	/// 15. With no such tower, the hint is hidden.
	/// </summary>
	private void UpdateUnLockDesc()
	{
		if (!this.RuneData.IsEquipedRuneLock(7))
		{
			this.UnLockDesc.gameObject.SetActive(false);
			return;
		}
		this.UnLockDesc.gameObject.SetActive(true);
		int curTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
		if (curTowerId <= 0)
		{
			curTowerId = global::System.Linq.Enumerable.First<Tab_CopySceneTower>(Garrevex.DataInstance<Tab_CopySceneTower>.Instance.ListData).Id;
		}
		Tab_CopySceneTower unlockTower = null;
		List<Tab_CopySceneTower> listData = Garrevex.DataInstance<Tab_CopySceneTower>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Id > curTowerId && listData[i].IsUnlockRune)
			{
				unlockTower = listData[i];
				break;
			}
		}
		if (unlockTower == null)
		{
			this.UnLockDesc.gameObject.SetActive(false);
			return;
		}
		UIManager.SetLabel(this.UnLockDesc, StrDictionary.GetClientDictionaryString(4901, new object[]
		{
			unlockTower.TowerName + unlockTower.Name
		}));
	}

	/// <summary>
	/// Recomputes the dot for all eight normal slots and both special slots from current RuneData.
	/// It runs after every redraw triggered by an event.
	/// </summary>
	private void UpdateRedPoint()
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			bool active = !this.RuneData.IsEquipedRuneLock(i);
			this.CheckRedPoint(this.RuneData.GetEquipedRuneUnitByIndex(i), this.RuneEquipList[i], i, active);
		}
		this.CheckSpecialRune(1, this.m_SpecialRune1);
		this.CheckSpecialRune(2, this.m_SpecialRune2);
	}

	/// <summary>
	/// For an equipped rune, a possible jie-up turns the dot on first; otherwise CanLevelUp
	/// decides. For an empty slot, CanEquip for that index decides.
	/// </summary>
	private void CheckRedPoint(WELTATRORuneDataUnit vUnit, Transform nRoot, int nIndex, bool active)
	{
		bool isEmpty = vUnit == null;
		Transform redPoint = nRoot.Find("RedPoint");
		if (redPoint != null)
		{
			if (!active)
			{
				redPoint.gameObject.SetActive(false);
			}
			if (!isEmpty)
			{
				if (this.RuneData.CanJieUp(nIndex))
				{
					redPoint.gameObject.SetActive(true);
					return;
				}
				redPoint.gameObject.SetActive(this.RuneData.CanLevelUp(nIndex));
				return;
			}
			else
			{
				redPoint.gameObject.SetActive(this.RuneData.CanEquip(nIndex));
			}
		}
	}

	/// <summary>
	/// A filled special slot uses index 8 for type 1 and 9 for type 2, with jie-up checked before
	/// level-up. An empty special slot shows the dot when any rune in the bag has a matching
	/// RuneType in Tab_RuneAttr. Any other type leaves the dot unchanged.
	/// </summary>
	private void CheckSpecialRune(int nRuneType, Transform nRoot)
	{
		Transform redPoint = nRoot.Find("RedPoint");
		if (redPoint == null)
		{
			return;
		}
		if (nRuneType == 1)
		{
			if (this.RuneData.SpecialRune1 != null)
			{
				if (this.RuneData.CanJieUp(8))
				{
					redPoint.gameObject.SetActive(true);
					return;
				}
				redPoint.gameObject.SetActive(this.RuneData.CanLevelUp(8));
				return;
			}
			else
			{
				Tab_RuneAttr tab_RuneAttr = null;
				for (int i = 0; i < this.RuneData.RuneDataBag.Count; i++)
				{
					tab_RuneAttr = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(this.RuneData.RuneDataBag[i].Id);
					if (tab_RuneAttr != null && tab_RuneAttr.RuneType == 1)
					{
						redPoint.gameObject.SetActive(true);
						return;
					}
				}
				redPoint.gameObject.SetActive(false);
				return;
			}
		}
		else if (nRuneType == 2)
		{
			if (this.RuneData.SpecialRune2 != null)
			{
				if (this.RuneData.CanJieUp(9))
				{
					redPoint.gameObject.SetActive(true);
					return;
				}
				redPoint.gameObject.SetActive(this.RuneData.CanLevelUp(9));
				return;
			}
			else
			{
				Tab_RuneAttr tab_RuneAttr2 = null;
				for (int j = 0; j < this.RuneData.RuneDataBag.Count; j++)
				{
					tab_RuneAttr2 = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(this.RuneData.RuneDataBag[j].Id);
					if (tab_RuneAttr2 != null && tab_RuneAttr2.RuneType == 2)
					{
						redPoint.gameObject.SetActive(true);
						return;
					}
				}
				redPoint.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Event_ChangeShader hides this whole screen object.
	/// </summary>
	private void ChangeShader()
	{
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// A demount is refused with a tip when the bag already holds 200 runes or more. Otherwise the
	/// ask is sent for CurSelectIndex, and the slot redraw comes from OnDemount on
	/// Event_RuneDemountRet.
	/// </summary>
	private void OnRuneDemount()
	{
		if (this.RuneData.RuneDataBag.Count >= 200)
		{
			MessageTipManager.ShowTips(2030150, new object[0]);
			return;
		}
		CG_DemountRune_Ask cg_DemountRune_Ask = new CG_DemountRune_Ask();
		cg_DemountRune_Ask.Pos = this.CurSelectIndex;
		NetworkSystem.Instance.SendMessage(cg_DemountRune_Ask);
	}

	/// <summary>
	/// Nothing opens until some rune has been shown on the right panel. The level-up effect is
	/// hidden before the popup, and the panel is redrawn from m_CurRuneUnit.
	/// </summary>
	private void ShowLevelUpPanel()
	{
		if (this.m_CurRuneUnit != null)
		{
			UIAnimationUtil.AddPopUIAnimation(UIAnimationEx.UIAnimationType.EAT_ZOOMINOUT, this.m_LevelUpPanel, false, null, null);
			this.LevelUpEffect.gameObject.SetActive(false);
			this.InitLevelUpPanel(this.m_CurRuneUnit);
		}
	}

	private void HideLevelUpPanel()
	{
		this.m_LevelUpPanel.SetActive(false);
	}

	/// <summary>
	/// Like InitRightPanel, but only for special types 1 and 2. An empty special slot returns
	/// early: the panel stays hidden and the red dots are not refreshed.
	/// </summary>
	private void InitSpecialRuneLevelUpPanel()
	{
		if (this.m_SpecialType != 1 && this.m_SpecialType != 2)
		{
			return;
		}
		this.RuneLevelUpPanel.SetActive(false);
		WELTATRORuneDataUnit smdruneDataUnit = null;
		if (this.m_SpecialType == 1)
		{
			smdruneDataUnit = this.RuneData.SpecialRune1;
		}
		else if (this.m_SpecialType == 2)
		{
			smdruneDataUnit = this.RuneData.SpecialRune2;
		}
		if (smdruneDataUnit == null)
		{
			return;
		}
		this.RuneLevelUpPanel.SetActive(smdruneDataUnit != null);
		if (smdruneDataUnit != null)
		{
			this.m_CurRuneUnit = smdruneDataUnit;
			this.InitLevelUpPanel(smdruneDataUnit);
			this.InitJieUpPanel(smdruneDataUnit);
		}
		this.UpdateRedPoint();
	}

	/// <summary>
	/// Shows the level-up section with the rune's icon and a title. The title uses the passive
	/// skill's name when the rune has one, otherwise the item's name, followed by " LV." and the
	/// level. Missing item or rune rows leave the section showing without its data filled in.
	/// </summary>
	private void InitLevelUpPanel(WELTATRORuneDataUnit vUnit)
	{
		if (vUnit == null)
		{
			return;
		}
		this.LevelUpPanel.SetActive(true);
		this.MaxLevelPanel.SetActive(false);
		Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
		if (itemTab == null)
		{
			return;
		}
		Tab_RuneAttr runeAttrTab = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
		if (runeAttrTab == null)
		{
			return;
		}
		CItem citem = this.RuneItemCtrl.Item;
		if (citem == null)
		{
			citem = new CItem();
		}
		citem.CleanUp();
		citem.ItemId = vUnit.Id;
		this.RuneItemCtrl.ChangeItem(citem, this.m_JieUpOrLevelBitNum);
		Tab_PassiveSkillBase skillTab = Garrevex.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(runeAttrTab.PassiveSkillID);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		if (skillTab == null)
		{
			stringBuilder.Append(itemTab.Name);
			stringBuilder.Append(" LV.");
			stringBuilder.Append(vUnit.Level);
		}
		else
		{
			stringBuilder.Append(skillTab.Name);
			stringBuilder.Append(" LV.");
			stringBuilder.Append(vUnit.Level);
		}
		string labelText = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(this.RuneName, labelText);
		UIManager.SetLabelColorByQuality(this.RuneName, itemTab.Quality);
		// The level row is looked up by the current level. A missing row is treated as max level:
		// the max panel shows the current values and no cost.
		Tab_RuneLevelExp levelExpTab = Garrevex.DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(vUnit.Level);
		if (levelExpTab == null)
		{
			this.LevelUpPanel.SetActive(false);
			this.MaxLevelPanel.SetActive(true);
			for (int i = 0; i < this.RuneMaxLevel.Length; i++)
			{
				if (skillTab == null)
				{
					// Attribute value = base + per-level increment × (Level − 1) + per-jie
					// increment × Jie. For example, base 100, increment 20, jie increment 50,
					// Level 3 and Jie 1 give 100 + 40 + 50 = 190. Ids below 0 hide the row.
					bool hasAttr = i < runeAttrTab.AttrIDList.Count && runeAttrTab.AttrIDList[i] >= 0;
					this.RuneMaxLevel[i].gameObject.SetActive(hasAttr);
					if (hasAttr)
					{
						string attrText = StrDictionary.GetClientDictionaryString(runeAttrTab.AttrIDList[i], new object[0]);
						string valueText = UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[i] + runeAttrTab.AttrValueIncList[i] * (vUnit.Level - 1) + runeAttrTab.AttrValueJieIncList[i] * vUnit.Jie, (EPropertyType)runeAttrTab.AttrIDList[i]);
						Transform rowTrans = this.RuneMaxLevel[i].Find("Attr");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), attrText);
						}
						rowTrans = this.RuneMaxLevel[i].Find("Value");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), valueText);
						}
					}
				}
				else if (i == 1)
				{
					this.RuneMaxLevel[i].gameObject.SetActive(false);
				}
				else
				{
					string skillName = skillTab.Name;
					// The skill value is stored in ten-thousandths and shown as a percentage. For
					// example, base 500, per-level 100, per-jie 200, Level 3 and Jie 1 give (500 +
					// 200 + 200) / 10000 = 0.09, shown as "0.09%".
					float skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * (vUnit.Level - 1) + runeAttrTab.RuneSkillJieValue * vUnit.Jie) / 10000f;
					Transform rowTrans = this.RuneMaxLevel[i].Find("Attr");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillName);
					}
					rowTrans = this.RuneMaxLevel[i].Find("Value");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillValue.ToString() + "%");
					}
				}
			}
		}
		else
		{
			for (int j = 0; j < this.RuneLevelUp.Length; j++)
			{
				if (skillTab == null)
				{
					bool hasAttr = j < runeAttrTab.AttrIDList.Count && runeAttrTab.AttrIDList[j] >= 0;
					this.RuneLevelUp[j].gameObject.SetActive(hasAttr);
					if (hasAttr)
					{
						string attrText = StrDictionary.GetClientDictionaryString(runeAttrTab.AttrIDList[j], new object[0]);
						string valueText = UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[j] + runeAttrTab.AttrValueIncList[j] * (vUnit.Level - 1) + runeAttrTab.AttrValueJieIncList[j] * vUnit.Jie, (EPropertyType)runeAttrTab.AttrIDList[j]);
						Transform rowTrans = this.RuneLevelUp[j].Find("Attr");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), attrText);
						}
						rowTrans = this.RuneLevelUp[j].Find("Value");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), valueText);
						}
						rowTrans = this.RuneLevelUp[j].Find("Next");
						if (rowTrans != null)
						{
							// The "Next" column uses Level instead of Level − 1, which adds one
							// more level increment. With the numbers above, 100 + 60 + 50 = 210.
							attrText = UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[j] + runeAttrTab.AttrValueIncList[j] * vUnit.Level + runeAttrTab.AttrValueJieIncList[j] * vUnit.Jie, (EPropertyType)runeAttrTab.AttrIDList[j]);
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), attrText);
						}
					}
				}
				else if (j == 1)
				{
					this.RuneLevelUp[j].gameObject.SetActive(false);
				}
				else
				{
					string skillName = skillTab.Name;
					float skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * (vUnit.Level - 1) + runeAttrTab.RuneSkillJieValue * vUnit.Jie) / 10000f;
					Transform rowTrans = this.RuneLevelUp[j].Find("Attr");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillName);
					}
					stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append(skillValue);
					stringBuilder.Append("%");
					labelText = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					rowTrans = this.RuneLevelUp[j].Find("Value");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), labelText);
					}
					rowTrans = this.RuneLevelUp[j].Find("Next");
					if (rowTrans != null)
					{
						skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * vUnit.Level + runeAttrTab.RuneSkillJieValue * vUnit.Jie) / 10000f;
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillValue.ToString() + "%");
					}
				}
			}
			// The experience cost comes from the level row's QualityList at LevelupType - 1. A rune
			// of type 0 cannot level up (CanLevelUp), so it shows a cost of 0.
			int needExp = runeAttrTab.LevelupType >= 1 ? levelExpTab.QualityList[runeAttrTab.LevelupType - 1] : 0;
			int money_RuneExp = GameManager.gameManager.PlayerDataPool.Money.GetMoney_RuneExp();
			string ownedExpText = null;
			// The owned amount is recoloured when it is below the cost. The whole "owned/cost"
			// text is then wrapped in another quality colour.
			if (money_RuneExp < needExp)
			{
				ownedExpText = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], money_RuneExp.ToString());
			}
			else
			{
				ownedExpText = money_RuneExp.ToString();
			}
			stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(ownedExpText);
			stringBuilder.Append("/");
			stringBuilder.Append(needExp);
			labelText = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			UIManager.SetLabel(this.NeedExp, ChatTool.SetTextColor(ColorManager.ItemQualityColor[2], labelText));
			// The button's enabled state uses the same index mapping as OnLevelUpBtnCLick, and the
			// panel's red dot mirrors the button.
			if (this.m_SpecialType == 0)
			{
				this.LevelUpBtn.isEnabled = this.RuneData.CanLevelUp(this.CurSelectIndex);
			}
			else if (this.m_SpecialType == 1)
			{
				this.LevelUpBtn.isEnabled = this.RuneData.CanLevelUp(8);
			}
			else if (this.m_SpecialType == 2)
			{
				this.LevelUpBtn.isEnabled = this.RuneData.CanLevelUp(9);
			}
			this.LevelUpRedPoint.SetActive(this.LevelUpBtn.isEnabled);
			// Each tween is disabled, rewound to factor 0 and re-enabled, so it replays from the
			// start on every redraw.
			this.m_TweenPosLevelUp1.enabled = false;
			this.m_TweenPosLevelUp2.enabled = false;
			this.m_TweenPosLevelUp1.tweenFactor = 0f;
			this.m_TweenPosLevelUp2.tweenFactor = 0f;
			this.m_TweenPosLevelUp1.enabled = true;
			this.m_TweenPosLevelUp2.enabled = true;
		}
	}

	/// <summary>
	/// Mirrors InitLevelUpPanel for jie (rank). The jie row is looked up by the current Jie, and a
	/// missing row shows the max-jie view. The "Next" values add one jie and keep the level
	/// unchanged. With base 100, increment 20, jie increment 50, Level 3 and Jie 1, the current
	/// value is 190 and the next is 240. The title passes the name and jie, joined into one string,
	/// to a dictionary format.
	/// </summary>
	private void InitJieUpPanel(WELTATRORuneDataUnit vUnit)
	{
		if (vUnit == null)
		{
			return;
		}
		this.JieUpPanel.SetActive(true);
		this.MaxJiePanel.SetActive(false);
		Tab_CommonItem itemTab = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
		if (itemTab == null)
		{
			return;
		}
		Tab_RuneAttr runeAttrTab = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
		if (runeAttrTab == null)
		{
			return;
		}
		Tab_RuneJieExp jieExpTab = Garrevex.DataInstance<Tab_RuneJieExp>.Instance.GetDataById(vUnit.Jie);
		CItem citem = this.RuneItemCtrl2.Item;
		if (citem == null)
		{
			citem = new CItem();
		}
		citem.CleanUp();
		citem.ItemId = vUnit.Id;
		this.RuneItemCtrl2.ChangeItem(citem, this.m_JieUpOrLevelBitNum);
		Tab_PassiveSkillBase skillTab = Garrevex.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(runeAttrTab.PassiveSkillID);
		if (skillTab == null)
		{
			UIManager.SetLabel(this.RuneName2, StrDictionary.GetClientDictionaryString(2003046, new object[]
			{
				itemTab.Name + vUnit.Jie.ToString()
			}));
		}
		else
		{
			UIManager.SetLabel(this.RuneName2, StrDictionary.GetClientDictionaryString(2003046, new object[]
			{
				skillTab.Name + vUnit.Jie.ToString()
			}));
		}
		UIManager.SetLabelColorByQuality(this.RuneName2, itemTab.Quality);
		if (jieExpTab == null)
		{
			this.JieUpPanel.SetActive(false);
			this.MaxJiePanel.SetActive(true);
			for (int i = 0; i < this.RuneMaxJie.Length; i++)
			{
				if (skillTab == null)
				{
					bool hasAttr = i < runeAttrTab.AttrIDList.Count && runeAttrTab.AttrIDList[i] >= 0;
					this.RuneMaxJie[i].gameObject.SetActive(hasAttr);
					if (hasAttr)
					{
						string attrText = ChatTool.SetTextColor(ColorManager.UITextColor[3], StrDictionary.GetClientDictionaryString(runeAttrTab.AttrIDList[i], new object[0]));
						string valueText = ChatTool.SetTextColor(ColorManager.ItemQualityColor[2], UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[i] + runeAttrTab.AttrValueIncList[i] * (vUnit.Level - 1) + runeAttrTab.AttrValueJieIncList[i] * vUnit.Jie, (EPropertyType)runeAttrTab.AttrIDList[i]));
						Transform rowTrans = this.RuneMaxJie[i].Find("Attr");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), attrText);
						}
						rowTrans = this.RuneMaxJie[i].Find("Value");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), valueText);
						}
					}
				}
				else if (i == 1)
				{
					this.RuneMaxJie[i].gameObject.SetActive(false);
				}
				else
				{
					string skillName = ChatTool.SetTextColor(ColorManager.UITextColor[3], skillTab.Name);
					float skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * (vUnit.Level - 1) + runeAttrTab.RuneSkillJieValue * vUnit.Jie) / 10000f;
					Transform rowTrans = this.RuneMaxJie[i].Find("Attr");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillName);
					}
					rowTrans = this.RuneMaxJie[i].Find("Value");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillValue.ToString() + "%");
					}
				}
			}
		}
		else
		{
			for (int j = 0; j < this.RuneJieUp.Length; j++)
			{
				if (skillTab == null)
				{
					bool hasAttr = j < runeAttrTab.AttrIDList.Count && runeAttrTab.AttrIDList[j] >= 0;
					this.RuneJieUp[j].gameObject.SetActive(hasAttr);
					if (hasAttr)
					{
						string attrText = ChatTool.SetTextColor(ColorManager.UITextColor[3], StrDictionary.GetClientDictionaryString(runeAttrTab.AttrIDList[j], new object[0]));
						string valueText = ChatTool.SetTextColor(ColorManager.ItemQualityColor[2], UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[j] + runeAttrTab.AttrValueIncList[j] * (vUnit.Level - 1) + runeAttrTab.AttrValueJieIncList[j] * vUnit.Jie, (EPropertyType)runeAttrTab.AttrIDList[j]));
						Transform rowTrans = this.RuneJieUp[j].Find("Attr");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), attrText);
						}
						rowTrans = this.RuneJieUp[j].Find("Value");
						if (rowTrans != null)
						{
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), valueText);
						}
						rowTrans = this.RuneJieUp[j].Find("Next");
						if (rowTrans != null)
						{
							attrText = UIManager.GetAttrValueStringIncOrDel(runeAttrTab.AttrValueList[j] + runeAttrTab.AttrValueIncList[j] * (vUnit.Level - 1) + runeAttrTab.AttrValueJieIncList[j] * (vUnit.Jie + 1), (EPropertyType)runeAttrTab.AttrIDList[j]);
							UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), attrText);
						}
					}
				}
				else if (j == 1)
				{
					this.RuneJieUp[j].gameObject.SetActive(false);
				}
				else
				{
					string skillName = ChatTool.SetTextColor(ColorManager.UITextColor[3], skillTab.Name);
					float skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * (vUnit.Level - 1) + runeAttrTab.RuneSkillJieValue * vUnit.Jie) / 10000f;
					Transform rowTrans = this.RuneJieUp[j].Find("Attr");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillName);
					}
					rowTrans = this.RuneJieUp[j].Find("Value");
					if (rowTrans != null)
					{
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillValue.ToString() + "%");
					}
					rowTrans = this.RuneJieUp[j].Find("Next");
					if (rowTrans != null)
					{
						skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * (vUnit.Level - 1) + runeAttrTab.RuneSkillJieValue * (vUnit.Jie + 1)) / 10000f;
						UIManager.SetLabel(rowTrans.GetComponent<UILabel>(), skillValue.ToString() + "%");
					}
				}
			}
			// The CItem built above is also passed to the material control, with its count set to
			// the number of matching runes in the bag. The required count comes from the jie row's
			// ItemNum.
			citem.ItemCount = this.RuneData.GetJieUpRuneListByBag(vUnit.Id);
			this.m_JieUpItemCtrl.SetNeedCount(jieExpTab.ItemNum, true, false);
			this.m_JieUpItemCtrl.ChangeItem(citem, this.m_RuneJieUpBitNum);
			this.m_JieUpItemCtrl.SetBtnOnClickNoneBtn();
			// The jie-up button follows CanJieUp with the same index mapping as OnJieUpBtnClick,
			// and the panel's red dot mirrors the button.
			if (this.m_SpecialType == 0)
			{
				this.JieUpBtn.isEnabled = this.RuneData.CanJieUp(this.CurSelectIndex);
			}
			else if (this.m_SpecialType == 1)
			{
				this.JieUpBtn.isEnabled = this.RuneData.CanJieUp(8);
			}
			else if (this.m_SpecialType == 2)
			{
				this.JieUpBtn.isEnabled = this.RuneData.CanJieUp(9);
			}
			this.m_JieUpRedPoint.SetActive(this.JieUpBtn.isEnabled);
			this.m_TweenPosJieUp1.enabled = false;
			this.m_TweenPosJieUp2.enabled = false;
			this.m_TweenPosJieUp1.tweenFactor = 0f;
			this.m_TweenPosJieUp2.tweenFactor = 0f;
			this.m_TweenPosJieUp1.enabled = true;
			this.m_TweenPosJieUp2.enabled = true;
		}
	}

	/// <summary>
	/// Works like ShowLevelUpPanel: it needs a current rune, hides the jie-up effect, pops the
	/// panel and redraws it from m_CurRuneUnit.
	/// </summary>
	private void ShowJieUpPanel()
	{
		if (this.m_CurRuneUnit != null)
		{
			UIAnimationUtil.AddPopUIAnimation(UIAnimationEx.UIAnimationType.EAT_ZOOMINOUT, this.m_JieUpPanel, false, null, null);
			this.m_JieUpEffect.SetActive(false);
			this.InitJieUpPanel(this.m_CurRuneUnit);
		}
	}

	private void HideJieUpPanel()
	{
		this.m_JieUpPanel.SetActive(false);
	}

	/// <summary>
	/// Collects one line per stat from every equipped rune; null entries are skipped. A plain rune
	/// adds up to two attributes with ids of 0 or more, valued with the same level and jie formula,
	/// signed "+" except attribute 55, which gets "-". A skill rune adds one line: its skill name
	/// and percentage. With no lines, a tip is shown instead of the attribute panel.
	/// </summary>
	private void AttrPanelBtnOnClick(GameObject go)
	{
		List<WELTATRORuneDataUnit> equipRunes = new List<WELTATRORuneDataUnit>();
		equipRunes.AddRange(this.RuneData.GetAllEquipRune());
		List<string> attrNames = new List<string>();
		List<string> attrValues = new List<string>();
		for (int i = 0; i < equipRunes.Count; i++)
		{
			if (equipRunes[i] != null)
			{
				Tab_RuneAttr runeAttrTab = Garrevex.DataInstance<Tab_RuneAttr>.Instance.GetDataById(equipRunes[i].Id);
				Tab_RuneLevelExp levelExpTab = Garrevex.DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(equipRunes[i].Level);
				if (runeAttrTab != null)
				{
					Tab_PassiveSkillBase skillTab = Garrevex.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(runeAttrTab.PassiveSkillID);
					if (skillTab == null)
					{
						for (int j = 0; j < 2; j++)
						{
							if (runeAttrTab.AttrIDList[j] >= 0)
							{
								attrNames.Add(Garrevex.DataInstance<Tab_StrDictionary>.Instance.GetDataById(runeAttrTab.AttrIDList[j]).StrDictionary);
								if (runeAttrTab.AttrIDList[j] == 55)
								{
									attrValues.Add("-" + UIManager.GetAttrValueTxt(runeAttrTab.AttrValueList[j] + runeAttrTab.AttrValueIncList[j] * (equipRunes[i].Level - 1) + runeAttrTab.AttrValueJieIncList[j] * equipRunes[i].Jie, (EPropertyType)runeAttrTab.AttrIDList[j], 0));
								}
								else
								{
									attrValues.Add("+" + UIManager.GetAttrValueTxt(runeAttrTab.AttrValueList[j] + runeAttrTab.AttrValueIncList[j] * (equipRunes[i].Level - 1) + runeAttrTab.AttrValueJieIncList[j] * equipRunes[i].Jie, (EPropertyType)runeAttrTab.AttrIDList[j], 0));
								}
							}
						}
					}
					else
					{
						attrNames.Add(skillTab.Name);
						float skillValue = (runeAttrTab.RuneSkillBaseValue + runeAttrTab.RuneSkillLevelValue * (equipRunes[i].Level - 1) + runeAttrTab.RuneSkillJieValue * equipRunes[i].Jie) / 10000f;
						attrValues.Add(skillValue.ToString() + "%");
					}
				}
			}
		}
		if (attrNames.Count > 0)
		{
			Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-345f, -130f, 0f), attrNames, attrValues, StrDictionary.GetClientDictionaryString(2030154, new object[0]));
			return;
		}
		MessageTipManager.ShowTips(2030155, new object[0]);
	}

	/// <summary>
	/// Read from the player data pool on each access, so every check uses current data.
	/// </summary>
	private RuneData RuneData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.RuneData;
		}
	}

	private UILabel UnLockDesc;

	private GameObject RuneLevelUpPanel;

	private UIItemCtrl RuneItemCtrl;

	private UILabel RuneName;

	/// <summary>
	/// One transform per normal slot, eight in all, matching buttons 0 to 7 and attribute-list
	/// objects 30 to 37.
	/// </summary>
	private Transform[] RuneEquipList = new Transform[8];

	private GameObject[] RuneEffect = new GameObject[0];

	private Transform[] RuneLevelUp = new Transform[2];

	private Transform[] RuneMaxLevel = new Transform[2];

	private UIButton LevelUpBtn;

	private UILabel NeedExp;

	private GameObject LevelUpPanel;

	private GameObject MaxLevelPanel;

	private UIItemCtrl RuneItemCtrl2;

	private UILabel RuneName2;

	private Transform[] RuneJieUp = new Transform[2];

	private Transform[] RuneMaxJie = new Transform[2];

	private UIButton JieUpBtn;

	private GameObject m_JieUpRedPoint;

	private GameObject JieUpPanel;

	private GameObject MaxJiePanel;

	private GameObject RuneAllPanel;

	private UITable RuneAllList;

	private GameObject RuneAllItemPrefab;

	private UIScrollView RuneAllScrollView;

	private GameObject LevelUpRedPoint;

	private GameObject LevelUpEffectPrefab;

	private Transform LevelUpEffectRoot;

	private GameObject AllUnlockEffectPrefab;

	private Transform AllUnlockEffectRoot;

	private GameObject LevelUpEffect;

	private GameObject AllUnlockEffect;

	/// <summary>
	/// -1 means no normal slot is selected. It is also the position sent by equip and demount asks.
	/// </summary>
	private int CurSelectIndex = -1;

	private AttributeList m_attrlist;

	private GameObject m_LevelUpPanel;

	private Transform m_SpecialRune1;

	private Transform m_SpecialRune2;

	private GameObject m_JieUpPanel;

	private UIItemCtrl m_JieUpItemCtrl;

	/// <summary>
	/// 0 means a normal slot is shown on the right panel, and 1 or 2 means the matching special
	/// slot. Every index mapping in this class branches on it.
	/// </summary>
	private int m_SpecialType;

	private GameObject m_EffectPoint1;

	private GameObject m_EffectObj1;

	private GameObject m_EffectPre1;

	private GameObject m_JieUpEffectPoint;

	private GameObject m_JieUpEffectPrefab;

	private GameObject m_JieUpEffect;

	private GameObject m_SpecialEffectPoint1;

	private GameObject m_SpecialEffectPoint2;

	private GameObject m_SpecialEffectPrefab;

	private int m_RuneJieUpBitNum;

	/// <summary>
	/// The last slot clicked inside the current double-click window; RuneUnitClickFunc acts on it.
	/// </summary>
	private GameObject m_ClickGameObj;

	/// <summary>
	/// The rune last shown on the right panel; ShowLevelUpPanel and ShowJieUpPanel reopen it.
	/// </summary>
	private WELTATRORuneDataUnit m_CurRuneUnit;

	/// <summary>
	/// Normal-slot clicks counted during the current 0.24 s window.
	/// </summary>
	private int m_ClickCount;

	private int m_SpecialClickCount;

	private bool m_IsSpecialRune;

	/// <summary>
	/// True while RuneUnitClickFunc is waiting, so further clicks only raise the counts.
	/// </summary>
	private bool m_bClicking;

	private int m_AllPanelBitNum;

	private int m_JieUpOrLevelBitNum;

	private GameObject m_Special1;

	private GameObject m_Special2;

	private GameObject m_SpecialEffect1;

	private GameObject m_SpecialEffect2;

	private TweenPosition m_TweenPosLevelUp1;

	private TweenPosition m_TweenPosLevelUp2;

	private TweenPosition m_TweenPosJieUp1;

	private TweenPosition m_TweenPosJieUp2;

	private const int MaxCount = 200;

	private bool bGuideing;

	/// <summary>
	/// Set once the catalogue has been built, so later opens only reposition it.
	/// </summary>
	private bool initRuneAllPanel;
}
