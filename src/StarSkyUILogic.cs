/*
 * Drives a Unity UI panel where the player browses, unlocks, upgrades and equips per-class star
 * skills, with a 3D preview model rendered to a texture. Awake binds widgets by index from the
 * attribute list and builds one list row per skill, naming each row "Active_NNN" or "Lock_NNN".
 * Those row names are the shared state: click handling, refreshes and the cached-selection lookup
 * all parse the skill id back out of them. Selecting a row sets CurSelectId and redraws the right
 * panel, which shows exactly one of three sub-panels: unlock, level-up or max level. Unlock,
 * upgrade and equip requests go to the server, and the panel redraws when the matching events come
 * back.
 */
using System;
using Garrevex;
using UnityEngine;
using Games.LogicObj;
using Games;
using Games.GlobeDefine;
using Games.Mission;
using Games.Item;
using Games.SkillModle;

/// <summary>
/// Every widget field is filled by InitAttr from fixed positions in the attribute list, so
/// reordering that list in the prefab changes which widget each field points to.
/// </summary>
public class StarSkyUILogic : ComponentBase
{
	private GameObject SkillListItem;
	private Transform Table;
	private UIButton ActiveBtn;
	private UIButton NotActiveBtn;
	private UILabel SkillDesc;
	private GameObject NingJu;
	private Transform NingJuDesc;
	private UIItemCtrl NingJuItem;
	private UILabel ItemName;
	private GameObject LevelUp;
	private Transform CurDesc;
	private Transform NextDesc;
	private UIItemCtrl ItemCtrl;
	private UILabel ItemCtrlName;
	private UILabel PayGold;
	private GameObject MaxLevel;
	private Transform MaxDesc;
	private GameObject ShowSkillPanel;
	private UISprite ShowSkillNameSprite;
	private GameObject GoldItem;
	private UITexture m_TexFakeObj;

	/// <summary>
	/// Widget source for InitAttr; positions in its lists are fixed by the prefab.
	/// </summary>
	private AttributeList m_AttriList;

	/// <summary>
	/// One preview model, created on first selection and re-initialised in place for each later
	/// selection.
	/// </summary>
	private Games.FakeObject.FakeObject FakeObj;
	/// <summary>
	/// When true, UpdateFakeObj replays the preview animation each time Duration elapses.
	/// </summary>
	private bool IsShowSkill;
	private float FakeObjAnimStartTime;

	/// <summary>
	/// Lets the automatic first selection from OnStarSkyEnable happen silently; later row clicks
	/// play the click sound.
	/// </summary>
	private bool IsFirst = true;

	/// <summary>
	/// Stays -1 until Awake reads it, and every StarSoulData lookup here takes it as a parameter.
	/// </summary>
	private int MenPai = -1; 
	private OwnSkillData[] SkillData { get{ return GameManager.gameManager.PlayerDataPool.OwnSkillInfo;}}
	/// <summary>
	/// Held in the shared player data pool, so it survives closing the panel; UpdateShowButton
	/// compares it with CurSelectId.
	/// </summary>
	private int SelStarSkyIndex {
		get {return GameManager.gameManager.PlayerDataPool.SelStarSkyIndex; }
		set {GameManager.gameManager.PlayerDataPool.SelStarSkyIndex = value; }
	}
	/// <summary>
	/// -1 means no row picked yet, which makes OnStarSkyEnable choose one.
	/// </summary>
	private int CurSelectId = -1;

	private StarSoulData StarSoulData { get { return GameManager.gameManager.PlayerDataPool.StarSoulData; } }
	private int AnimaId = -1;

	/// <summary>
	/// Row-name prefixes; only the part after '_' is parsed, so the prefix only shows lock state.
	/// </summary>
	private const string ActiveName = "Active";
	private const string LockName = "Lock";
	/// <summary>
	/// Position of the skill in MenPaiSkills whose level feeds every description formula in
	/// SetSkillDesc.
	/// </summary>
	private const int GODSKILLINDEX = 4;
	/// <summary>
	/// Seconds to wait after the last replay start before the preview animation may be replayed.
	/// </summary>
	private float Duration = 5f;

