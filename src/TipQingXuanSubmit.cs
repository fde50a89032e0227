/*
 * Page 607 presents the player's battle camp: name, description and flag texts, camp level, award
 * count and bonus, a build progress bar toward the next camp level, and a grid of guard entries.
 * Init reads everything from CSQingXuanData. It runs on enable and again on each
 * Event_GC_BattlefieldCampData while the page is enabled. The submit button asks AutoSearch for a
 * path to the camp's NPC and passes a callback that selects that NPC as the main player's target.
 */
using System;
using UnityEngine;
using Garrevex;
using System.Collections.Generic;
using Games.LogicObj;

internal class TipQingXuanSubmit : ComponentBase
{
	private GameObject m_QXGuardItem;
	private GameObject m_EffectRoot;
	private UIGrid m_Grid;
	private UISlider m_SliderBar;
	private UILabel m_LabTitle;
	private UILabel m_LabDes;
	private UILabel m_LabFlag;
	private UILabel m_LabLv;
	private UILabel m_LabNum;
	private UILabel m_LabAdd;
	private UILabel m_LabSlider;
	private UISprite m_SprFlag;
	private GameObject itemRoot01;

	public override void Awake()
	{
		InitInspector();
		InitVar();
		OnEnable();
	}
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_GC_BattlefieldCampData, Init);
		Init();
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GC_BattlefieldCampData, Init);
	}

	public override void OnDestroy()
	{
		ResetVar();
		ResetInspector();
	}

	public void Init()
	{
		int tCamp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
		// String keys are offset by camp. Camp 1 uses 1170071, 1170075 and 1170073; camp 2 uses
		// 1170072, 1170076 and 1170074.
		m_LabTitle.text = StrDictionary.GetClientDictionaryString(1170071 + tCamp - 1);
		m_LabDes.text = StrDictionary.GetClientDictionaryString(1170075 + tCamp - 1);
		m_LabFlag.text = StrDictionary.GetClientDictionaryString(1170073 + tCamp - 1);
		m_LabLv.text = StrDictionary.GetClientDictionaryString(1170039, GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel);
		int tAwardNum = 0;
		float tAdd = 0;
		// Only camps 1 and 2 are handled. For any other value the award number and bonus stay 0,
		// the flag sprite is left unchanged and the description is not recolored.
		if (tCamp == 1)
		{
			tAwardNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum;
			tAdd = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedAwAdd;
			m_SprFlag.spriteName = "sqx_red_flag";
			m_LabDes.text = ChatTool.SetTextColor(Utils.GetFellowNameColor(5), m_LabDes.text);
		}
		else if (tCamp == 2)
		{
			tAwardNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum;
			tAdd = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueAwAdd;
			m_SprFlag.spriteName = "sqx_blue_flag";
			m_LabDes.text = ChatTool.SetTextColor(Utils.GetFellowNameColor(2), m_LabDes.text);
		}
		m_LabNum.text = StrDictionary.GetClientDictionaryString(1170040, tAwardNum);
		m_LabAdd.text = StrDictionary.GetClientDictionaryString(1170041, tAdd);
		// The next level's row gives the build target. For example, BuildNum 30 against a target
		// of 120 fills the bar to 0.25.
		Garrevex.Tab_BattlefieldCampLevelBuff tNextLevelTab = Garrevex.DataInstance<Garrevex.Tab_BattlefieldCampLevelBuff>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel + 1);
		if (tNextLevelTab != null)
		{
			m_LabSlider.text = StrDictionary.GetClientDictionaryString(30008010, GameManager.gameManager.PlayerDataPool.CSQingXuanData.BuildNum, tNextLevelTab.BuildNum);
			m_SliderBar.value = (float)GameManager.gameManager.PlayerDataPool.CSQingXuanData.BuildNum / (float)tNextLevelTab.BuildNum;
		}
		else
		{
			// No row for CampLevel + 1 means there is no next level, so the bar is shown full with
			// string 2030126.
			m_LabSlider.text = StrDictionary.GetClientDictionaryString(2030126);
			m_SliderBar.value = 1f;
		}

		// The effect shows whenever BuildNum is non-zero.
		m_EffectRoot.SetActive(GameManager.gameManager.PlayerDataPool.CSQingXuanData.BuildNum != 0);
		InitGrid();
	}

	private void InitInspector()
	{
		AttributeList tList = GetAttrList();
		List<GameObject> tTempList = tList.m_lstGameObj;
		List<UILabel> tLabList = tList.m_lstLabel;
		// The title bar is set up for UI 607, and its close button calls OnBtnClose. Attribute
		// slots 1 to 4 are the slider, grid, guard template and effect root, and labels 0 to 6
		// must all exist.
		UICommonTitle tCommonTitle = CheckAndAddComp<UICommonTitle>(tTempList[0]);
		tCommonTitle.Init(607, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		tCommonTitle.closeCallBack = OnBtnClose;
		m_QXGuardItem = tTempList[3];
		m_EffectRoot = tTempList[4];
		m_Grid = tTempList[2].GetComponent<UIGrid>();
		m_SliderBar = tTempList[1].GetComponent<UISlider>();
		m_LabTitle = tLabList[0];
		m_LabDes = tLabList[1];
		m_LabFlag = tLabList[2];
		m_LabLv = tLabList[3];
		m_LabNum = tLabList[4];
		m_LabAdd = tLabList[5];
		m_LabSlider = tLabList[6];
		m_SprFlag = tList.m_lstSprite[0];
		tList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnSubmit));
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
	}

	private void InitVar()
	{
	}

	private void ResetInspector()
	{
		m_QXGuardItem = null;
		m_EffectRoot = null;
		m_Grid = null;
		m_SliderBar = null;
		m_LabTitle = null;
		m_LabDes = null;
		m_LabFlag = null;
		m_LabLv = null;
		m_LabNum = null;
		m_LabAdd = null;
		m_LabSlider = null;
		m_SprFlag = null;
		itemRoot01 = null;
	}

	private void ResetVar()
	{
	}

	private void OnBtnClose()
	{
		UIManager.CloseUI(607);
	}

	private void OnBtnSubmit()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Camp 1 targets NPC 526002 and camp 2 targets NPC 526003. Any other camp leaves -1, and
		// the button does nothing beyond playing the sound.
		int tNpcId = -1;
		int tCamp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
		if (tCamp == 1)
		{
			tNpcId = 526002;
		}
		else if (tCamp == 2)
		{
			tNpcId = 526003;
		}
		if (tNpcId == -1)
		{
			return;
		}
		Garrevex.Tab_CSQXuanSNpc tData = Garrevex.DataInstance<Garrevex.Tab_CSQXuanSNpc>.Instance.GetDataById(tNpcId);
		if (tData != null)
		{
			AutoSearchPoint tPoint = new AutoSearchPoint(tData.SceneID, tData.PosX, tData.PosZ);
			tPoint.ChangeSenceType = 2;
			// The NPC id is passed along with OnSelectNPC, which reads it back as vParams[0]. A
			// missing Tab_CSQXuanSNpc row means no path is built.
			GameManager.gameManager.AutoSearch.BuildPath(tPoint, false, false, 2.0f, OnSelectNPC, tNpcId);
		}
	}

	private void InitGrid()
	{
		NGUITools.HideChildren(m_Grid, itemRoot01);
		List<Tab_BattlefieldRankRew> tList = DataInstance<Tab_BattlefieldRankRew>.Instance.ListData;
		// Builds one guard entry for each index from 0 to 3, so the rank reward table must hold at
		// least four rows. Null rows are skipped, and their index is not passed to any entry.
		for (int i = 0; i < 4; ++i)
		{
			if (tList[i] == null)
			{
				continue;
			}

			GameObject tTempObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_QXGuardItem);
			QingXuanGuardItem tGuardItem = CheckAndAddComp<QingXuanGuardItem>(tTempObj);
			tGuardItem.Init(i);
		}

		m_Grid.Reposition();
	}

	private void OnSelectNPC(System.Object[] vParams)
	{
		int tNpcID = (int)vParams[0];
		Obj_Character tNPC = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(tNpcID);
		// If the NPC is not in the scene, nothing is selected.
		if (tNPC != null)
		{
			Obj_MainPlayer tMainPlayer = ObjManager.Instance.MainPlayer;
			tMainPlayer.OnSelectTarget(tNPC, true);
		}
	}
}
