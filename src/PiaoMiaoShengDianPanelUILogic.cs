/*
 * Shows the world bosses of one page class and floor as a scrollable list of reusable rows, and
 * lets the player pick a boss to see its model, drops, counts and kill history, then travel to it.
 * Awake binds widgets by fixed index, picks a start floor and calls OnFloorBtnClick. That call
 * rebuilds the rows, then SelectMonster feeds the chosen row into OnBossUnitBtnClick, which fills
 * the right-hand panels. Each row's GameObject name holds its boss id, or "-1" when the row is
 * hidden, and click handlers, event refreshes and the sort comparer all read the id back from it.
 * Registered events redraw rows when boss state changes, and Update replays a showcase skill
 * animation on a timer.
 */
using Games.Animation_Modle;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.Scene;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;

class PiaoMiaoShengDianPanelUILogic : ComponentBase
{
	public GameObject UnitPrefab;
	public UIGrid UnitList;
	public UIScrollView ScrollView;
	public UICenterOnChild CenterOnChild;
	public UILabel TireLabel;
	public UILabel CountLabel;
	public GameObject BossPanel;
	public GameObject DropPanel;
	private  UIScrollView m_AwardItemSV;
	private  UIGrid m_AwardItemGrid;
	private  GameObject m_AwardItem;
	public GameObject MonsterPanel;
	public UILabel MonsterName;
	public UILabel MonsterDesc;
	public UILabel MonsterCountDesc;
	public UILabel MonsterCount;
	public UITexture FakeObjTexture;
	public UILabel BossCountDesc;
	public UILabel BossCount;
	public GameObject KillInfoPanel;
	public UILabel[] KillList;
	public UILabel Notice;
	/// <summary>
	/// Read through the player data pool on every access, so it reflects the current world boss
	/// data rather than a cached copy.
	/// </summary>
	WorldBossData BossData
	{
		get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
	}

	/// <summary>
	/// Reused buffer of boss attribute values; cleared and refilled on each InitBossInfoPanel call
	/// so it stays aligned with m_StrId.
	/// </summary>
	private List<long> m_AttrNum = new List<long>();

	public override void Awake()
	{
		// Five string ids matched by position with the five values InitBossInfoPanel puts into
		// m_AttrNum; keep both lists in the same order and length.
		m_StrId.Add(0);
		m_StrId.Add(30);
		m_StrId.Add(31);
		m_StrId.Add(5);
		m_StrId.Add(6);
		// Must run before anything below, because UnitList, ScrollView, FloorBtnList and the
		// panels are only bound here.
		InitAttribute();
		CurClassId = (int)UIDefine.UIDEFINE_PAGEID.PIAOMIAOSHENGDIAN;
		CurSelectId = 1;
		// With custom sorting, every UnitList.Reposition orders the rows through OnCustomCompare.
		UnitList.sorting = UIGrid.Sorting.Custom;
		UnitList.onCustomSort = OnCustomCompare;
		// Choosing a floor also builds its rows and selects a boss, so the right panel is filled
		// before the first frame.
		GameObject first = GetFirstFloorGo();
		OnFloorBtnClick(first);
		RegisterEvent();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	GameObject FloorBtnList;
	/// <summary>
	/// Widgets are taken by fixed position from the prefab's attribute lists, so reordering those
	/// lists silently rebinds the wrong objects.
	/// </summary>
	void InitAttribute()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstObj = attrList.m_lstGameObj;
		List<UILabel> lstLabel = attrList.m_lstLabel;
		List<UIButton> lstBtn = attrList.m_lstUIButton;
		ScrollView = lstObj[1].GetComponent<UIScrollView>();
		UnitList = lstObj[2].GetComponent<UIGrid>();
		// Left disabled; SelectMonster sets the scroll offset itself so the chosen row is in view.
		CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
		CenterOnChild.enabled = false;
		UnitPrefab = lstObj[3];
		BossPanel = lstObj[4];
		DropPanel = lstObj[5];
		m_AwardItemGrid = lstObj[6].GetComponent<UIGrid>();
		MonsterPanel = lstObj[7];
		KillInfoPanel = lstObj[8];
		FloorBtnList = lstObj[9];
		m_AwardItemSV = lstObj[11].GetComponent<UIScrollView>();
		m_AwardItem = lstObj[12];

		TireLabel = lstLabel[0];
		CountLabel = lstLabel[1];
		Notice = lstLabel[2];
		MonsterName = lstLabel[3];
		MonsterDesc = lstLabel[4];
		MonsterCount = lstLabel[5];
		BossCount = lstLabel[6];
		BossCountDesc = lstLabel[7];
		KillList = new UILabel[5];
		KillList[0] = lstLabel[8];
		KillList[1] = lstLabel[9];
		KillList[2] = lstLabel[10];
		KillList[3] = lstLabel[11];
		KillList[4] = lstLabel[12];
		MonsterCountDesc = lstLabel[13];

		BossBtn = lstBtn[0];
		EventDelegate.Add(BossBtn.onClick, new EventDelegate.Callback(OnBossInfoBtnClick));
		EventDelegate.Add(lstBtn[1].onClick, new EventDelegate.Callback(OnKillInfoPanelBtnClick));
		EventDelegate.Add(lstBtn[2].onClick, new EventDelegate.Callback(OnCloseKillInfoBtnClick));
		EventDelegate.Add(lstBtn[3].onClick, new EventDelegate.Callback(OnGotoBtnClick));
		// Floor buttons are children named by floor number ("1", "2"); clicks on their UnSelect
		// child are forwarded to that parent by OnFloorChildBtnClick.
		UIEventListener.Get(FloorBtnList.transform.Find("1/UnSelect").gameObject).onClick = OnFloorChildBtnClick;
		UIEventListener.Get(FloorBtnList.transform.Find("2/UnSelect").gameObject).onClick = OnFloorChildBtnClick;
	}

