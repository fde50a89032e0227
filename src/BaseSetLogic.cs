/*
 * Drives a settings panel by binding buttons and sliders from the inspector list, copying stored
 * PlayerPreferenceData into checkmarks and slider positions on Awake, and routing user input to
 * GameSettingManager and SoundManager. Music and sound effects each keep a live volume plus a
 * "close" volume, so turning a channel off remembers its level and turning it on restores it.
 * Toggle controls show state through their first child object. InitInspector must run before every
 * Init method because they all use the fields it fills.
 */
using UnityEngine;
using Garrevex;

public class BaseSetLogic : ComponentBase
{
	private GameObject m_Music_Open = null;
	private UISlider m_BGMMusicVolume;
	/// <summary>
	/// Reset to false whenever code sets the slider, so the first onChange after that plays no
	/// slide sound and only later user drags do.
	/// </summary>
	private bool m_bSlideBGM = false;
	/// <summary>
	/// Shows the BGM percentage; it comes from label index 1, while the SFX label is index 0.
	/// </summary>
	private UILabel m_MusicVolNum;

	private GameObject m_SoundEffect_Open = null;
	private UISlider m_SFXMusicVolume = null;
	private UILabel m_MusicEffNum = null;
	private bool m_bSlideSFX = false;

	private GameObject m_TeamInvite = null;
	private GameObject m_TeamApplicant = null;
	private GameObject m_TeamEnter = null;

	private GameObject m_JoyStickSet_Show = null;
	private GameObject m_JoyStickSet_Hide = null;
	
	private GameObject m_NameBoard_Self = null;
	private GameObject m_NameBoard_Team = null;
	private GameObject m_NameBoard_Monster = null;
	private GameObject m_NameBoard_Guild = null;
	private GameObject m_NameBoard_All = null;
	private GameObject m_DefaultBtn = null;

