/*
 * Pops up an offer to travel to the farming spot that MiniMapData matches to the player, with a
 * countdown on the OK label. Awake binds widgets, registers InitTip on Event_InitTempCobat and
 * creates a OneThousand update timer; each Update subtracts one from the count. When the count
 * reaches zero, the Go action runs as if it had been clicked. Go, Cancel and Close each store the
 * inverse of the option checkbox in PlayerPreferenceData.AutoCombatWhenAFK, then close UI 428.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;


public class TempLeavePanel : ComponentBase
{
	public float CountDown
	{
		get
		{
			return this.m_fCountDown;
		}
		set
		{
			this.m_fCountDown = value;
		}
	}

	public override void Awake()
	{
		this.InitAttrList();
		this.OnEnable();
		this.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	/// <summary>
	/// Each tick takes exactly 1 from the count, so one tick stands for one second. Starting at 30,
	/// the first tick gives 29 and the label reads "(29)".
	/// </summary>
	public override void Update()
	{
		this.m_fCountDonwTime -= 1f;
		this.m_fCountDown = this.m_fCountDonwTime;
		// nTime1 starts at -1, so the first tick always refreshes the label. After that, the label
		// is rewritten only when the whole-second value changes.
		if (this.nTime1 != (int)this.m_fCountDown)
		{
			this.nTime1 = (int)this.m_fCountDown;
			this.SetOKLabelTxt();
		}
		// Once the count reaches zero, the same path as a Go click runs. It ends in CloseUI, which
		// stops further ticks. With no matching farming spot, the panel just closes.
		if (this.m_fCountDonwTime <= 0f)
		{
			if (MiniMapData.GetPerfectGuaJiMiniMapData() == null)
			{
				UIManager.CloseUI(428, true, false, null, new object[0]);
				return;
			}
			this.OnGoToBtnClick();
		}
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_InitTempCobat, new Action(this.InitTip));
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitTempCobat, new Action(this.InitTip));
	}

	/// <summary>
	/// Order matters here: depths are fixed first, then the texts, then the checkbox, and finally
	/// the OK label gets the current countdown.
	/// </summary>
	public void InitTip()
	{
		this.InitLayer();
		this.InitLabel();
		this.m_CloseBtn.SetActive(true);
		this.InitOption();
		this.SetOKLabelTxt();
	}

	public void InitAttrList()
	{
		AttributeList component = base.transform.GetComponent<AttributeList>();
		List<GameObject> lstGameObj = component.m_lstGameObj;
		this.m_CloseBtn = lstGameObj[0];
		this.m_OKButton = lstGameObj[1];
		this.m_CancelButton = lstGameObj[2];
		this.m_Option = lstGameObj[3];
		this.m_OptionIcon = lstGameObj[4];

		this.m_labelText = lstGameObj[5].GetComponent<UILabel>();
		this.m_OKLabel = lstGameObj[6].GetComponent<UILabel>();
		this.m_OptionLabel = lstGameObj[7].GetComponent<UILabel>();

		component.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseUIBtnOnClick)));
		component.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnMessageBoxOptionClick)));
		component.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CancelBtnOnClick)));
		component.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnGoToBtnClick)));
	}

	private void InitOption()
	{
		this.m_Option.gameObject.SetActive(true);
		this.m_OptionIcon.gameObject.SetActive(this.m_OptionEnable);
	}

	private void InitLabel()
	{
		// With no scene matched to the player, the message, OK and Cancel keep whatever state they
		// had before.
		if (MiniMapData.GetPerfectGuaJiSceneId() == -1)
		{
			LogModule.DebugLog("沒有配置跟玩家戰鬥力匹配的掛機怪");
			return;
		}

		string dataName = GameManager.gameManager.PlayerDataPool.AttrData.PMDefence.ToString();
		string name = DataInstance<Tab_SceneClass>.Instance.GetDataById(MiniMapData.GetPerfectGuaJiSceneId()).Name;
		string name2 = MiniMapData.GetPerfectGuaJiMiniMapData().Name;
		this.m_OptionLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11415, new object[0]);
		// Dictionary string 1660000 receives three arguments: the player's PMDefence value, the
		// scene name, and the minimap entry name.
		this.m_labelText.text = StrDictionary.GetClientDictionaryString(1660000, new object[]
		{
			dataName,
			name,
			name2
		});
		this.m_OKButton.SetActive(true);
		this.m_CancelButton.SetActive(true);
	}

	private void InitLayer()
	{
		// Layer is set to -1 here, and while it is -1 no depths change.
		if (this.Layer != -1)
		{
			List<UIPanel> list = new List<UIPanel>();
			UIPanel component = base.gameObject.GetComponent<UIPanel>();
			if (component != null)
			{
				list.Add(component);
			}
			Utils.GetComponentInChilds<UIPanel>(base.transform, list);
			UIPathData uipathData = UIPathData.GetUIPathData(base.gameObject.name);
			if (uipathData != null)
			{
				int nLayer = uipathData.nLayer;
				for (int i = 0; i < list.Count; i++)
				{
					UIPanel uipanel = list[i];
					// Every UIPanel depth is shifted by Layer minus the path data's nLayer. With
					// Layer 50, nLayer 40 and a depth of 3, the new depth is 13.
					uipanel.depth = this.Layer + uipanel.depth - nLayer;
				}
				return;
			}
		}
	}

	private void SetOKLabelTxt()
	{
		string clientDictionaryString_WithNameSex = StrDictionary.GetClientDictionaryString_WithNameSex(1668000, new object[0]);
		// The countdown is cast to int, so 29.0 shows as "(29)".
		this.m_OKLabel.text = (this.m_OKLabel.text = string.Format("{0}({1})", clientDictionaryString_WithNameSex, (int)this.CountDown));
	}

	public void OnMessageBoxOptionClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003u, 1f);
		// Ticking the option means AutoCombatWhenAFK is stored as false when the panel is left.
		this.m_OptionEnable = !this.m_OptionEnable;
		this.m_OptionIcon.SetActive(this.m_OptionEnable);
	}

	public void OnGoToBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021u, 1f);
		Tab_MiniMap perfectGuaJiMiniMapData = MiniMapData.GetPerfectGuaJiMiniMapData();
		MiniMapPanel instance = Singleton<MiniMapPanel>.Instance;
		_ = Singleton<ObjManager>.Instance.MainPlayer;
		// With no matched spot, this does nothing at all, and the panel stays open. Update handles
		// that case by closing the panel itself.
		if (perfectGuaJiMiniMapData != null)
		{
			// A Scene of -1 means the spot is in the running scene, so the current scene id is
			// recorded for the minimap.
			if (perfectGuaJiMiniMapData.Scene == -1)
			{
				GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
			}
			else
			{
				GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = perfectGuaJiMiniMapData.Scene;
			}
			AutoSearchPoint searchPoint = new AutoSearchPoint(MiniMapData.GetPerfectGuaJiSceneId(), new Vector3(perfectGuaJiMiniMapData.PosX, perfectGuaJiMiniMapData.PosY, perfectGuaJiMiniMapData.PosZ), -1);
			PlayerPreferenceData.AutoCombatWhenAFK = !this.m_OptionEnable;
			// When the path finishes, OnAutoSearchEnd_GuaJi starts auto combat. The minimap draws
			// the path only if BuildPath succeeds, but the panel closes either way.
			if (GameManager.gameManager.AutoSearch.BuildPath(searchPoint, true, true, 0f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchEnd_GuaJi), new object[2]))
			{
				instance.DrawPathPoint();
			}
			UIManager.CloseUI(428, true, false, null, new object[0]);
		}
	}

	private void OnAutoSearchEnd_GuaJi(params object[] objects)
	{
		Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
	}

	/// <summary>
	/// Unlike Go, this only records the preference and closes; there is no travel.
	/// </summary>
	public void CancelBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021u, 1f);
		PlayerPreferenceData.AutoCombatWhenAFK = !this.m_OptionEnable;
		PlayerPreferenceData.AutoCombatWhenAFK = !this.m_OptionEnable;
        UIManager.CloseUI(428, true, false, null, new object[0]);
	}

	public void CloseUIBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002u, 1f);
		PlayerPreferenceData.AutoCombatWhenAFK = !this.m_OptionEnable;
		UIManager.CloseUI(428, true, false, null, new object[0]);
	}

	/// <summary>
	/// m_fCountDonwTime is the counter Update decrements; m_fCountDown mirrors it, and that copy is
	/// what the label and the CountDown property read.
	/// </summary>
	private float m_fCountDown = 30f;

	private int m_nCountDownDicID = -1;

	private float m_fCountDonwTime = 30f;

	private int Layer = -1;

	private GameObject m_CloseBtn;

	private UILabel m_labelText;

	private GameObject m_OKButton;

	private GameObject m_CancelButton;

	private UILabel m_OKLabel;

	private GameObject m_Option;

	private GameObject m_OptionIcon;

	private UILabel m_OptionLabel;

	private GameObject m_CancelBtn;

	private bool m_OptionEnable;

	/// <summary>
	/// The last whole second written to the OK label; -1 means nothing has been written yet.
	/// </summary>
	private int nTime1 = -1;
}