	/// <summary>
	/// Paired with UnRegisterEvent in OnDestroy so the handlers do not outlive the panel.
	/// </summary>
	void RegisterEvent()
	{
		CEventManager.Instance.RegisterEvent<int>(Games.GlobeDefine.EEventType.Event_UpdateBossState, UpdateWorldBossState);
		CEventManager.Instance.RegisterEvent<int>(Games.GlobeDefine.EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState);
	}

	public override void OnEnable()
	{
		// FakeObj stays null until InitModel first runs for a valid boss.
		if (FakeObj != null)
		{
			FakeObj.ShowFakeObj();
		}
		// Selects a row again each time the panel is enabled, which also refreshes the right
		// panel.
		SelectMonster();
		UIManager.AddCacheUIInfo((int)UIDefine.UIDEFINE_PAGEID.PIAOMIAOSHENGDIAN);
	}

	public override void Update()
	{
		UpdateAnima();
	}

	void UnRegisterEvent()
	{
		CEventManager.Instance.UnRegisterEvent<int>(Games.GlobeDefine.EEventType.Event_UpdateBossState, UpdateWorldBossState);
		CEventManager.Instance.UnRegisterEvent<int>(Games.GlobeDefine.EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState);
	}
	public override void OnDestroy()
	{
		if (FakeObj != null)
		{
			FakeObj.HideFakeObj(true);
		}
		UnRegisterEvent();
	}

	/// <summary>
	/// The row name is the boss id; hidden rows are named "-1" and stop at the negative check, and
	/// ids missing from the table stop at the lookup.
	/// </summary>
	public void OnBossUnitBtnClick(GameObject go)
	{
		int targetBossId = -1;
		if (!Int32.TryParse(go.name, out targetBossId))
		{
			return;
		}

		if (targetBossId < 0)
		{
			return;
		}

		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(targetBossId);
		if (vData == null)
		{
			return;
		}

		IsFirst = false;

		ClearAllButton();
		CurSelectId = targetBossId;
		// Country and Group bosses always count as alive; other types use IsBossDie. The result is
		// passed on as the dead flag.
		bool bSelect = !BossData.IsBossDie(CurSelectId) || vData.Type == (int)EBossType.EBT_Country || vData.Type == (int)EBossType.EBT_Group;
		SetButtonSelect(go.transform, true, !bSelect);
        InitRightPanel();
		// Holds off UpdateAnima's next skill playback until two seconds from now.
		AnimaTime = Time.time + 2.0f;
	}