	/// <summary>
	/// Expects at least 16 game objects and 2 labels; index 14 is the flee button and index 15 the
	/// team-enter toggle, out of order with the other team toggles at 4 and 5.
	/// </summary>
	void InitInspector()
	{
		{
			var lstGo = GetAttrList().m_lstGameObj;
			m_Music_Open = lstGo[0];
			m_BGMMusicVolume = lstGo[1].GetComponent<UISlider>();

			m_SoundEffect_Open = lstGo[2];
			m_SFXMusicVolume = lstGo[3].GetComponent<UISlider>();

			m_TeamInvite = lstGo[4];
			m_TeamApplicant = lstGo[5];

			m_JoyStickSet_Show = lstGo[6];
			m_JoyStickSet_Hide = lstGo[7];

			m_NameBoard_Self = lstGo[8];
			m_NameBoard_Team = lstGo[9];
			m_NameBoard_Monster = lstGo[10];
			m_NameBoard_Guild = lstGo[11];
			m_NameBoard_All = lstGo[12];
			m_DefaultBtn = lstGo[13];
            m_TeamEnter = lstGo[15];

			var lstLabel = GetAttrList().m_lstLabel;
			m_MusicEffNum = lstLabel[0];
			m_MusicVolNum = lstLabel[1];

			m_Music_Open.GetComponent<UIButton>().onClick.Add(new EventDelegate(BGMMusicBtnOnClick));
			m_BGMMusicVolume.GetComponent<UISlider>().onChange.Add(new EventDelegate(OnChaneVolume_BGM));

			m_SoundEffect_Open.GetComponent<UIButton>().onClick.Add(new EventDelegate(EffectMusicBtnOnClick));
			m_SFXMusicVolume.GetComponent<UISlider>().onChange.Add(new EventDelegate(OnChangeVolume_SFX));

			m_TeamInvite.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetTeamInvite));
			m_TeamApplicant.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetTeamApplicant));

			m_JoyStickSet_Show.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetJoyStick_Show));
			m_JoyStickSet_Hide.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetJoyStick_Hide));


			m_DefaultBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(DefalutBtnOnClick));
			GameObject FleeBtn = lstGo[14];
			FleeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(FleeBtnOnClick));

            m_TeamEnter.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetTeamEnter));
        }
	}

	/// <summary>
	/// Order matters: controls are bound first, each Init then syncs one group from preferences,
	/// and OnEnable is called once directly after that.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		InitMusiceSet();
		InitSoundEffect();
		InitTeamSetting();
		InitJoyStick();
		InitNameBoardSet();
		OnEnable();
	}

	public void InitMusiceSet()
	{
		// Any SystemMusic value other than CLOSE or OPEN leaves the checkmark and slider
		// untouched.
		switch(PlayerPreferenceData.SystemMusic)
		{
			case SystemMusicDefine.CLOSE:
			{
				SetSelectFalse(m_Music_Open);
				GameManager.gameManager.GameSettingManager.SetMusic_Close();
				// Keeps a remembered level: with BGMVolume 0.6 the close volume becomes 0.6, but
				// with BGMVolume 0 the earlier close volume is kept.
				var closeVolume = PlayerPreferenceData.BGMVolume > 0 ? PlayerPreferenceData.BGMVolume : PlayerPreferenceData.BGMVolumeClose;
                PlayerPreferenceData.BGMVolume = 0;
				m_bSlideBGM = false;
                m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
				// Assigned after the slider so it overrides the zero that OnChaneVolume_BGM writes
				// to BGMVolumeClose if the slider's change event runs during the assignment.
				PlayerPreferenceData.BGMVolumeClose = closeVolume;
            }
			break;

			case SystemMusicDefine.OPEN:
			{
				SetSelectTrue(m_Music_Open);
				GameManager.gameManager.GameSettingManager.SetMusic_Open();
				m_bSlideBGM = false;
                m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;

            }
			break;
		}
	}

	/// <summary>
	/// Flips music on or off from the current preference; the click sound plays even when the value
	/// matches neither case.
	/// </summary>
	public void BGMMusicBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);

		switch(PlayerPreferenceData.SystemMusic)
		{
			case SystemMusicDefine.CLOSE:
			{
				SetMusic_Open();
			}
			break;

			case SystemMusicDefine.OPEN:
			{
				SetMusic_Close();
			}
			break;
		}
	}

	public void OnChaneVolume_BGM()
	{
		if(m_bSlideBGM)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK_SLIDE_SOUND);
		}
		else
		{
			m_bSlideBGM = true;
		}


		// Dragging to zero while music is on goes through the button path, so SetMusic_Close
		// stores the previous volume, but BGMVolumeClose is then zeroed, so turning music back on
		// with the button gives 0.02 (2%).
		if(m_BGMMusicVolume.value <= 0f)
		{
            if (PlayerPreferenceData.SystemMusic != 0)
            {
				BGMMusicBtnOnClick();
			}
			PlayerPreferenceData.SystemMusic = SystemMusicDefine.CLOSE;
            PlayerPreferenceData.BGMVolumeClose = 0;
        }
		else
		{
			// When music was off, SetMusic_Open may put the remembered volume back on the slider,
			// and the value stored below is whatever the slider holds afterwards.
			if (PlayerPreferenceData.SystemMusic != 1)
			{
				BGMMusicBtnOnClick();
			}
			PlayerPreferenceData.SystemMusic = SystemMusicDefine.OPEN;

			if(!GameManager.gameManager.SoundManager.EnableBGM)
			{
				GameManager.gameManager.SoundManager.EnableBGM = true;
			}
		}

		// The preference gets the raw value before the bump below, so 0.005 is saved as 0.005
		// while the slider and SoundManager get 0.018.
		PlayerPreferenceData.BGMVolume = m_BGMMusicVolume.value;
		// Lifts nonzero values under 0.01 to 0.018 so the label reads (int)(0.018*100) = 1%
		// instead of 0% for an audible volume.
		if (m_BGMMusicVolume.value != 0 && m_BGMMusicVolume.value < 0.01)
		{
			m_BGMMusicVolume.value = 0.018f;
		}
		m_MusicVolNum.text = ((int)(m_BGMMusicVolume.value * 100)).ToString() + "%";
		GameManager.gameManager.SoundManager.OnChaneVolume_BGM(m_BGMMusicVolume.value);
	}

	/// <summary>
	/// Picks the volume in this order: a positive close volume, then the current BGMVolume, then
	/// 0.02; with close volume 0.6 the label shows 60%.
	/// </summary>
	public void SetMusic_Open()
	{
		SetSelectTrue(m_Music_Open);
		GameManager.gameManager.GameSettingManager.SetMusic_Open();
		if (PlayerPreferenceData.BGMVolumeClose > 0)
		{
			PlayerPreferenceData.BGMVolume = PlayerPreferenceData.BGMVolumeClose;
		}
		if (PlayerPreferenceData.BGMVolume == 0)
		{
			PlayerPreferenceData.BGMVolume = 0.02f;
		}
		m_bSlideBGM = false;
		m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
		if (m_BGMMusicVolume.value != 0 && m_BGMMusicVolume.value < 0.01)
		{
			m_BGMMusicVolume.value = 0.018f;
		}
		m_MusicVolNum.text = ((int)(m_BGMMusicVolume.value * 100)).ToString() + "%";
	}

	/// <summary>
	/// The current volume is saved as the close volume before it is zeroed, and the slider ends at
	/// 0, so the small-value bump never fires here and the label reads 0%.
	/// </summary>
	public void SetMusic_Close()
	{
		SetSelectFalse(m_Music_Open);
		GameManager.gameManager.GameSettingManager.SetMusic_Close();
        var tempVolume = PlayerPreferenceData.BGMVolume;
        PlayerPreferenceData.BGMVolume = 0;
		m_bSlideBGM = false;
        m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
        // Written after the slider assignment for the same reason as in InitMusiceSet.
        PlayerPreferenceData.BGMVolumeClose = tempVolume;
		if (m_BGMMusicVolume.value != 0 && m_BGMMusicVolume.value < 0.01)
		{
			m_BGMMusicVolume.value = 0.018f;
		}
		m_MusicVolNum.text = ((int)(m_BGMMusicVolume.value * 100)).ToString() + "%";
	}

	public void EffectMusicBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);

		switch(PlayerPreferenceData.SystemSoundEffect)
		{
			case SystemSoundEffectDefine.CLOSE:
			{
				SetSoundEffect_Open();
			}
			break;

			case SystemSoundEffectDefine.OPEN:
			{
				SetSountEffect_Close();
			}
			break;
		}
	}

	/// <summary>
	/// Unlike the music path, the close volume is overwritten unconditionally, so a stored
	/// SFXVolume of 0 erases the remembered level and SetSoundEffect_Open later falls back to 0.02.
	/// </summary>
	void InitSoundEffect()
	{
		switch(PlayerPreferenceData.SystemSoundEffect)
		{
			case SystemSoundEffectDefine.CLOSE:
			{
				SetSelectFalse(m_SoundEffect_Open);
				GameManager.gameManager.GameSettingManager.SetSountEffect_Close();
				PlayerPreferenceData.SFXVolumeClose = PlayerPreferenceData.SFXVolume;
				PlayerPreferenceData.SFXVolume = 0;
				m_bSlideSFX = false;
                m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
            }
			break;

			case SystemSoundEffectDefine.OPEN:
			{
				SetSelectTrue(m_SoundEffect_Open);
				GameManager.gameManager.GameSettingManager.SetSoundEffect_Open();
				m_bSlideSFX = false;
                m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
            }
			break;
		}
	}

	/// <summary>
	/// Zero goes straight to SetSountEffect_Close, which keeps the last nonzero value stored by
	/// earlier drag events as the close volume; SoundManager.OnChangeVolume_SFX is called only on
	/// the nonzero path.
	/// </summary>
	public void OnChangeVolume_SFX()
	{
		if(m_SFXMusicVolume.value <= 0f)
		{
			SetSountEffect_Close();
		}
		else
		{
			// Moving the slider above zero turns effects on directly, without going through the
			// button handler as the BGM path does.
			PlayerPreferenceData.SystemSoundEffect = SystemSoundEffectDefine.OPEN;
			SetSelectTrue(m_SoundEffect_Open);

			if (!GameManager.gameManager.SoundManager.EnableSFX)
			{
				GameManager.gameManager.SoundManager.EnableSFX = true;
			}

			if (m_bSlideSFX)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK_SLIDE_SOUND);
			}
			else
			{
				m_bSlideSFX = true;
			}

			PlayerPreferenceData.SFXVolume = m_SFXMusicVolume.value;
			if (m_SFXMusicVolume.value < 0.01 && m_SFXMusicVolume.value != 0)
			{
				m_SFXMusicVolume.value = 0.018f;
			}
			m_MusicEffNum.text = ((int)(m_SFXMusicVolume.value * 100)).ToString() + "%";
			GameManager.gameManager.SoundManager.OnChangeVolume_SFX(m_SFXMusicVolume.value);
		}
	}

	/// <summary>
	/// Same restore order as SetMusic_Open: positive close volume, then current SFXVolume, then
	/// 0.02.
	/// </summary>
	public void SetSoundEffect_Open()
	{
		SetSelectTrue(m_SoundEffect_Open);
		GameManager.gameManager.GameSettingManager.SetSoundEffect_Open();
		if (PlayerPreferenceData.SFXVolumeClose > 0)
		{
			PlayerPreferenceData.SFXVolume = PlayerPreferenceData.SFXVolumeClose;
		}
		if (PlayerPreferenceData.SFXVolume == 0)
		{
			PlayerPreferenceData.SFXVolume = 0.02f;
		}
		m_bSlideSFX = false;
		m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
		if (m_SFXMusicVolume.value < 0.01 && m_SFXMusicVolume.value != 0)
		{
			m_SFXMusicVolume.value = 0.018f;
		}
		m_MusicEffNum.text = ((int)(m_SFXMusicVolume.value * 100)).ToString() + "%";
    }

	/// <summary>
	/// Saves the live SFX volume as the close volume, zeroes it, and leaves the label at 0%.
	/// </summary>
	public void SetSountEffect_Close()
	{
		SetSelectFalse(m_SoundEffect_Open);
		GameManager.gameManager.GameSettingManager.SetSountEffect_Close();
		var VolumeTemp = PlayerPreferenceData.SFXVolume;
		PlayerPreferenceData.SFXVolume = 0;
		m_bSlideSFX = false;
		m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
		PlayerPreferenceData.SFXVolumeClose = VolumeTemp;
		if (m_SFXMusicVolume.value < 0.01 && m_SFXMusicVolume.value != 0)
		{
			m_SFXMusicVolume.value = 0.018f;
		}
		m_MusicEffNum.text = ((int)(m_SFXMusicVolume.value * 100)).ToString() + "%";
	}

	/// <summary>
	/// Pushes each stored auto-accept flag both to its checkmark and to GameSettingManager, so the
	/// two start in agreement.
	/// </summary>
	void InitTeamSetting()
	{
		if(PlayerPreferenceData.AutoAcceptTeamInvite)
		{
			SetSelectTrue(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(true);
			
		}
		else
		{
			SetSelectFalse(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(false);
		}

		if(PlayerPreferenceData.AutoAcceptTeamApplicant)
		{
			SetSelectTrue(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(true);
		}
		else
		{
			SetSelectFalse(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(false);
		}

        if (PlayerPreferenceData.AutoAcceptTeamEnter)
        {
            SetSelectTrue(m_TeamEnter);
            GameManager.gameManager.GameSettingManager.SetTeamEnter(true);
        }
        else
        {
            SetSelectFalse(m_TeamEnter);
            GameManager.gameManager.GameSettingManager.SetTeamEnter(false);
        }
    }

	/// <summary>
	/// The new state is the opposite of the stored flag, so repeated clicks alternate only if
	/// GameSettingManager updates AutoAcceptTeamInvite.
	/// </summary>
	public void SetTeamInvite()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);

		if (PlayerPreferenceData.AutoAcceptTeamInvite)
		{
			SetSelectFalse(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(false);
		}
		else
		{
			SetSelectTrue(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(true);
		}
	}

	public void SetTeamApplicant()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);

		if (PlayerPreferenceData.AutoAcceptTeamApplicant)
		{
			SetSelectFalse(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(false);
		}
		else
		{
			SetSelectTrue(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(true);
		}
	}

    void SetTeamEnter()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);

        if (PlayerPreferenceData.AutoAcceptTeamEnter)
        {
            SetSelectFalse(m_TeamEnter);
            GameManager.gameManager.GameSettingManager.SetTeamEnter(false);
        }
        else
        {
            SetSelectTrue(m_TeamEnter);
            GameManager.gameManager.GameSettingManager.SetTeamEnter(true);
        }
    }
	/// <summary>
	/// Turns all three auto-accept options off; used by the default button.
	/// </summary>
	void ResetTeamShip()
	{
		SetSelectFalse(m_TeamInvite);
		GameManager.gameManager.GameSettingManager.SetTeamInvite(false);
		SetSelectFalse(m_TeamApplicant);
		GameManager.gameManager.GameSettingManager.SetTeamApplicant(false);
        SetSelectFalse(m_TeamEnter);
        GameManager.gameManager.GameSettingManager.SetTeamEnter(false);
    }

	/// <summary>
	/// The two joystick buttons act as a radio pair: exactly one checkmark is shown for HIDE or
	/// SHOW, and other values change nothing.
	/// </summary>
	void InitJoyStick()
	{
		switch(PlayerPreferenceData.JoyStickSet)
		{
			case JoyStickSetDefine.HIDE:
			{
				SetSelectTrue(m_JoyStickSet_Hide);
				SetSelectFalse(m_JoyStickSet_Show);
				GameManager.gameManager.GameSettingManager.SetJoyStick_Hide();
			}
			break;

			case JoyStickSetDefine.SHOW:
			{
				SetSelectTrue(m_JoyStickSet_Show);
				SetSelectFalse(m_JoyStickSet_Hide);
				GameManager.gameManager.GameSettingManager.SetJoyStick_Show();
			}
			break;
		}
	}

	public void SetJoyStick_Show()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);
		SetSelectTrue(m_JoyStickSet_Show);
		SetSelectFalse(m_JoyStickSet_Hide);
		GameManager.gameManager.GameSettingManager.SetJoyStick_Show();
	}

	public void SetJoyStick_Hide()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);
		SetSelectTrue(m_JoyStickSet_Hide);
		SetSelectFalse(m_JoyStickSet_Show);
		GameManager.gameManager.GameSettingManager.SetJoyStick_Hide();
	}

	/// <summary>
	/// Flag indices 0 to 4 map to the self, team, monster, guild and "all" checkmarks; this only
	/// updates the checkmarks and calls no manager.
	/// </summary>
	void InitNameBoardSet()
	{
		int IntNameBoard = PlayerPreferenceData.NameBoardSet;

		if (BitOperator.GetBitFlag(IntNameBoard, 0))
		{
			SetSelectTrue(m_NameBoard_Self);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Self);
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 1))
		{
			SetSelectTrue(m_NameBoard_Team);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Team);
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 2))
		{
			SetSelectTrue(m_NameBoard_Monster);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Monster);
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 3))
		{
			SetSelectTrue(m_NameBoard_Guild);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Guild);
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 4))
		{
			SetSelectTrue(m_NameBoard_All);
		}
		else
		{
			SetSelectFalse(m_NameBoard_All);
		}
	}

	/// <summary>
	/// The "all" option (index 4) is set only when flags 0 to 3 are all set; the first missing flag
	/// clears it and returns early.
	/// </summary>
	void CheckNameBoard()
	{
		bool bBitAll = false;

		int IntNameBoard = PlayerPreferenceData.NameBoardSet;
		if (BitOperator.GetBitFlag(IntNameBoard, 0))
		{
			bBitAll = true;
		}
		else
		{
			bBitAll = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 1))
		{
			bBitAll = true;
		}
		else
		{
			bBitAll = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 2))
		{
			bBitAll = true;
		}
		else
		{
			bBitAll = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}

		if (BitOperator.GetBitFlag(IntNameBoard, 3))
		{
			bBitAll = true;
		}
		else
		{
			bBitAll = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}
		
		if (bBitAll)
		{
			SetSelectTrue(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, true);
		}
	}

	/// <summary>
	/// Each toggle's checkmark is its child at index 0, so the object must have at least one child;
	/// SetActive is called only when the state actually changes.
	/// </summary>
	void SetSelectFalse(GameObject vObj)
	{
		GameObject SignedObj = vObj.transform.GetChild(0).gameObject;
		if(SignedObj.activeSelf)
		{
			SignedObj.SetActive(false);
		}
	}

	void SetSelectTrue(GameObject vObj)
	{
		GameObject SignedObj = vObj.transform.GetChild(0).gameObject;
		if(!SignedObj.activeSelf)
		{
			SignedObj.SetActive(true);
		}
	}

	/// <summary>
	/// A player aboard the team ship gets tip 60007 and no request is sent; otherwise a confirm box is shown
	/// and the request goes out only on OK.
	/// </summary>
	public void FleeBtnOnClick()
	{
		var InTeam = ObjManager.Instance.MainPlayer.IsInTeamShip();
		if (InTeam)
		{
			MessageTipManager.ShowTips(60007);
			return;
		}
		// The click sound plays only when the flow continues to the confirm box.
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK03_SOUND);
		// ConfigTransform is passed as the OK callback, so the network message is sent only after
		// confirmation.
		MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(60006), StrDictionary.GetClientDictionaryString(1662261), ConfigTransform);
	}

	void ConfigTransform()
	{
		// Sends a newly built message with no fields set.
		Garrevex.CG_FleeBugPostition Msg = new Garrevex.CG_FleeBugPostition();
		Garrevex.NetworkSystem.Instance.SendMessage(Msg);
	}

	/// <summary>
	/// Music and effects are turned on with their remembered volumes rather than fixed ones, team
	/// options are cleared, and the joystick is shown; name-board flags are left unchanged.
	/// SetJoyStick_Show plays its own click, so two click sounds are heard.
	/// </summary>
	public void DefalutBtnOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDID.UI_CLICK01_SOUND);
        SetMusic_Open();
        SetSoundEffect_Open();
		ResetTeamShip();
        SetJoyStick_Show();
    }
}