	public override void Awake()
    {
		// Must run first: InitSkillList needs Table, and the next line needs m_TexFakeObj.
		InitAttr();
		MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		// Displays the preview camera's render target in the panel's UITexture.
		m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		IsShowSkill = false;
		InitSkillList();
		// Called directly so event registration and the first selection happen as soon as the
		// panel is built.
		OnEnable();
		// Registers a timer that repeats every thousand units with the base class.
		base.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	private void InitAttr()
	{
		m_AttriList = GetAttrList();
		SkillListItem = m_AttriList.m_lstGameObj[0];
		Table = m_AttriList.m_lstGameObj[1].transform;
		ActiveBtn = m_AttriList.m_lstUIButton[0];
		// This button is visible only while the shown skill is the equipped one, so clicking it
		// sends -1 to unequip.
		ActiveBtn.onClick.Add(new EventDelegate(OnActiveBtnClick));
		NotActiveBtn = m_AttriList.m_lstUIButton[1];
		NotActiveBtn.onClick.Add(new EventDelegate(OnNotActiveBtnClick));
		SkillDesc = m_AttriList.m_lstLabel[0];
		NingJu = m_AttriList.m_lstGameObj[2];
		NingJuDesc = m_AttriList.m_lstGameObj[3].transform;
		NingJuItem = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[4]);
		ItemName= m_AttriList.m_lstLabel[1];
		LevelUp = m_AttriList.m_lstGameObj[5];
		CurDesc = m_AttriList.m_lstGameObj[6].GetComponent<Transform>();
		NextDesc = m_AttriList.m_lstGameObj[7].GetComponent<Transform>();
		ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[8]);
		ItemCtrlName = m_AttriList.m_lstLabel[2];
		PayGold = m_AttriList.m_lstLabel[3];
		MaxLevel = m_AttriList.m_lstGameObj[9];
		MaxDesc = m_AttriList.m_lstGameObj[10].transform;
		ShowSkillPanel = m_AttriList.m_lstGameObj[11];
		ShowSkillNameSprite = m_AttriList.m_lstSprite[0];
		GoldItem = m_AttriList.m_lstGameObj[12];
		m_TexFakeObj = m_AttriList.m_lstTexture[0];

