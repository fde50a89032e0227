/*
 * Drives a settings panel for automatic combat. Awake binds widgets by their position in the
 * attribute list, reads saved preferences and player state to draw the toggles, the HP slider and
 * the skill icons, and then registers for two events. Local toggles (camera shake, big-skill
 * camera animation, combat area, per-skill flags, the HP slider) write their new value to
 * PlayerPreferenceData or GameSettingManager and redraw their own marker. GuaJi switches only flip
 * the value through SetGuaJiParam; their visible state changes when Event_UpdateGuaJiSet reaches
 * UpdateGuaJiSet. Event_UpdateOCTime redraws the time label.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// Every toggle here draws its "selected" state through child 0 of its GameObject
/// (SetSelectTrue/SetSelectFalse, UpdateDropBtn) or through "Open"/"Close" children
/// (UpdateSwitchItem), so prefabs must keep that child layout.
/// </summary>
public class CombatSetLogic : ComponentBase
{
	private UILabel m_HpPercent;

	private UISlider m_HpSlider;

	/// <summary>
	/// Set by InitHpUsed. The next SetHpCurPercent call plays no click sound and clears it; later
	/// calls play the sound.
	/// </summary>
	private bool m_bInitSlider;

	private GameObject m_CombatArea_Hight;

	private GameObject m_CombatArea_Middle;

	private GameObject m_CombatArea_Low;

	/// <summary>
	/// m_CombatSkill_1..7 hold markers whose child 0 mirrors bits 1..7 of
	/// PlayerPreferenceData.AutoCombatSkillUseDrug.
	/// </summary>
	private GameObject m_CombatSkill_1;

	private GameObject m_CombatSkill_2;

	private GameObject m_CombatSkill_3;

	private GameObject m_CombatSkill_4;

	private GameObject m_CombatSkill_5;

	private GameObject m_CombatSkill_6;

	private GameObject m_CombatSkill_7;

	/// <summary>
	/// m_Skill_1..7 are skill slots shown or hidden by CheckSkill; each one must have a child named
	/// "SkillIcon" for SetSkillIcon to draw into.
	/// </summary>
	private GameObject m_Skill_1;

	private GameObject m_Skill_2;

	private GameObject m_Skill_3;

	private GameObject m_Skill_4;

	private GameObject m_Skill_5;

	private GameObject m_Skill_6;

	private GameObject m_Skill_7;

	private GameObject m_AutoDropItemSwitch;

	private GameObject m_AutoSaleSwitch;

	private GameObject m_AutoReliveSwitch;

	private GameObject m_AutoTunShiSwitch;

	private GameObject m_AutoCombatAFKSwitch;

	private GameObject m_AutoBuySwitch;

	private GameObject m_WhileBtn;

	private GameObject m_BlueBtn;

	private GameObject m_DiamondBtn;

	private GameObject m_YaoBtn;

	private GameObject m_OtherBtn;

	private UILabel m_TimeLabel;

	private UISprite m_AddTimeBtn;

	private GameObject m_ShakeCameraBtn;

	private GameObject m_BigSkillCamAnimBtn;

	/// <summary>
	/// Per-role packed value from GetUsedSkillValueSymbolByMenPai. GetByteOfSkillSymbol reads its
	/// decimal digits.
	/// </summary>
	private int SkillUsedSymbolNum;

	/// <summary>
	/// Reads through to the global player data pool on every access, so it always reflects the
	/// current pet state rather than a cached copy.
	/// </summary>
	private WarPetData WarPetData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.WarPetData;
		}
	}

	/// <summary>
	/// The list positions are fixed: each index must match the prefab's attribute list, and
	/// shifting one entry rebinds every later field. The m_lstUIButton entries 0..6 are wired
	/// separately to SetCombatSkill_1..7.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_HpPercent = lstGameObj[0].GetComponent<UILabel>();
		this.m_HpSlider = lstGameObj[1].GetComponent<UISlider>();
		this.m_CombatArea_Hight = lstGameObj[2];
		this.m_CombatArea_Middle = lstGameObj[3];
		this.m_CombatArea_Low = lstGameObj[4];
		this.m_CombatSkill_1 = lstGameObj[5];
		this.m_CombatSkill_2 = lstGameObj[6];
		this.m_CombatSkill_3 = lstGameObj[7];
		this.m_CombatSkill_4 = lstGameObj[8];
		this.m_CombatSkill_5 = lstGameObj[9];
		this.m_Skill_1 = lstGameObj[10];
		this.m_Skill_2 = lstGameObj[11];
		this.m_Skill_3 = lstGameObj[12];
		this.m_Skill_4 = lstGameObj[13];
		this.m_Skill_5 = lstGameObj[14];
		this.m_AutoSaleSwitch = lstGameObj[16];
		this.m_AutoReliveSwitch = lstGameObj[17];
		this.m_AutoTunShiSwitch = lstGameObj[18];
		this.m_AutoCombatAFKSwitch = lstGameObj[19];
		this.m_WhileBtn = lstGameObj[20];
		this.m_BlueBtn = lstGameObj[21];
		this.m_DiamondBtn = lstGameObj[22];
		this.m_YaoBtn = lstGameObj[23];
		this.m_OtherBtn = lstGameObj[24];
		this.m_TimeLabel = lstGameObj[25].GetComponent<UILabel>();
		this.m_AddTimeBtn = lstGameObj[26].GetComponent<UISprite>();
		this.m_ShakeCameraBtn = lstGameObj[27];
		this.m_CombatSkill_6 = lstGameObj[28];
		this.m_Skill_6 = lstGameObj[29];
		this.m_AutoBuySwitch = lstGameObj[30];
		this.m_BigSkillCamAnimBtn = lstGameObj[31];
		this.m_Skill_7 = lstGameObj[32];
		this.m_CombatSkill_7 = lstGameObj[33];
		// This visibility decision for m_Skill_7 is provisional. Awake calls CheckSkill
		// afterwards, which sets the final state using function bit 554, the shown pet and the
		// active-skill check together.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 554))
		{
			this.m_Skill_7.SetActive(false);
		}
		// InitWarPetSkillIcon needs a selected pet with a Component == 0 skill before it draws
		// anything.
		if (Singleton<ObjManager>.Instance.MainPlayer.ShowWarPetId > 0L && this.WarPetData.IsHaveActiveSkill())
		{
			this.m_Skill_7.SetActive(true);
			this.InitWarPetSkillIcon();
		}
		// Registered before InitHpUsed runs, so the slider value assigned there can reach
		// SetHpCurPercent; m_bInitSlider keeps that first callback silent.
		this.m_HpSlider.onChange.Add(new EventDelegate(new EventDelegate.Callback(this.SetHpCurPercent)));
		this.m_CombatArea_Hight.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatArea_Hight)));
		this.m_CombatArea_Middle.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatArea_Middle)));
		this.m_CombatArea_Low.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatArea_Low)));
		// Both child buttons of each switch call the same toggle handler, so a click on either
		// child flips the setting.
		this.m_AutoSaleSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AutoSaleBtnOnClick)));
		this.m_AutoSaleSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AutoSaleBtnOnClick)));
		this.m_AutoReliveSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.ReliveBtnOnClick)));
		this.m_AutoReliveSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.ReliveBtnOnClick)));
		this.m_AutoTunShiSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.TunSHiBtnOnClick)));
		this.m_AutoTunShiSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.TunSHiBtnOnClick)));
		this.m_AutoCombatAFKSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AutoCombatAFKBtnOnClick)));
		this.m_AutoCombatAFKSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AutoCombatAFKBtnOnClick)));
		this.m_AutoBuySwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AutoBuyBtnOnClick)));
		this.m_AutoBuySwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AutoBuyBtnOnClick)));
		this.m_AddTimeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AddTimeBtnOnClick)));
		this.m_ShakeCameraBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.ShakeCameraBtnOnClick)));
		this.m_BigSkillCamAnimBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BigSkillCamAnimBtnOnClick)));
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_1)));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_2)));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_3)));
		attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_4)));
		attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_5)));
		attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_6)));
		attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SetCombatSkill_7)));
	}

	/// <summary>
	/// Order matters. InitInspector must run first because every later Init step uses the fields it
	/// binds. CheckSkill runs after InitInspector and InitSkillIcon so that its visibility rules
	/// win. OnEnable is called directly to register events and draw the time label at startup.
	/// </summary>
	public override void Awake()
	{
		this.InitInspector();
		this.InitHpUsed();
		this.InitCombatArea();
		this.InitSkillIcon();
		this.InitAutoCombat();
		this.CheckSkill();
		this.InitAutoDropItem();
		this.InitAutoBuy();
		this.InitAutoSale();
		this.InitAutoTunShi();
		this.InitAutoRelive();
		this.InitShakeCamera();
		this.InitBigSkillCamAnim();
		this.InitAutoCombatWhenAFK();
		this.OnEnable();
	}

	/// <summary>
	/// Registers both handlers and redraws the time once, because the label may be stale from while
	/// the panel was disabled.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, new Action<int, int>(this.UpdateGuaJiSet));
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOCTime, new Action(this.InitGuaJiTime));
		this.InitGuaJiTime();
	}

	public override void OnDisable()
	{
		// Unregisters with new delegates built over the same instance and methods as the ones
		// registered in OnEnable.
		CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, new Action<int, int>(this.UpdateGuaJiSet));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOCTime, new Action(this.InitGuaJiTime));
	}

	/// <summary>
	/// Routes destruction through OnDisable so both event handlers are removed.
	/// </summary>
	public override void OnDestroy()
	{
		this.OnDisable();
	}

	private void InitBigSkillCamAnim()
	{
		// Any positive stored value counts as on. Clicks always write exactly 0 or 1.
		if (PlayerPreferenceData.BigSkillCamAnim > 0)
		{
			this.SetSelectTrue(this.m_BigSkillCamAnimBtn);
			return;
		}
		this.SetSelectFalse(this.m_BigSkillCamAnimBtn);
	}

	public void BigSkillCamAnimBtnOnClick()
	{
		// Toggles the stored preference and redraws the marker in the same step. No event round
		// trip is involved.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (PlayerPreferenceData.BigSkillCamAnim > 0)
		{
			PlayerPreferenceData.BigSkillCamAnim = 0;
			this.SetSelectFalse(this.m_BigSkillCamAnimBtn);
			return;
		}
		PlayerPreferenceData.BigSkillCamAnim = 1;
		this.SetSelectTrue(this.m_BigSkillCamAnimBtn);
	}

	private void InitShakeCamera()
	{
		if (PlayerPreferenceData.CombatShakeCamera > 0)
		{
			this.SetSelectTrue(this.m_ShakeCameraBtn);
			return;
		}
		this.SetSelectFalse(this.m_ShakeCameraBtn);
	}

	public void ShakeCameraBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (PlayerPreferenceData.CombatShakeCamera > 0)
		{
			PlayerPreferenceData.CombatShakeCamera = 0;
			this.SetSelectFalse(this.m_ShakeCameraBtn);
			return;
		}
		PlayerPreferenceData.CombatShakeCamera = 1;
		this.SetSelectTrue(this.m_ShakeCameraBtn);
	}

	private void InitHpUsed()
	{
		// Stored as a whole percent. For example, 30 shows "30%" and puts the slider at 0.3.
		int autoCombatHpUseDrug = PlayerPreferenceData.AutoCombatHpUseDrug;
		this.m_bInitSlider = true;
		this.m_HpPercent.text = autoCombatHpUseDrug.ToString() + "%";
		this.m_HpSlider.value = (float)autoCombatHpUseDrug / 100f;
	}

	/// <summary>
	/// Converts the slider position to a whole percent clamped to 1..99, shows it and stores it
	/// through SetHupUsedPercent. For example, 0.456 rounds to 46; 0.004 rounds to 0 and becomes 1;
	/// 1.0 gives 100 and becomes 99.
	/// </summary>
	public void SetHpCurPercent()
	{
		if (this.m_HpSlider != null)
		{
			// Plays the sound only once the init flag has been consumed; see m_bInitSlider.
			if (!this.m_bInitSlider)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(23030, 1f);
			}
			else
			{
				this.m_bInitSlider = false;
			}
			int hpPercent = Mathf.RoundToInt(this.m_HpSlider.value * 100f);
			if (hpPercent < 1)
			{
				hpPercent = 1;
			}
			if (hpPercent > 99)
			{
				hpPercent = 99;
			}
			this.m_HpPercent.text = hpPercent.ToString() + "%";
			GameManager.gameManager.GameSettingManager.SetHupUsedPercent(hpPercent);
		}
	}

	/// <summary>
	/// Only stored ranges of 10, 15 and 20 map to low, middle and high. Any other value leaves all
	/// three markers as they are and does not push an area to GameSettingManager.
	/// </summary>
	private void InitCombatArea()
	{
		int autoCombatRange = PlayerPreferenceData.AutoCombatRange;
		if (autoCombatRange == 10)
		{
			this.SetSelectTrue(this.m_CombatArea_Low);
			this.SetSelectFalse(this.m_CombatArea_Middle);
			this.SetSelectFalse(this.m_CombatArea_Hight);
			GameManager.gameManager.GameSettingManager.SetCombatArea_Low();
			return;
		}
		if (autoCombatRange == 15)
		{
			this.SetSelectTrue(this.m_CombatArea_Middle);
			this.SetSelectFalse(this.m_CombatArea_Low);
			this.SetSelectFalse(this.m_CombatArea_Hight);
			GameManager.gameManager.GameSettingManager.SetCombatArea_Middle();
			return;
		}
		if (autoCombatRange != 20)
		{
			return;
		}
		this.SetSelectTrue(this.m_CombatArea_Hight);
		this.SetSelectFalse(this.m_CombatArea_Middle);
		this.SetSelectFalse(this.m_CombatArea_Low);
		GameManager.gameManager.GameSettingManager.SetCombatArea_Hight();
	}

	/// <summary>
	/// The three area setters keep exactly one of the three markers selected, then apply the choice
	/// through GameSettingManager.
	/// </summary>
	public void SetCombatArea_Hight()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.SetSelectTrue(this.m_CombatArea_Hight);
		this.SetSelectFalse(this.m_CombatArea_Middle);
		this.SetSelectFalse(this.m_CombatArea_Low);
		GameManager.gameManager.GameSettingManager.SetCombatArea_Hight();
	}

	public void SetCombatArea_Middle()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.SetSelectTrue(this.m_CombatArea_Middle);
		this.SetSelectFalse(this.m_CombatArea_Low);
		this.SetSelectFalse(this.m_CombatArea_Hight);
		GameManager.gameManager.GameSettingManager.SetCombatArea_Middle();
	}

	public void SetCombatArea_Low()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.SetSelectTrue(this.m_CombatArea_Low);
		this.SetSelectFalse(this.m_CombatArea_Middle);
		this.SetSelectFalse(this.m_CombatArea_Hight);
		GameManager.gameManager.GameSettingManager.SetCombatArea_Low();
	}

	/// <summary>
	/// Bit n of AutoCombatSkillUseDrug drives marker m_CombatSkill_n, for n from 1 to 7.
	/// </summary>
	private void InitAutoCombat()
	{
		int autoCombatSkillUseDrug = PlayerPreferenceData.AutoCombatSkillUseDrug;
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 1))
		{
			this.SetSelectTrue(this.m_CombatSkill_1);
		}
		else
		{
			this.SetSelectFalse(this.m_CombatSkill_1);
		}
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 2))
		{
			this.SetSelectTrue(this.m_CombatSkill_2);
		}
		else
		{
			this.SetSelectFalse(this.m_CombatSkill_2);
		}
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 3))
		{
			this.SetSelectTrue(this.m_CombatSkill_3);
		}
		else
		{
			this.SetSelectFalse(this.m_CombatSkill_3);
		}
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 4))
		{
			this.SetSelectTrue(this.m_CombatSkill_4);
		}
		else
		{
			this.SetSelectFalse(this.m_CombatSkill_4);
		}
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 5))
		{
			this.SetSelectTrue(this.m_CombatSkill_5);
		}
		else
		{
			this.SetSelectFalse(this.m_CombatSkill_5);
		}
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 6))
		{
			this.SetSelectTrue(this.m_CombatSkill_6);
		}
		else
		{
			this.SetSelectFalse(this.m_CombatSkill_6);
		}
		if (BitOperator.GetBitFlag(autoCombatSkillUseDrug, 7))
		{
			this.SetSelectTrue(this.m_CombatSkill_7);
			return;
		}
		this.SetSelectFalse(this.m_CombatSkill_7);
	}

	/// <summary>
	/// Reads the current bit from the stored preference (not from the marker), then flips it
	/// through SetAutoCombatSet and redraws the marker directly. SetCombatSkill_2..7 follow the
	/// same pattern with their own bit.
	/// </summary>
	public void SetCombatSkill_1()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 1))
		{
			this.SetSelectFalse(this.m_CombatSkill_1);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(1, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_1);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(1, true);
	}

	public void SetCombatSkill_2()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 2))
		{
			this.SetSelectFalse(this.m_CombatSkill_2);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(2, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_2);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(2, true);
	}

	public void SetCombatSkill_3()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 3))
		{
			this.SetSelectFalse(this.m_CombatSkill_3);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(3, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_3);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(3, true);
	}

	public void SetCombatSkill_4()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 4))
		{
			this.SetSelectFalse(this.m_CombatSkill_4);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(4, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_4);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(4, true);
	}

	public void SetCombatSkill_5()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 5))
		{
			this.SetSelectFalse(this.m_CombatSkill_5);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(5, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_5);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(5, true);
	}

	public void SetCombatSkill_6()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 6))
		{
			this.SetSelectFalse(this.m_CombatSkill_6);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(6, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_6);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(6, true);
	}

	public void SetCombatSkill_7()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, 7))
		{
			this.SetSelectFalse(this.m_CombatSkill_7);
			GameManager.gameManager.GameSettingManager.SetAutoCombatSet(7, false);
			return;
		}
		this.SetSelectTrue(this.m_CombatSkill_7);
		GameManager.gameManager.GameSettingManager.SetAutoCombatSet(7, true);
	}

	/// <summary>
	/// Each slot is shown only when its function bit is set. Slot 5 follows bit 44 and slot 4
	/// follows bit 64, so the slot order does not follow the bit order. Slot 7 also needs a shown
	/// pet with an active skill, and slot 6 depends only on CheckStarSoulSkill.
	/// </summary>
	private void CheckSkill()
	{
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		if (BitOperator.GetBitFlag(functionOpen, 140))
		{
			this.m_Skill_1.SetActive(true);
		}
		else
		{
			this.m_Skill_1.SetActive(false);
		}
		if (BitOperator.GetBitFlag(functionOpen, 42))
		{
			this.m_Skill_2.SetActive(true);
		}
		else
		{
			this.m_Skill_2.SetActive(false);
		}
		if (BitOperator.GetBitFlag(functionOpen, 43))
		{
			this.m_Skill_3.SetActive(true);
		}
		else
		{
			this.m_Skill_3.SetActive(false);
		}
		if (BitOperator.GetBitFlag(functionOpen, 44))
		{
			this.m_Skill_5.SetActive(true);
		}
		else
		{
			this.m_Skill_5.SetActive(false);
		}
		if (BitOperator.GetBitFlag(functionOpen, 64))
		{
			this.m_Skill_4.SetActive(true);
		}
		else
		{
			this.m_Skill_4.SetActive(false);
		}
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 554) && Singleton<ObjManager>.Instance.MainPlayer.ShowWarPetId > 0L && this.WarPetData.IsHaveActiveSkill())
		{
			this.m_Skill_7.SetActive(true);
		}
		else
		{
			this.m_Skill_7.SetActive(false);
		}
		this.CheckStarSoulSkill();
	}

	private void CheckStarSoulSkill()
	{
		bool skillLearnt = GameManager.gameManager.PlayerDataPool.XingHunData.IsStarSoulSkillLearn();
		this.m_Skill_6.SetActive(skillLearnt);
	}

	/// <summary>
	/// Maps slot number 1..7 to its m_Skill_n object. Any other number leaves iconSprite null, and
	/// nothing is drawn.
	/// </summary>
	private void SetSkillIcon(int nIndex, string vIcon)
	{
		UISprite iconSprite = null;
		switch (nIndex)
		{
		case 1:
			iconSprite = this.m_Skill_1.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		case 2:
			iconSprite = this.m_Skill_2.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		case 3:
			iconSprite = this.m_Skill_3.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		case 4:
			iconSprite = this.m_Skill_4.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		case 5:
			iconSprite = this.m_Skill_5.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		case 6:
			iconSprite = this.m_Skill_6.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		case 7:
			iconSprite = this.m_Skill_7.transform.Find("SkillIcon").GetComponent<UISprite>();
			break;
		}
		if (iconSprite != null)
		{
			UIManager.SetSkillIcon(iconSprite, vIcon, 0);
		}
	}

	/// <summary>
	/// Builds m_OwnUsedSkills from the first six MenPai skills, then assigns icons to slots
	/// 1..Count-1. Slot 0's skill only feeds the owned list. The list is a field that is never
	/// cleared, so a second call would append duplicates.
	/// </summary>
	private void InitSkillIcon()
	{
		this.SkillUsedSymbolNum = this.GetUsedSkillValueSymbolByMenPai();
		// MenPaiSkills must hold at least six entries, or this indexing throws.
		for (int i = 0; i < 6; i++)
		{
			int baseSkillId = GameManager.gameManager.PlayerDataPool.MenPaiSkills[i];
			bool noVariantOwned = true;
			List<int> shenTongList = GameManager.gameManager.PlayerDataPool.GetShenTongList();
			for (int j = 0; j < shenTongList.Count; j++)
			{
				// Skills are matched by id / 100. For example, ShenTong 10103 and base 10101 both
				// give 101, so the ShenTong entry replaces the base skill in the owned list.
				if (shenTongList[j] / 100 == baseSkillId / 100)
				{
					this.m_OwnUsedSkills.Add(shenTongList[j]);
					noVariantOwned = false;
				}
			}
			// The base id is recorded only when no ShenTong entry shares its id / 100 group.
			if (noVariantOwned)
			{
				this.m_OwnUsedSkills.Add(baseSkillId);
			}
		}
		List<int> menPaiSkills = GameManager.gameManager.PlayerDataPool.MenPaiSkills;
		// Slot k takes MenPaiSkills[k]. If the base id was kept, its icon comes from Tab_SkillBase
		// via the SkillEx BaseId. Otherwise the icon of the ShenTong entry in the same group is
		// used. A missing table row is logged and that slot keeps its current icon.
		for (int k = 1; k < menPaiSkills.Count; k++)
		{
			Tab_SkillEx skillExTab = DataInstance<Tab_SkillEx>.Instance.GetDataById(menPaiSkills[k]);
			if (skillExTab == null)
			{
				LogModule.ErrorLog("Tab_SkillEx表中不存在id:" + menPaiSkills[k].ToString(), Array.Empty<object>());
			}
			else
			{
				Tab_SkillBase skillBaseTab = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExTab.BaseId);
				if (skillBaseTab == null)
				{
					LogModule.ErrorLog("Tab_SkillBase表中不存在id:" + skillExTab.BaseId.ToString(), Array.Empty<object>());
				}
				else if (this.m_OwnUsedSkills.Contains(menPaiSkills[k]))
				{
					this.SetSkillIcon(k, skillBaseTab.Icon);
				}
				else
				{
					// For k from 1 to 5 this branch means the first loop added a matching ShenTong
					// id, so GetUsedSTIconName finds one. For k of 6 or more it can return null.
					this.SetSkillIcon(k, this.GetUsedSTIconName(menPaiSkills[k]));
				}
			}
		}
		// Runs last so that a star soul icon, when one applies, sets slot 6.
		this.InitStarSoulSkillIcon();
	}

	/// <summary>
	/// Does nothing unless a pet is selected. The loop does not break, so when several skills have
	/// Component == 0, the last one in the list supplies the icon.
	/// </summary>
	private void InitWarPetSkillIcon()
	{
		if (this.WarPetData.SelectId > 0L)
		{
			List<WELTATROWarPetSkillData> warPetSkillData = this.WarPetData.GetWarPetSkillData(this.WarPetData.SelectId);
			WELTATROWarPetSkillData warPetSkill = null;
			for (int i = 0; i < warPetSkillData.Count; i++)
			{
				if (warPetSkillData[i].Component == 0)
				{
					warPetSkill = warPetSkillData[i];
				}
			}
			if (warPetSkill != null)
			{
				this.m_Skill_7.SetActive(true);
				Transform iconTrans = this.m_Skill_7.transform.Find("SkillIcon");
				if (iconTrans != null)
				{
					Tab_WarPetSkill warPetSkillTab = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(warPetSkill.SkillTabId);
					UIManager.SetSkillIcon(iconTrans.GetComponent<UISprite>(), warPetSkillTab.Icon, 0);
				}
			}
		}
	}

	/// <summary>
	/// Each missing prerequisite returns silently: function bit 197, an OccupationBase row for the
	/// MenPai, a SkillEx row for its StarSoulSkillId, or a non-null ZhuanJingList.
	/// </summary>
	private void InitStarSoulSkillIcon()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 197))
		{
			return;
		}
		int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		Tab_OccupationBase occupationTab = DataInstance<Tab_OccupationBase>.Instance.GetDataById(menPai);
		if (occupationTab == null)
		{
			return;
		}
		int starSoulSkillId = occupationTab.StarSoulSkillId;
		Tab_SkillEx skillExTab = DataInstance<Tab_SkillEx>.Instance.GetDataById(starSoulSkillId);
		if (skillExTab == null)
		{
			return;
		}
		List<WELTATROZhuanJingUnitData> zhuanJingList = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanJingList;
		bool entryFound = false;
		if (zhuanJingList != null)
		{
			for (int i = 0; i < zhuanJingList.Count; i++)
			{
				WELTATROZhuanJingUnitData zhuanJingUnit = zhuanJingList[i];
				// The expected ZhuanJing id is derived from the MenPai value. For example, MenPai
				// 23 gives 23 / 10 * 100 + 1 = 201.
				if (zhuanJingUnit != null && zhuanJingUnit.Id == menPai / 10 * 100 + 1)
				{
					entryFound = true;
					break;
				}
			}
			if (entryFound)
			{
				// Uses the SkillEx icon directly, unlike InitSkillIcon, which goes through
				// Tab_SkillBase.
				this.SetSkillIcon(6, skillExTab.Icon);
			}
		}
	}

	/// <summary>
	/// Returns decimal digit i of SkillUsedSymbolNum, counting from the units digit. For example,
	/// 304512 gives digit 2 as 512 / 100 = 5, and digit 5 as 304512 / 100000 = 3. Digit 5 takes all
	/// remaining high digits, and any i outside 0..5 returns 1.
	/// </summary>
	private int GetByteOfSkillSymbol(int i)
	{
		int digit;
		switch (i)
		{
		case 0:
			digit = this.SkillUsedSymbolNum % 10;
			break;
		case 1:
			digit = this.SkillUsedSymbolNum % 100 / 10;
			break;
		case 2:
			digit = this.SkillUsedSymbolNum % 1000 / 100;
			break;
		case 3:
			digit = this.SkillUsedSymbolNum % 10000 / 1000;
			break;
		case 4:
			digit = this.SkillUsedSymbolNum % 100000 / 10000;
			break;
		case 5:
			digit = this.SkillUsedSymbolNum / 100000;
			break;
		default:
			digit = 1;
			break;
		}
		return digit;
	}

	/// <summary>
	/// Picks the stored value by SelectRoleNum 0..3. Any other role number yields 0.
	/// </summary>
	private int GetUsedSkillValueSymbolByMenPai()
	{
		int symbolValue = 0;
		switch (GameManager.gameManager.SelectRoleNum)
		{
		case 0:
			symbolValue = PlayerPreferenceData.UsedSkillValueSymbolJL;
			break;
		case 1:
			symbolValue = PlayerPreferenceData.UsedSkillValueSymbolLX;
			break;
		case 2:
			symbolValue = PlayerPreferenceData.UsedSkillValueSymbolQM;
			break;
		case 3:
			symbolValue = PlayerPreferenceData.UsedSkillValueSymbolQL;
			break;
		}
		return symbolValue;
	}

	/// <summary>
	/// Returns the SkillEx icon of the first owned skill in the same id / 100 group as skillId, or
	/// null when none matches. A match whose id has no SkillEx row throws.
	/// </summary>
	private string GetUsedSTIconName(int skillId)
	{
		string iconName = null;
		for (int i = 0; i < this.m_OwnUsedSkills.Count; i++)
		{
			if (this.m_OwnUsedSkills[i] / 100 == skillId / 100)
			{
				iconName = DataInstance<Tab_SkillEx>.Instance.GetDataById(this.m_OwnUsedSkills[i]).Icon;
				break;
			}
		}
		return iconName;
	}

	/// <summary>
	/// Child 0 of vObj is the selection marker. It is toggled only when its state differs, so
	/// repeated calls are harmless.
	/// </summary>
	private void SetSelectFalse(GameObject vObj)
	{
		GameObject selectMark = vObj.transform.GetChild(0).gameObject;
		if (selectMark.activeSelf)
		{
			selectMark.SetActive(false);
		}
	}

	private void SetSelectTrue(GameObject vObj)
	{
		GameObject selectMark = vObj.transform.GetChild(0).gameObject;
		if (!selectMark.activeSelf)
		{
			selectMark.SetActive(true);
		}
	}

	/// <summary>
	/// nType is both the bit tested in nGuaJieVaule and the selector. Types 1..5 redraw the drop
	/// markers, 6..9 redraw the buy, sale, TunShi and relive switches, and other types are ignored.
	/// The AFK switch is not handled here, so AutoCombatAFKBtnOnClick redraws it itself.
	/// </summary>
	private void UpdateGuaJiSet(int nType, int nGuaJieVaule)
	{
		bool bitFlag = BitOperator.GetBitFlag(nGuaJieVaule, nType);
		switch (nType)
		{
		case 1:
			this.UpdateDropBtn(this.m_WhileBtn, bitFlag);
			return;
		case 2:
			this.UpdateDropBtn(this.m_BlueBtn, bitFlag);
			return;
		case 3:
			this.UpdateDropBtn(this.m_DiamondBtn, bitFlag);
			return;
		case 4:
			this.UpdateDropBtn(this.m_YaoBtn, bitFlag);
			return;
		case 5:
			this.UpdateDropBtn(this.m_OtherBtn, bitFlag);
			return;
		case 6:
			this.UpdateSwitchItem(this.m_AutoBuySwitch, bitFlag);
			return;
		case 7:
			this.UpdateSwitchItem(this.m_AutoSaleSwitch, bitFlag);
			return;
		case 8:
			this.UpdateSwitchItem(this.m_AutoTunShiSwitch, bitFlag);
			return;
		case 9:
			this.UpdateSwitchItem(this.m_AutoReliveSwitch, bitFlag);
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Draws the five drop markers from the current GuaJi state. After that, UpdateGuaJiSet keeps
	/// them in step.
	/// </summary>
	private void InitAutoDropItem()
	{
		bool whiteEquipOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_WhileEquip);
		this.UpdateDropBtn(this.m_WhileBtn, whiteEquipOpen);
		bool blueEquipOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_BlueAndMoreEquip);
		this.UpdateDropBtn(this.m_BlueBtn, blueEquipOpen);
		bool diamondOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_Diamond);
		this.UpdateDropBtn(this.m_DiamondBtn, diamondOpen);
		bool medicineOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_Medicine);
		this.UpdateDropBtn(this.m_YaoBtn, medicineOpen);
		bool otherOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_Other);
		this.UpdateDropBtn(this.m_OtherBtn, otherOpen);
	}

	private void UpdateDropBtn(GameObject vBtn, bool bSet)
	{
		vBtn.transform.GetChild(0).gameObject.SetActive(bSet);
	}

	/// <summary>
	/// The "Open" and "Close" children are always set opposite to each other. Both must exist, or
	/// Find returns null and this throws.
	/// </summary>
	private void UpdateSwitchItem(GameObject vSwitch, bool bIsOpen)
	{
		vSwitch.transform.Find("Open").gameObject.SetActive(bIsOpen);
		vSwitch.transform.Find("Close").gameObject.SetActive(!bIsOpen);
	}

	/// <summary>
	/// Compares vObj by reference against the five drop buttons. An unmatched object only plays the
	/// sound. The marker is not touched here; it changes when Event_UpdateGuaJiSet reaches
	/// UpdateGuaJiSet.
	/// </summary>
	public void DropItemBtnOnClick(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (vObj == this.m_WhileBtn)
		{
			bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_WhileEquip);
			GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_WhileEquip, !isOpen);
			return;
		}
		if (vObj == this.m_BlueBtn)
		{
			bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_BlueAndMoreEquip);
			GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_BlueAndMoreEquip, !isOpen);
			return;
		}
		if (vObj == this.m_DiamondBtn)
		{
			bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_Diamond);
			GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_Diamond, !isOpen);
			return;
		}
		if (vObj == this.m_YaoBtn)
		{
			bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_Medicine);
			GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_Medicine, !isOpen);
			return;
		}
		if (vObj == this.m_OtherBtn)
		{
			bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_Other);
			GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_Other, !isOpen);
		}
	}

	public void DropItemSwitchBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoDropItem);
		GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_AutoDropItem, !isOpen);
	}

	private void InitAutoBuy()
	{
		bool gjsParam = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoBuy);
		this.UpdateSwitchItem(this.m_AutoBuySwitch, gjsParam);
	}

	/// <summary>
	/// Flips the stored GuaJi flag only. The switch redraw comes through UpdateGuaJiSet as type 6.
	/// </summary>
	public void AutoBuyBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool flag = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoBuy);
		GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_AutoBuy, !flag);
	}

	private void InitAutoSale()
	{
		bool gjsParam = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoSale);
		this.UpdateSwitchItem(this.m_AutoSaleSwitch, gjsParam);
	}

	public void AutoSaleBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoSale);
		GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_AutoSale, !isOpen);
	}

	private void InitAutoTunShi()
	{
		bool gjsParam = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoTunShi);
		this.UpdateSwitchItem(this.m_AutoTunShiSwitch, gjsParam);
	}

	/// <summary>
	/// The click sound plays before the checks, so a refused click is still audible. Toggling needs
	/// function bit 68 and level 80 or higher, and each failing check shows its own tip.
	/// </summary>
	public void TunSHiBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 68))
		{
			MessageTipManager.ShowTips(60008, Array.Empty<object>());
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 80)
		{
			MessageTipManager.ShowTips(1662263, Array.Empty<object>());
			return;
		}
		bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoTunShi);
		GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_AutoTunShi, !isOpen);
	}

	private void InitAutoRelive()
	{
		bool gjsParam = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoReLive);
		this.UpdateSwitchItem(this.m_AutoReliveSwitch, gjsParam);
	}

	public void ReliveBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoReLive);
		GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_AutoReLive, !isOpen);
	}

	/// <summary>
	/// Formats OCMinutes for the label. Under one hour it shows plain minutes, so 45 gives "45"
	/// plus Utils.Minute. Otherwise hours and minutes are each padded to two digits: 125 gives "02"
	/// Hour "05" Minute, and 600 gives "10" Hour "00" Minute.
	/// </summary>
	private void InitGuaJiTime()
	{
		int oCMinutes = GameManager.gameManager.PlayerDataPool.OCMinutes;
		int hours = oCMinutes / 60;
		int minutes = oCMinutes % 60;
		if (hours == 0)
		{
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(oCMinutes);
			stringBuilder.Append(Utils.Minute);
			string minutesText = stringBuilder.ToString();
			// The pooled builder is returned right after ToString, so it must not be touched after
			// Recycle.
			MyStrBuilder.Recycle(stringBuilder);
			this.m_TimeLabel.text = minutesText;
			return;
		}
		StringBuilder timeBuilder = MyStrBuilder.Get();
		if (hours < 10)
		{
			timeBuilder.Append("0");
		}
		timeBuilder.Append(hours);
		timeBuilder.Append(Utils.Hour);
		if (minutes < 10)
		{
			timeBuilder.Append("0");
		}
		timeBuilder.Append(minutes);
		timeBuilder.Append(Utils.Minute);
		string timeText = timeBuilder.ToString();
		MyStrBuilder.Recycle(timeBuilder);
		this.m_TimeLabel.text = timeText;
	}

	private void InitAutoCombatWhenAFK()
	{
		bool goToAutoCombatSwitch = GameManager.gameManager.GoToAutoCombatSwitch;
		this.UpdateSwitchItem(this.m_AutoCombatAFKSwitch, goToAutoCombatSwitch);
	}

	/// <summary>
	/// Unlike the GuaJi switches, this handler redraws its switch straight after the setter by
	/// reading GoToAutoCombatSwitch again.
	/// </summary>
	private void AutoCombatAFKBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool goToAutoCombatSwitch = GameManager.gameManager.GoToAutoCombatSwitch;
		GameManager.gameManager.GameSettingManager.SetAFKAutoCombatSwitch(!goToAutoCombatSwitch);
		this.UpdateSwitchItem(this.m_AutoCombatAFKSwitch, GameManager.gameManager.GoToAutoCombatSwitch);
	}

	public void HelpBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// The dictionary text holds literal backslash-n pairs, which are turned into real line
		// breaks before the help box opens.
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(60003, Array.Empty<object>()).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(60002, Array.Empty<object>()), NGUIText.Alignment.Left, 0);
	}

	public void AddTimeBtnOnClick()
	{
		// The level check comes before the sound, so a click refused below level 120 shows the tip
		// without a click sound.
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 120)
		{
			MessageTipManager.ShowTips(14611, Array.Empty<object>());
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		UIManager.ShowUI(331, null, Array.Empty<object>());
	}

	/// <summary>
	/// Filled by InitSkillIcon with the ShenTong or base id for each of the first six MenPai
	/// skills. GetUsedSTIconName and the icon choice in InitSkillIcon read it.
	/// </summary>
	protected List<int> m_OwnUsedSkills = new List<int>();
}
