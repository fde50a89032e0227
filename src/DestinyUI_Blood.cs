/*
 * Drives the blood panel of the destiny screen. It builds one grid entry per row of the blood base
 * table, showing the first eight on one page and the rest on a second page. When an entry is
 * selected, it fills a detail panel with level, attributes, combat power, passive skills and
 * upgrade requirements. The upgrade button sends an unlock or level-up request, and the reply
 * arrives as an Event_DestinyBloodUpdate event, handled by a coroutine that plays effects,
 * refreshes the entry and redraws the panel. Setup waits for the destiny manager to load blood
 * data, then runs InitInspector before Init, because the grid needs the prefab and grid
 * references. The breaking and breakOuting flags are shared between click handlers and that
 * coroutine to lock input while a breakthrough effect plays.
 */
using Garrevex;
using Games.Item;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestinyUI_Blood : ComponentBase
{
	GameObject overviewPanel;
	UIGrid itemGrid;
	GameObject itemPrefab;
	GameObject levelUpPanel;
	TweenAlpha tweenAlpha;
	GameObject leftBtn;
	GameObject rightBtn;
	CombatShow combatPowerShow;
	GameObject combatShowRoot;
	GameObject combatShowPrefab;
	UILabel lvLabel;
	UILabel nextLvLabel;
	UILabel[] attributeName;
	UILabel[] attributeValue;
	UILabel[] nextAttributeValue;
	GameObject skillRoot;
	UIGrid skillGrid;
	GameObject skillPrefab;
	UILabel skillDes;
	GameObject notMaxObj;
	GameObject maxObj;
	UILabel conditionDes;
	UIItemCtrl needItem;
	GameObject levelBtnEffect1;
	GameObject levelBtnEffect2;
	UILabel levelBtnDes;
	UILabel selectNameLabel;
	GameObject bgEffect;
	GameObject attrEffect1;
	GameObject attrEffect2;
	GameObject attrEffect3;
	GameObject attrEffect4;
	GameObject attrEffect5;
	GameObject attrEffect6;
	GameObject itemEffect;
	GameObject levelUpEffect;
	GameObject breakUpEffect;
	TweenPosition overviewPanelTP;
	BoxCollider levelBtnCollider;
	UISprite levelBtnSprite;
    GameObject leftPageReddot;
    GameObject rightPageReddot;
    GameObject conditionObj;
    GameObject activeTipsObj;
    UILabel activeTipsLab;
    GameObject leftPageObj;
    GameObject rightPageObj;
    /// <summary>
    /// Grid entries keyed by blood base table ID; SetDestinyBloodGrid only adds an ID once, so
    /// calling it again just re-pages the existing entries.
    /// </summary>
    Dictionary<int, DestinyUI_BloodItem> bloodItemDic = new Dictionary<int, DestinyUI_BloodItem>();
	/// <summary>
	/// Pool of skill widgets reused across selections; UpdateDetailPanel grows it on demand and
	/// hides the surplus instead of destroying it.
	/// </summary>
	List<DestinyBloodSkillItem> bloodSkillItems = new List<DestinyBloodSkillItem>();
	/// <summary>
	/// Whether the limiting blood has reached the required level, recomputed by UpdateDetailPanel
	/// and read by SendMsg to refuse the request with a tip.
	/// </summary>
	bool requirement1 = true;
	/// <summary>
	/// Whether the backpack holds enough of the cost item, recomputed by UpdateDetailPanel and
	/// checked in SendMsg after requirement1.
	/// </summary>
	bool requirement2 = true;
	/// <summary>
	/// True while a breakthrough reply is being shown; blocks SendMsg and stops levelBtnEffect1
	/// from being re-shown by UpdateDetailPanel or the tween callback.
	/// </summary>
	bool breaking;
	/// <summary>
	/// True only during the 0.9 second wait in the breakthrough branch; blocks ClickLeft,
	/// ClickRight and CloseLevelUpPanel so the selection cannot change mid-effect.
	/// </summary>
	bool breakOuting;
	/// <summary>
	/// Stays -1 while no countdown timer exists; Awake checks it to avoid creating a second timer
	/// and OnDestroy resets it after removal.
	/// </summary>
	int timerId = -1;
	string effectName1 = "WSUIeffect/WS_UI_anniutishi_01";
	string effectName2 = "WSUIeffect/WS_UI_tianming_04";
	string effectName3 = "WSUIeffect/WS_UI_shuxingtisheng_01";
	string effectName4 = "WSUIeffect/WS_UI_djshiyong_01";
	string effectName5 = "WSUIeffect/WS_UI_tianming_15";
	string effectName6 = "WSUIeffect/WS_UI_tianming_16";
    /// <summary>
    /// Picks which half of the grid is visible: true shows table rows 0 to 7, false shows rows from
    /// index 8 on.
    /// </summary>
    bool IsFirstPage = true;

	public override void Awake()
	{
		// Everything that touches blood data runs inside this callback, so the panel is only built
		// once the destiny manager has loaded that data.
		GameManager.gameManager.TheDestinyManager.LoadPart_Blood(delegate
		{
			InitInspector();
			Init();
			PlayEnterAni();
			// Unity's integer Random.Range excludes its upper bound, so the first player animation
			// fires after 3 to 7 countdown ticks.
			randomAniTime = UnityEngine.Random.Range(3, 8);
			int cacheUIInfo = UIManager.GetCacheUIInfo();
			// Reopens the detail panel for the blood stored by UpdateDetailPanel through
			// AddCacheUIInfo, so returning to this UI restores the last selection;
			// CloseLevelUpPanel clears that cache.
			if (cacheUIInfo > 0 && bloodItemDic.ContainsKey(cacheUIInfo))
			{
				bloodItemDic[cacheUIInfo].OnClick(3);
			}
			if (timerId < 0)
				timerId = TimerManager.Inst.CreateTimer(0, 1, -1, false, CountDown, null, null);
		});

		CreateUpdateTimer(UpdateTimerType.FRAME);
    }

	public override void OnEnable()
	{
		// Each registration here is paired with an UnRegisterEvent in OnDisable, so handlers are
		// only live while the panel is enabled.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyBloodUpdate, ReceiveMsg);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
		PlayEnterAni();
    }

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyBloodUpdate, ReceiveMsg);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        // Unselecting on disable stops the static selection from outliving this panel.
        if (DestinyUI_BloodItem.selectItem != null)
        {
            DestinyUI_BloodItem.selectItem.Unselect();
        }
    }

	public override void OnDestroy()
	{
		TimerManager.Inst.RemoveTimer(timerId);
		timerId = -1;
	}

	public override void Update()
	{
		GameManager.gameManager.TheDestinyManager.AnimationUpdate();
	}

    public static bool IsMeetCondition()
    {
        int mType;
        return IsMeetCondition(out mType) > 0;
    }
    /// <summary>
    /// Returns the table ID of the first blood, in table order, that can be unlocked or levelled
    /// now, or -1 when none qualifies or the function-open bit is not set; mType then holds 1 or 2
    /// as set by the per-row overload, or -1.
    /// </summary>
    public static int IsMeetCondition(out int mType)
    {
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)SmallFunctionEnum.占星术))
		{
			List<Tab_DestinyBloodBase> list = DataInstance<Tab_DestinyBloodBase>.Instance.ListData;
			for (int i = 0; i < list.Count; ++i)
			{
				if (IsMeetCondition(list[i], out mType))
					return list[i].ID;
			}
		}
		mType = -1;
		return -1;
	}

	public static bool IsMeetCondition(Tab_DestinyBloodBase bloodBase)
	{
		int mType;
		return IsMeetCondition(bloodBase, out mType);
	}
	/// <summary>
	/// A blood qualifies only when its data exists, a next-level row exists, the limiting blood
	/// meets LimitLevel and the backpack covers the cost. mType is 1 when the current level is 0,
	/// the same case in which SendMsg sends CG_UnlockNewBlood, and 2 otherwise; every failure
	/// leaves it at -1.
	/// </summary>
	public static bool IsMeetCondition(Tab_DestinyBloodBase bloodBase, out int mType)
	{
		mType = -1;
		if (GameManager.gameManager.TheDestinyManager == null)
			return false;
		WELTATRONewBloodData bloodData = GameManager.gameManager.TheDestinyManager.GetBloodData(bloodBase.ID);
		if (bloodData == null)
			return false;

		// Level-up rows are keyed by blood ID times 10000 plus the target level; for blood 3 at
		// level 4 this looks up 3 * 10000 + 4 + 1 = 30005. A missing row means there is no next
		// level.
		int id = bloodBase.ID * 10000 + bloodData.Level + 1;
		Tab_DestinyBloodLevelUp bloodLevelUp = DataInstance<Tab_DestinyBloodLevelUp>.Instance.GetDataById(id);
		if (bloodLevelUp == null)
		{
			mType = -1;
			return false;
		}

		if (GameManager.gameManager.TheDestinyManager.GetBloodData(bloodBase.LimitBloodId).Level < bloodBase.LimitLevel)
		{
			mType = -1;
			return false;
		}

		// A CostItemId of zero or less means no item is needed, so the count check is skipped.
		if (bloodLevelUp.CostItemId > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(bloodLevelUp.CostItemId) < bloodLevelUp.CostItemCount)
		{
			mType = -1;
			return false;
		}

		if (bloodData.Level == 0)
			mType = 1;
		else
			mType = 2;
		return true;
	}

	/// <summary>
	/// Binds every widget by its fixed index in the attribute list; the indices are not in field
	/// order, so changing the prefab's list means updating these indices together.
	/// </summary>
	void InitInspector()
	{
		AttributeList list = GetAttrList();

		overviewPanel = list.m_lstGameObj[0];
		itemGrid = list.m_lstGameObj[1].GetComponent<UIGrid>();
		itemPrefab = list.m_lstGameObj[2];

		levelUpPanel = list.m_lstGameObj[3];
		tweenAlpha = levelUpPanel.GetComponent<TweenAlpha>();
		tweenAlpha.SetOnFinished(OpenLevelUpPanelFinish);
		leftBtn = list.m_lstGameObj[4];
		rightBtn = list.m_lstGameObj[5];
		combatShowRoot = list.m_lstGameObj[6];
		combatShowPrefab = list.m_lstGameObj[7];
		// The combat power widget is instantiated from a prefab under its root, once per
		// InitInspector call.
		GameObject combat = NGUITools.AddChild(combatShowRoot, combatShowPrefab);
		combatPowerShow = CheckAndAddComp<CombatShow>(combat);

		lvLabel = list.m_lstGameObj[8].GetComponent<UILabel>();
		// Each label array has five slots, so UpdateDetailPanel can show at most five attributes
		// per level row.
		attributeName = new UILabel[5];
		attributeName[0] = list.m_lstGameObj[9].GetComponent<UILabel>();
		attributeName[1] = list.m_lstGameObj[10].GetComponent<UILabel>();
		attributeName[2] = list.m_lstGameObj[11].GetComponent<UILabel>();
		attributeName[3] = list.m_lstGameObj[12].GetComponent<UILabel>();
		attributeName[4] = list.m_lstGameObj[13].GetComponent<UILabel>();

		attributeValue = new UILabel[5];
		attributeValue[0] = list.m_lstGameObj[14].GetComponent<UILabel>();
		attributeValue[1] = list.m_lstGameObj[15].GetComponent<UILabel>();
		attributeValue[2] = list.m_lstGameObj[16].GetComponent<UILabel>();
		attributeValue[3] = list.m_lstGameObj[17].GetComponent<UILabel>();
		attributeValue[4] = list.m_lstGameObj[18].GetComponent<UILabel>();

		nextAttributeValue = new UILabel[5];
		nextAttributeValue[0] = list.m_lstGameObj[30].GetComponent<UILabel>();
		nextAttributeValue[1] = list.m_lstGameObj[31].GetComponent<UILabel>();
		nextAttributeValue[2] = list.m_lstGameObj[32].GetComponent<UILabel>();
		nextAttributeValue[3] = list.m_lstGameObj[33].GetComponent<UILabel>();
		nextAttributeValue[4] = list.m_lstGameObj[34].GetComponent<UILabel>();

		nextLvLabel = list.m_lstGameObj[29].GetComponent<UILabel>();
		skillRoot = list.m_lstGameObj[35];
		skillGrid = list.m_lstGameObj[19].GetComponent<UIGrid>();
		skillPrefab = list.m_lstGameObj[20];
		skillDes = list.m_lstGameObj[21].GetComponent<UILabel>();
		notMaxObj = list.m_lstGameObj[22];
		maxObj = list.m_lstGameObj[23];
		conditionDes = list.m_lstGameObj[24].GetComponent<UILabel>();
		needItem = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[25]);
		bgEffect = list.m_lstGameObj[26]; 
		levelBtnEffect1 = list.m_lstGameObj[46];
		levelBtnEffect2 = list.m_lstGameObj[27];
		levelBtnDes = list.m_lstGameObj[28].GetComponent<UILabel>();
        selectNameLabel = list.m_lstGameObj[36].GetComponent<UILabel>();
		levelUpEffect = list.m_lstGameObj[37];
		breakUpEffect = list.m_lstGameObj[38];
		attrEffect1 = list.m_lstGameObj[39]; 
		attrEffect2 = list.m_lstGameObj[40];
		attrEffect3 = list.m_lstGameObj[41];
		attrEffect4 = list.m_lstGameObj[42];
		attrEffect5 = list.m_lstGameObj[43];
		attrEffect6 = list.m_lstGameObj[44];
		itemEffect = list.m_lstGameObj[45];
		overviewPanelTP = list.m_lstGameObj[47].GetComponent<TweenPosition>();
		levelBtnCollider = list.m_lstGameObj[48].GetComponent<BoxCollider>();
		levelBtnSprite = list.m_lstGameObj[48].GetComponent<UISprite>();
		leftPageReddot = list.m_lstGameObj[49]; 
		rightPageReddot = list.m_lstGameObj[50];
        conditionObj = list.m_lstGameObj[51];
        activeTipsObj = list.m_lstGameObj[52];
        activeTipsLab = list.m_lstGameObj[53].GetComponent<UILabel>();
        leftPageObj = list.m_lstGameObj[54];
        rightPageObj = list.m_lstGameObj[55];

        // Button index 0 and 1 are not wired here; index 5 is the upgrade button that sends the
        // request.
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseLevelUpPanel));
		list.m_lstUIButton[3].onClick.Add(new EventDelegate(ClickLeft));
		list.m_lstUIButton[4].onClick.Add(new EventDelegate(ClickRight));
		list.m_lstUIButton[5].onClick.Add(new EventDelegate(SendMsg));
        list.m_lstUIButton[6].onClick.Add(new EventDelegate(ClickLeftPage));
        list.m_lstUIButton[7].onClick.Add(new EventDelegate(ClickRightPage));

		// Effects are attached once to their holder objects; later code only toggles the holders
		// on and off rather than recreating the effects.
		EffectManager.Instance.CreateEffect(effectName1, levelBtnEffect2, 0, effectName1, -1);
		EffectManager.Instance.CreateEffect(effectName2, bgEffect, 0, effectName2, -1);
		EffectManager.Instance.CreateEffect(effectName3, attrEffect1, 0, effectName3, -1);
		EffectManager.Instance.CreateEffect(effectName3, attrEffect2, 0, effectName3, -1);
		EffectManager.Instance.CreateEffect(effectName3, attrEffect3, 0, effectName3, -1);
		EffectManager.Instance.CreateEffect(effectName3, attrEffect4, 0, effectName3, -1);
		EffectManager.Instance.CreateEffect(effectName3, attrEffect5, 0, effectName3, -1);
		EffectManager.Instance.CreateEffect(effectName3, attrEffect6, 0, effectName3, -1);
		EffectManager.Instance.CreateEffect(effectName4, itemEffect, 0, effectName4, -1);
	}

	void Init()
	{
		SetDestinyBloodGrid();
    }

    /// <summary>
    /// Lays out the blood grid for the current page. Example: with 16 rows, indices 0 to 7 are
    /// active on the first page and 8 to 15 on the second. The left page arrow is shown only on the
    /// second page and the right one only on the first.
    /// </summary>
    void SetDestinyBloodGrid()
    {
        List<Tab_DestinyBloodBase> list = DataInstance<Tab_DestinyBloodBase>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            if (!bloodItemDic.ContainsKey(list[i].ID))
            {
                GameObject gameObject = NGUITools.AddChild(itemGrid.gameObject, itemPrefab);
                gameObject.name = list[i].ID.ToString();
                DestinyUI_BloodItem bloodItem = new DestinyUI_BloodItem(gameObject);
                bloodItem.Init(list[i], UpdateDetailPanel);
                bloodItemDic.Add(list[i].ID, bloodItem);
            }
            if (i < 8)
                bloodItemDic[list[i].ID].SetObjActive(IsFirstPage);
            else
                bloodItemDic[list[i].ID].SetObjActive(!IsFirstPage);

        }
        itemGrid.Reposition();
        leftPageObj.SetActive(!IsFirstPage);
        rightPageObj.SetActive(IsFirstPage);
    }

    /// <summary>
    /// Refreshes the detail panel from the static selected item; it is passed as the callback to
    /// each grid entry's Init and is also called after a server reply.
    /// </summary>
    void UpdateDetailPanel()
	{
		DestinyUI_BloodItem selectItem = DestinyUI_BloodItem.selectItem;
		DestinyUI.jumpId = 2;
		UIManager.AddCacheUIInfo(selectItem.itemId);
		overviewPanel.SetActive(false);
		levelUpPanel.SetActive(true);
		if (!breaking)
			levelBtnEffect1.SetActive(true);
		tweenAlpha.PlayForward();
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);
		selectNameLabel.text = selectItem.bloodBase.Name;

		// The left arrow is hidden for item ID 1 and the right arrow for ID 16, matching the ±1
		// stepping in ClickLeft and ClickRight.
		leftBtn.SetActive(selectItem.itemId != 1);
        rightBtn.SetActive(selectItem.itemId != 16);

        bool isActive = true;
        // Only IDs 8 and 16 can show the activation tip; for them, the requirement area is hidden
        // until the limiting blood has any level.
        if (selectItem.itemId == 8)
        {
            activeTipsLab.text = StrDictionary.GetClientDictionaryString(161014);
            isActive = GameManager.gameManager.TheDestinyManager.GetBloodData(selectItem.bloodBase.LimitBloodId).Level > 0;
        }
        else if (selectItem.itemId == 16)
        {
            activeTipsLab.text = StrDictionary.GetClientDictionaryString(161021);
            isActive = GameManager.gameManager.TheDestinyManager.GetBloodData(selectItem.bloodBase.LimitBloodId).Level > 0;
        }
        conditionObj.SetActive(isActive);
        activeTipsObj.SetActive(!isActive);
        // An unlearned blood, at level 0, is displayed as level 1 with no next-level label.
        if (selectItem.bloodData.Level == 0)
		{
			lvLabel.text = "1";
			nextLvLabel.gameObject.SetActive(false);
		}
		else
		{
			lvLabel.text = selectItem.bloodData.Level.ToString();
            if (selectItem.nextBloodLevelUp == null)
            {
                nextLvLabel.gameObject.SetActive(false);
            }
            else
            {
                nextLvLabel.gameObject.SetActive(true);
                nextLvLabel.text = (selectItem.bloodData.Level + 1).ToString();
            }
		}

		List<int> attrIdList = selectItem.bloodLevelUp.AttrIdList;
		List<int> attrValueList = selectItem.bloodLevelUp.AttrValueList;
		List<int> nextAttrValueList = selectItem.nextBloodLevelUp == null ? null : selectItem.nextBloodLevelUp.AttrValueList;
		float t_combatPower = 0;
		for (int i = 0; i < attrIdList.Count; ++i)
		{
			// A negative attribute ID marks an unused slot, whose name, value and increase labels
			// are all hidden.
			if (attrIdList[i] >= 0)
			{
				attributeName[i].gameObject.SetActive(true);
				attributeValue[i].gameObject.SetActive(true);
				attributeName[i].text = StrDictionary.GetClientDictionaryString(attrIdList[i]);
                UITool.AdjustLabelXSpace(attributeName[i], "：");
				attributeValue[i].text = UIManager.GetAttrValueTxt(attrValueList[i], (EPropertyType)attrIdList[i]);
                // The increase is shown only for learned bloods with a next level whose value
                // actually rises; for example, 120 now and 150 next shows a +30 increase, while
                // 150 and 150 hides it.
                if (selectItem.bloodData.Level == 0 || selectItem.nextBloodLevelUp == null ||
                    nextAttrValueList[i] - attrValueList[i] <= 0)
                {
                    nextAttributeValue[i].gameObject.SetActive(false);
                }
                else
                {
                    // The arrow tweens on the next-level label and all increase labels are rewound
                    // only when this label goes from hidden to shown, so they restart together
                    // instead of on every refresh.
                    if (!nextAttributeValue[i].gameObject.activeSelf)
                    {
                        Transform title = nextLvLabel.transform.Find("Arrow");
                        if (title != null)
                        {
                            TweenPosition aniT = title.GetComponent<TweenPosition>();
                            aniT.enabled = false;
                            aniT.tweenFactor = 0;
                            aniT.enabled = true;
                        }
                        for (int temi = 0; temi < nextAttributeValue.Length; temi++)
                        {
                            Transform attrtitle = nextAttributeValue[temi].transform.Find("Arrow");
                            if (attrtitle != null)
                            {
                                TweenPosition attrTP = attrtitle.GetComponent<TweenPosition>();
                                attrTP.enabled = false;
                                attrTP.tweenFactor = 0;
                                attrTP.enabled = true;
                            }
                        }
                    }
                    nextAttributeValue[i].gameObject.SetActive(true);
                    nextAttributeValue[i].text = UIManager.GetAttrValueStringIncOrDel(nextAttrValueList[i] - attrValueList[i], (EPropertyType)attrIdList[i]);
                }

				if (selectItem.bloodData.Level != 0)
				{
					// Combat power is the sum of value times the attribute's Ratio, counted only
					// for learned bloods. For example, values 100 and 50 with ratios 2 and 1.5
					// give 275, then truncated by the long cast below; the widget is hidden at 0.
					t_combatPower += attrValueList[i] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrIdList[i]).Ratio;
				}
			}
			else
			{
				attributeName[i].gameObject.SetActive(false);
				attributeValue[i].gameObject.SetActive(false);
				nextAttributeValue[i].gameObject.SetActive(false);
			}
		}

		combatPowerShow.SetCombat((long)t_combatPower);
		combatShowRoot.SetActive(t_combatPower > 0);

        List<int> skillIdList = selectItem.bloodBase.PassiveSkillList;
		int nowLevel = selectItem.bloodData.Level;
		int lastValidIndex = 0;
		// The index into bloodSkillItems is the count of valid skills so far, so slots for ids of
		// zero or less are skipped without being consumed. lastValidIndex counts only the valid
		// skills.
		for (int i = 0; i < skillIdList.Count; ++i)
		{
			if (skillIdList[i] <= 0)
				continue;

			if (lastValidIndex < bloodSkillItems.Count)
			{
				bloodSkillItems[lastValidIndex].Init(skillIdList[i], selectItem.bloodData.BreachLv);//技能
			}
			else
			{
				GameObject gameObject = NGUITools.AddChild(skillGrid.gameObject, skillPrefab);
				DestinyBloodSkillItem skillItem = new DestinyBloodSkillItem(gameObject);
				skillItem.Init(skillIdList[i], selectItem.bloodData.BreachLv);//技能
				bloodSkillItems.Add(skillItem);
			}

			++lastValidIndex;
		}

		for (int i = lastValidIndex; i < bloodSkillItems.Count; ++i)
		{
			bloodSkillItems[i].Hide();
		}
		skillGrid.Reposition();

		// At level 0 with no limiting blood, the description text is left as it was.
		if (nowLevel > 0)
		{
			skillDes.text = StrDictionary.GetClientDictionaryString(161007);
		}
		else if (selectItem.bloodBase.LimitBloodId > 0)
		{
			DestinyUI_BloodItem item = bloodItemDic[selectItem.bloodBase.LimitBloodId];
			skillDes.text = StrDictionary.GetClientDictionaryString(161006, item.bloodBase.Name);
		}
		skillRoot.SetActive(lastValidIndex != 0);

        // At max level there is no next row, so the method returns here; the requirement flags and
        // button text below keep their previous values.
        if (selectItem.nextBloodLevelUp == null)
        {
            maxObj.SetActive(true);
			notMaxObj.SetActive(false);
            skillDes.gameObject.SetActive(false);
            return;
        }
		else
        {
            maxObj.SetActive(false);
            notMaxObj.SetActive(true);
            skillDes.gameObject.SetActive(true);
        }

        requirement1 = true;
		if (selectItem.bloodBase.LimitBloodId > 0)
		{
			DestinyUI_BloodItem item = bloodItemDic[selectItem.bloodBase.LimitBloodId];
			int now = item.bloodData.Level;
			int max = selectItem.bloodBase.LimitLevel;
			requirement1 = now >= max;
			// The color tag in front of the limiting blood's name depends on whether requirement1
			// holds; the condition line is only visible while it does not.
			string content = requirement1 ? "[34BA45]" : "[F93F4C]";
			content += item.bloodBase.Name;
			conditionDes.text = StrDictionary.GetClientDictionaryString(161008, content, now, max);
			conditionDes.gameObject.SetActive(!requirement1);
		}
		else
		{
			conditionDes.gameObject.SetActive(false);
		}

		requirement2 = true;
		if (selectItem.nextBloodLevelUp.CostItemId > 0)
		{
			CItem item = new CItem();
			item.ItemId = selectItem.nextBloodLevelUp.CostItemId;
			item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);

			// The owned count is placed on the item widget and compared with the needed count, so
			// the widget can show both.
			needItem.SetNeedCount(selectItem.nextBloodLevelUp.CostItemCount);
			needItem.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)OpenInterfaceEnum.天命精华));
			needItem.SetBtnOnClickNoneBtn();
			requirement2 = item.ItemCount >= selectItem.nextBloodLevelUp.CostItemCount;
			needItem.gameObject.SetActive(true);
		}
		else
		{
			needItem.gameObject.SetActive(false);
		}

		if (selectItem.bloodData.Level == 0)
		{
			levelBtnDes.text = StrDictionary.GetClientDictionaryString(161009);
		}
		else if (selectItem.nextBloodLevelUp.BreakThrough == 1)
		{
			levelBtnDes.text = StrDictionary.GetClientDictionaryString(161010);
		}
		else
		{
			levelBtnDes.text = StrDictionary.GetClientDictionaryString(161011);
		}

		// The hint effect on the upgrade button appears only when both requirements are met.
		levelBtnEffect2.SetActive(requirement1 && requirement2);
	}

	/// <summary>
	/// Finish callback of the panel's fade tween; it re-shows the button effect unless a
	/// breakthrough is playing.
	/// </summary>
	void OpenLevelUpPanelFinish()
	{
		if (!breaking)
			levelBtnEffect1.SetActive(true);
	}

	void ClickSceneObj(int id)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
		if (bloodItemDic.ContainsKey(id))
		{
			bloodItemDic[id].OnClick(3);
		}
	}

	/// <summary>
	/// Moves the selection to the previous ID and clears any breakthrough state and effects left on
	/// screen; ClickRight does the same for the next ID.
	/// </summary>
	void ClickLeft()
	{
		if (breakOuting)
			return;
		int id = DestinyUI_BloodItem.selectItem.itemId - 1;
		if (bloodItemDic.ContainsKey(id))
		{
			bloodItemDic[id].OnClick(4);
			breaking = false;
			HideEffect();
			levelBtnCollider.enabled = true;
			levelBtnEffect1.SetActive(true);
			levelBtnSprite.spriteName = "1_public_Tab_1";
		}
	}

	void ClickRight()
	{
		if (breakOuting)
			return;
		int id = DestinyUI_BloodItem.selectItem.itemId + 1;
		if (bloodItemDic.ContainsKey(id))
		{
			bloodItemDic[id].OnClick(4);
			breaking = false;
			HideEffect();
			levelBtnCollider.enabled = true;
			levelBtnEffect1.SetActive(true);
			levelBtnSprite.spriteName = "1_public_Tab_1";
		}
	}
    /// <summary>
    /// Both page handlers return early when already on the requested page, then re-run the grid
    /// layout, which only toggles existing entries.
    /// </summary>
    void ClickLeftPage()
    {
        if (IsFirstPage == true)
            return;
        IsFirstPage = true;
        SetDestinyBloodGrid();
    }
    void ClickRightPage()
    {
        if (IsFirstPage == false)
            return;
        IsFirstPage = false;
        SetDestinyBloodGrid();
    }
    /// <summary>
    /// Undoes UpdateDetailPanel: it clears the cached selection, returns to the overview, resets
    /// the fade tween so the next open fades in again, and restores the button and camera state.
    /// </summary>
    void CloseLevelUpPanel()
	{
		if (breakOuting)
			return;

		DestinyUI.jumpId = 2;
		UIManager.RemoveCacheUIInfo();
		overviewPanel.SetActive(true);
		levelUpPanel.SetActive(false);
		levelBtnEffect1.SetActive(false);
		tweenAlpha.ResetToBeginning();
		breaking = false;
		HideEffect();
		levelBtnCollider.enabled = true;
		levelBtnSprite.spriteName = "1_public_Tab_1";
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, true);
		GameManager.gameManager.TheDestinyManager.ChangeTarget(10002, 3, -1);
		GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Normal);
		GameManager.gameManager.TheDestinyManager.SelectTarget(false);
		GameManager.gameManager.TheDestinyManager.SetCameraLayer(11, true);
	}

	/// <summary>
	/// Relies on the requirement flags from the last UpdateDetailPanel, so the panel must have been
	/// refreshed for the current selection. A learned blood gets a level-up request and an
	/// unlearned one gets an unlock request, both carrying the item's table ID.
	/// </summary>
	void SendMsg()
	{
		if (breaking)
		{
			return;
		}

		if (!requirement1)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(161013));
			return;
		}
		if (!requirement2)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(161012));
			return;
		}
        DestinyUI_BloodItem selectItem = DestinyUI_BloodItem.selectItem;
        if (selectItem.bloodData.Level > 0)
		{
			Garrevex.CG_LevelUpBlood msg = new CG_LevelUpBlood();
			msg.tabId = selectItem.itemId;
			NetworkSystem.Instance.SendMessage(msg);
		}
		else
		{
			Garrevex.CG_UnlockNewBlood msg = new CG_UnlockNewBlood();
			msg.tabId = selectItem.itemId;
			NetworkSystem.Instance.SendMessage(msg);
		}
	}

	/// <summary>
	/// Runs the reply handling as a coroutine, because the breakthrough branch waits for its effect
	/// before refreshing.
	/// </summary>
	void ReceiveMsg(int id)
	{
		AddAndProcessCoroutine(ReceiveMsgCoroutine(id));
	}
	/// <summary>
	/// attrValList1 and attrValList2 are taken before any refresh, so they hold the stats before
	/// and after the upgrade. This assumes the blood with this id had a next level when the request was
	/// sent.
	/// </summary>
	IEnumerator ReceiveMsgCoroutine(int id)//接收服务器的消息
	{
		// The selection is captured before the wait; effects and panel refresh only happen when it
		// is the blood named in the reply.
		DestinyUI_BloodItem tempItem = DestinyUI_BloodItem.selectItem;
		DestinyUI_BloodItem replyItem = bloodItemDic[id];
		List<int> attrValList1 = replyItem.bloodLevelUp.AttrValueList;
		List<int> attrValList2 = replyItem.nextBloodLevelUp.AttrValueList;
        // The breakthrough branch locks the button visually and disables its collider, waits 0.9
        // seconds, then refreshes; the normal branch refreshes at once and sets a shorter
        // combat-power delay, 0.5 against 1.4.
        if (replyItem.nextBloodLevelUp.BreakThrough == 1)
		{
			GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 1.4f;
			breaking = true;
			breakOuting = true;
			levelBtnCollider.enabled = false;
			levelBtnEffect1.SetActive(false);
			levelBtnSprite.spriteName = "1_public_Tab_2";
			breakUpEffect.SetActive(true);
			EffectManager.Instance.CreateEffect(effectName6, breakUpEffect, 0, effectName6, 2000);
			yield return new WaitForSeconds(0.9f);
			breakOuting = false;
			bloodItemDic[id].UpdateItem();
			UpdateCorBloodIds(id);
			if (tempItem.itemId == id)
			{
				UpdateDetailPanel();//界面上显示的数值要放到特效播放之后，要不然先看到数值变化
			}
			breaking = false;
			levelBtnCollider.enabled = true;
			levelBtnEffect1.SetActive(true);
			levelBtnSprite.spriteName = "1_public_Tab_1";
			if (tempItem.itemId == id)
			{
				attrEffect1.SetActive(false);
				// Each effect is switched off and on so it is re-enabled even when it is still
				// active from an earlier upgrade.
				attrEffect1.SetActive(true);
				// After a breakthrough that leaves the blood at level 1, all four attribute
				// effects play; otherwise only those whose value changed. These checks read
				// indices 0 to 3, so the level rows need at least four attribute values.
				if (tempItem.bloodData.Level == 1 || attrValList1[0] != attrValList2[0])
				{
					attrEffect2.SetActive(false);
					attrEffect2.SetActive(true);
				}
				if (tempItem.bloodData.Level == 1 || attrValList1[1] != attrValList2[1])
				{
					attrEffect3.SetActive(false);
					attrEffect3.SetActive(true);
				}
				if (tempItem.bloodData.Level == 1 || attrValList1[2] != attrValList2[2])
				{
					attrEffect4.SetActive(false);
					attrEffect4.SetActive(true);
				}
				if (tempItem.bloodData.Level == 1 || attrValList1[3] != attrValList2[3])
				{
					attrEffect5.SetActive(false);
					attrEffect5.SetActive(true);
				}
				itemEffect.SetActive(false);
				itemEffect.SetActive(true);

				for (int i = 0; i < bloodSkillItems.Count; ++i)
				{
					bloodSkillItems[i].PlayEffect();
				}
			}
		}
		else
		{
			GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
			// UpdateItem must run before UpdateDetailPanel, which reads the item's refreshed level
			// and rows.
			bloodItemDic[id].UpdateItem();//先把字段赋值
			UpdateCorBloodIds(id);
			if (tempItem.itemId == id)
			{
				UpdateDetailPanel();
				levelUpEffect.SetActive(true);
				EffectManager.Instance.CreateEffect(effectName5, levelUpEffect, 0, effectName5, 2000);
				attrEffect1.SetActive(false);
				attrEffect1.SetActive(true);
				if (attrValList1[0] != attrValList2[0])
				{
					attrEffect2.SetActive(false);
					attrEffect2.SetActive(true);
				}
				if (attrValList1[1] != attrValList2[1])
				{
					attrEffect3.SetActive(false);
					attrEffect3.SetActive(true);
				}
				if (attrValList1[2] != attrValList2[2])
				{
					attrEffect4.SetActive(false);
					attrEffect4.SetActive(true);
				}
				if (attrValList1[3] != attrValList2[3])
				{
					attrEffect5.SetActive(false);
					attrEffect5.SetActive(true);
				}
				itemEffect.SetActive(false);
				itemEffect.SetActive(true);
			}
		}
	}

    /// <summary>
    /// Refreshes the red point on every grid entry whose ID appears in the list from
    /// UpdateCorBlood; a null or empty list refreshes nothing.
    /// </summary>
    void UpdateCorBloodIds(int id)
    {
        List<int> ids = UpdateCorBlood(id);
        if (ids != null && ids.Count > 0)
        {
            for (int i = 0; i < ids.Count; i++)
            {
                if (bloodItemDic.ContainsKey(ids[i]))
                {
                    bloodItemDic[ids[i]].UpdateRedPoint();
                }
            }
        }
    }
    /// <summary>
    /// Returns null when the given blood has no data; otherwise it returns every ID in the blood
    /// base table.
    /// </summary>
    List<int> UpdateCorBlood(int id)
    {
        List<int> ids = new List<int>();
        List<Tab_DestinyBloodBase> list = DataInstance<Tab_DestinyBloodBase>.Instance.ListData;
        if (GameManager.gameManager.TheDestinyManager.GetBloodData(id) == null)
            return null;
        for (int i = 0; i < list.Count; ++i)
        {
            ids.Add(list[i].ID);
        }
        return ids;
    }

	/// <summary>
	/// Turns off every effect holder and each skill widget's effect, so switching or closing leaves
	/// no effect playing.
	/// </summary>
	void HideEffect()
	{
		levelUpEffect.SetActive(false);
		breakUpEffect.SetActive(false);
		attrEffect1.SetActive(false);
		attrEffect2.SetActive(false);
		attrEffect3.SetActive(false);
		attrEffect4.SetActive(false);
		attrEffect5.SetActive(false);
		attrEffect6.SetActive(false);
		itemEffect.SetActive(false);

		for (int i = 0; i < bloodSkillItems.Count; ++i)
		{
			bloodSkillItems[i].HideEffect();
		}
	}

	/// <summary>
	/// Replays the overview slide-in from its start, only when the destiny manager reports its
	/// move-open state; also called when a destiny story ends.
	/// </summary>
	void PlayEnterAni()
	{
		if (overviewPanelTP != null && GameManager.gameManager.TheDestinyManager.GetMovOpenState())
		{
			overviewPanelTP.ResetToBeginning();
			overviewPanelTP.PlayForward();
		}
	}

	/// <summary>
	/// Ticks left until the next player animation; CountDown decrements it on each timer call.
	/// </summary>
	int randomAniTime = 0;
	void CountDown(object o)
	{
		randomAniTime--;
		// The animation fires when the count drops below zero. Example: starting at 3, calls bring
		// it to 2, 1, 0 and then -1, so it fires on the fourth call, and the count is re-rolled to
		// between 20 and 29.
		if (randomAniTime < 0)
		{
			randomAniTime = UnityEngine.Random.Range(20, 30);
			GameManager.gameManager.TheDestinyManager.SetPlayerAni();
		}
	}
}