		// Buttons 3 and 4 both route to the same level-up handler.
		m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnHelpBtnClikc));
		m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
		m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
		m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnShowSkillBtnClick));
	}

	public override void OnEnable()
	{
		// Each registration here has a matching removal in OnDisable.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateSTLevelUpItem, UpdateLevelUpReselt);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SelectStarSkyIndex, ChangeSelectIndex);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindGold, OnMoneyChanged);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateNingJuPanel);
		OnStarSkyEnable();
	}

	public override void Update()
	{
		UpdateFakeObj();
	}

	/// <summary>
	/// Takes off every listener OnEnable added, so a hidden panel ignores server updates.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateSTLevelUpItem, UpdateLevelUpReselt);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectStarSkyIndex, ChangeSelectIndex);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindGold, OnMoneyChanged);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateNingJuPanel);
	}

	public override void OnDestroy()
	{
		if(FakeObj != null)
		{
			FakeObj.HideFakeObj();
		}
	}

	/// <summary>
	/// Gets the skill id from the row name (e.g. "Active_007" gives 7) and disables that row's
	/// button to show it as selected.
	/// </summary>
	public void OnSkillItemBtnClick(GameObject go)
	{
		if (!IsFirst)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1); 
		}
		IsFirst = false;
		var strs = go.name.Split('_');
		if(strs.Length < 2)
		{
			return;
		}
		// On a parse failure TryParse sets CurSelectId to 0 before the method returns.
		if(!int.TryParse(strs[1], out CurSelectId))
		{
			return;
		}
		// Re-enables every row first so that only the clicked row ends up disabled.
		ClearAllBtn();
		var btn = go.GetComponent<UIButton>();
		if(btn != null)
		{
			btn.isEnabled = false;
		}
		UpdateShowPanel();
		UpdateRightPanel();
		ResetFakeObj();
		// Stores 4000 + id so GetSelectButton can restore it; e.g. id 7 is stored as 4007.
		UIManager.AddCacheUIInfo(4000 + CurSelectId); //记录封灵ui的位置
    }

	public void OnNotActiveBtnClick()
	{
		// Only an unlocked skill (level above 0) can be sent as the equip request.
		if(StarSoulData.GetSkillLevel(CurSelectId, MenPai) <= 0)
		{
			return;
		}
		CG_SelectStarSkyIndex_Ask msg = new CG_SelectStarSkyIndex_Ask();
		msg.Index = CurSelectId;
		NetworkSystem.Instance.SendMessage(msg);
	}

	public void OnActiveBtnClick()
	{
		CG_SelectStarSkyIndex_Ask msg = new CG_SelectStarSkyIndex_Ask();
		// Sending -1 asks the server to clear the equipped selection.
		msg.Index = -1;
		NetworkSystem.Instance.SendMessage(msg);}

	/// <summary>
	/// CanLevelUp shows its own tip when it refuses; the server reply later arrives as
	/// Event_UpdateSTLevelUpItem.
	/// </summary>
	public void OnLevelUpBtnClick()
	{
		int nSkillExId = StarSoulData.GetSkillExId(CurSelectId, MenPai);
		if(CanLevelUp(nSkillExId) == false)
		{
			return;
		}
		StarSkyLevelUp(nSkillExId);
	}

	public void OnHelpBtnClikc()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
		string tips = StrDictionary.GetClientDictionaryString(4301);
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(4302), tips, NGUIText.Alignment.Left, 0);
	}

	public void OnShowSkillBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
		ShowSkill();
	}

	public void OnCloseShowSkillPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
		HideSkill();
	}

	/// <summary>
	/// If no row is chosen yet, re-selects the cached row or else the first row; otherwise only
	/// redraws for the current id.
	/// </summary>
	public void OnStarSkyEnable()
	{
		if(CurSelectId < 0)
		{
			var btn = GetSelectButton();
			OnSkillItemBtnClick(btn == null ? Table.GetChild(0).gameObject : btn);
		}
		else
		{
			UpdateShowPanel();
			UpdateRightPanel();
		}
	}

	/// <summary>
	/// Returns the row matching the cached UI value, or null if the cache does not hold a value
	/// from this panel.
	/// </summary>
	private GameObject GetSelectButton()
	{
		int value = UIManager.GetCacheUIInfo(); //取出缓冲的UI Id
		// Integer division keeps the thousands digit; 4007 / 1000 = 4 marks a value stored by this
		// panel.
		int golId = value / 1000; //取千位上的值

		if (golId != 4) 
		{ 
			return null; 
		} 
		else
		{
            // 4007 % 1000 = 7, which matches the row named "..._007" because "007" parses to 7.
            int childIndex = Mathf.Max(0, value % 1000);
            for (int i = 0, count = Table.childCount; i < count; i++)
            {
                var go = Table.GetChild(i).gameObject;
                var strs = go.name.Split('_');
                if (strs.Length >= 2)
                {
                    int index = -1;
                    if (int.TryParse(strs[1], out index) && childIndex == index)
                    {
                        return go;
                    }
                }
            }
        }
		return null;
	}

	/// <summary>
	/// Level 1 right after an upgrade means the skill was just unlocked, which gets a named tip;
	/// higher levels get only a sound.
	/// </summary>
	private void UpdateLevelUpReselt(int nSkillExId)
    {
        if (StarSoulData.GetSkillLevel(CurSelectId, MenPai) == 1)
		{
			Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillExId);
			if(skillEx != null)
			{
				MessageTipManager.ShowTips(4303, skillEx.Name);
				GameManager.gameManager.SoundManager.PlaySoundEffect(21008, 1);
			}
		}
		else
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(21009, 1);
		}
		// Refreshes the rows, the right panel and the equip buttons, since lock state, costs and
		// levels may all have changed.
		UpdateButton();
		UpdateRightPanel();
		UpdateShowButton();
	}

	/// <summary>
	/// Money changes the cost colour on the level-up panel and may change each row's red point, so
	/// the same three refreshes run.
	/// </summary>
	private void OnMoneyChanged()
	{
		UpdateButton();
		UpdateRightPanel();
		UpdateShowButton();
	}

	/// <summary>
	/// Builds one row per Tab_SkillSkinBase entry that has a Tab_SkillEx for this class, reusing
	/// existing Table children by position and instantiating the template for any extra rows.
	/// </summary>
	private void InitSkillList()
	{
		if(Table == null)
		{
			return;
		}

		GameObject newItem = null;
		Transform trans = null;
		UIButton btn = null;
		Tab_SkillEx skillEx = null;

		var skillList = Garrevex.DataInstance<Tab_SkillSkinBase>.Instance.ListData;
		// Counts rows actually built, so skipped table entries leave no gaps between children.
		int index = 0;
		for( int i = 0; i < skillList.Count; i++)
		{
			if(skillList[i] == null)
			{
				continue;
			}
			skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(skillList[i].Id, MenPai));
			if(skillEx == null)
			{
				continue;
			}
			newItem = null;
			if(index < Table.childCount)
			{
				newItem = Table.GetChild(index).gameObject;
			}
			if(newItem == null)
			{
				newItem = UnityEngine.Object.Instantiate(SkillListItem);
			}
			Transform tmptrans = newItem.transform;
			trans= tmptrans.Find("Icon");
			if (trans != null)
            {
                UIManager.SetSkillIcon(trans.GetComponent<UISprite>(), skillEx.Icon);
            }
			trans = tmptrans.Find("Name");
			if(trans != null)
			{
				UIManager.SetLabel(trans.GetComponent<UILabel>(), skillEx.Name);
			}

            int level = StarSoulData.GetSkillLevel(skillList[i].Id, MenPai);
			// GetIndexName pads the id to three digits, e.g. id 7 at level 0 becomes "Lock_007".
			newItem.name = ((level > 0 ? ActiveName : LockName) + '_' + GetIndexName(skillList[i].Id));

            trans = tmptrans.Find("Mask"); //遮挡图标
            if (trans != null)
            {
                trans.gameObject.SetActive(level <= 0);
            }

            trans = tmptrans.Find("Level"); //封灵等级
            if (trans != null)
            {
                trans.gameObject.SetActive(level > 0);
                if (level > 0)
                {
                    UILabel levelLabel = trans.GetComponent<UILabel>();
                    int nSkillExId = StarSoulData.GetSkillExId(skillList[i].Id, MenPai);
                    // Label shows current level over the max level from StarSoulData, e.g. "3/10".
                    UIManager.SetLabel(levelLabel, level.ToString() + '/' + StarSoulData.GetStarSkySkillMaxLevel(skillList[i].Id, level, MenPai).ToString());
                }
            }

            trans = tmptrans.Find("RedPoint"); //红点
            if (trans != null)
            {
                trans.gameObject.SetActive(StarSoulData.CanShowButtonStarSkyRedPoint(skillList[i].Id, MenPai));
            }

            btn = newItem.GetComponent<UIButton>();
			if(btn != null)
			{
				// Copies the row into a per-iteration local because newItem is declared outside
				// the loop; capturing newItem itself would make every lambda see the last row.
				GameObject clickItem = newItem;
				btn.onClick.Add(new EventDelegate(()=>{OnSkillItemBtnClick(clickItem);}));
			}

			// Reparents under Table and resets the local transform so instantiated rows line up
			// with reused ones.
			tmptrans.parent = Table;
			tmptrans.localPosition = Vector3.zero;
			tmptrans.localRotation = Quaternion.identity;
			tmptrans.localScale = Vector3.one;
			++index;
		}
	}

	private void ClearAllBtn()
	{
		UIButton btn = null;
		for(int i = 0, count = Table.childCount; i < count; i++)
		{
			btn = Table.GetChild(i).GetComponent<UIButton>();
			if(btn == null)
			{
				continue;
			}
			btn.isEnabled = true;
		}
	}

	/// <summary>
	/// Re-reads each row's id from its name and refreshes mask, level label, red point and name
	/// prefix without rebuilding the list.
	/// </summary>
	private void UpdateButton()
	{
		Transform trans = null;
		string[] strs = null;
		int nId = -1;
		Transform tTrans = null;
		for (int i = 0, count = Table.childCount; i < count; i++)
		{
			trans = Table.GetChild(i);
			strs = trans.name.Split('_');
			if (strs.Length < 2)
			{
				continue;
			}
			if(!int.TryParse(strs[1], out nId))
			{
				continue;
			}
			int level = StarSoulData.GetSkillLevel(nId, MenPai);
			tTrans = trans.Find("Mask");
			if(tTrans != null)
			{
				tTrans.gameObject.SetActive(level <= 0);
			}
			// Renaming keeps the id part, so later clicks and lookups still parse the same id
			// after unlocking.
			trans.name = (level > 0 ? ActiveName : LockName) + '_' + GetIndexName(nId);

			tTrans = trans.Find("Level");
			if(tTrans != null)
			{
				tTrans.gameObject.SetActive(level > 0);
				UILabel levelLabel = tTrans.GetComponent<UILabel>();
				int id = StarSoulData.GetSkillExId(nId, MenPai);
				UIManager.SetLabel(levelLabel, level.ToString() + '/' + StarSoulData.GetStarSkySkillMaxLevel(nId, level, MenPai).ToString());
			}

			tTrans = trans.Find("RedPoint");
			if(tTrans != null)
			{
				tTrans.gameObject.SetActive(StarSoulData.CanShowButtonStarSkyRedPoint(nId, MenPai));
			}
		}
	}

	private void UpdateShowPanel()
	{
		// Shows the preview model before checking the skill data, so the model appears even when
		// that check returns early.
		GameManager.gameManager.ActiveScene.ShowFakeObj();
		Tab_SkillEx skillEx = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
		if(skillEx == null)
		{
			return;
		}

		UpdateShowButton();
	}

	/// <summary>
	/// Loads the selected skill's name sprite and preview model, creating FakeObj on first use.
	/// </summary>
	private void ResetFakeObj()
	{
		Tab_SkillSkinBase skillSkinInfo = Garrevex.DataInstance<Garrevex.Tab_SkillSkinBase>.Instance.GetDataById(CurSelectId);
		if(skillSkinInfo == null)
		{
			return;
		}
		UIManager.SetSprite(ShowSkillNameSprite, skillSkinInfo.NameSprite);
		if(FakeObj == null)
		{
			FakeObj = new Games.FakeObject.FakeObject();
		}
		// Model id is picked by class: MenPai / 10 - 1, e.g. MenPai 20 uses index 1 of
		// FakeObjIDList.
		FakeObj.initFakeObject(skillSkinInfo.FakeObjIDList[MenPai / 10 - 1], GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,EFakeObjActivityAvatarType.Type_UIShow, null, null,
            -1, -1,Games.FakeObject.MODEL_BG_TYPE.NONE,Games.FakeObject.RENDER_MODE.RDTEX,Games.FakeObject.ROTATE_TYPE.NONE);
	}

	/// <summary>
	/// Three states: locked shows a disabled equip button; equipped shows the unequip button;
	/// unlocked but not equipped shows an enabled equip button.
	/// </summary>
	private void UpdateShowButton()
	{
		if(StarSoulData.GetSkillLevel(CurSelectId, MenPai) <= 0)
		{
			ActiveBtn.gameObject.SetActive(false);
			NotActiveBtn.gameObject.SetActive(true);
			NotActiveBtn.isEnabled = false;
			return;
		}
		if (SelStarSkyIndex == CurSelectId)
		{
			ActiveBtn.gameObject.SetActive(true);
			NotActiveBtn.gameObject.SetActive(false);
		}
		else
		{
			ActiveBtn.gameObject.SetActive(false);
			NotActiveBtn.gameObject.SetActive(true);
			NotActiveBtn.isEnabled = true;
		}
	}

	/// <summary>
	/// SetAllPanelFalse first, then exactly one of unlock, level-up or max-level is shown, chosen
	/// by current level.
	/// </summary>
	private void UpdateRightPanel()
	{
		Tab_SkillEx skillEx = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
		if(skillEx == null)
		{
			return;
		}
		UIManager.SetLabel(SkillDesc, skillEx.SkillType);

		SetAllPanelFalse();
		int nSkillLevel = StarSoulData.GetSkillLevel(CurSelectId, MenPai);
		if(nSkillLevel <= 0)
		{
			NingJu.SetActive(true);
			UpdateNingJuPanel();
			return;
		}
		if(StarSoulData.IsSkillMaxLevel(CurSelectId, MenPai, nSkillLevel) == false)
		{
			LevelUp.SetActive(true);
			UpdateLevelUpPanel();
			return;
		}
		MaxLevel.SetActive(true);
		UpdateMaxLevelPanel();
	}

	/// <summary>
	/// Also runs on Event_UpdateItem, so the owned count refreshes when the backpack changes.
	/// </summary>
	private void UpdateNingJuPanel()
	{
		SetSkillDesc(NingJuDesc, CurSelectId, MenPai);
		Tab_SkillEx skillExInfo = Garrevex.DataInstance< Garrevex.Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
		if(skillExInfo == null)
		{
			return;
		}
		// The Tab_SkillLevel row key is TheurgyUpID plus the current level, e.g. a base of 300 at
		// level 2 reads row 302.
		int nLevel = skillExInfo.TheurgyUpID + StarSoulData.GetSkillLevel(skillExInfo.SkillExID);
		Tab_SkillLevel skillLevelInfo = Garrevex.DataInstance<Garrevex.Tab_SkillLevel>.Instance.GetDataById(nLevel);
		if(skillLevelInfo == null)
		{
			return;
		}
		if(NingJuItem == null)
		{
			return;
		}
		NingJuItem.SetNeedCount(skillLevelInfo.PayItem);
		CItem item = NingJuItem.Item;
		if(item == null)
		{
			item = new CItem();
		}
		item.CleanUp();
		item.ItemId = skillLevelInfo.ItemID;
		item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(skillLevelInfo.ItemID);
		NingJuItem.SetNeedCount(skillLevelInfo.PayItem);
		NingJuItem.ChangeItem(item);
		UIManager.SetLabel(ItemName, item.GetName());
	}
	
	/// <summary>
	/// Checks the item count first, then money of the configured type; the first shortfall shows a
	/// tip and returns false.
	/// </summary>
	private bool CanLevelUp(int nSkillExId)
	{
		Tab_SkillEx skillExInfo = Garrevex.DataInstance< Garrevex.Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
		if(skillExInfo == null)
		{
			return false;
		}
		int nLevel = skillExInfo.TheurgyUpID + StarSoulData.GetSkillLevel(skillExInfo.SkillExID);
		Tab_SkillLevel skillLevelInfo = Garrevex.DataInstance<Garrevex.Tab_SkillLevel>.Instance.GetDataById(nLevel);
		if(skillLevelInfo == null)
		{
			return false;
		}
		if(GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(skillLevelInfo.ItemID) < skillLevelInfo.PayItem)
		{
			var assetItemInfo = 	Garrevex.DataInstance < Garrevex.Tab_CommonItem >.Instance.GetDataById(skillLevelInfo.ItemID);
			if(assetItemInfo != null)
			{
				 MessageTipManager.ShowTips(2430, assetItemInfo.Name); 
			}
			return false;
		}
		if(GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(skillLevelInfo.GoldType) < skillLevelInfo.PayGold)
		{
			MessageTipManager.ShowTips(460);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Only the skill id goes in the request; the result comes back through the events registered
	/// in OnEnable.
	/// </summary>
	private void StarSkyLevelUp(int nSkillExId, int param2 = -1)
	{
		CG_UpgradeShenTongLevel_Ask ask = new CG_UpgradeShenTongLevel_Ask();
		ask.ShenTongId = nSkillExId;
		NetworkSystem.Instance.SendMessage(ask);
	}

	private void UpdateLevelUpPanel()
	{
		SetSkillDesc(CurDesc, CurSelectId, MenPai);
		// Offset 1 describes the next level next to the current one.
		SetSkillDesc(NextDesc, CurSelectId, MenPai, 1);

		Tab_SkillEx skillEx = Garrevex.DataInstance< Garrevex.Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
		if(skillEx == null)
		{
			return;
		}

		int nLevel = skillEx.TheurgyUpID + StarSoulData.GetSkillLevel(skillEx.SkillExID);
		Tab_SkillLevel skillLevelInfo = Garrevex.DataInstance<Garrevex.Tab_SkillLevel>.Instance.GetDataById(nLevel);
		if(skillLevelInfo == null)
		{
			return;
		}

		ItemCtrl.gameObject.SetActive(false);
		// A negative ItemID means this level costs no item, so the item slot stays hidden.
		if(skillLevelInfo.ItemID >= 0)
		{
			ItemCtrl.gameObject.SetActive(true);
			CItem item = ItemCtrl.Item;
			if(item == null)
			{
				item = new CItem();
			}
			item.CleanUp();
			item.ItemId = skillLevelInfo.ItemID;
			item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
			ItemCtrl.SetNeedCount(skillLevelInfo.PayItem);
			ItemCtrl.ChangeItem(item);
			if(item.GetCommonItemTab != null)
			{
				UIManager.SetLabel(ItemCtrlName, item.GetName());
			}
		}

		// Holds the player's current amount of the cost's money type; the label is coloured by
		// whether it covers PayGold.
		long nNeedGold = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(skillLevelInfo.GoldType);
		UIManager.SetLabel(PayGold, skillLevelInfo.PayGold.ToString());
		UIManager.SetLabelColorByEnough(PayGold, skillLevelInfo.PayGold <= nNeedGold);
	}

	private void UpdateMaxLevelPanel()
	{
		SetSkillDesc(MaxDesc, CurSelectId, MenPai);
	}

	/// <summary>
	/// Below level 1 shows the unlock text. Otherwise each format argument is Base +
	/// godLevel*SkillLevelValue + level*TheurgyLevelValue, e.g. 10 + 3*2 + 2*5 = 26. The number of
	/// arguments follows how many of the three calc rows exist.
	/// </summary>
	private void SetSkillDesc(Transform nTrans, int nId, int nMenPai, int nLevelOffset = 0)
	{
		string strDesc = null;
		int nLevel = StarSoulData.GetSkillLevel(nId, nMenPai) + nLevelOffset;
		if(nLevel <= 0)
		{
			Tab_SkillSkinBase skillSkinInfo = Garrevex.DataInstance<Garrevex.Tab_SkillSkinBase>.Instance.GetDataById(nId);
			if (skillSkinInfo == null)
			{
				return;
			}
			strDesc = skillSkinInfo.UnlockDesc;
		}
		else
		{
			Tab_SkillEx skillEx = Garrevex.DataInstance< Garrevex.Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(nId, MenPai));
			if(skillEx == null)
			{
				return;
			}
			if(Garrevex.DataInstance<Garrevex.Tab_OccupationBase>.Instance.GetDataById( MenPai) == null)
			{
				return;
			}
			// MenPaiSkills needs at least GODSKILLINDEX + 1 entries, otherwise no description is
			// written.
			if(GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count <= GODSKILLINDEX)
			{
				return;
			}
			int nGodSkillLevel = StarSoulData.GetSkillLevel(GameManager.gameManager.PlayerDataPool.MenPaiSkills[GODSKILLINDEX]);
			var calc1 = Garrevex.DataInstance<Garrevex.Tab_SkillCalculate>.Instance.GetDataById(skillEx.TheurgyReplaceIDList[0]);
			var calc2 = Garrevex.DataInstance<Garrevex.Tab_SkillCalculate>.Instance.GetDataById(skillEx.TheurgyReplaceIDList[1]);
			var calc3 = Garrevex.DataInstance<Garrevex.Tab_SkillCalculate>.Instance.GetDataById(skillEx.TheurgyReplaceIDList[2]);
			if(calc1 == null)
			{
				return;
			}
			else if(calc2 == null)
			{
				strDesc = string.Format(skillEx.TheurgyDesc, calc1.BaseValue + nGodSkillLevel* calc1.SkillLevelValue + nLevel * calc1.TheurgyLevelValue);
			}
			else if(calc3 == null)
			{
				strDesc = string.Format(skillEx.TheurgyDesc, calc1.BaseValue + nGodSkillLevel* calc1.SkillLevelValue + nLevel * calc1.TheurgyLevelValue,
				calc2.BaseValue + nGodSkillLevel * calc2.SkillLevelValue + nLevel * calc2.TheurgyLevelValue);
			}
			else
			{
				strDesc = string.Format(skillEx.TheurgyDesc, calc1.BaseValue + nGodSkillLevel* calc1.SkillLevelValue + nLevel * calc1.TheurgyLevelValue,
				calc2.BaseValue + nGodSkillLevel * calc2.SkillLevelValue + nLevel * calc2.TheurgyLevelValue,
				calc3.BaseValue + nGodSkillLevel * calc3.SkillLevelValue + nLevel * calc3.TheurgyLevelValue);
			}
		}

		// Writes only if nTrans has a child named "Desc" that carries a UILabel.
		Transform trans = nTrans.Find("Desc");
		UILabel label = null;
		if(trans != null)
		{
			label = trans.GetComponent<UILabel>();
			if(label != null)
			{
				UIManager.SetLabel(label, strDesc);
			}
		}
	}

	private void SetAllPanelFalse()
	{
		NingJu.SetActive(false);
		LevelUp.SetActive(false);
		MaxLevel.SetActive(false);
	}
	//以下为记录最近UI相关信息的Playerpref操作, 客户端开发者无需对以下代码感兴趣
    private int GetUsedSkillValueSymbolByMenPai()
    {
        // SelectRoleNum 0 to 3 each have their own stored value; any other number returns 0.
        int valueSymbol = 0;
        switch (GameManager.gameManager.SelectRoleNum)
        {
		case 0:
			valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolJL;
			break;
		case 1:
			valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolLX;
			break;
		case 2:
			valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolQM;
			break;
		case 3:
			valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolQL;
			break;
        }

        return valueSymbol;
    }

    /// <summary>
    /// For any SelectRoleNum outside 0 to 3, nothing is stored.
    /// </summary>
    private void SetUsedSkillValueSymbolByMenPai(int valueSymbol)
    {
        switch (GameManager.gameManager.SelectRoleNum)
        {
		case 0:
			PlayerPreferenceData.UsedSkillValueSymbolJL = valueSymbol;
			break;
		case 1:
			PlayerPreferenceData.UsedSkillValueSymbolLX = valueSymbol;
			break;
		case 2:
			PlayerPreferenceData.UsedSkillValueSymbolQM = valueSymbol;
			break;
		case 3:
			PlayerPreferenceData.UsedSkillValueSymbolQL = valueSymbol;
			break;
        }
    }

    /// <summary>
    /// Packs the id above the low five digits: stored 300042 with id 7 gives 700042. A negative id,
    /// such as -1 after unequipping, is stored as 0.
    /// </summary>
    private void SetCurSelectSkillExId( int nId)
    {
		int value = GetUsedSkillValueSymbolByMenPai() % 100000;
		if(nId < 0)
		{
			nId = 0;
		}
		SetUsedSkillValueSymbolByMenPai(nId * 100000 + value);
    }

    /// <summary>
    /// Reads the id from the upper part, e.g. 700042 / 100000 = 7, and maps it to this class's
    /// skill ex id.
    /// </summary>
    private int GetCurSelectedSkillExId(int nMenPai)
    {
        int value = GetUsedSkillValueSymbolByMenPai() / 100000; 
        return StarSoulData.GetSkillExId(value, nMenPai);
    }

    /// <summary>
    /// Pads to three digits, e.g. 7 gives "007" and 42 gives "042"; 100 and above are left
    /// unchanged.
    /// </summary>
    private string GetIndexName(int nIndex)
    {
		string str = nIndex.ToString();
		if(nIndex < 10)
		{
			str = "00" + nIndex.ToString();
		}
		else if(nIndex < 100)
		{
			str = "0" + nIndex.ToString();
		}
        return str;
    }
	/// <summary>
	/// Runs when the server confirms the equip selection. It stores the selection, shows the
	/// equipped skill's name, or the current skill's if the new index has no data, and tells other
	/// UI to refresh.
	/// </summary>
	private void ChangeSelectIndex()
	{
		SetCurSelectSkillExId(SelStarSkyIndex);
        Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(SelStarSkyIndex, MenPai));
		if(skillEx != null)
		{
			MessageTipManager.ShowTips(4306, skillEx.Name);
		}
		else
		{
        	skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
			if(skillEx != null)
			{
				MessageTipManager.ShowTips(4307, skillEx.Name);
			}
		}
		UpdateShowButton();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
	}

	/// <summary>
	/// Records the start time so UpdateFakeObj knows when the next replay is due.
	/// </summary>
	private void ShowSkill()
	{
		ShowSkillPanel.SetActive(true);
		if(FakeObj != null)
		{
			FakeObj.ShowFakeObj();
		}
		FakeObj.PlayAnim();
		IsShowSkill = true;
		FakeObjAnimStartTime = Time.time;
	}

	private void HideSkill()
	{
		ShowSkillPanel.SetActive(false);
		if(FakeObj != null)
		{
			FakeObj.HideFakeObj(false);
		}
		IsShowSkill = false;
	}

	/// <summary>
	/// Each frame while the preview is open, replays the animation once the model's current
	/// animation id differs from FakeObj.AnimaId and Duration has passed since the last start, e.g.
	/// started at 10 s, replayed at 15 s or later.
	/// </summary>
	private void UpdateFakeObj()
	{
		if(IsShowSkill == false)
		{
			return;
		}
		if(FakeObj.ObjAnim.AnimLogic != null && FakeObj.ObjAnim.AnimLogic.CurAnimId != FakeObj.AnimaId)
		{
			if(Time.time - FakeObjAnimStartTime >= Duration)
			{
				FakeObj.PlayAnim();
				FakeObjAnimStartTime = Time.time;
			}
		}
	}

}