	public void OnFloorChildBtnClick(GameObject go)
	{
		// The clicked object is the UnSelect child; its parent carries the floor number as its
		// name.
		go = go.transform.parent.gameObject;
		OnFloorBtnClick(go);
	}
	public void OnFloorBtnClick(GameObject go)
	{
		int targetFloor = -1;
		if (!Int32.TryParse(go.name, out targetFloor))
		{
			return;
		}

		if (targetFloor < 0)
		{
			return;
		}
		ClearAllFloorBtn();
		SetFloorBtnSelect(go.transform, true);
		// Must be set before InitUnitList, which filters rows by CurFloorId.
		CurFloorId = targetFloor;
		InitUnitList();
		SelectMonster();
	}

	public void OnBossInfoBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectID.ButtonClick);
		InitBossInfoPanel();
	}

	public void OnKillInfoPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectID.ButtonClick);
		InitKillInfoPanel();
	}

	public void OnCloseKillInfoBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectID.ButtonClick);
		// The close animation runs first; CloseKillInfoPanel deactivates the panel from its
		// callback.
		UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel, null);
	}

	void CloseKillInfoPanel()
	{
		KillInfoPanel.SetActive(false);
	}

	public void OnGotoBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectID.AcceptMission);
		BossData.RequestGotoWorldBoss(CurSelectId);
	}

	public void OnHelpBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectID.ButtonClick);
		var content = StrDictionary.GetClientDictionaryString(46210);
		var title = StrDictionary.GetClientDictionaryString(46209);
		HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left);
	}

	/// <summary>
	/// Table Class packs page class and floor as class * 100 + floor, e.g. Class 1502 gives class
	/// 15 and floor 2. Existing children are reused in order and only missing rows are
	/// instantiated; leftover children are hidden and renamed "-1" so name-based lookups skip them.
	/// </summary>
	void InitUnitList()
	{
		int unitListIndex = 0;
		List<Tab_WorldBoss> worldBossList = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < worldBossList.Count; i++)
		{
			if (worldBossList[i].Class / 100 == CurClassId && worldBossList[i].Class % 100 == CurFloorId)
			{
				GameObject childGo = null;
				if (unitListIndex < this.UnitList.transform.childCount)
				{
					childGo = this.UnitList.transform.GetChild(unitListIndex).gameObject;
					childGo.SetActive(true);
				}
				if (childGo == null)
				{
					childGo = GameObject.Instantiate(UnitPrefab) as GameObject;
					childGo.transform.parent = UnitList.transform;
					childGo.transform.localPosition = Vector3.zero;
					childGo.transform.localRotation = Quaternion.identity;
					childGo.transform.localScale = Vector3.one;
				}
				// Assigned with "=" rather than added, so a reused row never gathers duplicate
				// click handlers.
				UIEventListener.Get(childGo).onClick = OnBossUnitBtnClick;
				childGo.name = worldBossList[i].Id.ToString();
				ResetUnit(childGo.transform, worldBossList[i]);
				unitListIndex++;
			}
		}

		for (int j = unitListIndex; j < this.UnitList.transform.childCount; j++)
		{
			Transform childTrans = this.UnitList.transform.GetChild(j);
			childTrans.gameObject.SetActive(false);
			childTrans.name = "-1";
		}
		// Applies OnCustomCompare ordering to the active rows.
		UnitList.Reposition();
	}

	void ResetUnit(Transform trans, Tab_WorldBoss vData)
	{
		if (vData == null)
		{
			return;
		}
		Tab_RoleBaseAttr roleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
		int mainPlayerLv = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

		string bossName = null;
		// Random and daily-refresh bosses take their name from the fake object's char model; other
		// types use the role base attr name, and world bosses get a level suffix, e.g. name +
		// "Lv." + 80.
		if (vData.RefreshType == (int)ERefreshType.ERT_Random || vData.RefreshType == (int)ERefreshType.ERT_EveryDay)
		{
			Tab_FakeObject fakeObjData = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
			if (fakeObjData != null)
			{
				Tab_CharModel charModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeObjData.CharModelId);
				if (charModelData != null)
				{
					bossName = charModelData.Name;
				}
			}
		}
		else if (roleBaseAttrData != null)
		{
			bossName = roleBaseAttrData.Name;
			if (vData.Type == (int)EBossType.EBT_WorldBoss)
			{
				bossName = roleBaseAttrData.Name + "Lv." + roleBaseAttrData.Level;
			}
		}

		long nRespawnTime = BossData.GetBossRespawnTime(vData.Id);
		// A row is shown alive for Group, Country and SceneBoss types, or when the respawn time is
		// already past: respawn 1000 against server time 1200 counts as alive.
		bool bSelect = vData.Type == (int)EBossType.EBT_Group || vData.Type == (int)EBossType.EBT_Country || vData.Type == (int)EBossType.EBT_SceneBoss || nRespawnTime < ServerTimeHelper.CurServerTime;
		// Resets the row to unselected, with the dead look when it is not alive.
		SetButtonSelect(trans, false, !bSelect);

		Transform alive = trans.Find("Alive");
		if (alive != null)
		{
			alive.gameObject.SetActive(bSelect);
			if (bSelect)
			{
				Transform findName = alive.Find("Name");
				if (findName != null)
				{
					UIManager.SetLabel(findName.GetComponent<UILabel>(), bossName);
				}
			}
		}

		Transform die = trans.Find("Die");
		if (die != null)
		{
			die.gameObject.SetActive(!bSelect);
			if (!bSelect)
			{
				Transform findName = die.Find("Name");
				if (findName != null)
				{
					UIManager.SetLabel(findName.GetComponent<UILabel>(), bossName);
				}
			}
		}

		Transform desc = trans.Find("Desc");
		if (desc != null)
		{
			// The description only appears on dead world boss rows.
			desc.gameObject.SetActive(!bSelect && (vData.Type == (int)EBossType.EBT_WorldBoss));
		}

		Transform icon = trans.Find("Icon");
		if (icon != null)
		{
			GrayUISprite sprite = icon.GetComponent<GrayUISprite>();
			UIManager.SetSprite(sprite, vData.Icon);
			if (bSelect)
			{
				sprite.ClearGray();
			}
			else
			{
				sprite.SetGray();
			}
		}

		int ScenePoint = 0;
		// Group bosses take their scene points from entry 3 of the group point table's ParamList;
		// the others use the role base attr value. The label is hidden when the result is 0 or
		// less.
		if (vData.Type == (int)EBossType.EBT_Group)
		{
			Tab_GroupPoint groupPointTable = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
			if (groupPointTable != null)
			{
				ScenePoint = groupPointTable.ParamList[3];
			}
		}
		else if (roleBaseAttrData != null)
		{
			ScenePoint = roleBaseAttrData.ScenePoint;
		}

		Transform findScenePoint = trans.Find("ScenePoint");
		if (findScenePoint != null)
		{
			findScenePoint.gameObject.SetActive(ScenePoint > 0);
			if (ScenePoint > 0)
			{
				UIManager.SetLabel(findScenePoint.GetComponent<UILabel>(), ScenePoint.ToString());
			}
		}

		Transform findDanger = trans.Find("Danger");
		if (findDanger != null)
		{
			// Danger marks world bosses more than 50 levels above the player: for a level 120
			// boss, player level 69 shows it and level 70 does not.
			findDanger.gameObject.SetActive(vData.Type == (int)EBossType.EBT_WorldBoss && roleBaseAttrData != null && mainPlayerLv < roleBaseAttrData.Level - 50);
		}
	}

	/// <summary>
	/// Shows exactly one of Select, UnSelect or DieButton under "Button": selected wins, then the
	/// dead flag picks between the other two. The selected row's UIButton is disabled.
	/// </summary>
	void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
	{
		UIButton btn = trans.GetComponent<UIButton>();
		if (btn != null)
		{
			btn.isEnabled = !bSelect;
		}

		Transform buttonTrans = trans.Find("Button");
		if (buttonTrans != null)
		{
			Transform findSelect = buttonTrans.Find("Select");
			if (findSelect != null)
			{
				findSelect.gameObject.SetActive(bSelect);
			}

			findSelect = buttonTrans.Find("UnSelect");
			if (findSelect != null)
			{
				findSelect.gameObject.SetActive(!bSelect && !bDie);
			}

			findSelect = buttonTrans.Find("DieButton");
			if (findSelect != null)
			{
				findSelect.gameObject.SetActive(!bSelect && bDie);
			}
		}

		buttonTrans = trans.Find("ButtonSelect");
		if (buttonTrans != null)
		{
			buttonTrans.gameObject.SetActive(bSelect);
		}
	}

	/// <summary>
	/// Group and Country bosses use the monster panel and the rest use the boss panel; the
	/// remaining-count label is refreshed in both cases.
	/// </summary>
	void InitRightPanel()
	{
		InitModel();
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData != null && (vData.Type == (int)EBossType.EBT_Group || vData.Type == (int)EBossType.EBT_Country))
		{
			InitMonsterPanel();
		}
		else
		{
			InitWorldBossPanel();
		}
		InitCountlabel();
	}

	void InitMonsterPanel()
	{
		MonsterPanel.SetActive(true);
		BossPanel.SetActive(false);
		Tab_WorldBoss worldboss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (worldboss == null)
		{
			return;
		}

		string bossName = null;
		Tab_FakeObject fakeObjData = DataInstance<Tab_FakeObject>.Instance.GetDataById(worldboss.FakeObjID);
		if (fakeObjData != null)
		{
			Tab_CharModel charModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeObjData.CharModelId);
			if (charModelData != null)
			{
				bossName = charModelData.Name;
			}
		}
		UIManager.SetLabel(MonsterName, bossName);

		// The Country type picks one pair of description strings and every other type picks the
		// other pair.
		int strid = worldboss.Type == (int)EBossType.EBT_Country ? 46202 : 46201;
		UIManager.SetLabel(MonsterDesc, StrDictionary.GetClientDictionaryString(strid));

		strid = worldboss.Type == (int)EBossType.EBT_Country ? 46204 : 46203;
		UIManager.SetLabel(MonsterCountDesc, StrDictionary.GetClientDictionaryString(strid));

		int nCount = BossData.GetWorldBossData(CurSelectId);
		// The count is prefixed with a green color tag when positive and a red one otherwise, e.g.
		// 3 becomes "[34BA45]3".
		UIManager.SetLabel(MonsterCount, (nCount > 0 ? "[34BA45]" : "[F93F4C]") + nCount);
		// Fatigue applies only on the boss panel; InitTirelabel turns the label back on there.
		TireLabel.gameObject.SetActive(false);
	}

    void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform findSelect = trans.Find("Select");
        if (findSelect != null)
        {
            findSelect.gameObject.SetActive(bSelect);
        }

        findSelect = trans.Find("UnSelect");
        if (findSelect != null)
        {
            findSelect.gameObject.SetActive(!bSelect);
        }
    }

    /// <summary>
    /// Resets every floor button to unselected before the clicked one is highlighted.
    /// </summary>
    void ClearAllFloorBtn()
	{
		for (int i = 0; i < FloorBtnList.transform.childCount; i++)
		{
			SetFloorBtnSelect(FloorBtnList.transform.GetChild(i), false);
		}
	}
	void InitWorldBossPanel()
	{
		MonsterPanel.SetActive(false);
		BossPanel.SetActive(true);
		InitDropPanel();
		InitTirelabel();
	}

	void InitCountlabel()
	{
		// Remaining entries are the maximum minus the count used, e.g. max 5 and used 2 shows 3.
		int nCount = BossData.GetCount(EMissionDataId.EMD_PiaoMiaoShengDianCount);
		int nMaxCount = BossData.GetPiaoMiaoShengDianCount();
		UIManager.SetLabel(CountLabel, StrDictionary.GetClientDictionaryString(46008, nMaxCount - nCount));
	}

	void InitTirelabel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData != null)
		{
			TireLabel.gameObject.SetActive(true);
			int nTireCount = 0;
			// Returns the cost and writes the total through the out parameter; left = total -
			// cost, so total 10 and cost 10 shows a red "0/10".
			int nCost = BossData.GetWorldBossTireCount(vData.Tired, out nTireCount);
			int LeftTireCount = nTireCount - nCost;

			string strLastCount = null;
			if (LeftTireCount <= 0)
			{
				strLastCount = ChatTool.SetTextColor("[F93F4C]", LeftTireCount.ToString());
			}
			else
			{
				strLastCount = LeftTireCount.ToString();
			}
			StringBuilder sb = MyStrBuilder.Get();
			sb.Append(strLastCount);
			sb.Append("/");
			sb.Append(nTireCount);
			string strTireCount = sb.ToString();
			// The pooled builder is returned only after ToString, so the string is no longer tied
			// to the builder.
			MyStrBuilder.Recycle(sb);
			UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", strTireCount));
		}
	}

	void InitModel()
	{

		var vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData == null)
		{
			return;
		}
		if (FakeObj == null)
		{
			FakeObj = new Games.FakeObject.FakeObject();
		}
		// The model is rebuilt only when the fake object id changes. AnimaLogic is cleared so
		// UpdateAnima picks up the new model's animation logic.
		if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
		{
			AnimaLogic = null;
			FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
		}
	}

	void InitDropPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData == null)
		{
			return;
		}

		int curItem = 0;
		// Negative item ids are skipped, and grid slots are reused by index: {101, -1, 102} fills
		// two slots, and every slot from index 2 on is deactivated.
		for (int i = 0; i < vData.ShowItemIDList.Count; i++)
		{
			int nItemId = vData.ShowItemIDList[i];
			if (nItemId >= 0)
			{
				GameObject itemGo = UITool.GetOrCreateGo(curItem, this.m_AwardItemGrid.transform, this.m_AwardItem);
				Games.Item.CItem cItem = new Games.Item.CItem();
				cItem.CleanUp();
				cItem.ItemId = nItemId;
				UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemGo, true, null);
				itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(ItemShowType.LookTips));
				itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				curItem++;
			}
		}

		UITool.SetChildActiveFalse(curItem, m_AwardItemGrid.transform);
		m_AwardItemGrid.Reposition();

		// The kill count is only shown for scene bosses.
		BossCount.gameObject.SetActive(vData.Type == (int)EBossType.EBT_SceneBoss);
		if (vData.Type == (int)EBossType.EBT_SceneBoss)
		{
			int nCount = BossData.GetWorldBossData(CurSelectId);
			UIManager.SetLabel(BossCount, (nCount > 0 ? "[34BA45]" : "[F93F4C]") + nCount);
		}
		UIManager.SetLabel(BossCountDesc, StrDictionary.GetClientDictionaryString(46211));
	}

	private Vector3 m_AttrTipPos = new Vector3(-58, 17, 0);
	private List<int> m_StrId = new List<int>();
	void InitBossInfoPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData == null)
		{
			return;
		}

		// Five values in the same order as the m_StrId entries added in Awake.
		m_AttrNum.Clear();
		m_AttrNum.Add(vData.MaxHP);
		m_AttrNum.Add(vData.PAttack);
		m_AttrNum.Add(vData.PMDefense);

		m_AttrNum.Add(vData.Hit);
		m_AttrNum.Add(vData.Dodge);

		Vector3 v3Pos = UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position);
		Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
	}

	/// <summary>
	/// Redraws only the row whose name matches the boss id, and refreshes the kill list if it is
	/// open.
	/// </summary>
	void UpdateWorldBossState(int nBossId)
	{
		for (int i = 0; i < this.UnitList.transform.childCount; i++)
		{
			Transform childTrans = this.UnitList.transform.GetChild(i);
			int nChildBossId = -1;
			if (Int32.TryParse(childTrans.name, out nChildBossId) && nChildBossId == nBossId)
			{
				Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nChildBossId);
				if (vData != null)
				{
					ResetUnit(childTrans, vData);
				}
			}
		}
		if (KillInfoPanel.activeSelf)
		{
			InitKillInfoPanel();
		}
	}

	/// <summary>
	/// Redraws every row whose boss lives in the given scene.
	/// </summary>
	void UpdateSceneWorldBossState(int SceneId)
	{
		for (int i = 0; i < this.UnitList.transform.childCount; i++)
		{
			Transform childTrans = this.UnitList.transform.GetChild(i);
			int nChildBossId = -1;
			if (Int32.TryParse(childTrans.name, out nChildBossId))
			{
				Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nChildBossId);
				if (vData != null && vData.SceneID == SceneId)
				{
					ResetUnit(childTrans, vData);
				}
			}
		}
		if (KillInfoPanel.activeSelf)
		{
			InitKillInfoPanel();
		}
	}

	void InitKillInfoPanel()
	{
		KillInfoPanel.gameObject.SetActive(true);
		List<WELTATROBossKillInfo> BossInfoList = BossData.GetBossKillInfo(CurSelectId);
		// A null list returns after showing the panel, so the labels keep their previous text.
		if (BossInfoList == null)
		{
			return;
		}

		if (BossInfoList.Count <= 0)
		{
			this.Notice.gameObject.SetActive(true);
			UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
		}
		else
		{
			this.Notice.gameObject.SetActive(false);
		}

		// Walks the list from its last entry backwards and fills at most KillList.Length labels:
		// with 7 entries, labels show entries 6 down to 2, and unused labels are hidden.
		int nInfoCount = BossInfoList.Count - 1;
		for (int i = 0; i < KillList.Length; i++)
		{
			if (nInfoCount < 0)
			{
				KillList[i].gameObject.SetActive(false);
			}
			else
			{
				KillList[i].gameObject.SetActive(true);
				UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, BossInfoList[nInfoCount].KillerName)));
				Transform findTime = KillList[i].transform.Find("Time");
				if (findTime != null)
				{
					UIManager.SetLabel(findTime.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(BossInfoList[nInfoCount].KillTime));
				}
				nInfoCount--;
			}
		}
	}

	/// <summary>
	/// Unselects every row but keeps its dead look, read from whether its Die child is active.
	/// </summary>
	void ClearAllButton()
	{
		for (int i = 0; i < this.UnitList.transform.childCount; i++)
		{
			Transform childTrans = this.UnitList.transform.GetChild(i);
			Transform dieTrans = childTrans.Find("Die");
			SetButtonSelect(childTrans, false, dieTrans != null && dieTrans.gameObject.activeSelf);
		}
	}

	/// <summary>
	/// Scans all world bosses of the current class and does not break, so the last qualifying entry
	/// in table order sets the floor. An entry qualifies when the player is within 50 levels of it
	/// and it is alive. The floor defaults to 1.
	/// </summary>
	GameObject GetFirstFloorGo()
	{
		GameObject firstFloorGo = null;
		int firstFloor = 1;
		int mainPlayerLv = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		var allData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < allData.Count; i++)
		{
			Tab_WorldBoss vData = allData[i];
			if (vData.Class / 100 == CurClassId && vData.Type == (int)EBossType.EBT_WorldBoss)
			{
				Tab_RoleBaseAttr roleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
				if (roleBaseAttrData != null)
				{
					bool bLevel = mainPlayerLv >= roleBaseAttrData.Level - 50;
					bool bDie = BossData.IsBossDie(vData.Id);
					if (bLevel && !bDie)
					{
						firstFloor = vData.Class % 100;
					}
				}
			}
		}

		for (int i = 0; i < FloorBtnList.transform.childCount; i++)
		{
			GameObject go = FloorBtnList.transform.GetChild(i).gameObject;
			int targetFloor = -1;
			if (Int32.TryParse(go.name, out targetFloor))
			{
				if (targetFloor == firstFloor && go.activeSelf)
				{
					firstFloorGo = go;
					break;
				}
			}
		}

		// Falls back to the first floor button when no active button matches the computed floor.
		if (firstFloorGo == null)
		{
			firstFloorGo = FloorBtnList.transform.GetChild(0).gameObject;
		}

		return firstFloorGo;
	}

	/// <summary>
	/// Keeps the last active row that is alive and not level-locked, and skips rows whose Param has
	/// no role base attr entry. Falls back to child 0 at offset 0, so UnitList is expected to have
	/// at least one child.
	/// </summary>
	void SelectMonster()
	{
		ScrollView.ResetPosition();
		GameObject firstMonster = null;
		float nLocalPosY = 0.0f;
		int mainPlayerLv = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		Transform childTrans = null;
		for (int i = 0; i < this.UnitList.transform.childCount; i++)
		{
			childTrans = this.UnitList.transform.GetChild(i);
			if (childTrans.gameObject.activeSelf)
			{
				int nChildBossId = -1;
				if (Int32.TryParse(childTrans.name, out nChildBossId))
				{
					Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nChildBossId);
					if (vData != null)
					{
						Tab_RoleBaseAttr roleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
						if (roleBaseAttrData != null)
						{
							bool bLevel = vData.Type == (int)EBossType.EBT_WorldBoss && mainPlayerLv < roleBaseAttrData.Level - 50;
							bool bDie = BossData.IsBossDie(nChildBossId);
							if (!bLevel && !bDie)
							{
								firstMonster = childTrans.gameObject;
								nLocalPosY = childTrans.localPosition.y;
							}
						}
					}
				}
			}
		}

		if (firstMonster == null)
		{
			nLocalPosY = 0.0f;
			firstMonster = this.UnitList.transform.GetChild(0).gameObject;
		}
		// The negative local y scrolls the chosen row into view, and RestrictWithinBounds then
		// clamps the result.
		UIManager.SetScrollViewOffset(ScrollView, -nLocalPosY, false);
		ScrollView.RestrictWithinBounds(true);
		// Selecting through the click handler also fills the right panel and schedules the
		// animation.
		OnBossUnitBtnClick(firstMonster);
	}

	/// <summary>
	/// Orders Group first, then Country, then SceneBoss, and the remaining rows by role level
	/// ascending (60 before 80, equal levels give 0). Unparsable names or missing table data return
	/// -1.
	/// </summary>
	int OnCustomCompare(Transform a, Transform b)
	{
		int nIdA = -1;
		if (!Int32.TryParse(a.name, out nIdA))
		{
			return -1;
		}
		int nIdB = -1;
		if (!Int32.TryParse(b.name, out nIdB))
		{
			return -1;
		}
		Tab_WorldBoss vDataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdA);
		if (vDataA == null)
		{
			return -1;
		}
		Tab_WorldBoss vDataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdB);
		if (vDataB == null)
		{
			return -1;
		}

		if (vDataA.Type == (int)EBossType.EBT_Group)
		{
			return -1;
		}
		if (vDataB.Type == (int)EBossType.EBT_Group)
		{
			return 1;
		}
		if (vDataA.Type == (int)EBossType.EBT_Country)
		{
			return -1;
		}
		if (vDataB.Type == (int)EBossType.EBT_Country)
		{
			return 1;
		}
		if (vDataA.Type == (int)EBossType.EBT_SceneBoss)
		{
			return -1;
		}
		if (vDataB.Type == (int)EBossType.EBT_SceneBoss)
		{
			return 1;
		}

		Tab_RoleBaseAttr roleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vDataA.Param);
		if (roleBaseAttrData == null)
		{
			return -1;
		}
		Tab_RoleBaseAttr roleBaseAttrDataB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vDataB.Param);
		if (roleBaseAttrDataB == null)
		{
			return -1;
		}

		if (roleBaseAttrData.Level < roleBaseAttrDataB.Level)
		{
			return -1;
		}
		else if (roleBaseAttrData.Level == roleBaseAttrDataB.Level)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Page class compared with Class / 100 in the table filters.
	/// </summary>
	private int CurClassId = -1;
	private int CurSelectId = -1;
	/// <summary>
	/// Time.time before which UpdateAnima does nothing.
	/// </summary>
	private float AnimaTime = 0;

	private Games.FakeObject.FakeObject FakeObj;

	bool IsFirst = true;

	Games.Animation_Modle.AnimationLogic AnimaLogic;
	UIButton BossBtn;
	/// <summary>
	/// Once the delay passes, plays the selected boss's ShowSkill start motion and waits 8 seconds
	/// before the next play. AnimaLogic is taken from FakeObj lazily because it can be null until
	/// the model has loaded. The 8-second wait is set even when the skill entry is missing.
	/// </summary>
	void UpdateAnima()
	{
		if (AnimaTime >= Time.time)
		{
			return;
		}
		if (AnimaLogic == null)
		{
			if (FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
			{
				AnimaLogic = FakeObj.ObjAnim.AnimLogic;
			}
		}
		if (AnimaLogic != null)
		{
			Tab_WorldBoss CurRoleAttrData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
			if (CurRoleAttrData != null)
			{
				Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(CurRoleAttrData.ShowSkill);
				if (skillData != null)
				{
					AnimaLogic.Play(skillData.SatrtMotionId);
				}
			}
			AnimaTime = Time.time + 8.0f;
		}
	}

	/// <summary>
	/// Floor compared with Class % 100 in InitUnitList; set by OnFloorBtnClick.
	/// </summary>
	private int CurFloorId = -1;
}
